// Stand-in for the HERE SDK's map view: a Forms View that keeps centre, zoom, orientation and map objects and
// prints them; pixel-to-geo is linear around the centre. The map is ready once the view is placed in a page.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Input;

namespace Xamarin.Forms.HereMaps
{
    public interface IMapInterface
    {
        GeoCoordinates Center { get; set; }
        double ZoomLevel { get; set; }
        double Orientation { get; set; }
        double Tilt { get; set; }
        Point TransformCenter { get; set; }
        Rectangle ClipRect { get; set; }
        GeoBoundingBox BoundingBox { get; }
        double CopyrightMargin { get; set; }
        MapPositionIndicator PositionIndicator { get; }
        bool SingleTapEnabled { get; set; }
        bool DoubleTapEnabled { get; set; }
        bool TwoFingerTapEnabled { get; set; }
        bool LongPressEnabled { get; set; }
        bool PanningEnabled { get; set; }
        bool PinchEnabled { get; set; }
        bool RotateEnabled { get; set; }
        bool TiltEnabled { get; set; }
        bool TrafficInfoVisible { get; set; }
        bool SafetySpotsVisible { get; set; }
        bool ExtrudedBuildingsVisible { get; set; }
        bool LandmarksVisible { get; set; }
        void SetMapScheme(MapScheme scheme);
        void SetMapLayerCategoryVisibility(IList<MapLayerCategory> categories, bool visible);
        void SetCenter(GeoCoordinates center, MapAnimation animation, double zoomLevel = -1);
        void SetCenter(GeoCoordinates center, Point transformCenter, MapAnimation animation, double zoomLevel = -1);
        void SetOrientation(double orientation, MapAnimation animation);
        void ZoomTo(GeoBoundingBox box, MapAnimation animation, double orientation = -1);
        void ZoomTo(GeoBoundingBox box, Rectangle viewRectangle, MapAnimation animation, double orientation = -1);
        void ResetTransformCenter();
        GeoCoordinates PixelToGeo(Point point);
        IList<IMapViewObject> GetSelectedObjects(Point point);
        IList<IMapViewObject> GetSelectedObjectsNearby(Point point, SelectableMapObject kind);
        MapState GetMapState();
        void AddMapObject(IMapViewObject mapObject);
        void AddMapObjects(IEnumerable<IMapViewObject> mapObjects);
        void RemoveMapObject(IMapViewObject mapObject);
        void RemoveMapObjects(IEnumerable<IMapViewObject> mapObjects);
        void Pause();
        void Resume();
    }

    public class HereMapView : View, IMapInterface
    {
        const double DefaultWidth = 360, DefaultHeight = 640, SelectRadiusPx = 24;

        public static readonly BindableProperty OnMapReadyProperty = Command(nameof(OnMapReady));
        public static readonly BindableProperty OnMapTapAtLocationProperty = Command(nameof(OnMapTapAtLocation));
        public static readonly BindableProperty OnMapLongPressAtLocationProperty = Command(nameof(OnMapLongPressAtLocation));
        public static readonly BindableProperty OnMapTransformEndProperty = Command(nameof(OnMapTransformEnd));

        static BindableProperty Command(string name) => BindableProperty.Create(name, typeof(ICommand), typeof(HereMapView));

        readonly List<MapObject> _objects = new List<MapObject>();
        GeoCoordinates _center = new GeoCoordinates(0, 0);
        Point? _transformCenter;
        Rectangle? _clipRect;
        bool _ready;

        public ICommand OnMapReady { get => (ICommand)GetValue(OnMapReadyProperty); set => SetValue(OnMapReadyProperty, value); }
        public ICommand OnMapTapAtLocation { get => (ICommand)GetValue(OnMapTapAtLocationProperty); set => SetValue(OnMapTapAtLocationProperty, value); }
        public ICommand OnMapLongPressAtLocation { get => (ICommand)GetValue(OnMapLongPressAtLocationProperty); set => SetValue(OnMapLongPressAtLocationProperty, value); }
        public ICommand OnMapTransformEnd { get => (ICommand)GetValue(OnMapTransformEndProperty); set => SetValue(OnMapTransformEndProperty, value); }

        /// <summary>The page pauses and resumes the map itself.</summary>
        public bool ManualApplicationLifeCycleControl { get; set; }

        public event EventHandler<IMapInterface> MapReady;
        public event EventHandler MapTransformEnd;

        /// <summary>The map, once ready; null before.</summary>
        public IMapInterface Map => _ready ? this : null;

        protected override void OnParentSet()
        {
            base.OnParentSet();
            if (Parent == null || _ready)
                return;
            // Ready after the page finished building, as the native map is ready after its first layout.
            try { Device.BeginInvokeOnMainThread(SetReady); }
            catch (InvalidOperationException) { SetReady(); }
        }

