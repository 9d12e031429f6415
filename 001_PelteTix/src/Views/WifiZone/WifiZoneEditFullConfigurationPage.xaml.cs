/*
 * Turns platform privacy mode on while this modal-style page is visible and off when it
 * disappears, and a button toggles the view model's reset-counts flag.
 */
using System;
using PelteTix.Controls;
using PelteTix.Services;

namespace PelteTix.Views.WifiZone
{
    public partial class WifiZoneEditFullConfigurationPage : FakeModalPage
    {
        public WifiZoneEditFullConfigurationPage()
        {
            InitializeComponent();
        }

        private void ResetCounts_Button_OnClicked(object sender, EventArgs e)
        {
            // Each click inverts the flag, so a second click undoes the first.
            ViewModel.ResetCounts = !ViewModel.ResetCounts;
        }

        public override void WillAppear()
        {
            base.WillAppear();

            PlatformSpecific.Current.PrivacyMode = true;
        }

        public override void HasDisappear()
        {
            base.HasDisappear();

            PlatformSpecific.Current.PrivacyMode = false;
        }
    }
}
