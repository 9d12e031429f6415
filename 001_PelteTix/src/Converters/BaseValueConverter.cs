using System;
using System.Globalization;
using Xamarin.Forms;

namespace PelteTix.Converters
{
    /// <summary>
    /// A one-way value converter: converting back leaves the binding's source as it is, unless the
    /// converter overrides ConvertBack.
    /// </summary>
    public abstract class BaseValueConverter : IValueConverter
    {
        public abstract object Convert(object value, Type targetType, object parameter, CultureInfo culture);

        public virtual object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) => Binding.DoNothing;
    }
}
