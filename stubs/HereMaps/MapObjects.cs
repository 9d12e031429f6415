// Stand-in for the HERE SDK's map objects: markers, circles, polylines, routes and POIs the map keeps and prints.
using System;
using System.Linq;

namespace Xamarin.Forms.HereMaps
{
    public interface IMapViewObject
    {
    }

    public enum MapAnimation { None, Linear, Bow, Default }
    public enum MapScheme { NormalDayWithTraffic, CarNavigationDay }
    public enum MapLayerCategory { NaturalSightSubtype, CulturalSightSubtype, LocalDynamicLandmark, SponsoredPoi }
    public enum SelectableMapObject { All, Route }
    public enum MapRelativePosition { BottomCenter, Center }
    public enum LocationInfoField { Name }

    public abstract class MapObject : IMapViewObject
    {
        public int ZIndex { get; set; }
        public bool IsVisible { get; set; } = true;
        /// <summary>Distance in metres from the point to the object, for selection.</summary>
        internal abstract double DistanceFrom(GeoCoordinates p);
    }

    public class MapMarkerIcon
    {
        public MapMarkerIcon(string name, MapRelativePosition anchor = MapRelativePosition.BottomCenter)
        {
            Name = name;
            Anchor = anchor;
        }

        public string Name { get; }
        public MapRelativePosition Anchor { get; }
    }

    public class MapMarker : MapObject
    {
        MapMarkerIcon _icon;

        public MapMarker(GeoCoordinates coordinates, MapMarkerIcon icon)
        {
            Coordinates = coordinates;
            _icon = icon;
        }

        public GeoCoordinates Coordinates { get; set; }
        public void SetIcon(MapMarkerIcon icon) => _icon = icon;
        internal override double DistanceFrom(GeoCoordinates p) => p.DistanceTo(Coordinates);
        public override string ToString() => $"marker {_icon?.Name} @{Coordinates}";
    }

    public class MapCircle : MapObject
    {
        public GeoCoordinates Center { get; set; }
        public double Radius { get; set; }
        public double LineWidth { get; set; }
        public Color LineColor { get; set; }
        public Color FillColor { get; set; }
        internal override double DistanceFrom(GeoCoordinates p) => Math.Max(0, p.DistanceTo(Center) - Radius);
        public override string ToString() => $"circle r={Radius:F0} @{Center}";
    }

    public class MapPolyline : MapObject
    {
        readonly GeoPolyline _line;

        public MapPolyline(GeoPolyline line) => _line = line;

        public bool Dashed { get; set; }
        public double DashPrimaryLength { get; set; }
        public double DashSecondaryLength { get; set; }
        public Color LineColor { get; set; }
        public double LineWidth { get; set; }
        internal override double DistanceFrom(GeoCoordinates p) => _line.Project(p).offLine;
        public override string ToString() => $"{(Dashed ? "dashed " : "")}line {_line.Count} points {_line.FirstOrDefault()}..{_line.LastOrDefault()}";
    }

    public class MapRoute : MapObject
    {
        public MapRoute(IRoute route) => Route = route;

        public IRoute Route { get; }
        public Color Color { get; set; }
        public Color TraveledColor { get; set; }
        internal override double DistanceFrom(GeoCoordinates p) => ((Route)Route).Line.Project(p).offLine;
        public override string ToString() => $"route {Route.Length / 1000:F1} km {Route.Maneuvers.Count} maneuvers{(ZIndex >= 4 ? " (selected)" : "")}";
    }

    /// <summary>A point of interest of the base map (the places of places.json).</summary>
    public class MapPoiObject : IMapViewObject
    {
        internal MapPoiObject(PlaceData place) => Info = new LocationInfo(place);

        public LocationInfo Info { get; }
    }

    public class LocationInfo
    {
        readonly PlaceData _place;

        internal LocationInfo(PlaceData place) => _place = place;

        public GeoCoordinates Coordinates => _place.Position;
        /// <summary>
        /// The field argument is ignored and the place name always comes back, while the HERE SDK
        /// returns the requested field.
        /// </summary>
        public string GetField(LocationInfoField field) => _place.Name;
    }

    public interface ITrafficEvent : IMapViewObject
    {
    }

    public class MapState
    {
        public double Orientation { get; set; }
        public double ZoomLevel { get; set; }
        public double Tilt { get; set; }
    }

    public class MapPositionIndicator
    {
        public bool IsVisible { get; set; }
        public bool IsAccuracyIndicatorVisible { get; set; }
        public int ZIndex { get; set; }
    }
}
