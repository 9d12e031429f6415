/*
 * Backs the car alerts settings screen with two fixed lists of notification toggles and flags
 * choosing which driving-alert sections appear. A caller fetches alerts with the static LoadData,
 * which returns null on failure, and passes a non-null result to Init. Init copies server state
 * onto matching entries, hides the rest and derives the driving flags. ToggleAlert then sends one
 * inverted Active state per tap and flips the local entry only on success. Three commands push the
 * related configuration pages.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using PelteTix.Commands;
using PelteTix.Helpers;
using PelteTix.I18N.Resources;
using PelteTix.Interfaces;
using PelteTix.Models;
using PelteTix.Mvvm;
using PelteTix.Services;
using PelteTix.Services.Analytics;
using PelteTix.Views.MyCar;

namespace PelteTix.ViewModels.MyCar
{
    public class AlertsConfigurationViewModel : BaseViewModel, ICancelablePage, INavigationAware
    {
        public DelegateCommand CancelCommand { get; }
        public DelegateCommand PlacesCommand { get; }
        public DelegateCommand UsageHoursCommand { get; }
        public DelegateCommand MaxSpeedCommand { get; }
        /// <summary>
        /// Visible values here hold only until Init, which sets every entry's Visible from its
        /// Updated flag.
        /// </summary>
        public ObservableCollection<NotificationAlertModel> AlertsSecurityList { get; } = new ObservableCollection<NotificationAlertModel>
        {
            new NotificationAlertModel {Visible = true, EventType = EventType.ImpactOBD, Name = AppTexts.AlertsConfiguration_Impact_Switch_Label},
            new NotificationAlertModel {Visible = true, EventType = EventType.TowOBD, Name = AppTexts.AlertsConfiguration_Tow_Switch_Label},
            new NotificationAlertModel {Visible = true, EventType = EventType.PowerOnOBD, Name = AppTexts.AlertsConfiguration_Power_On_Switch_Label},
            new NotificationAlertModel {Visible = true, EventType = EventType.PowerOffOBD, Name = AppTexts.AlertsConfiguration_Power_Off_Switch_Label},
            new NotificationAlertModel {Visible = false, EventType = EventType.ConnectedOBD, Name = AppTexts.AlertsConfiguration_Device_Connected_Switch_Label},
            new NotificationAlertModel {Visible = false, EventType = EventType.DisconnectedOBD, Name = AppTexts.AlertsConfiguration_Device_Disconected_Switch_Label}
        };
        public ObservableCollection<NotificationAlertModel> AlertsStateList { get; } = new ObservableCollection<NotificationAlertModel>
        {
            new NotificationAlertModel {Visible = true, EventType = EventType.MalfunctionOBD, Name = AppTexts.AlertsConfiguration_Failures_Switch_Label}
        };
        /// <summary>
        /// These start true so every section shows until Init derives real values from the loaded
        /// alerts.
        /// </summary>
        private bool _hasConfigurableAlerts = true;
        private bool _hasPlacesAlert = true;
        private bool _hasUsageAlert = true;
        private bool _hasSpeedAlert = true;
        /// <summary>
        /// Cleared on the first OnAppearing, so EnableEdit fires at most once per instance.
        /// </summary>
        private bool _first = true;
        public event EventHandler EnableEdit;


        public AlertsConfigurationViewModel() : base(PageName.MyCarAlertsConfiguration)
        {
            CancelCommand = CreateCancelCommand(ButtonLabel.Cancel);
            PlacesCommand = CreatePushPageCommand(typeof(PlacesPage));
            UsageHoursCommand = CreatePushPageCommand(typeof(UsageHoursPage));
            MaxSpeedCommand = CreatePushPageCommand(typeof(MaxSpeedAlertConfigurationPage));
        }


        public bool HasConfigurableAlerts
        {
            get => _hasConfigurableAlerts;
            set => SetProperty(ref _hasConfigurableAlerts, value);
        }

        /// <summary>
        /// Computed with no backing field; OnPropertyChanged announces it whenever one of the three
        /// flags it reads changes.
        /// </summary>
        public bool HasDrivingAlerts => _hasPlacesAlert || _hasSpeedAlert || _hasUsageAlert;

        public bool HasPlacesAlert
        {
            get => _hasPlacesAlert;
            set => SetProperty(ref _hasPlacesAlert, value);
        }

        public bool HasUsageAlert
        {
            get => _hasUsageAlert;
            set => SetProperty(ref _hasUsageAlert, value);
        }

        public bool HasSpeedAlert
        {
            get => _hasSpeedAlert;
            set => SetProperty(ref _hasSpeedAlert, value);
        }


        /// <summary>
        /// Without this relay, bindings to HasDrivingAlerts would never learn that the computed
        /// value changed.
        /// </summary>
        protected override void OnPropertyChanged(PropertyChangedEventArgs args)
        {
            base.OnPropertyChanged(args);

            switch (args.PropertyName)
            {
                case nameof(HasPlacesAlert):
                case nameof(HasSpeedAlert):
                case nameof(HasUsageAlert):
                    RaisePropertyChanged(nameof(HasDrivingAlerts));
                    break;
            }
        }

        /// <summary>
        /// Returns true only when the server answers Ok or NoContent; on any other outcome the
        /// local Active stays as it was.
        /// </summary>
        public async Task<bool> ToggleAlert(NotificationAlertModel alert)
        {
            // Ensures a zero recipient is present: null becomes { 0 }, { 5, 7 } becomes { 0, 5, 7
            // }, and a list already holding a zero is kept. The new array stays on the model even
            // if the request fails.
            if (alert.Recipients == null)
            {
                alert.Recipients = new long[1];
            }
            else if(alert.Recipients.All(r => r != 0))
            {
                alert.Recipients = new long[] { 0 }.Concat(alert.Recipients).ToArray();
            }
            // The request carries the inverted state while alert.Active still holds the old one.
            var response = await DataStorage.SetDeviceAlertsAsync(new[]
            {
                new NotificationAlert
                {
                    EventType = alert.EventType, 
                    Active = !alert.Active, 
                    Recipients = alert.Recipients
                }
            });

            // When the shared helper reports the status as handled, the method skips its own alert
            // and returns false.
            if (!await AlertUtil.ProcessCommonErrorsAsync(response))
            {
                switch (response)
                {
                    case RestStatusCode.Ok:
                    case RestStatusCode.NoContent:
                        alert.Active = !alert.Active;
                        return true;
                    default:
                        await AlertUtil.AlertAsync(AppTexts.AlertsConfiguration_Save_Error_Title, AppTexts.AlertsConfiguration_Save_Error_Message);
                        break;
                }
            }

            return false;
        }

        /// <summary>
        /// Returns the alerts on Ok or NoContent; other statuses show a load error unless the
        /// helper already handled them, and yield null.
        /// </summary>
        public static async Task<NotificationAlert[]> LoadData()
        {
            var response = (await DataStorage.GetDeviceAlertsAsync());
            var statusCode = response.Item1;
            var alerts = response.Item2;

            if (!await AlertUtil.ProcessCommonErrorsAsync(statusCode))
            {
                switch (statusCode)
                {
                    case RestStatusCode.Ok:
                    case RestStatusCode.NoContent:
                        // The push-notification reminder runs only after a successful load.
                        await NotificationHelper.NotificationsReminder(AppTexts.AlertsConfiguration_Push_Notification_Reminder_Title,
                            AppTexts.AlertsConfiguration_Push_Notification_Reminder_Message, true);
                        return alerts;
                    default:
                        await AlertUtil.AlertAsync(AppTexts.AlertsConfiguration_Load_Error_Title, AppTexts.AlertsConfiguration_Load_Error_Message);
                        break;
                }
            }

            // Init iterates its argument, so callers must check for this null before passing the
            // result on.
            return null;
        }

        /// <summary>
        /// Each alert whose EventType matches a list entry overwrites that entry's Active and
        /// Recipients, so with duplicates the later alert wins. The rest only feed the driving
        /// flags, which are assigned after the loop.
        /// </summary>
        public void Init(System.Collections.Generic.IEnumerable<NotificationAlert> alerts)
        {
            var usageCount = 0;
            var usage = false;
            var speed = false;

            foreach (var alert in alerts)
            {
                var found = AlertsSecurityList.FirstOrDefault(a => a.EventType == alert.EventType);
                if(found != null)
                {
                    found.Updated = true;
                    found.Active = alert.Active;
                    found.Recipients = alert.Recipients;
                    continue;
                }
                found = AlertsStateList.FirstOrDefault(a => a.EventType == alert.EventType);
                if (found != null)
                {
                    found.Updated = true;
                    found.Active = alert.Active;
                    found.Recipients = alert.Recipients;
                    continue;
                }

                // Unmatched event types other than these are ignored.
                switch (alert.EventType)
                {
                    case EventType.OverSpeed:
                        speed = true;
                        break;
                    case EventType.ZoneStop:
                    case EventType.ZoneLeave:
                    case EventType.ZoneEnter:
                        // Counts occurrences, not distinct types, so the places flag needs three
                        // zone alerts in total.
                        ++usageCount;
                        break;
                    case EventType.Misuse:
                        usage = true;
                        break;
                }
            }

            // Entries the server did not return are hidden, including ones seeded with Visible =
            // true.
            foreach (var alert in AlertsSecurityList)
            {
                alert.Visible = alert.Updated;
            }
            foreach (var alert in AlertsStateList)
            {
                alert.Visible = alert.Updated;
            }

            HasUsageAlert = usage;
            HasSpeedAlert = speed;
            // Example: ZoneEnter, ZoneLeave and ZoneStop give usageCount 3 and true; ZoneEnter and
            // ZoneLeave alone give 2 and false.
            HasPlacesAlert = usageCount == 3;
            // Tests the entry counts, not their Visible flags, so hidden entries still count.
            HasConfigurableAlerts = AlertsSecurityList.Count > 0 || AlertsStateList.Count > 0;
        }

        public void WillAppear()
        {
        }

        public void HasDisappear()
        {
            
        }

        public void OnAppearing()
        {
            if (_first)
            {
                _first = false;
                EnableEdit?.Invoke(this, EventArgs.Empty);
            }
        }

        public void OnDisappearing()
        {
        }
    }
}