        void SetReady()
        {
            if (_ready)
                return;
            _ready = true;
            MapReady?.Invoke(this, this);
            if (OnMapReady?.CanExecute(this) == true)
                OnMapReady.Execute(this);
        }

        #region Screen input

        /// <summary>A tap on the map at the given place (the screen's maptap).</summary>
        public void TapAt(double latitude, double longitude) => Raise(SingleTapEnabled, OnMapTapAtLocation, latitude, longitude);

        /// <summary>A long press on the map at the given place (the screen's mappress).</summary>
        public void LongPressAt(double latitude, double longitude) => Raise(LongPressEnabled, OnMapLongPressAtLocation, latitude, longitude);

        void Raise(bool enabled, ICommand command, double latitude, double longitude)
        {
            var point = GeoToPixel(new GeoCoordinates(latitude, longitude));
            if (_ready && enabled && !InputTransparent && command?.CanExecute(point) == true)
                command.Execute(point);
        }

        #endregion

        #region Geometry

        double ViewWidth => Width > 0 ? Width : DefaultWidth;
        double ViewHeight => Height > 0 ? Height : DefaultHeight;
        /// <summary>Degrees of longitude per pixel at the current zoom.</summary>
        double DegPerPx => 360d / (256 * Math.Pow(2, ZoomLevel));
        double CosLat => Math.Max(0.01, Math.Cos(_center.Latitude * Math.PI / 180));

        /// <summary>
        /// Linear in degrees around TransformCenter and blind to Orientation and Tilt, whereas the
        /// HERE SDK projects through its Mercator view, rotation and tilt.
        /// </summary>
        public GeoCoordinates PixelToGeo(Point point)
        {
            var tc = TransformCenter;
            return new GeoCoordinates(_center.Latitude - (point.Y - tc.Y) * DegPerPx * CosLat, _center.Longitude + (point.X - tc.X) * DegPerPx);
        }

        internal Point GeoToPixel(GeoCoordinates p)
        {
            var tc = TransformCenter;
            return new Point(tc.X + (p.Longitude - _center.Longitude) / DegPerPx, tc.Y - (p.Latitude - _center.Latitude) / (DegPerPx * CosLat));
        }

        double ZoomFor(GeoBoundingBox box, double width, double height)
        {
            double lonSpan = Math.Max(1e-6, box.BottomRight.Longitude - box.TopLeft.Longitude);
            double latSpan = Math.Max(1e-6, box.TopLeft.Latitude - box.BottomRight.Latitude) / CosLat;
            double z = Math.Log(360d * Math.Min(width / lonSpan, height / latSpan) / 256, 2);
            return Math.Max(2, Math.Min(20, Math.Floor(z * 10) / 10));
        }

        #endregion

        #region IMapInterface

        public GeoCoordinates Center
        {
            get => _center;
            set { _center = value ?? _center; Transformed(); }
        }

        public double ZoomLevel { get; set; } = 12;
        public double Orientation { get; set; }
        public double Tilt { get; set; }
        public Point TransformCenter { get => _transformCenter ?? new Point(ViewWidth / 2, ViewHeight / 2); set => _transformCenter = value; }
        public Rectangle ClipRect { get => _clipRect ?? new Rectangle(0, 0, ViewWidth, ViewHeight); set => _clipRect = value; }
        public GeoBoundingBox BoundingBox => new GeoBoundingBox(new[] { PixelToGeo(Point.Zero), PixelToGeo(new Point(ViewWidth, ViewHeight)) });
        public double CopyrightMargin { get; set; }
        public MapPositionIndicator PositionIndicator { get; } = new MapPositionIndicator();
        /// <summary>
        /// Of the gesture flags, only SingleTapEnabled and LongPressEnabled are read here, by TapAt
        /// and LongPressAt, and the others change nothing, unlike the HERE SDK, where they turn
        /// gestures on and off.
        /// </summary>
        public bool SingleTapEnabled { get; set; } = true;
        public bool DoubleTapEnabled { get; set; } = true;
        public bool TwoFingerTapEnabled { get; set; } = true;
        public bool LongPressEnabled { get; set; } = true;
        public bool PanningEnabled { get; set; } = true;
        public bool PinchEnabled { get; set; } = true;
        public bool RotateEnabled { get; set; } = true;
        public bool TiltEnabled { get; set; } = true;
        /// <summary>
        /// The traffic, safety spot, building and landmark flags are only kept here and draw
        /// nothing, unlike the HERE SDK.
        /// </summary>
        public bool TrafficInfoVisible { get; set; }
        public bool SafetySpotsVisible { get; set; }
        public bool ExtrudedBuildingsVisible { get; set; }
        public bool LandmarksVisible { get; set; }
        public MapScheme Scheme { get; private set; }

        public void SetMapScheme(MapScheme scheme) => Scheme = scheme;

