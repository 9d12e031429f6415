/*
 * Edits a device's usage hours per weekday: loads them when the page appears, lets the seven rows
 * be changed, and saves them on Submit. Rows map to the server record with the enabled flag
 * inverted and times stored as milliseconds since midnight. Submit is allowed only when not busy,
 * after a change, and when every row is valid. Row change handlers are attached only after
 * loading, so loaded values do not count as user changes.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Linq.Expressions;
using PelteTix.Commands;
using PelteTix.Extensions;
using PelteTix.Helpers;
using PelteTix.Interfaces;
using PelteTix.I18N;
using PelteTix.I18N.Resources;
using PelteTix.Models;
using PelteTix.Mvvm;
using PelteTix.Services;
using PelteTix.Services.Analytics;
using Xamarin.Forms;

namespace PelteTix.ViewModels.MyCar
{
    public class UsageHoursViewModel : BaseViewModel, ICancelablePage, INavigationAware
    {
        public DelegateCommand CancelCommand { get; }
        public DelegateCommand SubmitCommand { get; }
        
        /// <summary>
        /// Set through Modified by the row change handlers so that CanSubmit is re-raised.
        /// </summary>
        private bool _modified;

        private readonly HoursTableItem _sunday = new HoursTableItem(DayOfWeek.Sunday);
        private readonly HoursTableItem _monday = new HoursTableItem(DayOfWeek.Monday);
        private readonly HoursTableItem _tuesday = new HoursTableItem(DayOfWeek.Tuesday);
        private readonly HoursTableItem _wednesday = new HoursTableItem(DayOfWeek.Wednesday);
        private readonly HoursTableItem _thursday = new HoursTableItem(DayOfWeek.Thursday);
        private readonly HoursTableItem _friday = new HoursTableItem(DayOfWeek.Friday);
        private readonly HoursTableItem _saturday = new HoursTableItem(DayOfWeek.Saturday);
        
        public UsageHoursViewModel() : base(PageName.MyCarUsageHours)
        {
            // Rows in Sunday-first order, matching the DayOfWeek numbering.
            UsageDays = new HoursTableItem[]
            {
                _sunday,
                _monday,
                _tuesday,
                _wednesday,
                _thursday,
                _friday,
                _saturday
            };

            CancelCommand = CreateCancelCommand(ButtonLabel.Cancel);
            SubmitCommand = new DelegateCommand(Submit).ObservesCanExecute(() => CanSubmit);
        }
        
        public HoursTableItem[] UsageDays { get; }
        
        /// <summary>
        /// Computed, so it raises no change on its own: the Modified setter, the IsBusy relay below
        /// and the row handlers raise it.
        /// </summary>
        public bool CanSubmit => !IsBusy && _modified && UsageDays.All(day => day.Valid);

        public bool Modified
        {
            get => _modified;
            set
            {
                if (SetProperty(ref _modified, value))
                    RaisePropertyChanged(nameof(CanSubmit));
            }
        }

        /// <summary>
        /// Relays IsBusy changes as CanSubmit changes so the submit button's state is refreshed.
        /// </summary>
        protected override void OnPropertyChanged(PropertyChangedEventArgs args)
        {
            base.OnPropertyChanged(args);
            
            if (args.PropertyName == nameof(IsBusy))
                RaisePropertyChanged(nameof(CanSubmit));
        }
        
        /// <summary>
        /// Called from OnAppearing. On a common error or an unexpected status it leaves the page.
        /// </summary>
        private async void LoadData()
        {
            IsBusy = true;

            var (response, zones) = await DataStorage.GetUsageHoursAsync();
            AnalyticsLogButtonClick(ButtonLabel.Submit);
            if (await AlertUtil.ProcessCommonErrorsAsync(response))
            {
                await Navigation.PopAsyncIfCurrent(this);
                return;
            }

            switch (response)
            {
                case RestStatusCode.Ok:
                case RestStatusCode.NoContent:
                    // The server flag is the inverse of Enabled: true there means the day is off.
                    _monday.Enabled = !zones.Monday;
                    _monday.StartTime = TimeSpan.FromMilliseconds(zones.MondayStart);
                    _monday.EndTime = TimeSpan.FromMilliseconds(zones.MondayEnd);

                    _tuesday.Enabled = !zones.Tuesday;
                    _tuesday.StartTime = TimeSpan.FromMilliseconds(zones.TuesdayStart);
                    _tuesday.EndTime = TimeSpan.FromMilliseconds(zones.TuesdayEnd);
                    
                    _wednesday.Enabled = !zones.Wednesday;
                    _wednesday.StartTime = TimeSpan.FromMilliseconds(zones.WednesdayStart);
                    _wednesday.EndTime = TimeSpan.FromMilliseconds(zones.WednesdayEnd);

                    _thursday.Enabled = !zones.Thursday;
                    _thursday.StartTime = TimeSpan.FromMilliseconds(zones.ThursdayStart);
                    _thursday.EndTime = TimeSpan.FromMilliseconds(zones.ThursdayEnd);
                    
                    _friday.Enabled = !zones.Friday;
                    _friday.StartTime = TimeSpan.FromMilliseconds(zones.FridayStart);
                    _friday.EndTime = TimeSpan.FromMilliseconds(zones.FridayEnd);
                    
                    _saturday.Enabled = !zones.Saturday;
                    _saturday.StartTime = TimeSpan.FromMilliseconds(zones.SaturdayStart);
                    _saturday.EndTime = TimeSpan.FromMilliseconds(zones.SaturdayEnd);
                    
                    _sunday.Enabled = !zones.Sunday;
                    _sunday.StartTime = TimeSpan.FromMilliseconds(zones.SundayStart);
                    _sunday.EndTime = TimeSpan.FromMilliseconds(zones.SundayEnd);

                    // A disabled day gets the full-day range 00:00–23:59 (1439 minutes), so the
                    // row shows whole-day times if the user enables it.
                    foreach (var hours in UsageDays)
                    {
                        if (!hours.Enabled)
                        {
                            hours.StartTime = TimeSpan.FromMilliseconds(0);
                            hours.EndTime = TimeSpan.FromMinutes(1439);
                        }

                        // Attached only after the values above are set, so loading does not mark
                        // the page modified. Any row property change then marks it modified, and a
                        // Valid change re-raises CanSubmit.
                        hours.PropertyChanged += (sender, args) =>
                        {
                            Modified = true;
                            if (args.PropertyName == nameof(HoursTableItem.Valid))
                                RaisePropertyChanged(nameof(CanSubmit));
                        };
                    }
                    
                    // Busy stays set on the error path, which leaves the page instead.
                    IsBusy = false;
                    break;
                
                default:
                    await AlertUtil.AlertAsync(AppTexts.UsageHours_Loading_Error_Title, AppTexts.UsageHours_Loading_Error_Message);
                    await Navigation.PopAsyncIfCurrent(this);
                    break;
            }
        }

        /// <summary>
        /// Converts each row back with Enabled inverted and times as whole milliseconds. 23:59
        /// becomes 86,340,000, which fits in an int. The local time zone from Settings is sent with
        /// the hours.
        /// </summary>
        private async void Submit()
        {
            IsBusy = true;

            var response = await DataStorage.UpdateUsageHoursAsync(new DeviceUsageHours
            {
                TimeZone = Settings.Current.LocalTimeZone,
                
                Monday = !_monday.Enabled,
                MondayStart = (int)_monday.StartTime.TotalMilliseconds,
                MondayEnd = (int)_monday.EndTime.TotalMilliseconds,

                Tuesday = !_tuesday.Enabled,
                TuesdayStart = (int)_tuesday.StartTime.TotalMilliseconds,
                TuesdayEnd = (int)_tuesday.EndTime.TotalMilliseconds,
                
                Wednesday = !_wednesday.Enabled,
                WednesdayStart = (int)_wednesday.StartTime.TotalMilliseconds,
                WednesdayEnd = (int)_wednesday.EndTime.TotalMilliseconds,

                Thursday = !_thursday.Enabled,
                ThursdayStart = (int)_thursday.StartTime.TotalMilliseconds,
                ThursdayEnd = (int)_thursday.EndTime.TotalMilliseconds,
                
                Friday = !_friday.Enabled,
                FridayStart = (int)_friday.StartTime.TotalMilliseconds,
                FridayEnd = (int)_friday.EndTime.TotalMilliseconds,
                
                Saturday = !_saturday.Enabled,
                SaturdayStart = (int)_saturday.StartTime.TotalMilliseconds,
                SaturdayEnd = (int)_saturday.EndTime.TotalMilliseconds,
                
                Sunday = !_sunday.Enabled,
                SundayStart = (int)_sunday.StartTime.TotalMilliseconds,
                SundayEnd = (int)_sunday.EndTime.TotalMilliseconds
            });

            AnalyticsLogButtonClick(ButtonLabel.Submit);
            if (!await AlertUtil.ProcessCommonErrorsAsync(response))
            {
                switch (response)
                {
                    case RestStatusCode.Ok:
                    case RestStatusCode.NoContent:
                        // Returns without clearing IsBusy, since the page is being left.
                        await Navigation.PopAsync();
                        return;
                    
                    default:
                        await AlertUtil.AlertAsync(AppTexts.UsageHours_Saving_Error_Title, AppTexts.UsageHours_Saving_Error_Message);
                        break;
                }
            }
            
            // Reached after a common error, already handled by ProcessCommonErrorsAsync, or after
            // the saving-error alert, so the user can try again.
            IsBusy = false;
        }

        public void WillAppear()
        {
        }

        public void HasDisappear()
        {
        }

        /// <summary>
        /// Reloads the hours from the server each time the page appears.
        /// </summary>
        public void OnAppearing()
        {
            LoadData();
        }

        public void OnDisappearing()
        {
        }
    }
}
