using Android.Content.Res;
using Android.Widget;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

namespace PelteTix.Droid.Helpers
{
    /// <summary>
    /// Applies a Forms text colour to a native text view, going back to the view's own colours
    /// for Color.Default.
    /// </summary>
    public class TextColorSwitcher
    {
        private readonly ColorStateList _defaultTextColors;
        private Color _currentTextColor = Color.Default;

        public TextColorSwitcher(ColorStateList textColors, bool useLegacyColorManagement = true)
        {
            _defaultTextColors = textColors;
        }

        public void UpdateTextColor(TextView control, Color color)
        {
            if (color == _currentTextColor)
                return;

            _currentTextColor = color;
            control.SetTextColor(color.IsDefault ? _defaultTextColors : ColorStateList.ValueOf(color.ToAndroid()));
        }
    }
}
