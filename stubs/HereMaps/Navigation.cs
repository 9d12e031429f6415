// Stand-in for the HERE SDK's navigation manager: it moves along the route as the GPS position moves,
// announces each maneuver, reroutes when the position leaves the route and stops on arrival.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Xamarin.Forms.HereMaps
{
    public enum NavigationState { Idle, Active }
    public enum NavigationError { Success, InvalidParameters }
    public enum NaturalGuidanceMode { StopSign, All }
    public enum TrafficAvoidanceMode { Disabled, DynamicPenaltyOnly }
    public enum MapTrackingOrientation { TrackUp }

    public class NavigationAudioManager
    {
        public void Stop() { }
    }

    public interface INavigationManager
    {
        NavigationState NavigationState { get; }
        IManeuver CurrentManeuver { get; }
        /// <summary>Metres.</summary>
        double DistanceToCurrentManeuver { get; }
        IVoiceSkin VoiceSkin { get; set; }
        NavigationAudioManager AudioManager { get; }
        bool SpeedWarningEnabled { get; set; }
        bool SpeedWarningAudioFeedbackEnabled { get; set; }
        bool SafetySpotWarningAudioFeedbackEnabled { get; set; }
        bool MapTrackingEnabled { get; set; }
        bool MapTrackingAutoZoomEnabled { get; set; }
        MapTrackingOrientation MapTrackingOrientation { get; set; }
        bool BackgroundNavigationEnabled { get; set; }
        event EventHandler GpsLost;
        event EventHandler GpsRestored;
        event EventHandler ManeuverEvent;
        event EventHandler RerouteBegin;
        event EventHandler<IRouteResult> RerouteEnd;
        event EventHandler<IRoute> RouteUpdated;
        event EventHandler RunningStateChange;
        void SetNaturalGuidanceMode(NaturalGuidanceMode mode);
        void SetTrafficAvoidanceMode(TrafficAvoidanceMode mode);
        void SetMap(IMapInterface map);
        NavigationError StartNavigation(IRoute route);
        void Stop();
        /// <summary>Seconds to the destination, -1 when not navigating.</summary>
        double TimeToArrivalWithTraffic(TrafficPenaltyMode mode, bool wholeRoute);
    }

    class Navigation : INavigationManager
    {
        internal static readonly Navigation Current = new Navigation();
        /// <summary>Metres: farther from the route starts a reroute; nearer to a maneuver or the end passes it.</summary>
        const double OffRoute = 100, Reached = 20;

        Route _route;
        double _progress;
        bool _gpsLost;
        IMapInterface _map;

        public NavigationState NavigationState { get; private set; }
        public IManeuver CurrentManeuver { get; private set; }
        public double DistanceToCurrentManeuver => CurrentManeuver is Maneuver m ? Math.Max(0, m.At - _progress) : 0;
        public IVoiceSkin VoiceSkin { get; set; }
        public NavigationAudioManager AudioManager { get; } = new NavigationAudioManager();
        public bool SpeedWarningEnabled { get; set; }
        public bool SpeedWarningAudioFeedbackEnabled { get; set; }
        public bool SafetySpotWarningAudioFeedbackEnabled { get; set; }
        public bool MapTrackingEnabled { get; set; }
        public bool MapTrackingAutoZoomEnabled { get; set; }
        public MapTrackingOrientation MapTrackingOrientation { get; set; }
        public bool BackgroundNavigationEnabled { get; set; }
        public event EventHandler GpsLost;
        public event EventHandler GpsRestored;
        public event EventHandler ManeuverEvent;
        public event EventHandler RerouteBegin;
        public event EventHandler<IRouteResult> RerouteEnd;
        public event EventHandler<IRoute> RouteUpdated;
        public event EventHandler RunningStateChange;

        /// <summary>The road of the leg being driven, while navigating.</summary>
        internal IRoadElement CurrentRoad => NavigationState == NavigationState.Active && CurrentManeuver != null
            ? new RoadElement { RoadName = CurrentManeuver.RoadName, SpeedLimit = _route.Speed }
            : null;

        /// <summary>
        /// Ignored in this stub, so announcements never change with the mode, whereas the HERE SDK
        /// sets which natural-guidance cues, such as stop signs, it mentions.
        /// </summary>
        public void SetNaturalGuidanceMode(NaturalGuidanceMode mode) { }
        /// <summary>
        /// Ignored in this stub, so traffic never triggers a reroute, whereas the HERE SDK uses
        /// this mode to decide whether to avoid traffic while navigating.
        /// </summary>
        public void SetTrafficAvoidanceMode(TrafficAvoidanceMode mode) { }
        public void SetMap(IMapInterface map) => _map = map;

        public NavigationError StartNavigation(IRoute route)
        {
            if (!(route is Route r))
                return NavigationError.InvalidParameters;
            _route = r;
            _progress = 0;
            CurrentManeuver = null;
            NavigationState = NavigationState.Active;
            MapServices.PositioningManager.Start();
            RunningStateChange?.Invoke(this, EventArgs.Empty);
            var position = MapServices.PositioningManager.CurrentPosition;
            if (position.IsValid)
                OnPosition(position.Coordinates);
            else
            {
                _gpsLost = true;
                GpsLost?.Invoke(this, EventArgs.Empty);
            }
            return NavigationError.Success;
        }

        public void Stop()
        {
            if (NavigationState == NavigationState.Idle)
                return;
            NavigationState = NavigationState.Idle;
            CurrentManeuver = null;
            _route = null;
            RunningStateChange?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Both arguments are ignored here, whereas the HERE SDK takes the traffic penalty and the
        /// whole-route choice into account. The time is the remaining length over the mode's fixed
        /// speed: for example, 1000 m left by car at 50/3.6 m/s gives 72 s.
        /// </summary>
        public double TimeToArrivalWithTraffic(TrafficPenaltyMode mode, bool wholeRoute) =>
            NavigationState == NavigationState.Active ? Math.Round((_route.Length - _progress) / _route.Speed) : -1;

        internal void OnPosition(GeoCoordinates position)
        {
            if (NavigationState != NavigationState.Active)
                return;
            if (_gpsLost)
            {
                _gpsLost = false;
                GpsRestored?.Invoke(this, EventArgs.Empty);
            }
            var (offLine, along) = _route.Line.Project(position);
            if (offLine > OffRoute)
            {
                RerouteBegin?.Invoke(this, EventArgs.Empty);
                var (results, _) = Router.Calculate(new List<Waypoint> { new Waypoint(position), _route.Waypoints.Last() },
                    new RoutingMode { TransportMode = _route.Mode });
                var result = results?.FirstOrDefault();
                if (result != null)
                {
                    _route = (Route)result.Route;
                    _progress = 0;
                    (_, along) = _route.Line.Project(position);
                    RouteUpdated?.Invoke(this, _route);
                }
                RerouteEnd?.Invoke(this, result);
            }
            _progress = Math.Max(_progress, along);
            if (_map != null && MapTrackingEnabled)
                _map.Center = position;
            if (_route.Length - _progress <= Reached)
            {
                Stop();
                return;
            }
            var next = _route.Maneuvers.Cast<Maneuver>().FirstOrDefault(m => m.At - _progress > Reached);
            if (next != CurrentManeuver)
            {
                CurrentManeuver = next;
                ManeuverEvent?.Invoke(this, EventArgs.Empty);
            }
        }
    }
}
