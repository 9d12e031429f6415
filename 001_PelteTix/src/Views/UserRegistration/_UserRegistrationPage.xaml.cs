/*
 * Backs the user registration form: the constructor prefills the new user's email when a valid one
 * is given, and revalidates the password confirmation whenever the password changes. On Android,
 * focus handlers add and clear bottom padding, and the appearance overrides toggle platform
 * privacy mode while the page is shown.
 */
using PelteTix.Controls;
using PelteTix.Effects;
using PelteTix.Helpers;
using PelteTix.Services;
using PelteTix.ViewModels.UserRegistration;
using System;

using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace PelteTix.Views.UserRegistration
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class UserRegistrationPage : CustomPage
	{
		public UserRegistrationPage(string email = null)
		{
			InitializeComponent();

			// A blank or non-matching email is ignored, leaving NewUser.Email as it was.
			if (!string.IsNullOrWhiteSpace(email) && Tenant.ValidEmailRegEx.IsMatch(email))
			{
				ViewModel.NewUser.Email = email;
			}

			ViewModel.NewUser.PropertyChanged += (sender, args) =>
			{
				// Confirmation revalidates only once it has a validation state, so an untouched
				// field stays unmarked.
				if (args.PropertyName == nameof(ViewModel.NewUser.Password) && PasswordConfirmationEntry.ValidationState != EntryValidationState.None)
				{
					PasswordConfirmationEntry.Validate();
				}
			};
		}

		private void AcceptanceTerms_Toggle(object sender, EventArgs e)
		{
			PlatformSpecific.Current.KeyboardClick();
			ViewModel.NewUser.AcceptanceTerms = !ViewModel.NewUser.AcceptanceTerms;
		}

		private void Entry_OnFocused(object sender, FocusEventArgs e)
		{
			if (e.IsFocused && Device.RuntimePlatform == Device.Android)
			{
				// For example, a display 260 units high gives 100 units of padding.
				FormContainer.Padding = new Thickness() { Bottom = DeviceDisplayInfo.UnitsHeight / 2.6 };
			}
		}

		private void Entry_OnUnFocused(object sender, FocusEventArgs e)
		{
			if (!e.IsFocused && Device.RuntimePlatform == Device.Android)
			{
				FormContainer.Padding = new Thickness();
			}
		}
		public override void WillAppear()
		{
            base.WillAppear();
			
			PlatformSpecific.Current.PrivacyMode = true;
        }
        
		public override void HasDisappear()
		{
			base.HasDisappear();

			// Clears the privacy mode set in WillAppear.
			PlatformSpecific.Current.PrivacyMode = false;
        }
	}
}
