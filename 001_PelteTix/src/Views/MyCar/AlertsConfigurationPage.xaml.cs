/*
 * Shows notification alerts in a modal page and lets the user switch each one on or off. The
 * constructor gives the alerts to the view model. OnEnableEdit then walks the security and state
 * containers, matches each visible alert's switch to its Active flag and attaches the toggle
 * handler. That handler asks the view model to toggle the alert and shows the result on the
 * switch.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using PelteTix.Controls;
using PelteTix.Models;

namespace PelteTix.Views.MyCar {
    [XamlCompilation (XamlCompilationOptions.Compile)]
    public partial class AlertsConfigurationPage : FakeModalPage {
        public AlertsConfigurationPage (IEnumerable<NotificationAlert> alerts) {
            InitializeComponent ();
            ViewModel.Init (alerts);
        }
        
        async void AlertSwitch_OnToggled (object sender, ToggledEventArgs e) {
            // Setting IsToggled at the end raises Toggled again, and this guard turns that second
            // call into a no-op because IsBusy is still true.
            if (ViewModel.IsBusy) {
                return;
            }
            ViewModel.IsBusy = true;
            Switch s = (Switch) sender;
            NotificationAlertModel alert = (NotificationAlertModel) ((BindableObject) s).BindingContext;
            // If the toggle reports success, the switch is reset to the model's Active value; if
            // not, it keeps the position the user gave it.
            if (await ViewModel.ToggleAlert (alert)) {
                s.IsToggled = alert.Active;
            }
            ViewModel.IsBusy = false;
        }

        private async void OnEnableEdit(object sender, EventArgs e)
        {
            await Task.Delay(20);
            foreach (StackLayout stackPanel in new[] { AlertsSecurityContainer, AlertsStateContainer})
            {
                var firstChild = stackPanel.Children.FirstOrDefault();
                foreach (var child in stackPanel.Children)
                {
                    if (child is FakeViewCell fakeViewCell)
                    {
                        // The top divider is set only when a container's first child is itself a
                        // FakeViewCell.
                        if (fakeViewCell == firstChild)
                        {
                            fakeViewCell.TopDivider = true;
                        }
                        foreach (var innerChild in fakeViewCell.Children)
                        {
                            if (innerChild is Grid grid)
                            {
                                foreach (var innerInnerChild in grid.Children)
                                {
                                    if (innerInnerChild is Switch switchControl)
                                    {
                                        if (switchControl.BindingContext is NotificationAlertModel alert)
                                        {
                                            // Switches of hidden alerts are neither synced nor
                                            // wired to the handler.
                                            if (alert.Visible)
                                            {
                                                // The switch is synced before the handler is
                                                // attached, so this assignment does not call the
                                                // view model.
                                                switchControl.IsToggled = alert.Active;
                                                switchControl.Toggled += AlertSwitch_OnToggled;
                                            }
                                        }
                                    }
                                }
                            }
                        }

                    }
                }
            }
        }
    }
}
