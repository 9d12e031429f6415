/*
 * Customizes the Android rendering of CustomButton on top of the stock Xamarin.Forms button
 * renderer. When an element is attached, it turns off scrollbars and pushes three settings to the
 * native button: all-caps, horizontal text gravity, and a color tint on the compound (image)
 * drawables. Later property changes go to the matching update method, always after the base
 * renderer has handled them.
 */
using System;
using Android.Content;
using Android.Graphics;
using PelteTix.Controls;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using AButton = Android.Widget.Button;
using Color = Xamarin.Forms.Color;

[assembly: Xamarin.Forms.ExportRenderer(typeof(PelteTix.Controls.CustomButton), typeof(PelteTix.Droid.Renderers.CustomButtonRenderer))]
namespace PelteTix.Droid.Renderers
{
    public class CustomButtonRenderer : ButtonRenderer
    {

        public CustomButtonRenderer(Context context) : base(context)
        {
        }

        [Obsolete("This constructor is obsolete as of version 2.5. Please use CustomButtonRenderer(Context) instead.")]
        public CustomButtonRenderer(IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : this(Android.App.Application.Context)
        {
        }

        protected override void OnElementChanged(ElementChangedEventArgs<Button> e)
        {
            base.OnElementChanged(e);

            // Control exists only after base.OnElementChanged has created it. A null NewElement
            // means the renderer is being detached, so nothing is applied then.
            if (e.NewElement != null && Control != null)
            {
                Control.VerticalScrollBarEnabled = false;
                Control.HorizontalScrollBarEnabled = false;
                UpdateUppercase();
                UpdateTextAlignment();
                UpdateImageFilter();
            }
        }

        protected override void OnElementPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // This runs first so the base renderer has already updated the native text and image
            // before the custom settings are laid on top.
            base.OnElementPropertyChanged(sender, e);

            switch (e.PropertyName)
            {
                case nameof(CustomButton.Uppercase):
                    UpdateUppercase();
                    break;
                case nameof(CustomButton.HorizontalTextOptions):
                    UpdateTextAlignment();
                    break;
                // A change to the image, its source, the text or the tint color reapplies the tint
                // to whatever compound drawables the button has after the base update.
                case nameof(Image):
                case nameof(Button.Text):
                case nameof(ImageSource):
                case nameof(CustomButton.ImageTintColor):
                    UpdateImageFilter();
                    break;
            }
        }

        void UpdateUppercase()
        {
            if (Control != null && Element != null)
            {
                var view = Element as CustomButton;
                // This only ever turns all-caps off. When Uppercase is true, the native button
                // keeps whatever caps setting it already has.
                if (!view.Uppercase)
                {
                    Control?.SetAllCaps(false);
                }
            }
        }

        void UpdateTextAlignment()
        {
            if (Control != null && Element != null)
            {
                // Start and End keep the text vertically centered and pin it to the left or right.
                // Any value other than the three handled leaves Gravity unchanged.
                switch (((CustomButton)Element).HorizontalTextOptions)
                {
                    case TextAlignment.Start:
                        Control.Gravity = Android.Views.GravityFlags.CenterVertical | Android.Views.GravityFlags.Left;
                        break;
                    case TextAlignment.Center:
                        Control.Gravity = Android.Views.GravityFlags.Center;
                        break;
                    case TextAlignment.End:
                        Control.Gravity = Android.Views.GravityFlags.CenterVertical | Android.Views.GravityFlags.Right;
                        break;
                }
            }
        }

        private void UpdateImageFilter()
        {
            try
            {
                if (Control is not null)
                {
                    if (Element is CustomButton view)
                    {
                        if (view is { ImageSource: not null })
                        {
                            var color = view.ImageTintColor;
                            var drawables = Control.GetCompoundDrawables();
                            if (drawables is not null)
                            {
                                foreach (var image in drawables)
                                {
                                    if (image is not null)
                                    {
                                        // Mutate gives the drawable its own state, so the filter
                                        // does not also tint other drawables loaded from the same
                                        // resource.
                                        image.Mutate();
                                        // Transparent means no tint, and the image keeps its own
                                        // colors. Any other color uses SrcIn, which keeps the
                                        // image's shape and alpha but paints it with that color.
                                        if (color == Color.Transparent)
                                        {
                                            image.ClearColorFilter();
                                        }
                                        else
                                        {
                                            image.SetColorFilter(new PorterDuffColorFilter(color.ToAndroid(), PorterDuff.Mode.SrcIn));
                                        }
                                    }
                                }

                                // Handing the four drawables back to the control makes it redraw
                                // them with the new filters. The bare catch below swallows any
                                // failure in this method.
                                Control.SetCompoundDrawablesRelativeWithIntrinsicBounds(drawables[0], drawables[1], drawables[2], drawables[3]);
                            }
                        }
                    }
                }
            }
            catch
            {
                // ignored
            }
        }
    }
}
