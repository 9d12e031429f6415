/*
 * Drives the My Car tab: it loads vehicle details and the list of serious failures from
 * DataStorage, reads checkup and failure-count state from HeartbeatService, and turns all of it
 * into a badge flag and a list of banner group names. Loads are started by tab selection, page
 * appearance, Reload and heartbeat ticks. Each load is gated by session, connectivity and a
 * refresh interval, so repeated triggers rarely reach the server. Notification messages are
 * subscribed in WillAppear and dropped in HasDisappear, and they route to the matching page after
 * popping to the root. Paired initialized and error flags show an error only until the first
 * successful load.
 */
using PelteTix.Commands;
using PelteTix.Helpers;
using PelteTix.Interfaces;
using PelteTix.I18N.Resources;
using PelteTix.Models;
using PelteTix.Mvvm;
using PelteTix.Services;
using PelteTix.Services.Analytics;
using PelteTix.Views;
using PelteTix.Views.ECall;
using PelteTix.Views.MyCar;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace PelteTix.ViewModels.MyCar
{
    public class MyCarViewModel : BaseViewModel, ITabBarNavigationAware, INavigationAware, IHeartbeatAware
    {
        #region Properties

        public DelegateCommand ECallCommand { get; }

        public DelegateCommand AlertConfigurationCommand { get; }
        
        public DelegateCommand EditCarProfileCommand { get; }

        public DelegateCommand DeviceInfoCommand { get; }

        public DelegateCommand FailuresHistoricCommand { get; }

        public DelegateCommand RepairShopsCommand { get; }

        public DelegateCommand NewCheckupCommand { get; }

        public DelegateCommand<CheckupModel> SelectCheckupCommand { get; }
        
        public DelegateCommand<Failure> ResolveFailureCommand { get; }

        public DelegateCommand<Failure> SelectFailureCommand { get; }

        /// <summary>
        /// Read once when the view model is built, so a later change to the current user's
        /// ownership is not seen here.
        /// </summary>
        public bool IsOwner { get; } = Settings.Current.CurrentUserIsOwner;

        #endregion

        public MyCarViewModel()
        {
            AnalyticsPageName = PageName.MyCar;
            
            ECallCommand = CreatePushPageCommand(typeof(ECallPage), ButtonLabel.WidgetECall);

            // The pre-load step fetches the alert settings and reports success only when they are
            // non-null, passing them on as the single page argument.
            AlertConfigurationCommand = CreatePushPageCommand(
                typeof(AlertsConfigurationPage),
                ButtonLabel.MyCarAlertsConfiguration,
                data => data,
                async () =>
                {
                    var data = await AlertsConfigurationViewModel.LoadData();

                    return (data != null, new object[] { data });
                });

            // Hands a single null CheckupModel to the edit page, whereas the Edit choice in
            // SelectCheckUp passes the existing checkup.
            NewCheckupCommand = CreatePushPageCommand(
                typeof(CheckupEditPage),
                ButtonLabel.MyCarNewCheckup,
                () => new object[] { default(CheckupModel) });

            SelectCheckupCommand = new DelegateCommand<CheckupModel>(SelectCheckUp).ObservesCanExecute(() => IsNotBusy);

            // Passes the shared CarInfo instance and loads insurance companies before pushing.
            // Executability follows CarInfoCanEdit, which is why OnPropertyChanged re-raises it
            // whenever IsBusy changes.
            EditCarProfileCommand = CreatePushPageCommand(
                typeof(EditCarProfilePage),
                ButtonLabel.MyCarEditCarProfile,
                () => new object[] { CarInfo },
                null,
                async () => { await InsuranceHelper.LoadCompanies(); return true; }, () => CarInfoCanEdit);

            DeviceInfoCommand = CreatePushPageCommand(typeof(DeviceInfoPage), ButtonLabel.MyCarDeviceInfo);

            RepairShopsCommand = CreatePushPageCommand(typeof(SearchRepairShopsPage), ButtonLabel.MyCarSearchRepairShops);

            FailuresHistoricCommand = CreatePushPageCommand(typeof(FailuresHistoricPage), ButtonLabel.MyCarFailuresHistoric);

            // The typed variant receives the tapped Failure and passes it as the only page
            // argument.
            SelectFailureCommand = CreatePushPageCommand<Failure>(
                typeof(FailureDetailsPage),
                ButtonLabel.MyCarFailureDetails,
                failure => new object [] { failure });

            ResolveFailureCommand = new DelegateCommand<Failure>(ResolveFailure).ObservesCanExecute(() => IsNotBusy);
        }

        #region Badge

        /// <summary>
        /// Computed with no backing field, so OnHeartbeat raises its change notification by hand
        /// after refreshing the heartbeat data.
        /// </summary>
        public bool Badge =>
            HeartbeatService.Current.FailuresCountStatus.SeriousCount > 0 || HeartbeatService.Current.VehicleCheckups.Triggered;

        #endregion

        #region BaseViewModel

        protected override void OnPropertyChanged(PropertyChangedEventArgs args)
        {
            base.OnPropertyChanged(args);

            switch (args.PropertyName)
            {
                // CarInfoCanEdit includes !IsBusy, so bindings to it and to EditCarProfileCommand
                // need a notification on every IsBusy change.
                case nameof(IsBusy):
                    RaisePropertyChanged(nameof(CarInfoCanEdit));
                    break;
            }
        }

        #endregion

        #region ITabBarNavigationAware
        
        /// <summary>
        /// Invalidates the checkups, then runs forced car-info and failure loads (bypassing their
        /// refresh intervals) in parallel with the checkup update. Banners are rebuilt only once
        /// all three finish, so they see the fresh state.
        /// </summary>
        public async Task Reload()
        {
            HeartbeatService.Current.VehicleCheckups.Invalidate();
            
            await Task.WhenAll(LoadCarInfo(forced: true), LoadFailures(forced: true), HeartbeatService.Current.UpdateVehicleCheckupsAsync());
            UpdateBannerGroups();
        }

        /// <summary>
        /// Heartbeat counters are always refreshed, failures only while the page is on screen, and
        /// car info only until its first successful load.
        /// </summary>
        public async void OnHeartbeat()
        {
            var tasks = new List<Task>
            {
                HeartbeatService.Current.UpdateFailuresCountStatusAsync(),
                HeartbeatService.Current.UpdateVehicleCheckupsAsync(),
            };

            if (_isVisible)
                tasks.Add(LoadFailures());

            if (!CarInfoInitialized)
                tasks.Add(LoadCarInfo());

            await Task.WhenAll(tasks);

            RaisePropertyChanged(nameof(Badge));
            UpdateBannerGroups();
        }

        #endregion

        #region ITabBarNavigationAware

        /// <summary>
        /// An unforced load, so the refresh interval can turn this into a no-op and leave the
        /// banners built from existing data.
        /// </summary>
        public async void OnSelectedAsCurrentTab()
        {
            Analytics.LogPage(AnalyticsPageName);

            await LoadCarInfo();

            UpdateBannerGroups();        
        }

        public void OnDeselectedAsCurrentTab()
        {
        }

        #endregion
        
        #region Notifications

        /// <summary>
        /// Pops to the root first so any pushed page lands on the tab's root stack. The plain MyCar
        /// key has no case and only reselects the tab. Any exception breaks into the debugger and
        /// is then swallowed.
        /// </summary>
        private async void OnNotification(MessageKey section, string template)
        {
            try
            {
                await Navigation.PopToRootAsync();
                
                switch (section) 
                {
                    case MessageKey.MyCarItv:
                        // A fresh model with only Type set is enough, because the ITV path of
                        // SelectCheckUp takes its date from CarInfo, not from the model.
                        SelectCheckUp(new CheckupModel {Type = CheckupType.Itv});
                        break;
                    case MessageKey.MyCarProfileEdit:
                        // Applies the same checks as EditCarProfileCommand (owner and
                        // CarInfoCanEdit) and loads insurance companies before pushing, just as
                        // the command does.
                        if (IsOwner && CarInfoCanEdit)
                        {
                            await InsuranceHelper.LoadCompanies();
                            await Navigation.PushAsync(new EditCarProfilePage(CarInfo));
                        }
                        break;
                    case MessageKey.MyCarAlertConfiguration:
                        if (IsOwner)
                        {
                            AlertConfigurationCommand.Execute();
                        }
                        break;
                }

                SelectTab(RootPageTabs.MyCar);
            }
            catch
            {
                System.Diagnostics.Debugger.Break();
            }
        }

        #endregion

        #region INavigationAware

        public void WillAppear()
        {
            // The template payload is ignored by every handler; only the key decides the action.
            MessagingService.Current.Subscribe<string>(MessageKey.MyCar, (service, template) => OnNotification(MessageKey.MyCar, template));
            MessagingService.Current.Subscribe<string>(MessageKey.MyCarItv, (service, template) => OnNotification(MessageKey.MyCarItv, template));
            MessagingService.Current.Subscribe<string>(MessageKey.MyCarProfileEdit, (service, template) => OnNotification(MessageKey.MyCarProfileEdit, template));
            MessagingService.Current.Subscribe<string>(MessageKey.MyCarAlertConfiguration, (service, template) => OnNotification(MessageKey.MyCarAlertConfiguration, template));
        }

        public void HasDisappear()
        {
            MessagingService.Current.Unsubscribe<string>(MessageKey.MyCar);
            MessagingService.Current.Unsubscribe<string>(MessageKey.MyCarItv);
            MessagingService.Current.Unsubscribe<string>(MessageKey.MyCarProfileEdit);
            MessagingService.Current.Unsubscribe<string>(MessageKey.MyCarAlertConfiguration);
        }

        private bool _isVisible;

        public void OnAppearing()
        {
            // Set before calling OnHeartbeat so that this call also includes the failures load.
            _isVisible = true;

            OnHeartbeat();
        }

        public void OnDisappearing()
        {
            _isVisible = false;
        }

        #endregion
        
        #region Banners

        private List<string> _bannerGroups;

        public List<string> BannerGroups
        {
            get => _bannerGroups;
            set => SetProperty(ref _bannerGroups, value);
        }

        /// <summary>
        /// Rebuilds the banner list in a fixed order: base, malfunction, checkup-related, then
        /// insurance. Each tenant group list is added only when it is non-null and non-empty.
        /// Insurance example: an expiry 10 days ahead gives a TotalDays of about 10 and adds the
        /// groups, while an expiry today (0) or 30 days ahead does not.
        /// </summary>
        private void UpdateBannerGroups()
        {
            var groups = new List<string>();

            if (Tenant.MyCarBaseBannerGroups?.Any() ?? false)
                groups.AddRange(Tenant.MyCarBaseBannerGroups);

            if (HeartbeatService.Current.FailuresCountStatus.SeriousCount > 0)
                if (Tenant.MyCarMalfunctionBannerGroups?.Any() ?? false)
                    groups.AddRange(Tenant.MyCarMalfunctionBannerGroups);

            {
                var checkups = HeartbeatService.Current.VehicleCheckups;
                if (checkups.Triggered)
                {
                    // When the first checkup is an ITV one, the VTI groups come first, and the
                    // checkup groups are added only if some checkup is triggered or warning. For
                    // any other type, the checkup groups are added directly.
                    if (checkups.Checkups[0].Type == CheckupType.Itv)
                    {
                        if (Tenant.MyCarVtiBannerGroups?.Any() ?? false)
                            groups.AddRange(Tenant.MyCarVtiBannerGroups);

                        if (checkups.Checkups.Any(c => c.IsTriggered || c.IsWarning))
                            if (Tenant.MyCarCheckupBannerGroups?.Any() ?? false)
                                groups.AddRange(Tenant.MyCarCheckupBannerGroups);
                    }
                    else
                    {
                        if (Tenant.MyCarCheckupBannerGroups?.Any() ?? false)
                            groups.AddRange(Tenant.MyCarCheckupBannerGroups);
                    }
                }
            }

            if (CarInfoInitialized)
            {
                if (CarInfo.InsuranceExpirationDate.HasValue)
                {
                    var d = CarInfo.InsuranceExpirationDate.Value - DateTime.Today;
                    if (d.TotalDays > 0 && d.TotalDays < 30)
                        if (Tenant.MyCarInsuranceBannerGroups?.Any() ?? false)
                            groups.AddRange(Tenant.MyCarInsuranceBannerGroups);
                }
            }

            // A fresh list is assigned on every call; the bound list is never mutated in place.
            BannerGroups = groups;
        }

        #endregion

        #region Vehicle Checkups

        /// <summary>
        /// Captures the shared heartbeat instance at construction; HeartbeatService updates it in
        /// place.
        /// </summary>
        public VehicleCheckups Checkups { get; } = HeartbeatService.Current.VehicleCheckups;

        private bool _failuresInitialized;

        private bool _failuresHasError;

        private bool _carInfoInitialized;

        private bool _carInfoHasError;

        public bool CarInfoCanEdit => !IsBusy && _carInfoInitialized && !_carInfoHasError;

        public bool CarInfoInitialized
        {
            get => _carInfoInitialized;
            set
            {
                if (SetProperty(ref _carInfoInitialized, value))
                {
                    RaisePropertyChanged(nameof(CarInfoHasError));
                    RaisePropertyChanged(nameof(CarInfoCanEdit));
                }
            }
        }

        /// <summary>
        /// Reports an error only while nothing has ever loaded. After one success, a later failed
        /// load sets the field, but the getter still returns false and the old data stays on
        /// screen.
        /// </summary>
        public bool CarInfoHasError
        {
            get => _carInfoHasError && !_carInfoInitialized;
            set
            {
                if (SetProperty(ref _carInfoHasError, value))
                    RaisePropertyChanged(nameof(CarInfoCanEdit));
            }
        }

        private DateTime _lastCarInfoUpdate = DateTime.MinValue;

        /// <summary>
        /// Offline or an invalidated session always skips, even when forced. An unforced call also
        /// skips when no error is shown and the last attempt is within the refresh interval.
        /// Because the error getter turns false after the first success, a later failure waits out
        /// the full interval before retrying.
        /// </summary>
        private async Task LoadCarInfo(bool forced = false)
        {
            // Antes de llamar al servidor comprueba si está conectado
            if (HeartbeatService.Current.SessionInvalidated ||
                !Settings.Current.IsConnected ||
                !forced && !CarInfoHasError && (DateTime.Now - _lastCarInfoUpdate) < Tenant.CarInfoRefreshInterval)
                return;

            // Stamped before the await, so overlapping unforced calls during the request see a
            // recent time and return early.
            _lastCarInfoUpdate = DateTime.Now;

            var carInfo = await DataStorage.GetActiveVehicleInformationAsync();

            if (carInfo is null)
            {
                CarInfoHasError = true;
            }
            else
            {
                CarInfoHasError = false;
                CarInfoInitialized = true;

                // Copies the values into the existing instance, so bindings to CarInfo and its
                // Self property stay attached.
                CarInfo.Update(carInfo);

                if (Tenant.UIVti)
                    await HeartbeatService.Current.UpdateVehicleItvCheckup(carInfo.NextVtiDate);

                // Actualizar el lastMileage del coche actual
                var vehicle = Settings.Current.CurrentVehicle;
                if (vehicle != null)
                    vehicle.Mileage = carInfo.Mileage.GetValueOrDefault();
            }
        }

        public ExtendedCarInfoModel CarInfo { get; } = new ExtendedCarInfoModel();

        /// <summary>
        /// Raises a Self change after every other property change, so a binding to the whole object
        /// re-evaluates. The name check keeps Self's own notification from recursing.
        /// </summary>
        public class ExtendedCarInfoModel : CarInfoModel
        {
            public ExtendedCarInfoModel Self => this;

            protected override void OnPropertyChanged(PropertyChangedEventArgs args)
            {
                base.OnPropertyChanged(args);

                if (args.PropertyName != nameof(Self)) RaisePropertyChanged(nameof(Self));
            }
        }

        /// <summary>
        /// Starts at -1 so it differs from any non-negative serious count, which makes the first
        /// unforced load run.
        /// </summary>
        private int _failuresCount = -1;

        public bool FailuresInitialized
        {
            get => _failuresInitialized;
            set
            {
                if (SetProperty(ref _failuresInitialized, value))
                    RaisePropertyChanged(nameof(FailuresHasError));
            }
        }

        public bool FailuresHasError
        {
            // Same rule as CarInfoHasError: the error shows only while no load has succeeded. The
            // setter notifies no other property.
            get => _failuresHasError && !_failuresInitialized;
            set
            {
                SetProperty(ref _failuresHasError, value);
            }
        }

        public ObservableRangeCollection<Failure> Failures { get; } = new ObservableRangeCollection<Failure>();

        private DateTime _lastFailuresUpdate = DateTime.MinValue;

        /// <summary>
        /// IsBusy disables both IsNotBusy-observing commands for the whole call. The analytics
        /// click is logged whatever the response. When ProcessCommonErrorsAsync returns true, the
        /// switch is skipped. On success the item is removed locally, then a forced reload brings
        /// the list back in line with the server.
        /// </summary>
        private async void ResolveFailure(Failure failure2Resolve)
        {
            IsBusy = true;

            var response = await DataStorage.ResolveFailureAsync(failure2Resolve.Id);

            AnalyticsLogButtonClick(ButtonLabel.MyCarResolveFailure);

            if (!await AlertUtil.ProcessCommonErrorsAsync(response))
            {
                switch (response)
                {
                    case RestStatusCode.Ok:
                    case RestStatusCode.NoContent:
                        Failures.Remove(failure2Resolve);
                        await LoadFailures(forced: true);

                        break;
                    default:
                        await AlertUtil.AlertAsync(AppTexts.MyCar_Failures_Resolve_Failure_Error_Title, AppTexts.MyCar_Failures_Resolve_Failure_Error_Message);
                        break;
                }
            }

            IsBusy = false;
        }

        /// <summary>
        /// An unforced call skips only when the heartbeat serious count matches the count at the
        /// last load, no error is shown, and the interval has not passed. A change in that count
        /// forces a refresh early.
        /// </summary>
        private async Task LoadFailures(bool forced = false)
        {
            // Antes de llamar al servidor comprueba si está conectado
            if (HeartbeatService.Current.SessionInvalidated ||
                !Settings.Current.IsConnected ||
                !forced && (_failuresCount == HeartbeatService.Current.FailuresCountStatus.SeriousCount && !FailuresHasError) &&
                (DateTime.Now - _lastFailuresUpdate) < Tenant.LastFailuresRefreshInterval)
                return;
            
            // On an incompatible device, the list is marked loaded without error and the server is
            // never called; the existing Failures contents stay as they are.
            if (Settings.Current.CurrentDevice?.Incompatible ?? false)
            {
                if (!FailuresInitialized)
                {
                    FailuresHasError = false;
                    FailuresInitialized = true;
                }
                return;
            }


            // Recorded before the request, so a failed load still counts as seen for this serious
            // count and interval.
            _failuresCount = HeartbeatService.Current.FailuresCountStatus.SeriousCount;
            _lastFailuresUpdate = DateTime.Now;

            // Requests at most 100 failures, newest first in descending order, starting at offset
            // 0.
            var data = await DataStorage.ListFailuresAsync(
                null,
                null,
                false,
                OrderType.Descending,
                0,
                100);

            if (data is null)
            {
                FailuresHasError = true;
            }
            else
            {
                FailuresHasError = false;
                FailuresInitialized = true;

                Failures.ReplaceWith(data);
            }
        }

        private async void SelectCheckUp(CheckupModel checkup)
        {
            // Non-owners get no action at all, and IsBusy is left untouched.
            if (!IsOwner)
                return;

            IsBusy = true;

            if (checkup.Type == CheckupType.Itv)
            {
                // The callback writes the new date into CarInfo and sends that same value to the
                // heartbeat checkups. IsBusy is cleared once the push completes, not when editing
                // ends.
                await Navigation.PushAsync(new EditVtiPage(CarInfo.NextVtiDate, async date =>
                {
                    await HeartbeatService.Current.UpdateVehicleItvCheckup(CarInfo.NextVtiDate = date);
                }));

                IsBusy = false;
            }
            else
            {
                var result = await AlertUtil.ChoiceAsync(
                    AppTexts.MyCar_Checkups_ContextMenu_Title,
                    new[]
                    {
                        AppTexts.MyCar_Checkups_ContextMenu_Option_Edit,
                        AppTexts.MyCar_Checkups_ContextMenu_Option_Done,
                        AppTexts.MyCar_Checkups_ContextMenu_Option_Delete
                    },
                    AppTexts.ButtonCancel);

                // Choices are matched by their displayed text. A result that matches none of the
                // three options still falls into the else branch and triggers the checkup refresh.
                if (result != AppTexts.ButtonCancel)
                {
                    if (result == AppTexts.MyCar_Checkups_ContextMenu_Option_Edit) // Editar checkup
                    {
                        AnalyticsLogButtonClick(ButtonLabel.MyCarEditCheckup);

                        await Navigation.PushAsync(new CheckupEditPage(checkup));
                    }
                    else
                    {
                        if (result == AppTexts.MyCar_Checkups_ContextMenu_Option_Done) // Realizado
                        {
                            AnalyticsLogButtonClick(ButtonLabel.MyCarDoneCheckup);

                            await CheckupChangeStatus(checkup);
                        }
                        else if (result == AppTexts.MyCar_Checkups_ContextMenu_Option_Delete) // Eliminar
                        {
                            AnalyticsLogButtonClick(ButtonLabel.MyCarDeleteCheckup);

                            await DeleteCheckup(checkup);
                        }

                        // Comprueba el próximo checkup de MyCar.
                        HeartbeatService.Current.VehicleCheckups.Invalidate();
                        // Runs after Done or Delete whatever the server answered, so the checkup
                        // list reflects the server's state.
                        await HeartbeatService.Current.UpdateVehicleCheckupsAsync();
                    }
                }

                IsBusy = false;
            }
        }

        /// <summary>
        /// Errors already shown by ProcessCommonErrorsAsync are not shown again. Success does
        /// nothing here; the caller does the refresh.
        /// </summary>
        private static async Task DeleteCheckup(ICheckup checkup)
        {
            var response = await DataStorage.DeleteVehicleCheckupAsync(checkup.Id);

            if (!await AlertUtil.ProcessCommonErrorsAsync(response))
                switch (response)
                {
                    case RestStatusCode.Ok:
                    case RestStatusCode.NoContent:
                        break;
                    default:
                        await AlertUtil.AlertAsync(AppTexts.MyCar_Checkups_Delete_Error_Title, AppTexts.MyCar_Checkups_Delete_Error_Message);
                        break;
                }
        }

        /// <summary>
        /// Always sets the status to Passed. Error handling mirrors DeleteCheckup, with its own
        /// alert texts.
        /// </summary>
        private static async Task CheckupChangeStatus(ICheckup checkup)
        {
            var response = await DataStorage.UpdateVehicleCheckupStatusAsync(checkup.Id, CheckupStatus.Passed);

            if (!await AlertUtil.ProcessCommonErrorsAsync(response))
                switch (response)
                {
                    case RestStatusCode.Ok:
                    case RestStatusCode.NoContent:
                        break;
                    default:
                        await AlertUtil.AlertAsync(AppTexts.MyCar_Checkups_ChangeStatus_Error_Title, AppTexts.MyCar_Checkups_ChangeStatus_Error_Message);
                        break;
                }
        }

        #endregion
    }
}
