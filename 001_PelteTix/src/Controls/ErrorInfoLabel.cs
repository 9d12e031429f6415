/*
 * A horizontal row of an icon and a text that shows either an error or a success message. All four
 * bindable properties feed UpdateControls, which runs once in the constructor and again whenever
 * any of them changes. Each run rebuilds the label text, font size, shared tint colour and icon
 * name from the current values.
 */
using Xamarin.Forms;
using System.Runtime.CompilerServices;

namespace PelteTix.Controls
{
  /// <summary>
  /// Content written inside the element in XAML sets ErrorText.
  /// </summary>
  [ContentProperty("ErrorText")]
  public class ErrorInfoLabel : StackLayout
  {
    private readonly Label _label;
    private readonly TintedImage _image;

    public static readonly BindableProperty SuccessTextProperty =
      BindableProperty.Create(nameof(SuccessText), typeof(string), typeof(ErrorInfoLabel), default(string));

    public static readonly BindableProperty ErrorTextProperty =
      BindableProperty.Create(nameof(ErrorText), typeof(string), typeof(ErrorInfoLabel), default(string));

    public static readonly BindableProperty IsErrorProperty =
      BindableProperty.Create(nameof(IsError), typeof(bool), typeof(ErrorInfoLabel), false);

    public static readonly BindableProperty IsSmallProperty =
      BindableProperty.Create(nameof(IsSmall), typeof(bool), typeof(ErrorInfoLabel), false);

    public string SuccessText
    {
      get => (string)GetValue(SuccessTextProperty);
      set => SetValue(SuccessTextProperty, value);
    }

    public string ErrorText
    {
      get => (string)GetValue(ErrorTextProperty);
      set => SetValue(ErrorTextProperty, value);
    }

    public bool IsError
    {
      get => (bool)GetValue(IsErrorProperty);
      set => SetValue(IsErrorProperty, value);
    }
    
    public bool IsSmall
    {
      get => (bool)GetValue(IsSmallProperty);
      set => SetValue(IsSmallProperty, value);
    }

    public ErrorInfoLabel()
    {
      Orientation = StackOrientation.Horizontal;
      HorizontalOptions = LayoutOptions.Center;
      Spacing = Theme.SmallSpacing;

      Children.Add(_image = new TintedImage {
        VerticalOptions = LayoutOptions.Center,
      });

      Children.Add(_label = new Label {
        LineBreakMode = LineBreakMode.WordWrap
      });
      _label.VerticalOptions = LayoutOptions.Center;

      // This applies the defaults at once: with IsError and IsSmall both false, the row shows
      // SuccessText, the medium font and ic_success_big.
      UpdateControls();
    }

    protected override void OnPropertyChanged([CallerMemberName] string propertyName = null)
    {
      base.OnPropertyChanged(propertyName);
      // Only these four properties affect the display, so other changes skip the rebuild.
      if (propertyName == ErrorTextProperty.PropertyName ||
          propertyName == SuccessTextProperty.PropertyName ||
          propertyName == IsSmallProperty.PropertyName ||
          propertyName == IsErrorProperty.PropertyName)
      {
        UpdateControls();
      }
    }

    private void UpdateControls()
    {
      _label.Text = IsError ? ErrorText : SuccessText;
      _label.FontSize = IsSmall ? Theme.NormalFont : Theme.MediumFont;
      // The icon tint and the text colour always match.
      _image.TintColor = _label.TextColor = IsError ? Theme.Error : Theme.Success;
      // The icon name comes from two choices. For example, IsError true with IsSmall false gives
      // ic_warning_big, and small icons drop the suffix.
      _image.Source = (IsError ? "ic_warning" : "ic_success") +
                      (IsSmall ? "" : "_big");
    }
  }
}
