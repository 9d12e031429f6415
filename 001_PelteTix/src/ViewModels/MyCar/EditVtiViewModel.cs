/*
 * Lets the user pick a new date for the active vehicle, save it, and hand the saved date back to
 * whoever opened the page. Init supplies the starting date and the callback before the page is
 * used. Submit stays disabled until the date's validation state is Valid and no save is running. A
 * successful save invokes the callback and then leaves the page.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using PelteTix.Commands;
using PelteTix.Controls;
using PelteTix.Helpers;
using PelteTix.I18N.Resources;
using PelteTix.Mvvm;
using PelteTix.Services;
using PelteTix.Services.Analytics;
using PelteTix.Views.MyCar;
using Xamarin.Essentials;
using Xamarin.Forms;
using PelteTix.Interfaces;
using PelteTix.Extensions;
using static PelteTix.Helpers.NotificationHelper;

namespace PelteTix.ViewModels.MyCar
{
    public class EditVtiViewModel : BaseViewModel, ICancelablePage, INavigationAware
    {
        /// <summary>
        /// The earliest date offered is tomorrow, recomputed on every read so it moves along with
        /// the current day.
        /// </summary>
        public DateTime MinSelectableDate => DateTime.Today.AddDays(1);

        public DelegateCommand CancelCommand { get; }
        public DelegateCommand SubmitCommand { get; }

        /// <summary>
        /// Set by Init; it receives the saved date only after the server answers Ok or NoContent.
        /// </summary>
        Action<DateTime?> _callback;

        public EditVtiViewModel() : base(PageName.MyCarEditItv)
        {
            CancelCommand = CreateCancelCommand(ButtonLabel.Cancel);
            SubmitCommand = new DelegateCommand(Submit).ObservesCanExecute(() => CanSubmit);
        }

        public void Init(DateTime? date, Action<DateTime?> callback)
        {
            _callback = callback;
            Date = date;
        }

        public bool CanSubmit => !IsBusy && _dateValidationState == EntryValidationState.Valid;

        DateTime? _date;
        public DateTime? Date
        {
            get => _date;
            set => SetProperty(ref _date, value);
        }

        EntryValidationState _dateValidationState;
        public EntryValidationState DateValidationState
        {
            get => _dateValidationState;
            set => SetProperty(ref _dateValidationState, value);
        }

        /// <summary>
        /// CanSubmit has no setter, so changes to its inputs are re-announced here; without this
        /// SubmitCommand would not enable or disable as IsBusy or the validation state changes.
        /// </summary>
        protected override void OnPropertyChanged(PropertyChangedEventArgs args)
        {
            base.OnPropertyChanged(args);

            switch (args.PropertyName)
            {
                case nameof(IsBusy):
                case nameof(DateValidationState):
                    RaisePropertyChanged(nameof(CanSubmit));
                    break;
            }
        }

        async void Submit()
        {
            IsBusy = true;

            var response = await DataStorage.UpdateActiveVehicleVtiDateAsync(Date);
            AnalyticsLogButtonClick(ButtonLabel.Submit);

            // When ProcessCommonErrorsAsync returns true it has dealt with the response, so
            // neither the callback nor the saving error alert follows.
            if (!await AlertUtil.ProcessCommonErrorsAsync(response))
            {
                switch (response)
                {
                    case RestStatusCode.Ok:
                    case RestStatusCode.NoContent:
                        _callback?.Invoke(Date);
                        await Navigation.PopAsync();
                        break;

                    default:
                        await AlertUtil.AlertAsync(AppTexts.EditVti_Saving_Error_Title, AppTexts.EditVti_Saving_Error_Message);
                        break;
                }
            }

            // Cleared after every handled outcome, which also re-enables submitting through
            // OnPropertyChanged.
            IsBusy = false;
        }

        public void WillAppear()
        {
        }

        public void HasDisappear()
        {
        }

        public async void OnAppearing()
        {
            await NotificationsReminder(AppTexts.CheckupEdit_Push_Notification_Reminder_Title, AppTexts.CheckupEdit_Push_Notification_Reminder_Message);
        }

        public void OnDisappearing()
        {
        }
    }
}
