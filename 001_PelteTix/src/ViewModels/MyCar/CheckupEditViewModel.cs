/*
 * Backs a form that creates a new vehicle checkup or edits an existing one, holding its type, an
 * optional custom name, and a kilometre limit, a date limit or both. UpdateCheckup has to run
 * first: it chooses create or edit mode and fills the fields. The view then writes per-field
 * validation states back, and OnPropertyChanged recomputes CanSubmit, which gates SubmitCommand.
 * Submit sends only the fields the current limit type needs to DataStorage, and on success
 * invalidates the heartbeat checkup data and pops the page.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using FFImageLoading.Forms;
using PelteTix.Commands;
using PelteTix.Controls;
using PelteTix.Helpers;
using PelteTix.Interfaces;
using PelteTix.Models;
using PelteTix.Mvvm;
using PelteTix.Services;
using PelteTix.Services.Analytics;
using PelteTix.I18N.Resources;
using Xamarin.Essentials;

namespace PelteTix.ViewModels.MyCar
{
    public class CheckupEditViewModel : BaseViewModel, ICancelablePage, INavigationAware
    {
        private bool _creating;
        /// <summary>
        /// Set only in edit mode; Submit reads its Id only when Creating is false.
        /// </summary>
        private ICheckup _checkup;

        private int _typeIndex;
        private string _name;
        private string _kilometers;
        private DateTime? _date;

        private EntryValidationState _typeIndexValidationState;
        private EntryValidationState _nameValidationState;
        private EntryValidationState _kilometersValidationState;
        private EntryValidationState _dateValidationState;

        public DateTime MinSelectableDate => DateTime.Today;

        /// <summary>
        /// Raised once an existing checkup's values have been loaded, so listeners can re-evaluate
        /// the prefilled fields; it is not raised in create mode.
        /// </summary>
        public event EventHandler UpdateValidation;

        public DelegateCommand CancelCommand { get; }
        public DelegateCommand SubmitCommand { get; }
        public DelegateCommand<CheckupLimitType?> SetLimitTypeCommand { get; }

        /// <summary>
        /// UpdateCheckup changes this only when the checkup has a date, so a checkup with only
        /// kilometres, or with neither limit, keeps Kilometers.
        /// </summary>
        private CheckupLimitType? _limitType = CheckupLimitType.Kilometers;

        public CheckupEditViewModel() : base(PageName.MyCarNewCheckup)
        {
            CancelCommand = CreateCancelCommand(ButtonLabel.Cancel);

            SubmitCommand = new DelegateCommand(Submit)
                .ObservesCanExecute(() => CanSubmit);

            // Limit type changes are ignored while a request is running.
            SetLimitTypeCommand = new DelegateCommand<CheckupLimitType?>(limitType => LimitType = limitType ?? default).ObservesCanExecute(() => IsNotBusy);
        }

        public void UpdateCheckup(ICheckup checkup)
        {
            if (checkup == null)
            {
                Creating = true;
                // -1 matches no entry in CheckupTypes, so no type is preselected for a new
                // checkup.
                TypeIndex = -1;
                return;
            }

            _checkup = checkup;
            // TypeIndex holds the CheckupType value as an int, and Submit casts it back, so the
            // order of CheckupTypes has to follow the enum.
            TypeIndex = (int)checkup.Type;
            Name = checkup.Name;
            if (checkup.Kilometers.HasValue && checkup.Date.HasValue)
            {
                LimitType = CheckupLimitType.Both;
            }
            else if (checkup.Date.HasValue)
            {
                LimitType = CheckupLimitType.Date;
            }
            Kilometers = checkup.Kilometers?.ToString();
            Date = checkup.Date;

            UpdateValidation?.Invoke(this, EventArgs.Empty);
        }

        public static readonly List<string> CheckupTypes = new List<string>
        {
            AppTexts.Checkup_General,
            AppTexts.Checkup_Oil,
            AppTexts.Checkup_Tires,
            AppTexts.Checkup_Brakes,
            AppTexts.Checkup_Belt,
            AppTexts.Checkup_Other

        };

        public bool Creating
        {
            get => _creating;
            set => SetProperty(ref _creating, value);
        }

        /// <summary>
        /// The name counts only for the Other type, and the limit fields count only for the current
        /// LimitType. For example, with Other, Both, a valid name and valid kilometres but an
        /// invalid date, the result is false. A null LimitType matches no branch, so submitting is
        /// blocked.
        /// </summary>
        public bool CanSubmit =>
            !IsBusy
            && _typeIndexValidationState == EntryValidationState.Valid
            &&
            (
                TypeIndex != (int)CheckupType.Other || _nameValidationState == EntryValidationState.Valid
            )
            &&
            (
                (LimitType == CheckupLimitType.Kilometers && _kilometersValidationState == EntryValidationState.Valid)
                || (LimitType == CheckupLimitType.Date && _dateValidationState == EntryValidationState.Valid)
                || (LimitType == CheckupLimitType.Both && _kilometersValidationState == EntryValidationState.Valid && _dateValidationState == EntryValidationState.Valid)
            );

        public int TypeIndex
        {
            get => _typeIndex;
            set => SetProperty(ref _typeIndex, value);
        }

        public string Name
        {
            get => _name;
            set => SetProperty(ref _name, value);
        }

        public CheckupLimitType? LimitType
        {
            get => _limitType;
            set => SetProperty(ref _limitType, value);
        }

        public string Kilometers
        {
            get => _kilometers;
            set => SetProperty(ref _kilometers, value);
        }

        public DateTime? Date
        {
            get => _date;
            set => SetProperty(ref _date, value);
        }

        public EntryValidationState TypeIndexValidationState
        {
            get => _typeIndexValidationState;
            set => SetProperty(ref _typeIndexValidationState, value);
        }

        public EntryValidationState NameValidationState
        {
            get => _nameValidationState;
            set => SetProperty(ref _nameValidationState, value);
        }

        public EntryValidationState KilometersValidationState
        {
            get => _kilometersValidationState;
            set => SetProperty(ref _kilometersValidationState, value);
        }

        public EntryValidationState DateValidationState
        {
            get => _dateValidationState;
            set => SetProperty(ref _dateValidationState, value);
        }

        /// <summary>
        /// Returns the error text unless the input parses as a positive int: "15000" gives null,
        /// which means valid, while "0", "12.5" or a non-string give the Required message. The
        /// int.Parse calls in Submit depend on this check.
        /// </summary>
        public EntryValidator KilometersValidator => input =>
            !(int.TryParse(input as string, out int kilometers) && kilometers > 0)
                ? AppTexts.Validation_Required
                : null;

        /// <summary>
        /// CanSubmit is computed, so nothing else raises its change. The cases listed here are the
        /// members it reads; Name, Kilometers and Date are left out because only their validation
        /// states matter.
        /// </summary>
        protected override void OnPropertyChanged(PropertyChangedEventArgs args)
        {
            base.OnPropertyChanged(args);

            switch (args.PropertyName)
            {
                case nameof(IsBusy):
                case nameof(LimitType):
                case nameof(TypeIndex):
                case nameof(TypeIndexValidationState):
                case nameof(NameValidationState):
                case nameof(KilometersValidationState):
                case nameof(DateValidationState):
                    RaisePropertyChanged(nameof(CanSubmit));
                    break;
            }
        }

        private async void Submit()
        {
            IsBusy = true;

            // A custom name is sent only for the Other type; any name typed for another type is
            // dropped.
            var name = TypeIndex == (int)CheckupType.Other ? Name : null;
            DateTime? date = default;
            int? kilometers = default;

            // Fields outside the chosen limit type stay null, so a value left over from a previous
            // limit type is not sent.
            switch (LimitType)
            {
                case CheckupLimitType.Kilometers:
                    kilometers = int.Parse(Kilometers);
                    break;
                case CheckupLimitType.Date:
                    date = Date;
                    break;
                case CheckupLimitType.Both:
                    date = Date;
                    kilometers = int.Parse(Kilometers);
                    break;
            }

            // Creating decides between a create and an update of the stored _checkup.
            var response = await (Creating
                ? DataStorage.CreateVehicleCheckupAsync((CheckupType)TypeIndex, name, kilometers, date)
                : DataStorage.UpdateVehicleCheckupAsync(_checkup.Id, (CheckupType)TypeIndex, name, kilometers, date));

            // Logged after the request finishes, whatever the response.
            AnalyticsLogButtonClick(ButtonLabel.Submit);
            // When the common-error handler reports that it handled the response, nothing further
            // happens here.
            if (!await AlertUtil.ProcessCommonErrorsAsync(response))
            {
                switch (response)
                {
                    case RestStatusCode.Ok:
                    case RestStatusCode.NoContent:
                        // Marks the cached checkup list as out of date before leaving the page.
                        HeartbeatService.Current.VehicleCheckups.Invalidate();
                        await Navigation.PopAsync();
                        break;
                    default:
                        await AlertUtil.AlertAsync
                        (
                            Creating ? AppTexts.CheckupEdit_Creating_Error_Title : AppTexts.CheckupEdit_Updating_Error_Title,
                            Creating ? AppTexts.CheckupEdit_Creating_Error_Message : AppTexts.CheckupEdit_Updating_Error_Message
                        );
                        break;
                }
            }

            // Reached on every path that does not throw, which re-enables the commands.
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
            // Runs each time the page appears.
            await NotificationHelper.NotificationsReminder(AppTexts.CheckupEdit_Push_Notification_Reminder_Title, AppTexts.CheckupEdit_Push_Notification_Reminder_Message, true);
        }

        public void OnDisappearing()
        {
        }
    }
}
