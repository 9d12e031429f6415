using PelteTix.Helpers;
using PelteTix.Services;
using PelteTix.Services.Analytics;
using PelteTix.Views.Dialogs;

namespace PelteTix.ViewModels.Dashboard
{
    /// <summary>
    /// The dashboard's own view model; the widgets hold their data. On the first appearance it
    /// shows the dashboard's interstitial ad, when the ad server has one.
    /// </summary>
    public class DashboardViewModel : BaseViewModel
    {
        public DashboardViewModel() : base(PageName.Dashboard)
        {
        }

        public async void Init()
        {
            if (Tenant.DashboardInterstitialFormatCodes == null || Tenant.DashboardInterstitialFormatCodes.Length == 0 || !Settings.Current.IsConnected)
                return;

            var advertisement = await DataStorage.MarketingGetAdvertisementAsync(Tenant.DashboardAdvertisementGroups, Tenant.DashboardInterstitialFormatCodes);
            if (string.IsNullOrWhiteSpace(advertisement?.Content))
                return;

            // A tap on the ad routes its link (or its landing URL) as a banner tap does.
            await Navigation.PushModalAsync(new InterstitialAdvertisementPage(advertisement,
                url => AdvertisementHelper.AdvertisementTapped(advertisement, (PageName.Dashboard, ButtonLabel.Banner), url)));
        }
    }
}
