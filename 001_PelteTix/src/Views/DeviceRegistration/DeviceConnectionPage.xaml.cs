/*
 * Spins a waiting image while the page is shown and blocks the back button. OnAppearing starts a
 * loop guarded by _animating, and OnDisappearing clears that flag, stops the animation and winds
 * the image back to zero.
 */
using System;
using System.Threading.Tasks;
using PelteTix.Extensions;
using PelteTix.ViewModels.DeviceRegistration;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace PelteTix.Views.DeviceRegistration
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DeviceConnectionPage : Controls.CustomPage
    {
        bool _animating;

        public DeviceConnectionPage()
        {
            InitializeComponent();
        }

        async void StartAnimation()
        {
            _animating = true;

            while (_animating)
            {
                // Resetting before each turn makes every pass start from zero.
                WaitingImage.Rotation = 0;
                await WaitingImage.FixedRotateTo(360, 1000, Easing.SinInOut);
                await Task.Delay(250);
            }
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            StartAnimation();
        }

        protected override async void OnDisappearing()
        {
            base.OnDisappearing();

            // The loop exits only after its pending await completes.
            _animating = false;
            WaitingImage.CancelAnimations();
            double rotationDelta = WaitingImage.Rotation;

            if (rotationDelta > 0)
            {
                // At rotation 90 the duration is 1000/360*270, 750 ms; the uint cast drops
                // fractions.
                await WaitingImage.FixedRotateTo(0, (uint)(1000d / 360 * (360 - rotationDelta)), Easing.Linear);
            }
        }

        protected override bool OnBackButtonPressed()
        {
            // Returning true consumes the back press, so the user cannot leave this page that way.
            return true;
        }
    }
}
