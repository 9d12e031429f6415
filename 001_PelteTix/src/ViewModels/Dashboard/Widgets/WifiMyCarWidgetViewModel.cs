using System.Collections.Generic;
using System.Threading.Tasks;
using PelteTix.Models;
using PelteTix.Services;
using PelteTix.Services.Analytics;
using PelteTix.Views;
using PelteTix.Views.WifiZone;
using Xamarin.Forms;

namespace PelteTix.ViewModels.Dashboard.Widgets
{
    /// <summary>
    /// The Wi-Fi and My Car widget: the Wi-Fi data use (when the service has Wi-Fi) beside the
    /// count of serious failures and the last reception. Each half opens its own screen.
    /// </summary>
    public class WifiMyCarWidgetViewModel : BaseWidgetViewModel
    {
        public FailuresCountStatus FailuresCountStatus { get; } = HeartbeatService.Current.FailuresCountStatus;

        public ServiceStatus ServiceStatus { get; } = HeartbeatService.Current.ServiceStatus;

        public DeviceWifiStatus WifiStatus { get; } = HeartbeatService.Current.DeviceWifiStatus;

        /// <summary>The colour of the gauge's start cap.</summary>
        public Color WifiScaleColor => Theme.Primary;

        public override async Task Refresh(bool visible)
        {
            IsBusy = visible;
            var tasks = new List<Task>
            {
                HeartbeatService.Current.UpdateFailuresCountStatusAsync(),
                HeartbeatService.Current.UpdateServiceStatusAsync()
            };
            if (Settings.Current.CurrentServiceKind != ServiceKind.NoWifi)
                tasks.Add(HeartbeatService.Current.UpdateDeviceWifiStatusAsync());
            await Task.WhenAll(tasks);
            IsBusy = false;
        }

        public async Task NavigateWifi()
        {
            AnalyticsLogButtonClick(ButtonLabel.WidgetWifi);
            await Navigation.PushAsync(new WifiZonePage());
        }

        public Task NavigateMyCar()
        {
            AnalyticsLogButtonClick(ButtonLabel.WidgetMyCar);
            App.SelectTab(RootPageTabs.MyCar);
            return Task.CompletedTask;
        }
    }
}
