/*
 * Builds the promotions page from its compiled XAML, then sizes the Load element to a fraction of
 * the screen height.
 */
using System.Diagnostics.CodeAnalysis;
using PelteTix.Controls;
using PelteTix.Helpers;
using PelteTix.I18N.Resources;
using PelteTix.Models;
using PelteTix.Services;
using PelteTix.ViewModels;
using PelteTix.ViewModels.Marketing;
using Syncfusion.ListView.XForms;
using Syncfusion.SfPullToRefresh.XForms;
using Syncfusion.XForms.PopupLayout;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace PelteTix.Views.Marketing
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PromotionsPage : CustomPage
    {
        public PromotionsPage()
        {
            InitializeComponent();

            // Screen height is in pixels, so dividing by density gives layout units; e.g. 2400 px
            // at density 3 gives 2400 × 0.7 / 3 = 560. This must follow InitializeComponent, which
            // creates Load.
            Load.HeightRequest = DeviceDisplay.MainDisplayInfo.Height * 0.7 / DeviceDisplay.MainDisplayInfo.Density;
        }
    }
}