        /// <summary>
        /// Does nothing here, while the HERE SDK shows or hides the given layer categories.
        /// </summary>
        public void SetMapLayerCategoryVisibility(IList<MapLayerCategory> categories, bool visible) { }

        /// <summary>
        /// The animation argument is ignored and the move takes effect at once, while the HERE SDK
        /// can animate it.
        /// </summary>
        public void SetCenter(GeoCoordinates center, MapAnimation animation, double zoomLevel = -1)
        {
            if (zoomLevel >= 0)
                ZoomLevel = zoomLevel;
            Center = center;
        }

        public void SetCenter(GeoCoordinates center, Point transformCenter, MapAnimation animation, double zoomLevel = -1)
        {
            TransformCenter = transformCenter;
            SetCenter(center, animation, zoomLevel);
        }

        public void SetOrientation(double orientation, MapAnimation animation)
        {
            Orientation = orientation;
            Transformed();
        }

        public void ZoomTo(GeoBoundingBox box, MapAnimation animation, double orientation = -1) =>
            ZoomTo(box, new Rectangle(0, 0, ViewWidth, ViewHeight), animation, orientation);

        public void ZoomTo(GeoBoundingBox box, Rectangle viewRectangle, MapAnimation animation, double orientation = -1)
        {
            if (box == null)
                return;
            if (viewRectangle.Width <= 0 || viewRectangle.Height <= 0)
                viewRectangle = new Rectangle(0, 0, ViewWidth, ViewHeight);
            if (orientation >= 0)
                Orientation = orientation;
            ZoomLevel = ZoomFor(box, viewRectangle.Width, viewRectangle.Height);
            // the box's centre goes to the middle of the rectangle
            var tc = TransformCenter;
            var c = box.Center;
            Center = new GeoCoordinates(c.Latitude + (viewRectangle.Center.Y - tc.Y) * DegPerPx * CosLat, c.Longitude - (viewRectangle.Center.X - tc.X) * DegPerPx);
        }

        public void ResetTransformCenter() => _transformCenter = null;

        public IList<IMapViewObject> GetSelectedObjects(Point point) => GetSelectedObjectsNearby(point, SelectableMapObject.All);

        public IList<IMapViewObject> GetSelectedObjectsNearby(Point point, SelectableMapObject kind)
        {
            var p = PixelToGeo(point);
            double radius = SelectRadiusPx * DegPerPx * 111320 * CosLat;
            var found = _objects.Where(o => o.IsVisible && (kind == SelectableMapObject.All || o is MapRoute))
                .Select(o => (o: (IMapViewObject)o, d: o.DistanceFrom(p)));
            if (kind == SelectableMapObject.All)
                found = found.Concat(Places.All.Select(pl => (o: (IMapViewObject)new MapPoiObject(pl), d: pl.Position.DistanceTo(p))));
            return found.Where(x => x.d <= radius).OrderBy(x => x.d).Select(x => x.o).ToList();
        }

        public MapState GetMapState() => new MapState { Orientation = Orientation, ZoomLevel = ZoomLevel, Tilt = Tilt };

        public void AddMapObject(IMapViewObject mapObject)
        {
            if (mapObject is MapObject o && !_objects.Contains(o))
                _objects.Add(o);
        }

        public void AddMapObjects(IEnumerable<IMapViewObject> mapObjects)
        {
            foreach (var o in mapObjects.ToList())
                AddMapObject(o);
        }

        public void RemoveMapObject(IMapViewObject mapObject)
        {
            if (mapObject is MapObject o)
                _objects.Remove(o);
        }

        public void RemoveMapObjects(IEnumerable<IMapViewObject> mapObjects)
        {
            foreach (var o in mapObjects.ToList())
                RemoveMapObject(o);
        }

        public bool IsPaused { get; private set; }
        /// <summary>
        /// Only sets IsPaused here, while the HERE SDK stops map rendering while paused.
        /// </summary>
        public void Pause() => IsPaused = true;
        public void Resume() => IsPaused = false;

        #endregion

        void Transformed()
        {
            MapTransformEnd?.Invoke(this, EventArgs.Empty);
            if (OnMapTransformEnd?.CanExecute(null) == true)
                OnMapTransformEnd.Execute(null);
        }

        public override string ToString()
        {
            var text = string.Format(CultureInfo.InvariantCulture, "Map center {0} zoom {1:F1}", _center, ZoomLevel);
            if (Math.Abs(Orientation) >= 0.5)
                text += string.Format(CultureInfo.InvariantCulture, " heading {0:F0}", Orientation);
            var me = MapServices.PositioningManager.CurrentPosition;
            if (PositionIndicator.IsVisible && me.IsValid)
                text += $" me @{me.Coordinates}";
            var shown = _objects.Where(o => o.IsVisible).Select(o => o.ToString()).ToList();
            return shown.Count == 0 ? text : text + " objects: " + string.Join("; ", shown);
        }
    }
}
