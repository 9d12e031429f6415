/*
 * Code-behind for a Grid-based dashboard widget whose layout comes from XAML compiled at build
 * time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace PelteTix.Views.Dashboard.Widgets
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class WifiPartialWidget : Grid
    {
        public WifiPartialWidget()
        {
            // Builds the child views declared in the paired XAML; without this call the grid stays
            // empty.
            InitializeComponent();
        }
    }
}
