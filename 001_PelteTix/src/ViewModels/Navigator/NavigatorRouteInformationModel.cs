/*
 * Wraps one computed route together with its map overlay and its timing figures. Times are derived
 * from the route's whole-route travel estimates. SetRenderType styles the overlay as the primary
 * route or as a secondary one.
 */
using System;
using System.Diagnostics;
using PelteTix.Mvvm;
using Xamarin.Forms.HereMaps;

namespace PelteTix.ViewModels.Navigator
{
    public class NavigatorRouteInformationModel : BindableBase
    {
        private double _duration;
        private double _trafficDelay;
        private DateTime _eta;


        public NavigatorRouteInformationModel(IRoute route, RoutingOption violatedOptions)
        {
            Route = route;
            MapRoute = new MapRoute(Route);
            ViolatedOptions = violatedOptions;
            Length = route.Length;
            Duration = route.TtaExcludingTraffic(CoreRouter.WholeRoute).Duration;
            TrafficDelay = Math.Abs(route.TtaUsingDownloadedTraffic(CoreRouter.WholeRoute).Duration - Duration);
            Eta = DateTime.Now.AddSeconds(Duration);
            UpdateTimes();
        }


        public IRoute Route { get; }

        public MapRoute MapRoute { get; }

        public double Length { get; private set; }

        public RoutingOption ViolatedOptions { get; private set; }

        public double Duration
        {
            get => _duration;
            private set => SetProperty(ref _duration, value);
        }

        public double TrafficDelay
        {
            get => _trafficDelay;
            private set => SetProperty(ref _trafficDelay, value);
        }

        public DateTime Eta
        {
            get => _eta;
            private set => SetProperty(ref _eta, value);
        }


        /// <summary>
        /// Duration is the travel time without traffic. TrafficDelay is the absolute gap to the
        /// traffic-aware estimate and reads the new Duration, so it must follow it: 600 s and 720 s
        /// give 120 s. Eta is now plus Duration, so traffic does not move it, and calling again
        /// refreshes it against the current clock.
        /// </summary>
        public void UpdateTimes()
        {
            Duration = Route.TtaExcludingTraffic(CoreRouter.WholeRoute).Duration;
            TrafficDelay = Math.Abs(Route.TtaUsingDownloadedTraffic(CoreRouter.WholeRoute).Duration - Duration);
            Eta = DateTime.Now.AddSeconds(Duration);
        }

        public void SetRenderType(bool primary)
        {
            // When MapRoute is null this only breaks into an attached debugger and leaves the
            // styling unchanged.
            if (MapRoute == null)
            {
                Debugger.Break();
            }
            else
            {
                // Primary and secondary routes differ in both draw order and color.
                if (primary)
                {
                    MapRoute.ZIndex = NavigatorViewModel.ZIndexPrimaryRoute;
                    MapRoute.Color = Theme.NavigatorPrimaryRouteColor;
                }
                else
                {
                    MapRoute.ZIndex = NavigatorViewModel.ZIndexSecondaryRoutes;
                    MapRoute.Color = Theme.NavigatorSecondaryRouteColor;
                }
            }

        }
    }
}
