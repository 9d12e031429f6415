/*
 * Builds a dashboard widget with a car panel and, unless the service kind is NoWifi, a Wi-Fi panel
 * beside it. With NoWifi the car panel spans both grid columns. Taps on either panel go through
 * one shared handler, which dims the tapped element while its view-model navigation runs.
 */
using System.Threading.Tasks;
using PelteTix.Services;
using PelteTix.ViewModels.Dashboard.Widgets;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace PelteTix.Views.Dashboard.Widgets
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class WifiMyCarWidget : Widget
    {
        /// <summary>
        /// Shared by both tap paths, so a second tap is ignored while an earlier navigation is
        /// still being awaited.
        /// </summary>
        private bool _tapping;

        public WifiMyCarWidget() : base(225, 225, 0.6)
        {
            InitializeComponent();

            if (Settings.Current.CurrentServiceKind == ServiceKind.NoWifi)
            {
                WifiWidgetPlaceholder.IsVisible = false;
                MyCarWidget.Padding = Theme.MediumHorizontalPadding;
                Grid.SetColumn(MyCarWidget, 0);
                Grid.SetColumnSpan(MyCarWidget, 2);
            }
            else
            {
                // The cast gives both branches of the conditional the common type Grid.
                Grid wifiWidget = Tenant.UIFullWifiInformation ? (Grid)new WifiPartialWidget() : new WifiSimplifiedPartialWidget();
                Grid.SetColumn(wifiWidget, 0);
                var tapGestureRecognizer = new TapGestureRecognizer();
                tapGestureRecognizer.Tapped += WiFi_OnTapped;
                wifiWidget.GestureRecognizers.Add(tapGestureRecognizer);

                // Swapping at the placeholder's index keeps the new panel in the placeholder's
                // position among Container's children.
                Container.Children[Container.Children.IndexOf(WifiWidgetPlaceholder)] = wifiWidget;
            }
        }

        private async void OnTapped(object sender, Func<Task> action)
        {
            if (_tapping)
                return;
            _tapping = true;

            PlatformSpecific.Current.KeyboardClick();

            // The action runs only when the sender is a VisualElement; for any other sender the
            // flag is simply cleared.
            if (sender is VisualElement clicked)
            {
                var originalOpacity = clicked.Opacity;
                clicked.Opacity = 0.7d;
                await action();
                clicked.Opacity = originalOpacity;
            }
            _tapping = false;
        }

        private void WiFi_OnTapped(object sender, EventArgs e)
        {
            OnTapped(sender, ViewModel.NavigateWifi);
        }

        private void MyCar_OnTapped(object sender, EventArgs e)
        {
            OnTapped(sender, ViewModel.NavigateMyCar);
        }
    }
}
