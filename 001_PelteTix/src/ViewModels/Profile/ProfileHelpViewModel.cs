/*
 * Support contact form: the user picks a reason from a list split out of a localized text and
 * writes a message. Both are needed, along with IsBusy being false, for CanSubmit. Submit sends
 * the current user's name and e-mail, and the reason text followed by the message, as a contact
 * request; on Ok it pops the page. The other commands call support or open the FAQ and terms links
 * taken from Tenant settings, and all of them are disabled while busy.
 */
using System.Collections.Generic;
using System.ComponentModel;
using PelteTix.Commands;
using PelteTix.Helpers;
using PelteTix.I18N.Resources;
using PelteTix.Interfaces;
using PelteTix.Models;
using PelteTix.Services;
using PelteTix.Services.Analytics;

namespace PelteTix.ViewModels.Profile
{
    /// <summary>
    /// Contact form for support: a reason and a message sent as a contact request; also calls
    /// support and opens the FAQ and terms.
    /// </summary>
    public class ProfileHelpViewModel : BaseViewModel, ICancelablePage
    {
        /// <summary>
        /// Starts at -1, so no reason is selected until the user picks one.
        /// </summary>
        private int _reason = -1;
        private string _message = string.Empty;

        public ProfileHelpViewModel() : base(PageName.ProfileHelp)
        {
            SubmitCommand = new DelegateCommand(Submit).ObservesCanExecute(() => CanSubmit);
            CancelCommand = CreateCancelCommand(ButtonLabel.Cancel);
            CallSupportCommand = new DelegateCommand(CallSupport).ObservesCanExecute(() => IsNotBusy);
            // The FAQ and terms commands pass Tenant's URL, the link's text and Tenant's matching
            // flag on to ExternalUrlHelper.OpenUrl.
            FaqCommand = new DelegateCommand(async () => await ExternalUrlHelper.OpenUrl(Tenant.FaqUrl, AppTexts.ProfileHelp_FAQ_Link, Tenant.FaqUrlIsExternal)).ObservesCanExecute(() => IsNotBusy);
            TermsCommand = new DelegateCommand(async () => await ExternalUrlHelper.OpenUrl(Tenant.TermsAndLegalUrl, AppTexts.ProfileHelp_TermsAndConditions_Link, Tenant.TermsAndLegalUrlIsExternal)).ObservesCanExecute(() => IsNotBusy);
        }

        public DelegateCommand SubmitCommand { get; }
        public DelegateCommand CancelCommand { get; }
        public DelegateCommand CallSupportCommand { get; }
        public DelegateCommand FaqCommand { get; }
        public DelegateCommand TermsCommand { get; }

        /// <summary>The reasons offered, one per line of ProfileHelp_Reasons.</summary>
        public IList<string> Reasons { get; } = AppTexts.ProfileHelp_Reasons.Split('\n');

        /// <summary>Index into Reasons; -1 while none is picked.</summary>
        public int Reason
        {
            get => _reason;
            // Reason and Message feed CanSubmit directly, so each raises it on change.
            set { if (SetProperty(ref _reason, value)) RaisePropertyChanged(nameof(CanSubmit)); }
        }

        public string Message
        {
            get => _message;
            set { if (SetProperty(ref _message, value)) RaisePropertyChanged(nameof(CanSubmit)); }
        }

        /// <summary>
        /// The bounds check keeps Reasons[_reason] in Submit inside the list. Example: with 4
        /// reasons, a Reason of 4 or -1 gives false. A whitespace-only message also gives false.
        /// </summary>
        public bool CanSubmit => !IsBusy && _reason >= 0 && _reason < Reasons.Count && !string.IsNullOrWhiteSpace(_message);

        protected override void OnPropertyChanged(PropertyChangedEventArgs args)
        {
            base.OnPropertyChanged(args);
            if (args.PropertyName == nameof(IsBusy))
                RaisePropertyChanged(nameof(CanSubmit));
        }

        private async void Submit()
        {
            IsBusy = true;

            // The user model may be null. The ?. operators then yield empty parts, and Trim
            // removes the leftover spaces. Example: Name "Ana" with a null Surname gives "Ana "
            // and then "Ana".
            var user = Settings.Current.CurrentUserModel;
            // The body is the chosen reason's text, a blank line, then the trimmed message.
            var response = await DataStorage.SendContactRequestAsync($"{user?.Name} {user?.Surname}".Trim(), user?.Email,
                $"{Reasons[_reason]}\n\n{_message.Trim()}");
            AnalyticsLogButtonClick(ButtonLabel.Submit);

            if (!await AlertUtil.ProcessCommonErrorsAsync(response))
            {
                if (response == ContactRequestResponse.Ok)
                {
                    await AlertUtil.SuccessDialogAsync(AppTexts.ProfileHelp_Success_Title, AppTexts.ProfileHelp_Success_Message);
                    await Navigation.PopAsync();
                }
                else
                {
                    await AlertUtil.AlertAsync(AppTexts.ProfileHelp_Error_Title, AppTexts.ProfileHelp_Error_Message);
                }
            }

            IsBusy = false;
        }

        /// <summary>
        /// IsBusy is held for the duration of the call, which disables the other commands until it
        /// returns.
        /// </summary>
        private async void CallSupport()
        {
            IsBusy = true;
            AnalyticsLogButtonClick(ButtonLabel.CallSupport);
            await CallPhoneHelper.CallSupport();
            IsBusy = false;
        }
    }
}
