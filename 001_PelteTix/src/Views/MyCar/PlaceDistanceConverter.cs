/*
 * Formats the distance from the last known device position to a bound place, yielding null for
 * non-place values or an unknown position.
 */
using PelteTix.Converters;
using PelteTix.Helpers;
using PelteTix.Models;
using System;
using System.Globalization;
using Xamarin.Forms.HereMaps;
using IPlace = PelteTix.Interfaces.IPlace;

namespace PelteTix.Views.MyCar
{
    class PlaceDistanceConverter : BaseValueConverter
    {
        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (!(value is IPlace thePlace))
            {
                return null;
            }
            var position = MapsHelper.LastKnownPositionFromAnySource;
            // A zero in either coordinate counts as no known position.
            if (position.Longitude == 0.0 || position.Latitude == 0.0)
            {
                return null;
            }
            var distance = position.DistanceTo(new GeoCoordinates(thePlace.Latitude, thePlace.Longitude));
            // For example, 850.4 shows as "850 m" and 1234.5 shows as "1.2 km".
            if (distance < 1000.00)
            {
                return string.Format("{0:N0} m", distance);
            }
            return string.Format("{0} km", Math.Round(distance / 1000, 1));
        }
    }
}
