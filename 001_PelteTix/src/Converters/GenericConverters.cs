using System;
using System.Collections;
using System.Globalization;
using System.Linq;
using Xamarin.Forms;

namespace PelteTix.Converters
{
    public class InvertedBooleanConverter : BaseValueConverter
    {
        /// <summary>
        /// Anything but a boolean true gives true, including null; for example, null and "yes" both
        /// give true.
        /// </summary>
        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture) => !(value is bool b && b);

        /// <summary>
        /// Converting back inverts again, so a two-way bound flag round-trips.
        /// </summary>
        public override object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) => Convert(value, targetType, parameter, culture);
    }

    /// <summary>
    /// What counts as data: anything but null, blank text, zero, false or an empty collection.
    /// </summary>
    public class HasData2BoolConverter : BaseValueConverter
    {
        public static bool HasData(object value)
        {
            // Case order matters. A string is also an IEnumerable, so the text case must come
            // first or "   " would count as data.
            switch (value)
            {
                case null: return false;
                case string text: return !string.IsNullOrWhiteSpace(text);
                case bool flag: return flag;
                // Any stops at the first item. A collection holding a single null still counts as
                // data.
                case IEnumerable items: return items.Cast<object>().Any();
                // Limited to primitives and decimal. A DateTime is IConvertible but falls through
                // to the default and counts as data. For example, 0.0 gives false and -3 gives
                // true.
                case IConvertible number when value.GetType().IsPrimitive || value is decimal:
                    return number.ToDouble(CultureInfo.InvariantCulture) != 0;
                default: return true;
            }
        }

        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture) => HasData(value);
    }

    public class HasNoData2BoolConverter : BaseValueConverter
    {
        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture) => !HasData2BoolConverter.HasData(value);
    }

    public class HasData2OpacityConverter : BaseValueConverter
    {
        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture) => HasData2BoolConverter.HasData(value) ? 1d : 0d;
    }

    public class HasNoData2OpacityConverter : BaseValueConverter
    {
        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture) => HasData2BoolConverter.HasData(value) ? 0d : 1d;
    }

    /// <summary>
    /// A null or non-boolean value gives FalseObject.
    /// </summary>
    public class BooleanToObjectConverter<T> : BaseValueConverter
    {
        public T TrueObject { get; set; }
        public T FalseObject { get; set; }

        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture) => value is bool b && b ? TrueObject : FalseObject;
    }

    public class HasData2ObjectConverter<T> : BaseValueConverter
    {
        public T TrueObject { get; set; }
        public T FalseObject { get; set; }

        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture) => HasData2BoolConverter.HasData(value) ? TrueObject : FalseObject;
    }

    /// <summary>True when the number reaches LowerThreshold.</summary>
    public class Threshold2BoolConverter : BaseValueConverter
    {
        public double LowerThreshold { get; set; }

        /// <summary>
        /// Null gives false rather than being compared as zero. For example, with LowerThreshold 5,
        /// the value 5 gives true and 4.9 gives false.
        /// </summary>
        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture) =>
            value != null && System.Convert.ToDouble(value, CultureInfo.InvariantCulture) >= LowerThreshold;
    }

    /// <summary>InObject when the number reaches LowerThreshold, OutObject otherwise.</summary>
    public class Threshold2ObjectConverter<T> : BaseValueConverter
    {
        public double LowerThreshold { get; set; }
        public T InObject { get; set; }
        public T OutObject { get; set; }

        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture) =>
            value != null && System.Convert.ToDouble(value, CultureInfo.InvariantCulture) >= LowerThreshold ? InObject : OutObject;
    }

    /// <summary>"Active" when the value is the segment's parameter, "Inactive" otherwise (the ClassId the segmented button styles use).</summary>
    public class SegmentActivatorConverter<T> : BaseValueConverter
    {
        /// <summary>
        /// The value must be of type T and Equals the parameter. A parameter of another type, such
        /// as the string "2" for an int 2, never matches.
        /// </summary>
        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture) =>
            value is T item && Equals(item, parameter) ? "Active" : "Inactive";
    }

    public class Equality2BooleanConverter : BaseValueConverter
    {
        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture) => Equals(value, parameter);
    }

    public class NotEquality2BooleanConverter : BaseValueConverter
    {
        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture) => !Equals(value, parameter);
    }

    /// <summary>True when the value is one of the parameter's items.</summary>
    public class Inclusion2BooleanConverter : BaseValueConverter
    {
        /// <summary>
        /// Contains uses default equality. A string parameter is itself an IEnumerable of its
        /// chars, so it only matches a char value.
        /// </summary>
        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture) =>
            parameter is IEnumerable items && items.Cast<object>().Contains(value);
    }

    /// <summary>Base of the converters that combine the bound number with the parameter.</summary>
    public abstract class ArithmeticConverter : BaseValueConverter
    {
        protected abstract double Apply(double value, double parameter);

        /// <summary>
        /// A null value gives null, and a null parameter counts as 0. A text parameter is parsed
        /// with the invariant culture: value 10 with parameter "2" gives 20 in
        /// MultiplicationConverter. DivisionConverter with no parameter gives infinity for a
        /// non-zero value.
        /// </summary>
        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture) =>
            value == null ? null : (object)Apply(System.Convert.ToDouble(value, CultureInfo.InvariantCulture), System.Convert.ToDouble(parameter ?? 0, CultureInfo.InvariantCulture));
    }

    public class AdditionConverter : ArithmeticConverter
    {
        protected override double Apply(double value, double parameter) => value + parameter;
    }

    public class SubtractionConverter : ArithmeticConverter
    {
        protected override double Apply(double value, double parameter) => value - parameter;
    }

    public class MultiplicationConverter : ArithmeticConverter
    {
        protected override double Apply(double value, double parameter) => value * parameter;
    }

    public class DivisionConverter : ArithmeticConverter
    {
        protected override double Apply(double value, double parameter) => value / parameter;
    }

    /// <summary>A thickness of the bound number on the sides that are set.</summary>
    public class Value2ThicknessConverter : BaseValueConverter
    {
        public bool Left { get; set; }
        public bool Top { get; set; }
        public bool Right { get; set; }
        public bool Bottom { get; set; }

        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Null gives a zero thickness. Value 8 with Left and Bottom set gives (8, 0, 0, 8).
            var size = value == null ? 0 : System.Convert.ToDouble(value, CultureInfo.InvariantCulture);
            return new Thickness(Left ? size : 0, Top ? size : 0, Right ? size : 0, Bottom ? size : 0);
        }
    }

    public class UppercaseConverter : BaseValueConverter
    {
        /// <summary>
        /// Casing follows the binding's culture. Null stays null.
        /// </summary>
        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture) => value?.ToString().ToUpper(culture);
    }

    public class LowecaseConverter : BaseValueConverter
    {
        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture) => value?.ToString().ToLower(culture);
    }

    /// <summary>
    /// Formats a count with NoneFormatString (0), OneFormatString (1) or ManyFormatString; a value
    /// that is not a count takes ExceptionFormatString, or NoneFormatString when there is none.
    /// </summary>
    public class PluralFormatterConverter : BaseValueConverter
    {
        public string NoneFormatString { get; set; }
        public string OneFormatString { get; set; }
        public string ManyFormatString { get; set; }
        public string ExceptionFormatString { get; set; }

        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The value is turned into invariant text and parsed with NumberStyles.Any, so numeric
            // strings count too. Negative or unparsable values take the exception format. Each
            // format receives the original value as {0}.
            if (value == null || !double.TryParse(System.Convert.ToString(value, CultureInfo.InvariantCulture), NumberStyles.Any, CultureInfo.InvariantCulture, out var count) || count < 0)
                return string.Format(ExceptionFormatString ?? NoneFormatString ?? "", value);
            // For example, 0 picks NoneFormatString, 1 picks OneFormatString, and 2 or 0.5 pick
            // ManyFormatString.
            var format = count == 0 ? NoneFormatString : count == 1 ? OneFormatString : ManyFormatString;
            // A missing format gives empty text instead of making string.Format throw on null.
            return string.Format(format ?? "", value);
        }
    }
}
