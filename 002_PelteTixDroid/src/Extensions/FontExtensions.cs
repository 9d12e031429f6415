using Android.Graphics;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Platform.Android;

namespace PelteTix.Droid.Extensions
{
    public static class FontExtensions
    {
        /// <summary>The typeface of a control's font family, size and attributes.</summary>
        public static Typeface ToTypeface(this IFontElement self) =>
            Font.OfSize(self.FontFamily, self.FontSize).WithAttributes(self.FontAttributes).ToTypeface();
    }
}
