/*
 * Code-behind for a Grid widget defined in compiled XAML; its constructor only builds that
 * markup's layout.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using PelteTix.Converters;
using PelteTix.ViewModels.Dashboard.Widgets;
using PelteTix.I18N.Resources;

namespace PelteTix.Views.Dashboard.Widgets
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class WifiSimplifiedPartialWidget : Grid
    {
        public WifiSimplifiedPartialWidget()
        {
            // Builds the XAML children, so named elements stay null until this call returns.
            InitializeComponent();
        }
    }
}
