/*
 * Landing screen that builds its XAML, makes the status bar translucent and logs a page view when
 * constructed. While shown, it passes tapped notifications to the view model bound to its form: it
 * subscribes in WillAppear and unsubscribes in HasDisappear.
 */
using PelteTix.Controls;
using PelteTix.Helpers;
using PelteTix.Services;
using PelteTix.Services.Analytics;
using PelteTix.ViewModels;
using Xamarin.Forms.Xaml;

namespace PelteTix.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class LandingPage : CustomPage
    {
        public LandingPage()
        {
            InitializeComponent();
            PlatformSpecific.Current.SystemStatusBarTranslucent(true);
            Analytics.LogPage(PageName.Landing);
        }

        void OnNotification(object sender, NotificationEventArgs notification)
        {
            // If the form's BindingContext is not a LandingViewModel, vm is null and the tap is
            // ignored.
            var vm = LandingForm.BindingContext as LandingViewModel;
            vm?.OnNotification(sender, notification);
        }

        public override void WillAppear()
        {
            base.WillAppear();
            NotificationHelper.NotificationTapped += OnNotification;
        }

        public override void HasDisappear()
        {
            // Without this, the event would keep a reference to the page and deliver taps while it
            // is hidden.
            NotificationHelper.NotificationTapped -= OnNotification;
            base.HasDisappear();
        }
    }
}
