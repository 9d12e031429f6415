/*
 * Three binding converters turn checkup values into booleans for showing or hiding fields: one
 * matches a single integer value, and the other two check whether a limit type includes kilometers
 * or a date, with Both counting for each.
 */
using System;
using System.Globalization;
using PelteTix.ViewModels.MyCar;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace PelteTix.Views.MyCar
{
    internal class CheckupType2VisibleNameConverter : Converters.BaseValueConverter
    {
        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Only a boxed int equal to 5 gives true; null, strings or other numeric types give
            // false.
            return value is int intValue && intValue == 5;
        }
    }

    internal class CheckupLimitType2VisibleKilometersConverter : Converters.BaseValueConverter
    {
        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Both makes this and the date converter true together, so both fields appear.
            return value is CheckupLimitType checkupLimitType && (checkupLimitType == CheckupLimitType.Kilometers || checkupLimitType == CheckupLimitType.Both);
        }
    }

    internal class CheckupLimitType2VisibleDateConverter : Converters.BaseValueConverter
    {
        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value is CheckupLimitType checkupLimitType && (checkupLimitType == CheckupLimitType.Date || checkupLimitType == CheckupLimitType.Both);
        }
    }
}
