using Xamarin.Forms;

namespace PelteTix.Controls
{
    /// <summary>Empty space that takes the room left in a stack, or its HeightRequest.</summary>
    public class Spacer : BoxView
    {
        public Spacer()
        {
            Color = Color.Transparent;
            InputTransparent = true;
            VerticalOptions = LayoutOptions.FillAndExpand;
        }
    }
}
