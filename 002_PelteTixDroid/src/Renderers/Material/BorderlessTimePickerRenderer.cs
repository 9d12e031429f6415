/*
 * Renders the custom borderless time picker as a single-line Android control with its background,
 * margins and padding removed. Setup happens once, on first attachment, and applies the element's
 * horizontal text alignment. OnElementPropertyChanged reapplies that alignment whenever the
 * property changes, so both paths go through SetHorizontalTextOptions.
 */
using System;
using System.ComponentModel;
using Android.App;
using Android.Content;
using Android.Views;
using PelteTix.Controls;
using Xamarin.Forms.Platform.Android;
using TimePicker = PelteTix.Controls.BorderlessTimePicker;
using TimePickerRenderer = Xamarin.Forms.Platform.Android.TimePickerRenderer;
using XFTextAlignment = Xamarin.Forms.TextAlignment;
using AndroidTextAlignment = Android.Views.TextAlignment;

[assembly: Xamarin.Forms.ExportRenderer(typeof(PelteTix.Controls.BorderlessTimePicker), typeof(PelteTix.Droid.Renderers.Material.BorderlessTimePickerRenderer))]
namespace PelteTix.Droid.Renderers.Material
{
    /// <summary>
    /// A <see cref="TimePickerRenderer"/> that removes the borders.
    /// </summary>
    public class BorderlessTimePickerRenderer : TimePickerRenderer
    {
        public BorderlessTimePickerRenderer(Context context) : base(context)
        {
        }

        /// <summary>
        /// Runtime activation constructor that ignores the handle and builds a fresh renderer on
        /// the application context.
        /// </summary>
        [Obsolete]
        public BorderlessTimePickerRenderer(System.IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : this(Application.Context)
        {
        }

        protected override void OnElementChanged(ElementChangedEventArgs<Xamarin.Forms.TimePicker> e)
        {
            base.OnElementChanged(e);

            // Setup runs only when the renderer is first attached to an element, not when one
            // element replaces another.
            if (e.OldElement == null)
            {
                // Remove border
                Control.Background = null;
                Control.SetSingleLine();
                var layoutParams = new Android.Views.ViewGroup.MarginLayoutParams(Control.LayoutParameters);
                layoutParams.SetMargins(0, 0, 0, 0);
                LayoutParameters = layoutParams;
                Control.LayoutParameters = layoutParams;
                Control.SetPadding(0, 0, 0, 0);
                this.SetPadding(0, 0, 0, 0);

                // Alignment is applied only when the element is the borderless subclass, aliased
                // as TimePicker in this file.
                if (base.Element is TimePicker view)
                {
                    SetHorizontalTextOptions(view);
                }
            }
        }

        protected override void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            base.OnElementPropertyChanged(sender, e);

            // The cast assumes the element is the borderless subclass, which holds for the
            // elements this renderer is exported for.
            var view = (TimePicker)Element;

            // Only alignment changes are handled here; all other properties are left to the base
            // renderer.
            switch (e.PropertyName)
            {
                case nameof(view.HorizontalTextAlignment):
                    SetHorizontalTextOptions(view);
                    break;
            }
        }

        private void SetHorizontalTextOptions(TimePicker view)
        {
            // Gravity positions the text and TextAlignment sets the alignment mode, so each case
            // sets both. Start maps to the absolute Left gravity but to the layout-relative
            // ViewStart. Any value outside the three cases leaves the control unchanged.
            switch (view.HorizontalTextAlignment)
            {
                case XFTextAlignment.Start:
                    Control.Gravity = GravityFlags.Left;
                    Control.TextAlignment = AndroidTextAlignment.ViewStart;
                    break;
                case XFTextAlignment.Center:
                    Control.Gravity = GravityFlags.Center;
                    Control.TextAlignment = AndroidTextAlignment.Center;
                    break;
                case XFTextAlignment.End:
                    Control.Gravity = GravityFlags.Right;
                    Control.TextAlignment = AndroidTextAlignment.ViewEnd;
                    break;
            }
        }
    }
}
