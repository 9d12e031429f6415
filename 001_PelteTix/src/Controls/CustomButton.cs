/*
 * Adds three bindable properties to Button: upper-case text, text alignment and image tint. Their
 * CLR wrappers only read and write the stored values, and the defaults are upper case on, centred
 * text and no tint.
 */
using Xamarin.Forms;

namespace PelteTix.Controls
{
    /// <summary>
    /// Button with switchable all-caps text, horizontal text alignment and a tint for its image,
    /// which the platform renderer applies.
    /// </summary>
    public class CustomButton : Button
    {
        /// <summary>
        /// True by default, so button text is upper-cased unless a page sets it to false.
        /// </summary>
        public static readonly BindableProperty UppercaseProperty =
            BindableProperty.Create(nameof(Uppercase), typeof(bool), typeof(CustomButton), true);

        public static readonly BindableProperty HorizontalTextOptionsProperty =
            BindableProperty.Create(nameof(HorizontalTextOptions), typeof(TextAlignment), typeof(CustomButton), TextAlignment.Center);

        /// <summary>Transparent leaves the image untinted.</summary>
        public static readonly BindableProperty ImageTintColorProperty =
            BindableProperty.Create(nameof(ImageTintColor), typeof(Color), typeof(CustomButton), Color.Transparent);

        /// <summary>
        /// Each property wraps GetValue and SetValue, so styles, XAML and bindings all set the same
        /// stored value.
        /// </summary>
        public bool Uppercase
        {
            get => (bool)GetValue(UppercaseProperty);
            set => SetValue(UppercaseProperty, value);
        }

        public TextAlignment HorizontalTextOptions
        {
            get => (TextAlignment)GetValue(HorizontalTextOptionsProperty);
            set => SetValue(HorizontalTextOptionsProperty, value);
        }

        public Color ImageTintColor
        {
            get => (Color)GetValue(ImageTintColorProperty);
            set => SetValue(ImageTintColorProperty, value);
        }
    }
}
