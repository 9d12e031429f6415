/*
 * Runs the route history list: paging through RoutesHistoricList, an optional date filter, route
 * selection, and deletion for owners. The filter panel's StartDate and EndDate are edited here and
 * are copied into the list's own dates only by ApplyFilter, after which ReloadRoutes clears the
 * list and loads it again. DisableFilter clears both pairs of dates and reloads only if the list
 * had a filter. IsBusy is set around every load and delete and is forwarded to CanLoadMore and
 * CanApplyFilter, which gate their commands. The first OnAppearing call triggers the initial load.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using PelteTix.Commands;
using PelteTix.Controls;
using PelteTix.Helpers;
using PelteTix.I18N.Resources;
using PelteTix.Interfaces;
using PelteTix.Models;
using PelteTix.Mvvm;
using PelteTix.Services;
using PelteTix.Services.Analytics;
using PelteTix.Views.Location;

namespace PelteTix.ViewModels.Location
{
    public class RoutesHistoricViewModel : BaseViewModel, ICancelablePage, INavigationAware
    {
        private bool _isFilterVisible;
        private DateTime? _startDate;
        private DateTime? _endDate;
        private EntryValidationState _startDateValidationState;
        private EntryValidationState _endDateValidationState;
        /// <summary>
        /// Raised after each change of a date validation state, carrying the name of the property
        /// that changed.
        /// </summary>
        public event EventHandler<string> UpdateValidation;

        /// <summary>
        /// Upper bound for the date pickers; today's date is read again on every access.
        /// </summary>
        public DateTime MaxSelectableDate => DateTime.Today;
        public DateTime MinSelectableDate => new DateTime(2018, 10, 1);

        /// <summary>
        /// The list keeps its own filter dates and paging state; its CanLoadMore flag is relayed
        /// through the handler in the constructor.
        /// </summary>
        public RoutesListModel RoutesHistoricList { get; } = new RoutesListModel();

        public DelegateCommand CancelCommand { get; }
        public DelegateCommand LoadMoreCommand { get; }
        public DelegateCommand EnableFilterCommand { get; }
        public DelegateCommand DisableFilterCommand { get; }
        public DelegateCommand ApplyFilterCommand { get; }

        public DelegateCommand<RouteModel> SelectRouteCommand { get; }
        public DelegateCommand<RouteModel> DeleteRouteCommand { get; }

        public RoutesHistoricViewModel() : base(PageName.LocationRoutesHistoric)
        {
            CancelCommand = CreateCancelCommand(ButtonLabel.Cancel);
            // Selecting a route pushes RouteDetailsPage with the tapped RouteModel as its only
            // argument.
            SelectRouteCommand = CreatePushPageCommand<RouteModel>(typeof(RouteDetailsPage),
                                                                   ButtonLabel.LocationRouteDetails,
                                                                   route => new object[] { route });

            DeleteRouteCommand = new DelegateCommand<RouteModel>(DeleteRoute)
                                       .ObservesCanExecute(() => IsNotBusy);

            LoadMoreCommand = new DelegateCommand(LoadMoreRoutesItems).ObservesCanExecute(() => CanLoadMore);
            EnableFilterCommand = new DelegateCommand(EnableFilter);
            DisableFilterCommand = new DelegateCommand(DisableFilter);
            ApplyFilterCommand = new DelegateCommand(ApplyFilter).ObservesCanExecute(() => CanApplyFilter);
            // CanLoadMore here is computed from the list's flag, so a change on the list must be
            // re-raised under this view model's property name for the load-more command to update.
            RoutesHistoricList.PropertyChanged += (sender, args) =>
            {
                if (args.PropertyName == nameof(RoutesHistoricList.CanLoadMore))
                {
                    RaisePropertyChanged(nameof(CanLoadMore));
                }
            };
        }

        public bool IsOwner => Settings.Current.CurrentUserIsOwner;

        public bool CanLoadMore => IsBusy == false && RoutesHistoricList.CanLoadMore;

        /// <summary>
        /// Needs both dates, with the start not after the end; equal dates are allowed and pick a
        /// single day.
        /// </summary>
        public bool CanApplyFilter => IsBusy == false && StartDate.HasValue && EndDate.HasValue && StartDate.Value <= EndDate.Value;

        public bool IsFilterVisible
        {
            get => _isFilterVisible;
            set => SetProperty(ref _isFilterVisible, value);
        }

        public DateTime? StartDate
        {
            get => _startDate;
            set => SetProperty(ref _startDate, value);
        }

        public DateTime? EndDate
        {
            get => _endDate;
            set => SetProperty(ref _endDate, value);
        }

        public EntryValidationState StartDateValidationState
        {
            get => _startDateValidationState;
            set
            {
                // Any change re-raises CanApplyFilter and fires UpdateValidation.
                if (SetProperty(ref _startDateValidationState, value))
                {
                    RaisePropertyChanged(nameof(CanApplyFilter));
                    OnUpdateValidation();
                }
            }
        }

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
        /// Each read builds a new validator. A missing date gives the required message, and a date
        /// after EndDate returns a single space instead of a message text. Null means the date
        /// passes. The end validator mirrors this check against StartDate.
        /// </summary>
        public EntryValidator StartDateValidator => new EntryValidator(input =>
                                                                {
                                                                    // A null input stays null and takes the required
                                                                    // branch.
                                                                    DateTime? date = (DateTime?)input;

                                                                    if (!date.HasValue)
                                                                    {
                                                                        return AppTexts.Validation_Required;
                                                                    }

                                                                    if (EndDate.HasValue && date.Value > EndDate.Value)
                                                                    {
                                                                        return " ";
                                                                    }

                                                                    return null;
                                                                });

        public EntryValidator EndDateValidator => new EntryValidator(input =>
                                                              {
                                                                  DateTime? date = (DateTime?)input;

                                                                  if (!date.HasValue)
                                                                  {
                                                                      return AppTexts.Validation_Required;
                                                                  }

                                                                  if (StartDate.HasValue && date.Value < StartDate.Value)
                                                                  {
                                                                      return " ";
                                                                  }

                                                                  return null;
                                                              });

        protected override void OnPropertyChanged(PropertyChangedEventArgs args)
        {
            base.OnPropertyChanged(args);

            switch (args.PropertyName)
            {
                case nameof(IsBusy):
                    RaisePropertyChanged(nameof(CanLoadMore));
                    RaisePropertyChanged(nameof(CanApplyFilter));
                    break;
            }
        }

        private void EnableFilter()
        {
            IsFilterVisible = true;
        }

        private async void DisableFilter()
        {
            // The panel is hidden before the Task.Delay and the reset, so the view closes it
            // without waiting for any reload.
            IsFilterVisible = false;
           
            await Task.Delay(20);
            
            // Reloading only when the list actually had a filter avoids fetching again when the
            // panel was opened and closed without applying.
            if (RoutesHistoricList.StartDate != null 
                || RoutesHistoricList.EndDate != null)
            {
                // Each chained assignment clears the panel's date and the list's date in one step.
                RoutesHistoricList.StartDate = StartDate = null;
                RoutesHistoricList.EndDate = EndDate = null;

                await ReloadRoutes();
            }
        }
        
        private async void ApplyFilter()
        {
            RoutesHistoricList.StartDate = StartDate;
            // One day is added to the end date. If the end date is picked as midnight of the 5th,
            // the list receives midnight of the 6th, so all of the 5th falls before that bound.
            // CanApplyFilter ensures EndDate has a value, so GetValueOrDefault does not fall back
            // to its default here.
            RoutesHistoricList.EndDate = EndDate.GetValueOrDefault().AddDays(1);
            await ReloadRoutes();
        }

        public async Task ReloadRoutes()
        {
            IsBusy = true;
            // Clearing before LoadMore drops the old items, so the list is refilled under the
            // current filter dates.
            RoutesHistoricList.Clear();
            await RoutesHistoricList.LoadMore();
            IsBusy = false;
        }

        private async void LoadMoreRoutesItems()
        {
            IsBusy = true;
            await RoutesHistoricList.LoadMore();
            IsBusy = false;
        }

        protected virtual void OnUpdateValidation([CallerMemberName] string validatorName = null)
        {
            UpdateValidation?.Invoke(this, validatorName);
        }
        
        private async void DeleteRoute(RouteModel route)
        {
            if (!IsOwner)
            {
                // Validación de seguridad para la eliminación de elementos del histórico.
                return;
            }
            
            // IsBusy is raised before the confirmation, so the delete and load commands stay
            // disabled while the question is shown; if the user declines, it is simply cleared
            // again.
            IsBusy = true;
            if (await AlertUtil.QuestionAsync(AppTexts.RoutesHistoric_RouteDelete_Confirmation_Title,
                                              AppTexts.RoutesHistoric_RouteDelete_Confirmation_Question)
            )
            {
                AnalyticsLogButtonClick(ButtonLabel.MyCarDeletePlace);


                // The route is deleted through DataStorage by its Id. On Ok or NoContent it is
                // also removed from the local list, and a ReloadLastRoutes message carries the Id
                // to other listeners.
                RestStatusCode response = await DataStorage.DeleteRouteAsync(route.Id);
                if (!await AlertUtil.ProcessCommonErrorsAsync(response))
                {
                    switch (response)
                    {
                        case RestStatusCode.Ok:
                        case RestStatusCode.NoContent:
                            RoutesHistoricList.Remove(route);
                            MessagingService.Current.SendMessage(MessageKey.ReloadLastRoutes, route.Id);
                            break;

                        default:
                            await AlertUtil.AlertAsync(AppTexts.RoutesHistoric_Delete_Error_Title,
                                AppTexts.RoutesHistoric_Delete_Error_Message);
                            break;
                    }
                }
            }

            IsBusy = false;
        }

        /// <summary>
        /// Guards the initial load, so later returns to the page keep the list and filter that are
        /// already loaded.
        /// </summary>
        private bool _first = true;
        
        public void WillAppear()
        {
        }

        public void HasDisappear()
        {
        }

        /// <summary>
        /// Only the first appearance loads routes, after a Task.Delay; WillAppear, HasDisappear and
        /// OnDisappearing do no work.
        /// </summary>
        public async void OnAppearing()
        {
            if (_first)
            {
                _first = false;
                await Task.Delay(150);
                await ReloadRoutes();
            }
        }

        public void OnDisappearing()
        {
        }
    }
}
