// Stand-in for Xamarin.Forms.Platform.Android's renderers: they attach to Forms elements and keep stand-in native views.
using System;
using System.ComponentModel;
using System.Threading;
using System.Threading.Tasks;
using Android.Content;
using Android.Graphics;
using Android.Views;
using Android.Widget;
using AView = Android.Views.View;

namespace Xamarin.Forms
{
    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
    public sealed class ExportRendererAttribute : HandlerAttribute
    {
        public ExportRendererAttribute(Type handler, Type target) : base(handler, target) { }
    }
}

namespace Xamarin.Forms.Platform.Android
{
    public class ElementChangedEventArgs<TElement> : EventArgs where TElement : Element
    {
        public ElementChangedEventArgs(TElement oldElement, TElement newElement) { OldElement = oldElement; NewElement = newElement; }
        public TElement OldElement { get; }
        public TElement NewElement { get; }
    }

    public interface IVisualElementRenderer : IRegisterable, IDisposable
    {
        VisualElement Element { get; }
        AView View { get; }
        void SetElement(VisualElement element);
    }

    public abstract class VisualElementRenderer<TElement> : FormsViewGroup, IVisualElementRenderer where TElement : VisualElement
    {
        protected VisualElementRenderer(Context context) : base(context) { }
        public TElement Element { get; private set; }
        VisualElement IVisualElementRenderer.Element => Element;
        AView IVisualElementRenderer.View => this;
        public ViewGroup ViewGroup => this;
        protected bool AutoPackage { get; set; } = true;

        public void SetElement(VisualElement element)
        {
            var old = Element;
            if (old != null)
            {
                old.PropertyChanged -= OnElementPropertyChanged;
                old.FocusChangeRequested -= OnFocusChangeRequested;
            }
            Element = (TElement)element;
            if (Element != null)
            {
                Element.PropertyChanged += OnElementPropertyChanged;
                Element.FocusChangeRequested += OnFocusChangeRequested;
            }
            OnElementChanged(new ElementChangedEventArgs<TElement>(old, Element));
        }

        protected virtual void OnElementChanged(ElementChangedEventArgs<TElement> e) { }
        protected virtual void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e) { }
        /// <summary>
        /// Every focus request reports success here and no native view is touched; Xamarin.Forms'
        /// renderers instead ask the native control for focus and report whether it got it.
        /// </summary>
        protected virtual void OnFocusChangeRequested(object sender, VisualElement.FocusRequestArgs e) => e.Result = true;
        protected override void Dispose(bool disposing)
        {
            if (disposing && Element != null)
            {
                Element.PropertyChanged -= OnElementPropertyChanged;
                Element.FocusChangeRequested -= OnFocusChangeRequested;
            }
            base.Dispose(disposing);
        }
    }

    public class FormsViewGroup : ViewGroup { public FormsViewGroup(Context context) : base(context) { } }

    public abstract class ViewRenderer<TView, TNativeView> : VisualElementRenderer<TView> where TView : View where TNativeView : AView
    {
        protected ViewRenderer(Context context) : base(context) { }
        public TNativeView Control { get; private set; }
        protected virtual TNativeView CreateNativeControl() => default;
        protected void SetNativeControl(TNativeView control)
        {
            Control = control;
            AddView(control);
        }
        protected override void OnElementChanged(ElementChangedEventArgs<TView> e)
        {
            // In Xamarin.Forms each renderer builds its control and calls SetNativeControl itself;
            // this stub does that for every subclass when the first non-null element arrives with
            // AutoPackage on. If CreateNativeControl gives null, Control stays null.
            if (Control == null && AutoPackage && e.NewElement != null && CreateNativeControl() is TNativeView control)
                SetNativeControl(control);
            base.OnElementChanged(e);
        }
    }

    /// <summary>Stock renderers: each keeps a native control that holds the element's text.</summary>
    public abstract class TextViewRenderer<TView, TNativeView> : ViewRenderer<TView, TNativeView> where TView : View where TNativeView : TextView
    {
        protected TextViewRenderer(Context context) : base(context) { }
        protected override void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            base.OnElementPropertyChanged(sender, e);
            if (Control != null && e.PropertyName == "Text") Control.Text = (string)Element.GetType().GetProperty("Text")?.GetValue(Element);
        }
        protected override void OnElementChanged(ElementChangedEventArgs<TView> e)
        {
            base.OnElementChanged(e);
            if (Control != null && e.NewElement != null) Control.Text = (string)e.NewElement.GetType().GetProperty("Text")?.GetValue(e.NewElement);
        }
    }

    public class FormsEditText : EditText { public FormsEditText(Context context) : base(context) { } }

    public class ButtonRenderer : TextViewRenderer<Button, global::Android.Widget.Button>
    {
        public ButtonRenderer(Context context) : base(context) { }
        protected override global::Android.Widget.Button CreateNativeControl() => new global::Android.Widget.Button(Context);
    }

    public class EntryRenderer : TextViewRenderer<Entry, FormsEditText>
    {
        public EntryRenderer(Context context) : base(context) { }
        protected override FormsEditText CreateNativeControl() => new FormsEditText(Context);
    }

    public class EditorRenderer : TextViewRenderer<Editor, FormsEditText>
    {
        public EditorRenderer(Context context) : base(context) { }
        protected override FormsEditText CreateNativeControl() => new FormsEditText(Context);
    }

    public class TimePickerRenderer : ViewRenderer<TimePicker, EditText>
    {
        public TimePickerRenderer(Context context) : base(context) { }
        protected override EditText CreateNativeControl() => new EditText(Context);
    }

    public class ListViewRenderer : ViewRenderer<ListView, global::Android.Widget.ListView>
    {
        public ListViewRenderer(Context context) : base(context) { }
        protected override global::Android.Widget.ListView CreateNativeControl() => new global::Android.Widget.ListView(Context);
    }

    public static class ColorExtensions
    {
        public static global::Android.Graphics.Color ToAndroid(this Color self) =>
            new global::Android.Graphics.Color(self.IsDefault ? 0 : (int)((uint)(self.A * 255) << 24 | (uint)(self.R * 255) << 16 | (uint)(self.G * 255) << 8 | (uint)(self.B * 255)));
    }

    public static class FontExtensions
    {
        /// <summary>
        /// Only the family name reaches Typeface.Create. Xamarin.Forms also turns the font's bold
        /// and italic attributes into the typeface's style.
        /// </summary>
        public static Typeface ToTypeface(this Font self) => Typeface.Create(self.FontFamily);
    }

    public static class PlatformConfigurationExtensions
    {
        public static IPlatformElementConfiguration<PlatformConfiguration.Android, T> OnThisPlatform<T>(this T element)
            where T : Element, IElementConfiguration<T> => element.On<PlatformConfiguration.Android>();
    }

    public interface IImageSourceHandler : IRegisterable
    {
        Task<Bitmap> LoadImageAsync(ImageSource imagesource, Context context, CancellationToken cancelationToken = default);
    }

    /// <summary>Loads an image's bytes (file, stream or URI) into a stand-in bitmap.</summary>
    public abstract class ImageSourceHandlerBase : IImageSourceHandler
    {
        /// <summary>
        /// In this stub one method serves all three handlers, so each handler takes any of the
        /// three source kinds, whereas in Xamarin.Forms each handler serves its own kind. The bytes
        /// go to a Bitmap constructor, and no BitmapFactory decoding happens.
        /// </summary>
        public async Task<Bitmap> LoadImageAsync(ImageSource imagesource, Context context, CancellationToken cancelationToken = default)
        {
            var stream = imagesource switch
            {
                FileImageSource f => System.IO.File.Exists(f.File) ? System.IO.File.OpenRead(f.File) : null,
                StreamImageSource s => await s.Stream(cancelationToken),
                UriImageSource u => await Device.PlatformServices.GetStreamAsync(u.Uri, cancelationToken),
                _ => null,
            };
            if (stream == null) return null;
            using (stream)
            {
                var ms = new System.IO.MemoryStream();
                await stream.CopyToAsync(ms, cancelationToken);
                return new Bitmap(ms.ToArray());
            }
        }
    }

    public sealed class ImageLoaderSourceHandler : ImageSourceHandlerBase { }
    public sealed class FileImageSourceHandler : ImageSourceHandlerBase { }
    public sealed class StreamImagesourceHandler : ImageSourceHandlerBase { }
}

