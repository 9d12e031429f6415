/*
 * One weekday row in the usage-hours table, holding an enabled flag and a start and end time, plus
 * a derived Valid flag. Each setter raises a change for Valid, but only when its value actually
 * changed.
 */
using System;
using PelteTix.I18N;
using PelteTix.Mvvm;

namespace PelteTix.ViewModels.MyCar
{
    public class HoursTableItem : BindableBase
    {
        /// <summary>
        /// The name comes from Translator for this day and cannot change afterwards.
        /// </summary>
        public HoursTableItem(DayOfWeek weekDayOrderNumber) => Name = Translator.WeekDayName(weekDayOrderNumber);
        public string Name { get; }

        private TimeSpan _startTime;

        public TimeSpan StartTime
        {
            get => _startTime;
            set
            {
                if (SetProperty(ref _startTime, value))
                    RaisePropertyChanged(nameof(Valid));
            }
        }

        private TimeSpan _endTime;

        public TimeSpan EndTime
        {
            get => _endTime;
            set
            {
                if (SetProperty(ref _endTime, value))
                    RaisePropertyChanged(nameof(Valid));
            }
        }

        private bool _enabled;

        public bool Enabled
        {
            get => _enabled;
            set
            {
                if (SetProperty(ref _enabled, value))
                    RaisePropertyChanged(nameof(Valid));
            }
        }

        /// <summary>
        /// A disabled day is always valid; an enabled day needs a start strictly before its end, so
        /// an enabled 09:00–09:00 or 10:00–08:00 is invalid.
        /// </summary>
        public bool Valid => !Enabled || StartTime < EndTime;
    }
}
