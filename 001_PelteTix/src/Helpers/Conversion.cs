/*
 * Keeps a single shared instance of each value converter so bindings can reference them instead of
 * creating their own. Most are built with default settings. Error2Color and the five thickness
 * converters are preconfigured through property initializers.
 */
using PelteTix.Converters;
using PelteTix.I18N.Resources;
using Xamarin.Forms;
using Color = Xamarin.Forms.Color;

namespace PelteTix.Helpers
{
    /// <summary>
    /// All fields are static readonly, so each converter is created once when the class
    /// initializes. Any property set on an instance affects every binding that uses it.
    /// </summary>
    public static class Conversion
    {
        // generic
        public static readonly InvertedBooleanConverter Not = new InvertedBooleanConverter();
        public static readonly HasData2BoolConverter HasData2Bool = new HasData2BoolConverter();
        public static readonly HasNoData2BoolConverter HasNoData2Bool = new HasNoData2BoolConverter();
        public static readonly HasData2OpacityConverter HasData2Opacity = new HasData2OpacityConverter();
        public static readonly HasNoData2OpacityConverter HasNoData2Opacity = new HasNoData2OpacityConverter();
        /// <summary>
        /// Configured with Theme.Error as TrueObject and Theme.Success as FalseObject. Both Theme
        /// values are read once, at class initialization.
        /// </summary>
        public static readonly BooleanToObjectConverter<Color> Error2Color = new BooleanToObjectConverter<Color>
        {
            TrueObject = Theme.Error,
            FalseObject = Theme.Success,
        };
        public static readonly UppercaseConverter UppercaseConverter = new UppercaseConverter();
        public static readonly LowecaseConverter LowercaseConverter = new LowecaseConverter();
        /// <summary>
        /// The thickness converters share one type and differ only in which side flags are set: Top
        /// alone here, Bottom alone next, all four in ToThickness.
        /// </summary>
        public static readonly Value2ThicknessConverter ToTopThickness = new Value2ThicknessConverter
        {
            Top = true,
        };
        public static readonly Value2ThicknessConverter ToBottomThickness = new Value2ThicknessConverter
        {
            Bottom = true,
        };
        /// <summary>
        /// All four flags are set, unlike the side-specific instances around it.
        /// </summary>
        public static readonly Value2ThicknessConverter ToThickness = new Value2ThicknessConverter
        {
            Bottom = true,
            Top = true,
            Left = true,
            Right = true
        };
        /// <summary>
        /// Only Top and Bottom are set.
        /// </summary>
        public static readonly Value2ThicknessConverter ToVerticalThickness = new Value2ThicknessConverter
        {
            Bottom = true,
            Top = true
        };
        /// <summary>
        /// Only Left and Right are set.
        /// </summary>
        public static readonly Value2ThicknessConverter ToHorizontalThickness = new Value2ThicknessConverter
        {
            Left = true,
            Right = true
        };
        /// <summary>
        /// IsEqual and IsNotEqual are separate converter types, not one instance with a flag.
        /// </summary>
        public static readonly Equality2BooleanConverter IsEqual = new Equality2BooleanConverter();
        public static readonly NotEquality2BooleanConverter IsNotEqual = new NotEquality2BooleanConverter();
        public static readonly Inclusion2BooleanConverter In = new Inclusion2BooleanConverter();

        // numeric
        public static readonly AdditionConverter Add = new AdditionConverter();
        public static readonly SubtractionConverter Subtract = new SubtractionConverter();
        public static readonly MultiplicationConverter MultiplyBy = new MultiplicationConverter();
        public static readonly DivisionConverter DividedBy = new DivisionConverter();

        // others
        public static readonly DistanceMeters2NormalizedStringConverter Distance2HumanReadableConverter = new DistanceMeters2NormalizedStringConverter();
        public static readonly Date2ShortFormatConverter Date2ShortFormatConverter = new Date2ShortFormatConverter();
        public static readonly TimeSpanFormatConverter TimeSpanFormatConverter = new TimeSpanFormatConverter();
        public static readonly PhoneNumberFormatConverter PhoneNumberFormatConverter = new PhoneNumberFormatConverter();
        public static readonly RouteDuration2HumanReadableConverter RouteDuration2HumanReadableConverter = new RouteDuration2HumanReadableConverter();
        public static readonly TransportMode2IconConverter TransportMode2IconConverter = new TransportMode2IconConverter();
        public static readonly RouteManeuver2IconConverter RouteManeuver2IconConverter = new RouteManeuver2IconConverter();
        public static readonly GuideSpeed2TextConverter GuideSpeed2TextConverter = new GuideSpeed2TextConverter();
        public static readonly GuideEta2TextConverter GuideEta2TextConverter = new GuideEta2TextConverter();
        public static readonly GuideTrafficDelay2TextConverter GuideTrafficDelay2TextConverter = new GuideTrafficDelay2TextConverter();
        public static readonly GuideTrafficDelay2UnitsTextConverter GuideTrafficDelay2UnitsTextConverter = new GuideTrafficDelay2UnitsTextConverter();
        public static readonly RouteManeuver2TextConverter RouteManeuver2TextConverter = new RouteManeuver2TextConverter();
        public static readonly MovementStatus2TextConverter MovementStatus2TextConverter = new MovementStatus2TextConverter();
        public static readonly MovementStatus2ColorConverter MovementStatus2ColorConverter = new MovementStatus2ColorConverter();
        public static readonly MovementStatusDateConverter MovementStatusDateConverter = new MovementStatusDateConverter();
        public static readonly WifiScaleColorConverter WifiScaleColorConverter = new WifiScaleColorConverter();
    }
}
