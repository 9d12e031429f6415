/*
 * Strips the Android picker control of its background, margins and padding when it is first
 * attached, then shows a shrunken, black-tinted down arrow at the control's end side.
 */
using Android.App;
using Android.Content;
using Android.Graphics;
using PelteTix.Droid.Helpers;
using Xamarin.Forms.Platform.Android;
using PickerRenderer = Xamarin.Forms.Platform.Android.AppCompat.PickerRenderer;

[assembly: Xamarin.Forms.ExportRenderer(typeof(Xamarin.Forms.Picker), typeof(PelteTix.Droid.Renderers.Material.BorderlessPickerRenderer))]
namespace PelteTix.Droid.Renderers.Material
{
    /// <summary>
    /// A <see cref="PickerRenderer"/> that removes the borders and adds a down-pointing icon at the bottom right of the view.
    /// </summary>
    public class BorderlessPickerRenderer : PickerRenderer
    {
        public BorderlessPickerRenderer(Context context) : base(context)
        {
        }

        /// <summary>
        /// Runtime activation constructor; it ignores the handle and builds a new renderer on the
        /// application context.
        /// </summary>
        [System.Obsolete]
        public BorderlessPickerRenderer(System.IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : this(Application.Context)
        {
        }

        protected override void OnElementChanged(ElementChangedEventArgs<Xamarin.Forms.Picker> e)
        {
            base.OnElementChanged(e);

            // Runs only on first attachment, not when one element replaces another, and only once
            // a native control exists.
            if (e.OldElement == null && Control != null)
            {
                // Remove border
                Control.Background = null;
                // Margins are copied from the control's current parameters and zeroed, and the
                // same object is then set on both the renderer and the control.
                var layoutParams = new Android.Views.ViewGroup.MarginLayoutParams(Control.LayoutParameters);
                layoutParams.SetMargins(0, 0, 0, 0);
                LayoutParameters = layoutParams;
                Control.LayoutParameters = layoutParams;
                Control.SetPadding(0, 0, 0, 0);
                this.SetPadding(0, 0, 0, 0);

                // Set a custom icon on bottom right corner
                try
                {
                    var drawable = ResourceHelper.GetDrawable("ic_picker_down_arrow");
                    // Mutate gives this drawable its own state, so the color filter does not tint
                    // other users of the same resource.
                    drawable.Mutate();
                    // Explicit bounds are needed because the relative compound setter uses the
                    // bounds as they are set. A 24-pixel icon becomes 16 pixels, since 24 × 0.7 =
                    // 16.8 and the cast truncates.
                    drawable.SetBounds(0, 0, (int)(drawable.IntrinsicWidth * 0.7), (int)(drawable.IntrinsicHeight * 0.7));
                    drawable.SetColorFilter(Color.Black, PorterDuff.Mode.SrcIn);
                    Control.SetCompoundDrawablesRelative(null, null, drawable, null);
                }
                catch (System.ObjectDisposedException)
                {
                }
            }
        }
    }
}
