/*
 * Drives the landing screen. It offers commands that open registration or login as modal
 * navigation pages, and it reacts to invitation deep links by opening registration with the
 * invited email. Each handler raises IsBusy for the length of its navigation, and the commands'
 * enabled state follows IsNotBusy.
 */
using System;
using System.Linq;
using PelteTix.Commands;
using PelteTix.Controls;
using PelteTix.Helpers;
using PelteTix.Mvvm;
using PelteTix.Services.Analytics;
using PelteTix.Views;
using PelteTix.Views.UserRegistration;
using Xamarin.Forms;

namespace PelteTix.ViewModels
{
	public class LandingViewModel : BaseViewModel
	{
		public DelegateCommand RegisterNewUserCommand { get; }
		public DelegateCommand LoginCommand { get; }


		public LandingViewModel()
		{
			AnalyticsPageName = PageName.Landing;

			// ObservesCanExecute ties this command's enabled state to IsNotBusy, which the
			// handlers below affect by setting IsBusy around their awaits.
			RegisterNewUserCommand = new DelegateCommand(RegisterNewUser)
				.ObservesCanExecute(() => IsNotBusy);

			LoginCommand = new DelegateCommand(Login)
				.ObservesCanExecute(() => IsNotBusy);
		}


		private async void RegisterNewUser()
		{
			IsBusy = true;

			AnalyticsLogButtonClick(ButtonLabel.NewUserRegistration);

			// The null argument starts registration without an email, unlike the deep link path in
			// OnNotification, which passes the invited email.
			await Navigation.PushModalAsync(new CustomNavigationPage(new UserRegistrationPage(null)));

			IsBusy = false;
		}


		private async void Login()
		{
			IsBusy = true;

			AnalyticsLogButtonClick(ButtonLabel.Login);

			await Navigation.PushModalAsync(new CustomNavigationPage(new LoginPage()));

			IsBusy = false;
		}
		
		/// <summary>
		/// Handles the actions when a notification's communication is triggered.
		/// </summary>
		/// <param name="notification">The NotificationEventArgs.</param>
		public async void OnNotification(object _, NotificationEventArgs notification)
		{
			if (notification.Type == NotificationType.DeepLink)
			{
				var deepArgs = notification as DeepLinkingNotificationEventArgs;
				// Only notifications of type DeepLink whose template is "INVITATION" go further;
				// every other notification is ignored.
				if (deepArgs != null && notification.Template == "INVITATION")
				{
					IsBusy = true;

					if (MainPage is LandingPage || MainPage is LoadingPage)
					{
						var topPage = Navigation.NavigationStack.LastOrDefault();
						// Registration opens only when nothing has been pushed or when the top
						// page is the login page; any other top page leaves navigation unchanged.
						if (topPage == null || topPage is LoginPage)
						{
							if (topPage != null)
							{
								var loginVM = (LoginViewModel)topPage.BindingContext;
								// If the login page's cancel command cannot run, the handler
								// clears IsBusy and returns, so registration is not pushed on top
								// of login.
								if (!loginVM.CancelCommand.CanExecute())
								{
									IsBusy = false;
									return;
								}
								loginVM.CancelCommand.Execute();
							}
							await Navigation.PushModalAsync(new CustomNavigationPage(new UserRegistrationPage(deepArgs.Vars["email"])));
						}
						IsBusy = false;
					}
				}
			}
		}
	}
}
