// Stand-in for the HERE SDK's geographic types: coordinates, bounding boxes, polylines and position fixes.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Xamarin.Forms.HereMaps
{
    public class GeoCoordinates
    {
        const double EarthRadius = 6371000d;

        public GeoCoordinates(double latitude, double longitude)
        {
            Latitude = latitude;
            Longitude = longitude;
        }

        public double Latitude { get; set; }
        public double Longitude { get; set; }

        /// <summary>Great-circle distance in metres.</summary>
        public double DistanceTo(GeoCoordinates other)
        {
            double la1 = Rad(Latitude), la2 = Rad(other.Latitude);
            double dLa = la2 - la1, dLo = Rad(other.Longitude - Longitude);
            double a = Math.Sin(dLa / 2) * Math.Sin(dLa / 2) + Math.Cos(la1) * Math.Cos(la2) * Math.Sin(dLo / 2) * Math.Sin(dLo / 2);
            return 2 * EarthRadius * Math.Asin(Math.Min(1, Math.Sqrt(a)));
        }

        /// <summary>Initial bearing in degrees, 0..360 clockwise from north.</summary>
        public double GetHeadingTo(GeoCoordinates other)
        {
            double la1 = Rad(Latitude), la2 = Rad(other.Latitude), dLo = Rad(other.Longitude - Longitude);
            double y = Math.Sin(dLo) * Math.Cos(la2);
            double x = Math.Cos(la1) * Math.Sin(la2) - Math.Sin(la1) * Math.Cos(la2) * Math.Cos(dLo);
            return (Math.Atan2(y, x) * 180 / Math.PI + 360) % 360;
        }

        internal GeoCoordinates Offset(double north, double east) =>
            new GeoCoordinates(Latitude + north / 111320d, Longitude + east / (111320d * Math.Cos(Rad(Latitude))));

        internal static GeoCoordinates Between(GeoCoordinates a, GeoCoordinates b, double f) =>
            new GeoCoordinates(a.Latitude + (b.Latitude - a.Latitude) * f, a.Longitude + (b.Longitude - a.Longitude) * f);

        static double Rad(double d) => d * Math.PI / 180;

        public override bool Equals(object obj) => obj is GeoCoordinates g && g.Latitude == Latitude && g.Longitude == Longitude;
        public override int GetHashCode() => HashCode.Combine(Latitude, Longitude);
        public static bool operator ==(GeoCoordinates a, GeoCoordinates b) => a is null ? b is null : a.Equals(b);
        public static bool operator !=(GeoCoordinates a, GeoCoordinates b) => !(a == b);
        public override string ToString() => FormattableString.Invariant($"{Latitude:F5},{Longitude:F5}");
    }

    public class GeoBoundingBox
    {
        public GeoBoundingBox(IEnumerable<GeoCoordinates> points)
        {
            var list = points.Where(p => p != null).ToList();
            TopLeft = new GeoCoordinates(list.Max(p => p.Latitude), list.Min(p => p.Longitude));
            BottomRight = new GeoCoordinates(list.Min(p => p.Latitude), list.Max(p => p.Longitude));
        }

        public GeoBoundingBox(GeoBoundingBox box) : this(new[] { box.TopLeft, box.BottomRight }) { }

        public GeoCoordinates TopLeft { get; }
        public GeoCoordinates BottomRight { get; }
        public GeoCoordinates Center => GeoCoordinates.Between(TopLeft, BottomRight, 0.5);

        public static GeoBoundingBox FromCenterAndRadius(GeoCoordinates center, double radius) =>
            new GeoBoundingBox(new[] { center.Offset(radius, -radius), center.Offset(-radius, radius) });

        public GeoBoundingBox Merge(GeoBoundingBox other) =>
            other == null ? this : new GeoBoundingBox(new[] { TopLeft, BottomRight, other.TopLeft, other.BottomRight });

        internal bool Contains(GeoCoordinates p) =>
            p.Latitude <= TopLeft.Latitude && p.Latitude >= BottomRight.Latitude && p.Longitude >= TopLeft.Longitude && p.Longitude <= BottomRight.Longitude;
    }

    public class GeoPolyline : List<GeoCoordinates>
    {
        public GeoPolyline() { }
        public GeoPolyline(IEnumerable<GeoCoordinates> points) : base(points) { }

        public GeoBoundingBox BoundingBox() => Count == 0 ? null : new GeoBoundingBox(this);

        /// <summary>Distance from the point to the line and the distance along the line to its foot, in metres.</summary>
        internal (double offLine, double along) Project(GeoCoordinates p)
        {
            double best = double.MaxValue, bestAlong = 0, done = 0;
            for (int i = 0; i + 1 < Count; i++)
            {
                var a = this[i];
                var b = this[i + 1];
                double len = a.DistanceTo(b);
                // local flat projection around a
                double bx = (b.Longitude - a.Longitude) * Math.Cos(a.Latitude * Math.PI / 180), by = b.Latitude - a.Latitude;
                double px = (p.Longitude - a.Longitude) * Math.Cos(a.Latitude * Math.PI / 180), py = p.Latitude - a.Latitude;
                double l2 = bx * bx + by * by;
                double t = l2 == 0 ? 0 : Math.Max(0, Math.Min(1, (px * bx + py * by) / l2));
                double d = p.DistanceTo(GeoCoordinates.Between(a, b, t));
                if (d < best) { best = d; bestAlong = done + t * len; }
                done += len;
            }
            return Count == 1 ? (p.DistanceTo(this[0]), 0) : (best, bestAlong);
        }

        internal double Length()
        {
            double l = 0;
            for (int i = 0; i + 1 < Count; i++) l += this[i].DistanceTo(this[i + 1]);
            return l;
        }
    }

    /// <summary>A position fix; invalid when there is no fix.</summary>
    public class GeoPosition
    {
        internal GeoPosition(GeoCoordinates coordinates, double speed = -1)
        {
            Coordinates = coordinates;
            Speed = speed;
        }

        public GeoCoordinates Coordinates { get; }
        public bool IsValid => Coordinates != null;
        /// <summary>Metres per second, -1 when unknown.</summary>
        public double Speed { get; }
    }
}
