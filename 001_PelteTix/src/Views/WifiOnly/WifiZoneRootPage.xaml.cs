/*
 * Keeps a toggle switch matched to the view model's Wi-Fi enabled state in both directions, runs
 * the on/off command when the user flips it, reloads data on pull-to-refresh, and starts the
 * heartbeat service on this page's first appearance. Updates made from code detach the toggle
 * handler first, so a state change does not run the command again.
 */
using PelteTix.Services;
using System;
using PelteTix.Controls;
using PelteTix.ViewModels;
using PelteTix.ViewModels.WifiZone;
using Syncfusion.SfPullToRefresh.XForms;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace PelteTix.Views.WifiOnly
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class WifiZoneRootPage : CustomPage
    {
        private bool _first = true;

        public WifiZoneRootPage()
        {
            InitializeComponent();

            OnOffSwitch.IsToggled = ViewModel.WifiStatus.Enabled;
            // Attached after the initial value is set, so setting IsToggled in the constructor
            // does not run OnOffCommand.
            OnOffSwitch.Toggled += WifiOnOff_OnToggled;
            ViewModel.WifiStatus.PropertyChanged += (sender, args) =>
            {
                switch (args.PropertyName)
                {
                    case "Enabled":
                        UpdateOnOffValue();
                        break;
                }
            };
        }

        private void UpdateOnOffValue()
        {
            // Without detaching, setting IsToggled would fire Toggled and execute OnOffCommand
            // again, possibly flipping the state back.
            OnOffSwitch.Toggled -= WifiOnOff_OnToggled;
            OnOffSwitch.IsToggled = ViewModel.WifiStatus.Enabled;
            OnOffSwitch.Toggled += WifiOnOff_OnToggled;
        }

        private void WifiOnOff_OnToggled(object sender, ToggledEventArgs e)
        {
            if (ViewModel.OnOffCommand.CanExecute())
                ViewModel.OnOffCommand.Execute();
        }
        
        private async void SfPullToRefresh_OnRefreshing(object sender, EventArgs e)
        {
            ((SfPullToRefresh)sender).IsRefreshing = true;
            await ViewModel.UpdateData();
            ((SfPullToRefresh)sender).IsRefreshing = false;
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            
            // The flag belongs to this page instance, so later appearances of the same page skip
            // StartHeartbeat.
            if (_first)
            {
                _first = false;

                HeartbeatService.Current.StartHeartbeat();
            }
        }
    }
}
