/*
 * Backs the profile edit form. `User` is a copy of the signed-in user's model made when the view
 * model is created, so edits stay local until saved. The view reports name, surname and birthday
 * validation states, and `CanSubmit` blocks only states that are explicitly `Invalid`. `Submit`
 * trims the names and saves through `DataStorage` only if the copy differs from the stored model.
 * It then copies the edits back into `Settings.Current.CurrentUserModel` and pops the page.
 */
using PelteTix.Commands;
using PelteTix.Controls;
using PelteTix.Helpers;
using PelteTix.I18N.Resources;
using PelteTix.Interfaces;
using PelteTix.Models;
using PelteTix.Mvvm;
using PelteTix.Services;
using PelteTix.Services.Analytics;
using System;
using System.ComponentModel;
using System.Linq.Expressions;

namespace PelteTix.ViewModels.Profile
{
    public class ProfileEditViewModel : BaseViewModel, ICancelablePage
    {
        // Commands
        public DelegateCommand SubmitCommand { get; }
        public DelegateCommand CancelCommand { get; }
        public DelegateCommand<UserGender?> SetGenderCommand { get; }

        // Properties
        public UserModel User { get; } = new UserModel(Settings.Current.CurrentUserModel);

        /// <summary>
        /// This is read again on every access, so it follows the date even if the page stays open
        /// past midnight.
        /// </summary>
        public DateTime MaxSelectableDate => DateTime.Today;

        public ProfileEditViewModel() : base(PageName.ProfileEdit)
        {
            SubmitCommand = new DelegateCommand(Submit).ObservesCanExecute(() => CanSubmit);
            CancelCommand = CreateCancelCommand(ButtonLabel.Cancel);
            // A null command parameter sets `Gender` to the enum's default value rather than
            // leaving it unchanged.
            SetGenderCommand = new DelegateCommand<UserGender?>(gender => User.Gender = gender.GetValueOrDefault()).ObservesCanExecute(() => IsNotBusy);
        }
     
        /// <summary>
        /// Unlike the invitation and delete forms, a field blocks submission only when it is
        /// `Invalid`. A state that was never reported does not prevent saving.
        /// </summary>
        public bool CanSubmit => !IsBusy && _nameValidationState != EntryValidationState.Invalid && _surNameValidationState != EntryValidationState.Invalid && _birthdayValidationState != EntryValidationState.Invalid;

        private EntryValidationState _nameValidationState;
        public EntryValidationState NameValidationState { get => _nameValidationState; set { if (SetProperty(ref _nameValidationState, value)) RaisePropertyChanged(nameof(CanSubmit)); } }

        private EntryValidationState _surNameValidationState;
        public EntryValidationState SurnameValidationState { get => _surNameValidationState; set { if (SetProperty(ref _surNameValidationState, value)) RaisePropertyChanged(nameof(CanSubmit)); } }

        private EntryValidationState _birthdayValidationState;
        public EntryValidationState BirthdayValidationState { get => _birthdayValidationState; set { if (SetProperty(ref _birthdayValidationState, value)) RaisePropertyChanged(nameof(CanSubmit)); } }
        protected override void OnPropertyChanged(PropertyChangedEventArgs args)
        {
            base.OnPropertyChanged(args);
            if (args.PropertyName == nameof(IsBusy))
                RaisePropertyChanged(nameof(CanSubmit));
        }

        private async void Submit()
        {
            IsBusy = true;

            // Trimming happens on the copy before the comparison, so edits that only add
            // whitespace compare equal and skip the server call. `Name` and `Surname` must be
            // non-null, or `Trim` throws.
            User.Name = User.Name.Trim();
            User.Surname = User.Surname.Trim();
            // When nothing changed, the result is treated as `Ok`, so the page still copies `User`
            // back and closes without a network call.
            RestStatusCode response = User.Equals(Settings.Current.CurrentUserModel) ? RestStatusCode.Ok : await DataStorage.SaveUserDataAsync(User);
            AnalyticsLogButtonClick(ButtonLabel.Submit);
            if (!await AlertUtil.ProcessCommonErrorsAsync(response))
            {
                switch (response)
                {
                    case RestStatusCode.Ok:
                    case RestStatusCode.NoContent:
                        // The shared model is updated only after a successful save, and before
                        // popping. The previous page therefore sees the new values when it
                        // returns.
                        Settings.Current.CurrentUserModel.Update(User);
                        await Navigation.PopAsync();
                        break;
                    default:
                        await AlertUtil.AlertAsync(AppTexts.ProfileEdit_Error_Title, AppTexts.ProfileEdit_Error_Message);
                        break;
                }
            }

            IsBusy = false;
        }
    }
}
