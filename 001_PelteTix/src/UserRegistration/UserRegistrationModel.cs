/*
 * Holds the personal details, credentials, terms acceptance and the two validation codes entered
 * during user registration, as bindable properties whose setters go through SetProperty.
 */
using PelteTix.Mvvm;

namespace PelteTix.UserRegistration
{
	public class UserRegistrationModel : BindableBase
	{
		/// <summary>
		/// The five text fields up to Password start as string.Empty, so bindings read an empty
		/// string rather than null before the user types.
		/// </summary>
		private string _firstname = string.Empty;
		public string Firstname
		{
			get { return _firstname; }
			set { SetProperty(ref _firstname, value); }
		}

		private string _lastname = string.Empty;
		public string Lastname
		{
			get { return _lastname; }
			set { SetProperty(ref _lastname, value); }
		}

		private string _phone = string.Empty;
		public string Phone
		{
			get { return _phone; }
			set { SetProperty(ref _phone, value); }
		}

		private string _email = string.Empty;
		public string Email
		{
			get { return _email; }
			set { SetProperty(ref _email, value); }
		}

		private string _password = string.Empty;
		public string Password
		{
			get { return _password; }
			set { SetProperty(ref _password, value); }
		}

		private bool _acceptanceTerms;
		public bool AcceptanceTerms
		{
			get { return _acceptanceTerms; }
			set { SetProperty(ref _acceptanceTerms, value); }
		}

		/// <summary>
		/// The validation codes have no initializer, so they stay null until set. AcceptanceTerms
		/// likewise defaults to false.
		/// </summary>
		private string _emailValidationCode;
		public string EmailValidationCode
		{
			get { return _emailValidationCode; }
			set { SetProperty(ref _emailValidationCode, value); }
		}
		
		private string _smsValidationCode;
		public string SmsValidationCode
		{
			get { return _smsValidationCode; }
			set { SetProperty(ref _smsValidationCode, value); }
		}
	}
}
