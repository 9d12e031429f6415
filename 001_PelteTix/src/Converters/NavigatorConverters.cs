using System;
using System.Globalization;
using PelteTix.Helpers;
using Xamarin.Forms.HereMaps;

namespace PelteTix.Converters
{
    /// <summary>
    /// Maneuver (IManeuver) to its instruction text, e.g. Junction and LightRight give "Keep right".
    /// </summary>
    public class RouteManeuver2TextConverter : BaseValueConverter
    {
        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture) =>
            value is IManeuver maneuver ? MapsHelper.RouteManeuver2Text(maneuver.Action, maneuver.Turn) : null;
    }

    /// <summary>
    /// Maneuver (IManeuver) or ManeuverIcon to its image, e.g. LightRight gives "ic_nav_maneuver_lightright".
    /// None and the reset value (-1) give no image.
    /// </summary>
    public class RouteManeuver2IconConverter : BaseValueConverter
    {
        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var icon = value is IManeuver maneuver ? maneuver.Icon : value as ManeuverIcon?;
            return icon == null || icon == ManeuverIcon.None || !Enum.IsDefined(typeof(ManeuverIcon), icon.Value)
                ? null
                : "ic_nav_maneuver_" + icon.Value.ToString().ToLowerInvariant();
        }
    }

    /// <summary>
    /// Seconds to hours and minutes, rounded up to the minute: 3900 gives "1 h 5 min", 600 gives "10 min".
    /// </summary>
    public class RouteDuration2HumanReadableConverter : BaseValueConverter
    {
        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var minutes = (int)Math.Ceiling(System.Convert.ToDouble(value ?? 0d) / 60);
            return minutes >= 60 ? $"{minutes / 60} h {minutes % 60} min" : $"{minutes} min";
        }
    }

    /// <summary>
    /// Arrival time as hours and minutes; no arrival time shows "--:--".
    /// </summary>
    public class GuideEta2TextConverter : BaseValueConverter
    {
        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture) =>
            value is DateTime eta ? eta.ToString("HH:mm", CultureInfo.InvariantCulture) : "--:--";
    }

    /// <summary>
    /// Speed in km/h, rounded; a negative speed (no reading) shows "--".
    /// </summary>
    public class GuideSpeed2TextConverter : BaseValueConverter
    {
        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture) =>
            value is double speed && speed >= 0 ? Math.Round(speed).ToString(culture) : "--";
    }

    /// <summary>
    /// Traffic delay as whole minutes rounded up, e.g. 90 s gives "+2"; no delay gives an empty text.
    /// </summary>
    public class GuideTrafficDelay2TextConverter : BaseValueConverter
    {
        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture) =>
            value is TimeSpan delay && delay > TimeSpan.Zero ? $"+{Math.Ceiling(delay.TotalMinutes)}" : string.Empty;
    }

    /// <summary>
    /// Unit shown after GuideTrafficDelay2TextConverter's number; empty when there is no delay.
    /// </summary>
    public class GuideTrafficDelay2UnitsTextConverter : BaseValueConverter
    {
        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture) =>
            value is TimeSpan delay && delay > TimeSpan.Zero ? "min" : string.Empty;
    }

    /// <summary>
    /// Transport mode to its button image, e.g. Bike gives "ic_nav_transport_bike".
    /// </summary>
    public class TransportMode2IconConverter : BaseValueConverter
    {
        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture) =>
            value is TransportMode mode ? "ic_nav_transport_" + mode.ToString().ToLowerInvariant() : null;
    }
}
