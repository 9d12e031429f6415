/*
 * Shows the vehicle's failure history in batches and lets the user narrow it to a date range. The
 * list model owns the loaded items and the active bounds. This view model keeps the dates being
 * edited in StartDate and EndDate and copies them into the list only when the filter is applied,
 * then clears and reloads the list. Validation-state changes re-evaluate CanApplyFilter and raise
 * UpdateValidation, and IsBusy wraps each load so that applying is disabled meanwhile.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using PelteTix.Commands;
using PelteTix.Controls;
using PelteTix.I18N.Resources;
using PelteTix.Interfaces;
using PelteTix.Models;
using PelteTix.Mvvm;
using PelteTix.Services.Analytics;
using PelteTix.Views.MyCar;

namespace PelteTix.ViewModels.MyCar
{
    public class FailuresHistoricViewModel : BaseViewModel, ICancelablePage
    {
        /// <summary>
        /// Raised with the name of the validation-state property that changed
        /// (StartDateValidationState or EndDateValidationState), taken through CallerMemberName.
        /// </summary>
        public event EventHandler<string> UpdateValidation;

        public DateTime MaxSelectableDate => DateTime.Today;
        /// <summary>
        /// A fixed lower bound for both date pickers; MaxSelectableDate stops them at today.
        /// </summary>
        public DateTime MinSelectableDate => new DateTime(2018, 10, 1);

        public FailuresListModel FailuresHistoricList { get; } = new FailuresListModel(true);

        public DelegateCommand CancelCommand { get; }
        public DelegateCommand LoadMoreCommand { get; }
        public DelegateCommand EnableFilterCommand { get; }
        public DelegateCommand DisableFilterCommand { get; }
        public DelegateCommand ApplyFilterCommand { get; }

        public DelegateCommand<Failure> SelectFailureCommand { get; }

        public FailuresHistoricViewModel() : base(PageName.MyCarFailuresHistoric)
        {
            CancelCommand = CreateCancelCommand(ButtonLabel.Cancel);
            // Tapping a failure pushes FailureDetailsPage, passing that failure as the single
            // argument.
            SelectFailureCommand = this.CreatePushPageCommand<Failure>(typeof(FailureDetailsPage),
                ButtonLabel.MyCarFailureDetails, failure => new object[] { failure });

            LoadMoreCommand = new DelegateCommand(LoadMoreFailureItems).ObservesCanExecute(() => FailuresHistoricList.CanLoadMore);
            EnableFilterCommand = new DelegateCommand(EnableFilter);
            DisableFilterCommand = new DelegateCommand(DisableFilter);
            ApplyFilterCommand = new DelegateCommand(ApplyFilter).ObservesCanExecute(() => CanApplyFilter);
        }

        /// <summary>
        /// Both dates must be set and in order; equal dates pass, so a single day can be chosen.
        /// </summary>
        public bool CanApplyFilter => !IsBusy
                                      && StartDate.HasValue
                                      && EndDate.HasValue
                                      && StartDate.Value <= EndDate.Value;

        bool _isFilterVisible;

        public bool IsFilterVisible
        {
            get => _isFilterVisible;
            set => SetProperty(ref _isFilterVisible, value);
        }

        DateTime? _startDate;

        public DateTime? StartDate
        {
            get => _startDate;
            set => SetProperty(ref _startDate, value);
        }

        DateTime? _endDate;

        public DateTime? EndDate
        {
            get => _endDate;
            set => SetProperty(ref _endDate, value);
        }

        EntryValidationState _startDateValidationState;
        public EntryValidationState StartDateValidationState
        {
            get => _startDateValidationState;
            set
            {
                if (SetProperty(ref _startDateValidationState, value))
                {
                    RaisePropertyChanged(nameof(CanApplyFilter));
                    OnUpdateValidation();
                }
            }
        }

        EntryValidationState _endDateValidationState;
        public EntryValidationState EndDateValidationState
        {
            get => _endDateValidationState;
            set
            {
                if (SetProperty(ref _endDateValidationState, value))
                {
                    RaisePropertyChanged(nameof(CanApplyFilter));
                    OnUpdateValidation();
                }
            }
        }


        /// <summary>
        /// A new validator is built on every read. A missing date gets the required message. A
        /// start later than the chosen end returns a one-space message instead of null, so the
        /// range error shows no text of its own. Null means the value passed.
        /// </summary>
        public EntryValidator StartDateValidator => new EntryValidator((input) =>
        {
            DateTime? date = (DateTime?)input;
            if (!date.HasValue)
                return AppTexts.Validation_Required;
            if (EndDate.HasValue && date.Value > EndDate.Value)
                return " ";
            return null;
        });

        /// <summary>
        /// Mirrors StartDateValidator against StartDate: an end earlier than the start gets the
        /// one-space message.
        /// </summary>
        public EntryValidator EndDateValidator => new EntryValidator((input) =>
        {
            DateTime? date = (DateTime?)input;
            if (!date.HasValue)
                return AppTexts.Validation_Required;
            if (StartDate.HasValue && date.Value < StartDate.Value)
                return " ";
            return null;
        });

        /// <summary>
        /// IsBusy is declared outside this class, so its changes are forwarded here to
        /// CanApplyFilter to refresh ApplyFilterCommand.
        /// </summary>
        protected override void OnPropertyChanged(PropertyChangedEventArgs args)
        {
            base.OnPropertyChanged(args);
            switch (args.PropertyName)
            {
                case nameof(IsBusy):
                    RaisePropertyChanged(nameof(CanApplyFilter));
                    break;
            }
        }

        private void EnableFilter()
        {
            IsFilterVisible = true;
        }

        /// <summary>
        /// Hiding the filter always happens. The list is cleared and reloaded only when a filter
        /// was applied to it, and the chained assignments reset the edited dates and the list's
        /// bounds together.
        /// </summary>
        private async void DisableFilter()
        {
            IsFilterVisible = false;

            await Task.Delay(20);

            if (FailuresHistoricList.StartDate != null || FailuresHistoricList.EndDate != null)
            {
                StartDate = FailuresHistoricList.StartDate = null;
                EndDate = FailuresHistoricList.EndDate = null;
                IsBusy = true;
                await ReloadFailures();
                IsBusy = false;
            }
        }

        private async void ApplyFilter()
        {
            FailuresHistoricList.StartDate = StartDate;
            // The end bound is moved to the start of the following day: an end picked as the 5th
            // is stored as the 6th, so items from anywhere on the 5th fall before the bound.
            FailuresHistoricList.EndDate = EndDate.GetValueOrDefault().AddDays(1);
            IsBusy = true;
            await ReloadFailures();
            IsBusy = false;
        }

        /// <summary>
        /// Drops the loaded items and fetches the first batch with the list's current bounds; it
        /// returns whatever LoadMore reports.
        /// </summary>
        public async Task<bool> ReloadFailures()
        {
            FailuresHistoricList.Clear();
            return await FailuresHistoricList.LoadMore();
        }

        /// <summary>
        /// Run by LoadMoreCommand, which is enabled only while the list reports CanLoadMore.
        /// </summary>
        public async void LoadMoreFailureItems()
        {
            IsBusy = true;
            await FailuresHistoricList.LoadMore();
            IsBusy = false;
        }

        private void OnUpdateValidation([CallerMemberName] string validatorName = null)
        {
            UpdateValidation?.Invoke(this, validatorName);
        }
    }
}
