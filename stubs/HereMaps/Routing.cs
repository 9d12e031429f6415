// Stand-in for the HERE SDK's routing: the core router joins the waypoints with straight legs (a maneuver at
// each, length by great-circle distance, duration by a speed per transport mode) and offers detours as
// alternatives.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Xamarin.Forms.HereMaps
{
    public enum TransportMode { Car, Pedestrian, Bike, Scooter }
    public enum RoutingType { Fastest }
    public enum TrafficPenaltyMode { Disabled, Optimal }

    [Flags]
    public enum RoutingOption
    {
        None = 0,
        AvoidHighway = 1,
        AvoidTollRoad = 2,
        AvoidBoatFerry = 4,
        AvoidTunnel = 8,
        AvoidDirtRoad = 16,
        AvoidCarShuttleTrain = 32
    }

    public enum RoutingError
    {
        Success, Timeout, Violated, ViolatedWithOptionalConditions, InvalidCredentials, LinkLinkingError, Offline, Cancelled
    }

    public enum ManeuverAction { Undefined, Junction, End }
    public enum ManeuverTurn { Undefined, NoTurn, LightRight, QuiteRight, HeavyRight, LightLeft, QuiteLeft, HeavyLeft, Return }
    public enum ManeuverIcon { None, Start, GoStraight, LightRight, QuiteRight, HeavyRight, LightLeft, QuiteLeft, HeavyLeft, UTurn, End, Signpost }

    public class Waypoint
    {
        public Waypoint(GeoCoordinates position) => NavigablePosition = position;

        public GeoCoordinates NavigablePosition { get; }
    }

    public class Waypoints : List<Waypoint>
    {
    }

    public class RoutingMode
    {
        public RoutingOption RoutingOption { get; set; }
        public int ResultLimit { get; set; } = 1;
        public TransportMode TransportMode { get; set; }
        public RoutingType RoutingType { get; set; }
    }

    public class DynamicPenalty
    {
        public TrafficPenaltyMode TrafficPenaltyMode { get; set; }
    }

    public class RouteTta
    {
        internal RouteTta(double duration) => Duration = duration;

        /// <summary>Seconds.</summary>
        public double Duration { get; }
    }

    public interface ISignpost
    {
        Color BackgroundColor { get; }
        Color ForegroundColor { get; }
        string ExitNumber { get; }
        string ExitText { get; }
    }

    public interface IManeuver
    {
        GeoCoordinates Coordinates { get; }
        ManeuverAction Action { get; }
        ManeuverTurn Turn { get; }
        ManeuverIcon Icon { get; }
        int Angle { get; }
        int DistanceFromPreviousManeuver { get; }
        string RoadName { get; }
        string NextRoadName { get; }
        string NextRoadNumber { get; }
        ISignpost Signpost { get; }
    }

    public interface IRoute
    {
        double Length { get; }
        IList<Waypoint> Waypoints { get; }
        IList<IManeuver> Maneuvers { get; }
        GeoBoundingBox BoundingBox { get; }
        RouteTta TtaExcludingTraffic(int subleg);
        RouteTta TtaUsingDownloadedTraffic(int subleg);
    }

    public interface IRouteResult
    {
        IRoute Route { get; }
        RoutingOption ViolatedOptions { get; }
    }

    public interface ICoreRouter
    {
        DynamicPenalty DynamicPenalty { get; }
        Task<(IList<IRouteResult>, RoutingError)> CalculateRouteAsync(Waypoints waypoints, RoutingMode mode);
        void Cancel();
    }

    class Maneuver : IManeuver
    {
        public GeoCoordinates Coordinates { get; set; }
        public ManeuverAction Action { get; set; }
        public ManeuverTurn Turn { get; set; }
        public ManeuverIcon Icon { get; set; }
        public int Angle { get; set; }
        public int DistanceFromPreviousManeuver { get; set; }
        public string RoadName { get; set; }
        public string NextRoadName { get; set; }
        /// <summary>
        /// Always null here, whereas the HERE SDK fills these where the next road has a number or
        /// the junction has a signpost.
        /// </summary>
        public string NextRoadNumber => null;
        public ISignpost Signpost => null;
        /// <summary>Metres from the start of the route.</summary>
        internal double At { get; set; }
    }

    class Route : IRoute, IRouteResult
    {
        internal Route(GeoPolyline line, IList<Waypoint> waypoints, TransportMode mode)
        {
            Line = line;
            Waypoints = waypoints;
            Mode = mode;
            Length = Math.Round(line.Length());
            Maneuvers = new List<IManeuver>();
            double at = 0;
            for (int i = 0; i < line.Count; i++)
            {
                var leg = i == 0 ? 0 : line[i - 1].DistanceTo(line[i]);
                at += leg;
                var inHeading = i == 0 ? 0 : line[i - 1].GetHeadingTo(line[i]);
                var outHeading = i + 1 < line.Count ? line[i].GetHeadingTo(line[i + 1]) : inHeading;
                var turn = i == 0 ? ManeuverTurn.Undefined : i == line.Count - 1 ? ManeuverTurn.NoTurn : TurnOf(outHeading - inHeading);
                Maneuvers.Add(new Maneuver
                {
                    Coordinates = line[i],
                    Action = i == 0 ? ManeuverAction.Undefined : i == line.Count - 1 ? ManeuverAction.End : ManeuverAction.Junction,
                    Turn = turn,
                    Icon = i == 0 ? ManeuverIcon.Start : i == line.Count - 1 ? ManeuverIcon.End : IconOf(turn),
                    Angle = (int)Math.Round(outHeading),
                    DistanceFromPreviousManeuver = (int)Math.Round(leg),
                    RoadName = i == 0 ? null : Places.StreetNear(line[i]),
                    NextRoadName = i + 1 < line.Count ? Places.StreetNear(line[i + 1]) : null,
                    At = at
                });
            }
        }

        internal GeoPolyline Line { get; }
        internal TransportMode Mode { get; }
        internal double Speed => Router.SpeedOf(Mode);
        public double Length { get; }
        public IList<Waypoint> Waypoints { get; }
        public IList<IManeuver> Maneuvers { get; }
        public GeoBoundingBox BoundingBox => Line.BoundingBox();
        /// <summary>
        /// The sub-leg argument is ignored, so every call gives the whole route's time. For
        /// example, 5000 m by bike at 15/3.6 m/s gives 1200 s. The HERE SDK instead returns the
        /// time of the chosen sub-leg unless WholeRoute is passed.
        /// </summary>
        public RouteTta TtaExcludingTraffic(int subleg) => new RouteTta(Math.Round(Length / Speed));
        // No traffic data: the time with traffic is the same.
        public RouteTta TtaUsingDownloadedTraffic(int subleg) => TtaExcludingTraffic(subleg);
        IRoute IRouteResult.Route => this;
        /// <summary>
        /// Always None, because the avoid flags of RoutingMode are never read when routes are built
        /// here, whereas the HERE router avoids the flagged road kinds or reports the ones it had
        /// to use.
        /// </summary>
        public RoutingOption ViolatedOptions => RoutingOption.None;

        static ManeuverTurn TurnOf(double delta)
        {
            delta = (delta + 540) % 360 - 180;
            double a = Math.Abs(delta);
            bool right = delta > 0;
            return a < 10 ? ManeuverTurn.NoTurn
                : a < 45 ? (right ? ManeuverTurn.LightRight : ManeuverTurn.LightLeft)
                : a < 120 ? (right ? ManeuverTurn.QuiteRight : ManeuverTurn.QuiteLeft)
                : a < 170 ? (right ? ManeuverTurn.HeavyRight : ManeuverTurn.HeavyLeft)
                : ManeuverTurn.Return;
        }

        static ManeuverIcon IconOf(ManeuverTurn turn) => turn switch
        {
            ManeuverTurn.NoTurn => ManeuverIcon.GoStraight,
            ManeuverTurn.Return => ManeuverIcon.UTurn,
            _ => Enum.Parse<ManeuverIcon>(turn.ToString())
        };
    }

    public static class CoreRouter
    {
        /// <summary>Sub-leg index meaning the whole route.</summary>
        public const int WholeRoute = -1;

        public static ICoreRouter Create() => new Router();
    }

    class Router : ICoreRouter
    {
        bool _cancelled;

        /// <summary>
        /// Never read in this stub, so the traffic penalty mode has no effect on routes, unlike the
        /// HERE SDK's router.
        /// </summary>
        public DynamicPenalty DynamicPenalty { get; } = new DynamicPenalty();

        /// <summary>Metres per second: 50, 5, 15 and 25 km/h.</summary>
        internal static double SpeedOf(TransportMode mode) => mode switch
        {
            TransportMode.Pedestrian => 5 / 3.6,
            TransportMode.Bike => 15 / 3.6,
            TransportMode.Scooter => 25 / 3.6,
            _ => 50 / 3.6
        };

        /// <summary>Longest straight distance each mode reaches, in metres; farther is unreachable.</summary>
        static double ReachOf(TransportMode mode) => mode switch
        {
            TransportMode.Pedestrian => 50000,
            TransportMode.Bike => 150000,
            TransportMode.Scooter => 300000,
            _ => 3000000
        };

        public void Cancel() => _cancelled = true;

        public async Task<(IList<IRouteResult>, RoutingError)> CalculateRouteAsync(Waypoints waypoints, RoutingMode mode)
        {
            await Task.Yield();
            if (_cancelled)
                return (null, RoutingError.Cancelled);
            if (!MapServices.Online)
                return (null, RoutingError.Offline);
            return Calculate(waypoints, mode);
        }

        internal static (IList<IRouteResult>, RoutingError) Calculate(IList<Waypoint> waypoints, RoutingMode mode)
        {
            var points = waypoints.Select(w => w.NavigablePosition).ToList();
            var results = new List<IRouteResult>();
            for (int i = 0; i + 1 < points.Count; i++)
                if (points[i].DistanceTo(points[i + 1]) > ReachOf(mode.TransportMode))
                    return (results, RoutingError.LinkLinkingError);
            var direct = new GeoPolyline(points);
            if (direct.Length() < 1)
                return (results, RoutingError.Success);
            results.Add(new Route(direct, waypoints, mode.TransportMode));
            // Alternatives between two waypoints: detours through a point beside the middle of the leg.
            if (points.Count == 2)
            {
                var (a, b) = (points[0], points[1]);
                double length = a.DistanceTo(b), heading = a.GetHeadingTo(b) * Math.PI / 180;
                foreach (var side in new[] { -0.35, 0.2 })
                {
                    if (results.Count >= mode.ResultLimit)
                        break;
                    var detour = GeoCoordinates.Between(a, b, 0.5).Offset(-Math.Sin(heading) * length * side, Math.Cos(heading) * length * side);
                    results.Add(new Route(new GeoPolyline(new[] { a, detour, b }), waypoints, mode.TransportMode));
                }
            }
            return (results, RoutingError.Success);
        }
    }
}
