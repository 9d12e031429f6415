using Xamarin.Forms;

namespace PelteTix.Controls
{
    /// <summary>Label whose text is HTML.</summary>
    public class HtmlLabel : Label
    {
        public HtmlLabel()
        {
            TextType = TextType.Html;
        }
    }
}
