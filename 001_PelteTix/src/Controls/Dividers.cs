/*
 * Thin, themed horizontal rules. Divider is one unit tall and fills the width, and ListDivider
 * adds Theme.MediumLeftPadding as a margin on iOS only.
 */
using Xamarin.Forms;

namespace PelteTix.Controls
{
  public class Divider : BoxView
  {
    public Divider()
    {
      HeightRequest = 1;
      HorizontalOptions = LayoutOptions.FillAndExpand;
      VerticalOptions = LayoutOptions.Start;
      BackgroundColor = Theme.DividerColor;
    }
  }

  public class ListDivider : Divider
  {
    public ListDivider()
    {
      if (Device.RuntimePlatform == "iOS")
      {
        Margin = Theme.MediumLeftPadding;
      }
    }
  }
}
