/*
 * Backs the form for inviting a guest by email. `Init` must run first: it receives the sender's
 * existing invitations and the contacts-permission flag. `EmailValidator` checks the email format
 * and then rejects addresses that already have an accepted or pending invitation. The view reports
 * the resulting state through `EmailValidationState`, which drives `CanSubmit` and
 * `SubmitCommand`. `PickContact` can fill `Email` from the address book and raises
 * `UpdateValidation` so subscribers revalidate. `Submit` sends the invitation and maps the
 * response status and its `ErrorSubCode` to messages.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using PelteTix.Commands;
using PelteTix.Controls;
using PelteTix.Helpers;
using PelteTix.I18N.Resources;
using PelteTix.Interfaces;
using PelteTix.Models;
using PelteTix.Mvvm;
using PelteTix.Views.Profile;
using PelteTix.Services;
using PelteTix.Services.Analytics;

namespace PelteTix.ViewModels.Profile
{
    public class NewInvitationViewModel : BaseViewModel, ICancelablePage
    {
        private string _email = string.Empty;

        // Commands
        public DelegateCommand SubmitCommand { get; }
        public DelegateCommand CancelCommand { get; }
        public DelegateCommand PickContactCommand { get; }
        public DelegateCommand ViewPolicyCommand { get; }

        public NewInvitationViewModel() : base(PageName.NewInvitation)
        {
            SubmitCommand = new DelegateCommand(Submit).ObservesCanExecute(() => CanSubmit);
            CancelCommand = CreateCancelCommand(ButtonLabel.Cancel);
            PickContactCommand = new DelegateCommand(PickContact).ObservesCanExecute(() => IsNotBusy);
            ViewPolicyCommand = new DelegateCommand(ViewPolicy).ObservesCanExecute(() => IsNotBusy);
        }

        private IEnumerable<InvitationModel> _invitations;
        private bool _addressBookAuthorized;
        /// <summary>
        /// This must be called before `EmailValidator` runs, because the validator calls `Any` on
        /// `_invitations`. A null sequence would make that call throw.
        /// </summary>
        public void Init(IEnumerable<InvitationModel> invitations, bool addressBookAuthorized)
        {
            _invitations = invitations;
            AddressBookAuthorized = addressBookAuthorized;
        }

        public bool CanSubmit => !IsBusy && _emailValidationState == EntryValidationState.Valid;

        public bool AddressBookAuthorized { get => _addressBookAuthorized; set => SetProperty(ref _addressBookAuthorized, value); }

        public string Email { get => _email; set => SetProperty(ref _email, value); }

        private EntryValidationState _emailValidationState;
        /// <summary>
        /// `SetProperty`'s return value limits the extra `CanSubmit` notification to real changes.
        /// `IsBusy` changes are relayed separately in `OnPropertyChanged`.
        /// </summary>
        public EntryValidationState EmailValidationState { get => _emailValidationState; set { if (SetProperty(ref _emailValidationState, value)) RaisePropertyChanged(nameof(CanSubmit)); } }
        protected override void OnPropertyChanged(System.ComponentModel.PropertyChangedEventArgs args)
        {
            base.OnPropertyChanged(args);
            if (args.PropertyName == nameof(IsBusy))
                RaisePropertyChanged(nameof(CanSubmit));
        }

        public EntryValidator EmailValidator => new EntryValidator(input => ValidatorHelper.EmailValidator(input) 
            ??  (_invitations.Any(i => (i.Status.HasFlag(InvitationStatus.Accepted) || i.Status.HasFlag(InvitationStatus.Pending)) && i.Email == (input as string)?.Trim())
                ? AppTexts.NewInvitation_Validation_Duplicate_Email
                : null
            )
        );

        public event EventHandler UpdateValidation;

        private async void Submit()
        {
            IsBusy = true;

            // The email is sent as entered, without trimming.
            RestResponseMessage response = await DataStorage.CreateInvitationAsync(Email, InvitationChannel.Email);
            AnalyticsLogButtonClick(ButtonLabel.Submit);
            // The status is checked against the shared handler first. Only unhandled statuses
            // reach the specific cases below.
            if (!await AlertUtil.ProcessCommonErrorsAsync(response.StatusCode))
            {
                switch (response.StatusCode)
                {
                    case RestStatusCode.Ok:
                    case RestStatusCode.NoContent:
                        // The page is popped without animation before the success dialog appears.
                        // The `return` leaves `IsBusy` set, because the page has already been
                        // popped at this point.
                        await Navigation.PopAsync(false);
                        await AlertUtil.SuccessDialogAsync(AppTexts.NewInvitation_Success_Title, AppTexts.NewInvitation_Success_Message);
                        return;
                    case RestStatusCode.Conflict:
                        string title, message;
                        // `Conflict` sub-codes 1 and 2 map to their own title and message pairs.
                        // Any other sub-code falls back to the generic error text.
                        switch (response.ErrorSubCode)
                        {
                            case 1:
                                title = AppTexts.NewInvitation_Cannot_Notify_Title;
                                message = AppTexts.NewInvitation_Cannot_Notify_Email_Message;
                                break;
                            case 2:
                                title = AppTexts.NewInvitation_Duplicate_Error_Title;
                                message = AppTexts.NewInvitation_Duplicate_Error_Email_Message;
                                break;
                            default:
                                title = AppTexts.NewInvitation_Error_Title;
                                message = AppTexts.NewInvitation_Error_Message;
                                break;
                        }
                        await AlertUtil.AlertAsync(title, message);
                        break;
                    case RestStatusCode.PreconditionFailed:
                        // `PreconditionFailed` with sub-code 2 or 3 shows the conflict message
                        // formatted with the tenant's product name. Other sub-codes get the
                        // generic error.
                        switch (response.ErrorSubCode)
                        {
                            case 2:
                            case 3:
                                await AlertUtil.AlertAsync(AppTexts.NewInvitation_Conflict_Error_Title, string.Format(AppTexts.NewInvitation_Conflict_Error_Email_Message, Tenant.ProductName));
                                break;
                            default:
                                await AlertUtil.AlertAsync(AppTexts.NewInvitation_Error_Title, AppTexts.NewInvitation_Error_Message);
                                break;
                        }
                        break;
                    default:
                        await AlertUtil.AlertAsync(AppTexts.NewInvitation_Error_Title, AppTexts.NewInvitation_Error_Message);
                        break;
                }
            }

            IsBusy = false;
        }

        private async void PickContact()
        {
            // `IsBusy` is held only while the platform picker is open. It is cleared before any
            // follow-up dialog.
            IsBusy = true;

            AnalyticsLogButtonClick(ButtonLabel.PickContact);
            AddressBookContact contact = await PlatformSpecific.Current.PickContactAsync();

            IsBusy = false;

            // A null contact is treated as a cancelled pick and changes nothing.
            if (contact == null)
                return;

            // Copying into a list keeps the count checks below working when the contact's `Emails`
            // is null. A null list counts as zero.
            var emails = new List<string>();
            if (contact.Emails != null)
                emails.AddRange(contact.Emails);

            if (emails.Count == 0)
                await AlertUtil.AlertAsync(AppTexts.NewInvitation_NoValidEmailsInContact_Title, AppTexts.NewInvitation_NoValidEmailsInContact_Message);
            else if (emails.Count > 1)
            {
                // Cancelling is detected by comparing the returned text with the cancel button
                // label. An email address identical to that label would therefore also be treated
                // as a cancel.
                var email = await AlertUtil.ChoiceAsync(AppTexts.NewInvitation_ChooseEmail_Title, emails, AppTexts.ButtonCancel);
                if (email != AppTexts.ButtonCancel)
                {
                    Email = email;
                    // `Email` was set in code rather than typed, so subscribers are notified to
                    // rerun validation. `EmailValidationState` itself is not changed here.
                    OnUpdateValidation();
                }
            }
            else
            {
                Email = emails[0];
                OnUpdateValidation();
            }
        }

        protected virtual void OnUpdateValidation()
        {
            UpdateValidation?.Invoke(this, EventArgs.Empty);
        }

        private async void ViewPolicy()
        {
            IsBusy = true;

            AnalyticsLogButtonClick(ButtonLabel.InvitationsPolicy);
            // If no invitations policy URL is configured, the terms URL is used. The external flag
            // is picked from the same source as the URL, so the two always match.
            await ExternalUrlHelper.OpenUrl(Tenant.InvitationsPolicyUrl ?? Tenant.TermsAndLegalUrl, AppTexts.NewInvitation_PolicyPage_PageTitle, Tenant.InvitationsPolicyUrl == null ? Tenant.TermsAndLegalUrlIsExternal : Tenant.InvitationsPolicyUrlIsExternal);

            IsBusy = false;
        }
    }
}
