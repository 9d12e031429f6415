using Xamarin.Forms;

namespace PelteTix.Controls
{
    /// <summary>Image drawn in a single colour; Transparent keeps the image's own colours.</summary>
    public class TintedImage : Image
    {
        public static readonly BindableProperty TintColorProperty =
            BindableProperty.Create(nameof(TintColor), typeof(Color), typeof(TintedImage), Color.Transparent);

        public Color TintColor
        {
            get => (Color)GetValue(TintColorProperty);
            set => SetValue(TintColorProperty, value);
        }
    }
}
