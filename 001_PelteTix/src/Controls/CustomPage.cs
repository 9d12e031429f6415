/*
 * A content page that uses full-screen modal presentation on iOS. It forwards its appearing,
 * disappearing and ICustomPageEvents calls to a BindingContext that implements INavigationAware,
 * and skips them for any other context.
 */
using PelteTix.Interfaces;
using Xamarin.Forms;
using Xamarin.Forms.PlatformConfiguration.iOSSpecific;

namespace PelteTix.Controls
{
    public class CustomPage : ContentPage, ICustomPageEvents
    {
        public CustomPage()
        {
            On<Xamarin.Forms.PlatformConfiguration.iOS>().SetModalPresentationStyle(UIModalPresentationStyle.FullScreen);

        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            (BindingContext as INavigationAware)?.OnAppearing();
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            (BindingContext as INavigationAware)?.OnDisappearing();
        }

        /// <summary>
        /// When the context is an ICancelablePage, the back press is always consumed by returning
        /// true, even if CancelCommand cannot execute. Any other context gets the base behaviour.
        /// </summary>
        protected override bool OnBackButtonPressed()
        {
          if (BindingContext is ICancelablePage page)
          {
            if (page.CancelCommand.CanExecute())
              page.CancelCommand.Execute();
            return true;
          }
          else
            return base.OnBackButtonPressed();
        }

        /// <summary>
        /// This is virtual. An override that skips base never reaches the view model.
        /// </summary>
        public virtual void WillAppear()
        {
            (BindingContext as INavigationAware)?.WillAppear();
        }
        
        public virtual void HasDisappear()
        {
            (BindingContext as INavigationAware)?.HasDisappear();
        }
    }

}
