using System;
using System.Globalization;
using PelteTix.Helpers;
using PelteTix.I18N;
using PelteTix.Models;
using PelteTix.ViewModels.Location;
using Xamarin.Forms;
using Xamarin.Forms.HereMaps;

namespace PelteTix.Converters
{
    /// <summary>A trouble code's short description.</summary>
    public class DtcCode2CodeDescriptionConverter : BaseValueConverter
    {
        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture) => DtcCodesHelper.CodeToShortDescription(value as string);
    }

    /// <summary>The name of the area (family) a trouble code belongs to.</summary>
    public class DtcCode2FamilyNameConverter : BaseValueConverter
    {
        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture) => DtcCodesHelper.CodeToAreaName(value as string);
    }

    /// <summary>The description of the area (family) a trouble code belongs to.</summary>
    public class DtcCode2FamilyDescriptionConverter : BaseValueConverter
    {
        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture) => DtcCodesHelper.CodeToAreaDescription(value as string);
    }

    /// <summary>Who an invitation (the row's InvitationModel) went to: the name when known, else the e-mail.</summary>
    public class Invitation2TextConverter : BaseValueConverter
    {
        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture) =>
            value is InvitationModel invitation ? invitation.Name ?? invitation.Email : null;
    }

    /// <summary>An invitation status's name, from the InvitationStatus_* texts.</summary>
    public class InvitationStatus2TextConverter : BaseValueConverter
    {
        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture) =>
            value is InvitationStatus status ? Translator.GetString("InvitationStatus_" + status) : null;
    }

    public class InvitationStatus2ColorConverter : BaseValueConverter
    {
        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture) =>
            value is InvitationStatus.Accepted ? Theme.Success : value is InvitationStatus.Expired ? Theme.Error : Theme.Warning;
    }

    public class InvitationStatus2ImageConverter : BaseValueConverter
    {
        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture) =>
            value is InvitationStatus status ? "ic_invitation_" + status.ToString().ToLowerInvariant() : null;
    }

    /// <summary>A car movement status's name, from the MovementStatus_* texts.</summary>
    public class MovementStatus2TextConverter : BaseValueConverter
    {
        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture) =>
            value is VehicleMovementStatus status ? Translator.GetString("MovementStatus_" + status) : null;
    }

    public class MovementStatus2ColorConverter : BaseValueConverter
    {
        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            switch (value as VehicleMovementStatus?)
            {
                case VehicleMovementStatus.Moving: return Theme.Success;
                case VehicleMovementStatus.Stopped: return Theme.Primary;
                case VehicleMovementStatus.Towed:
                case VehicleMovementStatus.AnomalousVin: return Theme.Error;
                case VehicleMovementStatus.NoSignal:
                case VehicleMovementStatus.Disconnected: return Theme.Warning;
                default: return Theme.SecondaryText;
            }
        }
    }

    /// <summary>Since when the car is in its state: the time for today, the date for earlier days.</summary>
    public class MovementStatusDateConverter : BaseValueConverter
    {
        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (!(value is DateTime date) || date == default)
                return null;
            date = date.ToLocalTime();
            return date.Date == DateTime.Today ? date.ToString("t", culture) : date.ToString("d", culture);
        }
    }

    /// <summary>The colour for how much of the Wi-Fi data is used.</summary>
    public class WifiScaleColorConverter : BaseValueConverter
    {
        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            switch (value as DeviceWifiDataThresholdState?)
            {
                case DeviceWifiDataThresholdState.Low: return Theme.Success;
                case DeviceWifiDataThresholdState.Medium: return Theme.Warning;
                case DeviceWifiDataThresholdState.High: return Theme.Error;
                default: return Theme.Primary;
            }
        }
    }

    /// <summary>The icon of the map's centre button for what it keeps centred.</summary>
    public class MapCenterMode2ImageConverter : BaseValueConverter
    {
        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture) =>
            value is LocationMapCenterMode mode ? "ic_map_center_" + mode.ToString().ToLowerInvariant() : null;
    }

    /// <summary>The icon of a trip in the trips list.</summary>
    public class RouteIconConverter : BaseValueConverter
    {
        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture) => value is RouteModel ? "ic_route" : null;
    }

    /// <summary>A trip's average speed in km/h (its distance is in kilometres).</summary>
    public class RouteAverageSpeedConverter : BaseValueConverter
    {
        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (!(value is RouteModel route))
                return null;
            var hours = (route.EndDate - route.StartDate).TotalHours;
            return hours > 0 ? Math.Round(route.Distance / hours) : 0d;
        }
    }

    /// <summary>A trip's duration, formatted with the parameter as TimeSpanFormatConverter does.</summary>
    public class RouteDurationConverter : BaseValueConverter
    {
        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture) =>
            value is RouteModel route ? TimeSpanFormatConverter.Format(parameter as string ?? "{0}:{1:00}", route.EndDate - route.StartDate) : null;
    }

    /// <summary>How far a position is from OriginPosition, as DistanceMeters2NormalizedStringConverter shows it.</summary>
    public class Position2DistanceConverter : BindableObject, IValueConverter
    {
        public static readonly BindableProperty OriginPositionProperty =
            BindableProperty.Create(nameof(OriginPosition), typeof(GeoCoordinates), typeof(Position2DistanceConverter), default(GeoCoordinates));

        public GeoCoordinates OriginPosition
        {
            get => (GeoCoordinates)GetValue(OriginPositionProperty);
            set => SetValue(OriginPositionProperty, value);
        }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture) =>
            value is GeoCoordinates position && OriginPosition != null
                ? DistanceMeters2NormalizedStringConverter.Format(OriginPosition.DistanceTo(position))
                : null;

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) => Binding.DoNothing;
    }
}
