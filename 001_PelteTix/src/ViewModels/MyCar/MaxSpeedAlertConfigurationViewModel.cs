/*
 * Loads and saves the over-speed alert setting together with the vehicle's speed limit.
 * OnAppearing starts LoadData, which fetches both concurrently, keeps the OverSpeed alert in
 * _alert and the loaded limit in _previousSpeedLimit, and pops the page if a read fails or no such
 * alert exists. Submit works from that state: it sends only what changed, waits for all requests,
 * and reduces their answers to one status before deciding whether to close the page.
 */
using System.ComponentModel;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using PelteTix.Commands;
using PelteTix.Controls;
using PelteTix.Extensions;
using PelteTix.Helpers;
using PelteTix.I18N.Resources;
using PelteTix.Interfaces;
using PelteTix.Models;
using PelteTix.Mvvm;
using PelteTix.Services;
using PelteTix.Services.Analytics;

namespace PelteTix.ViewModels.MyCar
{
    public class MaxSpeedAlertConfigurationViewModel : BaseViewModel, ICancelablePage, INavigationAware
    {
        /// <summary>
        /// Set by LoadData. Submit reads it without a null check, so Submit needs a successful
        /// LoadData first.
        /// </summary>
        private NotificationAlert _alert = null;
        private int _previousSpeedLimit = 0;

        public DelegateCommand CancelCommand { get; }
        public DelegateCommand SubmitCommand { get; }

        public MaxSpeedAlertConfigurationViewModel() : base(PageName.MyCarAlertsMaxSpeedConfiguration)
        {
            CancelCommand = CreateCancelCommand(ButtonLabel.Cancel);
            SubmitCommand = new DelegateCommand(Submit).ObservesCanExecute(() => CanSubmit);
        }

        /// <summary>
        /// When the alert is off, the limit is ignored. When it is on, the text must parse to a
        /// positive integer, so "0", "abc" or blank disable submitting while "30" enables it.
        /// </summary>
        public bool CanSubmit => !IsBusy && (!_active || (
            !string.IsNullOrWhiteSpace(_speedLimit) &&
            int.TryParse(_speedLimit, out int number) && number > 0));

        bool _active;
        public bool Active
        {
            get => _active;
            set => SetProperty(ref _active, value);
        }

        string _speedLimit;
        public string SpeedLimit
        {
            get => _speedLimit;
            set => SetProperty(ref _speedLimit, value);
        }

        /// <summary>
        /// Checked only while Active. Blank, unparsable or zero input gets the required message, 50
        /// and above passes, and anything else, such as 30 or -5, gets the max-speed message.
        /// </summary>
        public EntryValidator SpeedLimitValidator => new EntryValidator((input) =>
        {
            string value = input as string;

            if (!Active)
                return null;

            if (string.IsNullOrWhiteSpace(value) || !int.TryParse(value, out int number) || number == 0)
                return AppTexts.Validation_Required;
            if (number >= 50)
                return null;

            return AppTexts.MaxSpeedAlert_Configuration_Validation;
        });

        protected override void OnPropertyChanged(PropertyChangedEventArgs args)
        {
            base.OnPropertyChanged(args);

            switch (args.PropertyName)
            {
                case nameof(IsBusy):
                case nameof(Active):
                case nameof(SpeedLimit):
                    RaisePropertyChanged(nameof(CanSubmit));
                    break;
            }
        }

        private async void Submit()
        {
            IsBusy = true;

            var tasks = new List<Task<RestStatusCode>>();

            // Sent only when the entered limit parses and differs from the loaded one, so
            // re-saving an unchanged 80 skips this request.
            if (!string.IsNullOrWhiteSpace(_speedLimit) &&
                int.TryParse(_speedLimit, out int number) && number != _previousSpeedLimit)
            {
                tasks.Add(DataStorage.UpdateSpeedLimitAsync(number));
            }

            // The alert is rewritten only when its on/off state changed. The recipient list is
            // first made to contain 0: null becomes {0}, {12, 34} becomes {0, 12, 34}, and a list
            // already holding 0 is left as it is.
            if (_alert.Active != _active)
            {
                // Chack if not use principal
                if (_alert.Recipients == null)
                    _alert.Recipients = new long[1];
                else if (_alert.Recipients.All(r => r != 0))
                    _alert.Recipients = new long[1] { 0 }.Concat(_alert.Recipients).ToArray();

                // Only EventType, Active and the adjusted recipients are set on the alert that is
                // sent.
                tasks.Add(DataStorage.SetDeviceAlertsAsync(new NotificationAlert[]
                {
                    new NotificationAlert
                    {
                        EventType = _alert.EventType,
                        Active = Active,
                        Recipients = _alert.Recipients
                    }
                }));
            }

            var responses = await Task.WhenAll(tasks);

            AnalyticsLogButtonClick(ButtonLabel.Submit);

            // The speed limit task is added first, so with two answers the first non-Ok one wins:
            // [Ok, NoContent] and [NoContent, Ok] both give NoContent. With no requests sent, the
            // result is Ok and the page simply closes.
            var response = responses.Length == 0
                ? RestStatusCode.Ok
                : (responses.Length == 1
                    ? responses[0]
                    : (responses[0] == RestStatusCode.Ok
                        ? responses[1]
                        : responses[0]));

            if (!await AlertUtil.ProcessCommonErrorsAsync(response))
            {
                switch (response)
                {
                    case RestStatusCode.Ok:
                    case RestStatusCode.NoContent:
                        await Navigation.PopAsync();
                        break;

                    default:
                        await AlertUtil.AlertAsync(AppTexts.AlertsConfiguration_Save_Error_Title, AppTexts.AlertsConfiguration_Save_Error_Message);
                        break;
                }
            }

            IsBusy = false;
        }

        private async void LoadData()
        {
            IsBusy = true;

            // The speed limit request is started before the alerts are awaited, so both run
            // concurrently.
            var speedLimitTask = DataStorage.GetSpeedLimitAsync();
            var (response, alerts) = await DataStorage.GetDeviceAlertsAsync();
            var (responseSpeedLimit, speedLimit) = await speedLimitTask;

            // The alerts status takes precedence; the speed limit status counts only when the
            // alerts came back Ok.
            var res = response == RestStatusCode.Ok ? responseSpeedLimit : response;

            if (!await AlertUtil.ProcessCommonErrorsAsync(res))
            {
                switch (res)
                {
                    case RestStatusCode.Ok:
                    case RestStatusCode.NoContent:
                        _alert = alerts.FirstOrDefault(a => a.EventType == EventType.OverSpeed);
                        if (_alert != null)
                        {
                            Active = _alert.Active;
                            _previousSpeedLimit = speedLimit;
                            // A stored limit of 0 leaves the entry empty rather than showing 0.
                            if (speedLimit != 0)
                                SpeedLimit = speedLimit.ToString();
                            IsBusy = false;
                            return; // Ok
                        }
                        break;

                    default:
                        await AlertUtil.AlertAsync(AppTexts.MaxSpeedAlert_Configuration_Loading_Error_Title, AppTexts.MaxSpeedAlert_Configuration_Loading_Error_Message);
                        break;
                }
            }

            // Reached after a handled common error, a failed read, or a missing OverSpeed alert;
            // the page closes only if it is still the current one.
            await Navigation.PopAsyncIfCurrent(this);
        }

        public void WillAppear()
        {
        }

        public void HasDisappear()
        {
        }

        public void OnAppearing()
        {
            LoadData();
        }

        public void OnDisappearing()
        {
        }
    }
}
