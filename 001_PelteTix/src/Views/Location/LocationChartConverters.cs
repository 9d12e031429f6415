using System;
using System.Globalization;
using PelteTix.Helpers;
using PelteTix.ViewModels.Location;
using Xamarin.Forms;

namespace PelteTix.Views.Location
{
    /// <summary>
    /// The statistics tooltip's title: the day in week view, the week's first and last day in month
    /// view, the month in year view.
    /// </summary>
    public class TooltipDateConverter : IValueConverter
    {
        public LocationViewModel ViewModel { get; set; }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (!(value is DateTime date))
                return null;
            switch (ViewModel?.Period)
            {
                case ChartPeriod.Week:
                    return date.ToString("D");
                case ChartPeriod.Month:
                    return $"{TimeHelper.WeekStart(date):d} - {TimeHelper.WeekEnd(date):d}";
                default:
                    return date.ToString("Y");
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) => throw new NotSupportedException();
    }

    /// <summary>A picker's index for an enum value of the view model, both ways.</summary>
    public class EnumIndexConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture) => System.Convert.ToInt32(value);

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) =>
            value is int index && index >= 0 ? Enum.ToObject(targetType, index) : Binding.DoNothing;
    }

    /// <summary>
    /// The label over each bar: the value in the chart's units (time as hours and minutes), blank
    /// for an empty bar.
    /// </summary>
    public class ChartDataMarkerLabelConverter : IValueConverter
    {
        public LocationViewModel ViewModel { get; set; }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (!(value is double number) || number <= 0)
                return string.Empty;
            if (ViewModel?.Units == ChartUnits.Time)
            {
                var time = TimeSpan.FromMilliseconds(number);
                return $"{(int)time.TotalHours}:{time.Minutes:00}";
            }
            return number.ToString("N0", culture);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) => throw new NotSupportedException();
    }
}
