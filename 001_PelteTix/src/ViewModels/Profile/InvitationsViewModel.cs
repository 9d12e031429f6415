/*
 * Lists the invitations the current user has sent and lets them revoke one or open the
 * new-invitation page. Each time the page appears, `Start` asks for contacts permission and
 * reloads the list from `DataStorage`, sorted oldest first. `CanInvite` compares the count of
 * non-expired invitations with the enterprise guest limit. It is re-raised whenever the collection
 * or `IsBusy` changes, which gates `NewInvitationCommand`. The live collection and the permission
 * flag are handed to the new-invitation page so it can reject duplicates.
 */
using PelteTix.Commands;
using PelteTix.Helpers;
using PelteTix.I18N.Resources;
using PelteTix.Interfaces;
using PelteTix.Models;
using PelteTix.Mvvm;
using PelteTix.Services;
using PelteTix.Services.Analytics;
using PelteTix.Views.Profile;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Linq.Expressions;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace PelteTix.ViewModels.Profile
{
    public class InvitationsViewModel : BaseViewModel, ICancelablePage, IApplicationLifecycleAware, INavigationAware
    {
        // Commands
        public DelegateCommand CancelCommand { get; }
        public DelegateCommand NewInvitationCommand { get; }
        public DelegateCommand<InvitationModel> DeleteInvitationCommand { get; }

        // Properties
        public ObservableCollection<InvitationModel> Invitations { get; } = new ObservableCollection<InvitationModel>();

        public InvitationsViewModel() : base(PageName.Invitations)
        {
            CancelCommand = CreateCancelCommand(ButtonLabel.Cancel);
            // The arguments come from a lambda, so the collection and permission flag are read
            // when the command runs rather than when it is built.
            NewInvitationCommand = CreatePushPageCommand(typeof(NewInvitationPage), ButtonLabel.NewInvitation, () => new object[] { Invitations, _addressBookAuthorized }, canExecute: () => CanInvite);
            DeleteInvitationCommand = new DelegateCommand<InvitationModel>(DeleteInvitation).ObservesCanExecute(() => IsNotBusy);
            // Adding, removing or clearing items changes the non-expired count. The property
            // notification lets the command re-query `CanInvite`.
            Invitations.CollectionChanged += (sender, args) => RaisePropertyChanged(nameof(CanInvite));
        }

        /// <summary>
        /// For example, with a limit of 3 and two pending plus one expired invitation, the count is
        /// 2 and 2 &lt; 3 allows inviting. If `EnterpriseData` is null, the lifted comparison with
        /// null is false, so inviting is blocked.
        /// </summary>
        public bool CanInvite => !IsBusy && Invitations.Count(i => !i.Status.HasFlag(InvitationStatus.Expired)) < Settings.Current.EnterpriseData?.MaxGuestsPerService;

        private bool _hasError;
        public bool HasError { get => _hasError; set => SetProperty(ref _hasError, value); }

        protected override void OnPropertyChanged(PropertyChangedEventArgs args)
        {
            base.OnPropertyChanged(args);
            if (args.PropertyName == nameof(IsBusy))
                RaisePropertyChanged(nameof(CanInvite));
        }

        private bool _addressBookAuthorized;
        private IList<AddressBookContact> _contacts;

        /// <summary>
        /// This runs on every `OnAppearing`. A granted permission sets the flag, but a later denial
        /// does not clear it here.
        /// </summary>
        private async void Start()
        {
            Dictionary<Permission, PermissionStatus> permissions = await PlatformSpecific.Current.RequestPermissionsAsync(Permission.Contacts);
            if (permissions.ContainsKey(Permission.Contacts) && permissions[Permission.Contacts] == PermissionStatus.Granted)
                _addressBookAuthorized = true;

            IsBusy = true;
            await LoadData();
            IsBusy = false;
        }

        public async Task LoadData()
        {
            Invitation[] response = await DataStorage.ListInvitationsSentAsync();

            // The list is cleared before the null check. A failed load therefore leaves an empty
            // list with `HasError` set rather than stale entries.
            Invitations.Clear();
            if (response == null)
            {
                HasError = true;
                return;
            }

            HasError = false;
            // Sorts the array in place by `SentDate` ascending, so the oldest invitations come
            // first.
            Array.Sort(response, (a, b) => a.SentDate.CompareTo(b.SentDate));
            foreach (Invitation invitation in response)
            {
                Invitations.Add(new InvitationModel(invitation));
            }

            return;
        }

        private string FindPhone(string phoneNumber)
        {
            if (_contacts == null)
                return null;
            return _contacts.Where(contact => contact.PhoneNumbers != null).Where(contact => contact.PhoneNumbers.Any(number => phoneNumber == PhoneFormatterHelper.Proper(number))).Select(contact => contact.DisplayName).FirstOrDefault();
        }

        private async void DeleteInvitation(InvitationModel invitation)
        {
            // Only a status exactly equal to `Expired` skips the confirmation; any other status
            // must be confirmed. The prompt shows the invitee's name, or their email when the name
            // is null.
            if (invitation.Status != InvitationStatus.Expired && !await AlertUtil.QuestionAsync(AppTexts.Invitations_DeleteInvitation_Confirm_Title, string.Format(AppTexts.Invitations_DeleteInvitation_Confirm_Question, invitation.Name ?? invitation.Email)))
                return;

            IsBusy = true;

            RestStatusCode response = await DataStorage.RevokeInvitationAsync(invitation.Id);
            AnalyticsLogButtonClick(ButtonLabel.DeleteInvitation);
            if (!await AlertUtil.ProcessCommonErrorsAsync(response))
            { 
                switch (response)
                {
                    case RestStatusCode.Ok:
                    case RestStatusCode.NoContent:
                        // Removal is done locally after the server accepts it, with no reload.
                        // This also fires `CollectionChanged`, so `CanInvite` re-evaluates.
                        Invitations.Remove(invitation);
                        break;
                    default:
                        await AlertUtil.AlertAsync(AppTexts.Invitations_DeleteInvitation_Error_Title, AppTexts.Invitations_DeleteInvitation_Error_Message);
                        break;
                }
            }

            IsBusy = false;
        }

        public void OnSleep()
        {
            _contacts = null;
        }

        public void OnResume() { }
        public void WillAppear() { }
        public void HasDisappear() { }
        public void OnAppearing() => Start();
        public void OnDisappearing() { }
    }
}