namespace Xamarin.Forms.Platform.Android.AppCompat
{
    using global::Android.Support.Design.Internal;
    using global::Android.Support.Design.Widget;
    using global::Android.Support.V4.View;
    using global::Android.Widget;

    public class PickerRenderer : ViewRenderer<Picker, EditText>
    {
        public PickerRenderer(Context context) : base(context) { }
        protected override EditText CreateNativeControl() => new EditText(Context);
    }

    /// <summary>Bottom tabs: a relative layout holding the pager and the navigation bar, one item per page.</summary>
    public class TabbedPageRenderer : VisualElementRenderer<TabbedPage>
    {
        RelativeLayout _relativeLayout;
        BottomNavigationView _bottomNavigationView;
        ViewPager _viewPager;

        public TabbedPageRenderer(Context context) : base(context) { }

        /// <summary>
        /// The views are built once, for the first element, with the children's titles and the
        /// checked page as they are at that moment. Unlike the Xamarin.Forms renderer, later
        /// changes to the pages or the current page don't update the menu. The pager gets no
        /// adapter.
        /// </summary>
        protected override void OnElementChanged(ElementChangedEventArgs<TabbedPage> e)
        {
            if (e.NewElement != null && _relativeLayout == null)
            {
                _relativeLayout = new RelativeLayout(Context);
                _viewPager = new ViewPager(Context);
                _bottomNavigationView = new BottomNavigationView(Context);
                var menu = new BottomNavigationMenuView(Context);
                _bottomNavigationView.AddView(menu);
                int id = 1000;
                foreach (var page in e.NewElement.Children)
                    menu.AddView(new BottomNavigationItemView(Context, new MenuItemImpl { ItemId = id++, Title = page.Title, IsChecked = page == e.NewElement.CurrentPage }));
                _relativeLayout.AddView(_viewPager);
                _relativeLayout.AddView(_bottomNavigationView);
                AddView(_relativeLayout);
            }
            base.OnElementChanged(e);
        }
    }

    public class NavigationPageRenderer : VisualElementRenderer<NavigationPage>
    {
        global::Android.Support.V7.Widget.Toolbar _toolbar;

        public NavigationPageRenderer(Context context) : base(context) { }

        protected override void OnElementChanged(ElementChangedEventArgs<NavigationPage> e)
        {
            if (e.NewElement != null && _toolbar == null)
            {
                _toolbar = new global::Android.Support.V7.Widget.Toolbar(Context);
                // The title is read from the current page once, when the first element arrives;
                // unlike Xamarin.Forms, later pushes and pops don't change it.
                _toolbar.AddView(new TextView(Context) { Text = e.NewElement.CurrentPage?.Title });
                AddView(_toolbar);
            }
            base.OnElementChanged(e);
        }
    }
}
