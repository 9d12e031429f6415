using System;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using PelteTix.Extensions;
using PelteTix.Helpers;
using PelteTix.Services;

namespace PelteTix.Views
{
    // Learn more about making custom code visible in the Xamarin.Forms previewer
    // by visiting https://aka.ms/xamarinforms-previewer
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class LoadingPage
    {
	    bool _first = true;
        private Task _footerFadeTask;
        private bool _landingFormVisible;
        private bool _notificationTracked;

	    public LoadingPage()
        {
            InitializeComponent();
           
            PlatformSpecific.Current.SystemStatusBarTranslucent(true);
            PlatformSpecific.Current.SystemStatusBarShow();

            this.LandingForm.Logo.Opacity = 0;
            this.LandingForm.Form.Opacity = 0;
            this.LandingForm.Form.TranslationY = 200;
            
            ViewModel.TransformIntoLanding += TransformIntoLanding;
	    }

        private async void TransformIntoLanding(object sender, EventArgs e)
        {
            // Runs the transition only once, even if the event fires again.
            if(_landingFormVisible)
                return;
            
            _landingFormVisible = true;
            ViewModel.TransformIntoLanding -= TransformIntoLanding;

            // Lets the footer's fade-in finish before it fades out, so the two fades never
            // overlap.
            if (_footerFadeTask != null)
                await _footerFadeTask;
            
            FakeBackground.IsVisible = true;
            this.LandingForm.Form.IsVisible = true;

            //Little delay to avoid the need of builds
            await Task.Delay(20);

            // Slides the launch image from its centred spot onto the form's logo. If the logo sits
            // at Y 120 and the image at Y 400, it moves by -280.
            await Task.WhenAll(
                Footer.FixedFadeTo(0, 200, Easing.Linear),
                this.LandingForm.Form.FixedFadeTo(1, 350, Easing.SinOut),
                this.LandingForm.Form.FixedTranslateTo(0, 0, 400, Easing.SinOut),
                FakeBackground.FixedFadeTo(0, 400, Easing.SinIn),
                Image.FixedTranslateTo(0, this.LandingForm.Logo.Y-Image.Y, 500, Easing.SinOut)
            );

            // The real logo appears in the same place the launch image stopped, so hiding the
            // image next causes no visible jump.
            this.LandingForm.Logo.Opacity = 1;
            Image.IsVisible = FakeBackground.IsVisible = Footer.IsVisible = false;
            // The form stays disabled from the XAML until the animation has finished.
            this.LandingForm.IsEnabled = true;
            // From now on the landing form answers links (an invitation), as it does when it shows again.
            _notificationTracked = true;
            NotificationHelper.NotificationTapped += OnNotification;
        }

        private void OnNotification(object sender, NotificationEventArgs notification)
        {
            (this.LandingForm.BindingContext as ViewModels.LandingViewModel)?.OnNotification(sender, notification);
        }

        public override void HasDisappear()
        {
            NotificationHelper.NotificationTapped -= OnNotification;
            _notificationTracked = false;
            base.HasDisappear();
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            if (_first)
            {
                _first = false;
                
                //If we have notch or some kind of rounded corners or pill-type sensors, we need custom sizes
                //In IOS there is a bug, we can't get Safe Area Top
                if (Device.RuntimePlatform == "Android")
                {
                    var top = PlatformSpecific.Current.SafeAreaInSets.VerticalThickness;
                    // With a notch, only the extra inset is added. A 80 inset with a 24 status bar
                    // gives 56.
                    Image.TranslationY = top > DeviceDisplayInfo.SystemStatusBarHeight ? // Havea  notch (phone or pill sensor)
                        top - DeviceDisplayInfo.SystemStatusBarHeight:
                        DeviceDisplayInfo.SystemStatusBarHeight;
                }
                
                _footerFadeTask = Footer.FixedFadeTo(1, 250, Easing.SinOut);
                
                ViewModel.StartupSequence();
            }
            else if (_landingFormVisible && !_notificationTracked)
            {
                _notificationTracked = true; //Do this once per appearance
                NotificationHelper.NotificationTapped += OnNotification;
            }
        }

        protected override bool OnBackButtonPressed()
        {
            PlatformSpecific.Current.SendToBackground();
            // Returning true consumes Back, so the page is not popped.
            return true;
        }
    }
}
