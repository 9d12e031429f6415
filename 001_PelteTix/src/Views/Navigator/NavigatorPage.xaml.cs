/*
 * Code-behind for a map page whose layout follows the view model's NavigatorMapMode: StandBy,
 * ObjectSelected, Router or Guide. Property-change handlers send mode changes to per-mode setup
 * methods, which reset the navigation bar and toolbar, toggle the center and compass buttons, and
 * show or hide the place and router slide panels. Map framing goes through CalculateViewRectangle
 * and CalculateTransformCenter, so that content lands in the part of the map not covered by panels
 * and headers. Button taps are guarded by ViewModel.IsBusy. The compass buttons rotate against the
 * map orientation and fade out once it points north again.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using PelteTix.ViewModels.Navigator;
using PelteTix.Extensions;
using PelteTix.Services;
using Xamarin.Forms;
using Xamarin.Forms.HereMaps;
using Xamarin.Forms.Xaml;

namespace PelteTix.Views.Navigator
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class NavigatorPage
    {
        /// <summary>
        /// Set by ZoomRoutes once it gets past its early return, and cleared when the center button
        /// recenters on the device. Successive center taps in Router mode therefore alternate
        /// between the route overview and the current position.
        /// </summary>
        private bool _routerZoomedOnRoute;
        
        /// <summary>
        /// Bottom padding equals the device's bottom safe-area inset, so anything using it clears
        /// that area of the screen.
        /// </summary>
        public Thickness SafeAreaButtonSize { get; } = new Thickness(0, 0, 0, PlatformSpecific.Current.SafeAreaInSets.Bottom);
        /// <summary>
        /// The top is the larger of SmallSpacing and the top inset. With SmallSpacing 8, an inset
        /// of 44 gives 44 and an inset of 0 gives 8. The footer below applies the same rule to the
        /// bottom.
        /// </summary>
        public Thickness GuideHeaderPadding { get; } = new Thickness(Theme.SmallSpacing, Math.Max(Theme.SmallSpacing, PlatformSpecific.Current.SafeAreaInSets.Top), Theme.SmallSpacing, Theme.SmallSpacing);
        public Thickness GuideFooterPadding { get; } = new Thickness(Theme.SmallSpacing, Theme.SmallSpacing, Theme.SmallSpacing, Math.Max(Theme.SmallSpacing, PlatformSpecific.Current.SafeAreaInSets.Bottom));

        public NavigatorPage(GeoCoordinates coordinates = null, string name = null, string address = null)
        {
            // InitializeComponent runs first so the page's controls exist before the view model is
            // initialized and can raise changes handled below.
            InitializeComponent();
            ViewModel.Init(coordinates, name, address);
        }

        private void ViewModel_OnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                case nameof(NavigatorViewModel.NavigatorMapMode):
                    OnNavigatorMapModeUpdated();
                    break;
                // A new place recenters here only when already in ObjectSelected mode. On entering
                // that mode, ObjectSelectedMode centers the map itself.
                case nameof(NavigatorViewModel.CurrentPlace):
                    if (ViewModel.NavigatorMapMode == NavigatorMapMode.ObjectSelected)
                    {
                        CenterMapOnSelectedPlace();
                    }
                    break;
            }
        }
        
        private void PlaceSlidePanel_OnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            switch(e.PropertyName)
            {
                case nameof(PlaceSlidePanel.Height):
                case nameof(PlaceSlidePanel.TranslationY):
                    // Lifts the center button above the visible part of the panel, which is Height
                    // minus TranslationY. With Height 300 and TranslationY 100 the button moves up
                    // 200. When the panel is slid fully down the visible part is 0, so the bottom
                    // safe-area inset is used instead.
                    MapCenterButton.TranslationY = -Math.Max(PlaceSlidePanel.Height - PlaceSlidePanel.TranslationY,
                                                             PlatformSpecific.Current.SafeAreaInSets.Bottom);
                    break;
            }
        }

        private void RouterSlidePanel_OnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                case nameof(RouterSlidePanel.Height):
                case nameof(RouterSlidePanel.TranslationY):
                    // Same rule as the place panel, applied to the router panel and its own center
                    // button.
                    RouterMapCenterButton.TranslationY = -Math.Max(RouterSlidePanel.Height - RouterSlidePanel.TranslationY,
                                                                   PlatformSpecific.Current.SafeAreaInSets.Bottom);
                    break;
            }
        }

        private void OnNavigatorMapModeUpdated()
        {
            switch (ViewModel.NavigatorMapMode)
            {
                case NavigatorMapMode.ObjectSelected:
                    ObjectSelectedMode();
                    break;
                case NavigatorMapMode.Router:
                    RouterMode();
                    break;
                case NavigatorMapMode.Guide:
                    GuideMode();
                    break;
                // StandBy and any mode not listed above both fall through to StandByMode.
                default:
                    StandByMode();
                    break;
            }
        }

        private async void StandByMode()
        {
            NavigationPage.SetHasNavigationBar(this, true);
            // Each mode clears the toolbar before adding icons, so icons from the previous mode
            // never pile up.
            ToolbarItems.Clear();
            AddAdminFavoritesToolBarIcon();

            MapCenterButton.IsVisible = true;
            MapCompassButton.IsVisible = true;
            // Both panels hide in parallel. Callers do not await these async void methods, so the
            // mode switch returns before the animations end.
            await Task.WhenAll(PlaceSlidePanel.Hide(false),
                               RouterSlidePanel.Hide(false));
        }

        private async void ObjectSelectedMode()
        {
            NavigationPage.SetHasNavigationBar(this, true);
            ToolbarItems.Clear();
            AddAddFavoriteToolBarIcon();

            MapCenterButton.IsVisible = true;
            MapCompassButton.IsVisible = true;
            // The panel is shown before centering so that PlaceSlidePanel.Height is set when
            // CalculateTransformCenter offsets the map center by it.
            await PlaceSlidePanel.Show(false);
            CenterMapOnSelectedPlace();
        }

        private async void RouterMode()
        {
            NavigationPage.SetHasNavigationBar(this, true);
            ToolbarItems.Clear();

            MapCenterButton.IsVisible = false;
            MapCompassButton.IsVisible = false;
            // The router panel starts hidden. OnRoutesUpdated shows it once the route list is
            // non-empty.
            await RouterSlidePanel.Hide(false, false);
        }

        private void GuideMode()
        {
            // Guide mode hides the navigation bar and leaves the toolbar empty, and it does not
            // move either slide panel.
            NavigationPage.SetHasNavigationBar(this, false);
            ToolbarItems.Clear();
            MapCenterButton.IsVisible = false;
            MapCompassButton.IsVisible = false;
        }

        private void AddGuideToolBarIcon()
        {
            var item = new ToolbarItem
                       {
                           Order = ToolbarItemOrder.Primary,
                           IconImageSource = "ic_nav_guide",
                           Priority = 0,
                           Command = ViewModel.StartRouterCommand
                       };
            ToolbarItems.Add(item);
        }

        private void AddAdminFavoritesToolBarIcon()
        {
            var item = new ToolbarItem
                       {
                           Order = ToolbarItemOrder.Primary,
                           IconImageSource = "ic_nav_favorites",
                           Priority = 0,
                           Command = ViewModel.AdminFavoritesCommand
                       };
            ToolbarItems.Add(item);
        }

        private void AddAddFavoriteToolBarIcon()
        {
            var item = new ToolbarItem
                       {
                           Order = ToolbarItemOrder.Primary,
                           IconImageSource = "ic_nav_add_favorite",
                           Priority = 0,
                           Command = ViewModel.AddFavoriteCommand
                       };
            ToolbarItems.Add(item);
        }

        private void CenterMapOnSelectedPlace()
        {
            var map = MapView.Map;
            // Nothing happens when no place is selected or the map has not been created yet.
            if (ViewModel.CurrentPlace == null || map is null)
            {
                return;
            }

            var mapCenter = map.Center;

            // If center of Map is close, don't zoom on the place
            CenterMap(ViewModel.CurrentPlace.Position,
                      mapCenter == null || ViewModel.CurrentPlace.Position.DistanceTo(mapCenter) > 5000 ? 15 : -1);
        }

        private void CenterMap(GeoCoordinates position, double zoomLevel = -1)
        {
            // The position is placed at CalculateTransformCenter rather than the view's middle, so
            // it lands in the unobstructed part of the map.
            MapView.Map?.SetCenter(position,
                                   CalculateTransformCenter(),
                                   MapAnimation.Linear,
                                   zoomLevel);
        }

        private async void ZoomRoutes()
        {
            var map = MapView.Map;
            // With no map or no routes the method returns without touching _routerZoomedOnRoute.
            if (map is null || ViewModel.RouteList.Count == 0)
            {
                return;
            }
            
            _routerZoomedOnRoute = true;

            GeoBoundingBox boundingBox = null;
            foreach(var route in ViewModel.RouteList)
            {
                // The first route seeds the box, and each following route's box is merged in, so
                // the result covers every route in the list.
                boundingBox = boundingBox is null ? route.Route.BoundingBox : boundingBox.Merge(route.Route.BoundingBox);
            }

            // There is a bug in the sdk
            // The map is not updated with the TransformCenter's Y when zoomTo
            // So delay the zoom 
            await Task.Delay(20);

            // An orientation of 0 keeps north up. That is the result when there is no current
            // route or when Tenant.RoutesOriented2North is set.
            var orientation = 0.0;
            var viewRectangle = CalculateViewRectangle();
            if (ViewModel.CurrentRoute != null)
            {
                var waypoints = ViewModel.CurrentRoute.Route.Waypoints;
                if (!Tenant.RoutesOriented2North)
                {
                    // Adds the heading from the first to the last waypoint to the angle, in
                    // degrees, of the view rectangle's diagonal from vertical. Heading 90 with a
                    // 300 by 300 rectangle gives 90 + 45 = 135. Heading 350 with the same
                    // rectangle gives 395, which the next step wraps to 35.
                    orientation = waypoints.First().NavigablePosition.GetHeadingTo(waypoints.Last().NavigablePosition)
                                + Math.Atan2(viewRectangle.Width, viewRectangle.Height) * 180 / Math.PI;

                    if (orientation > 360)
                    {
                        orientation -= 360;
                    }
                }
            }

            // On Android, the TransformCenter has to be set prior to changing the zoom level
            if (Device.RuntimePlatform == Device.Android)
            {
                map.TransformCenter = viewRectangle.Center;
            }

            // There is a bug in the sdk: TransformCenter is not updated with the ZoomTo
            // So use the rectangle option for TransformCenter bound
            map.Tilt = 0;
            // Passing viewRectangle fits the merged box inside the area left free by the header
            // and panels rather than the whole map.
            map.ZoomTo(boundingBox, viewRectangle, MapAnimation.Default, orientation);
        }

        private Point CalculateTransformCenter()
        {
            var panelHeaderHeight = 0.0;

            // In ObjectSelected mode the center moves up by half the panel height: a 400 by 800
            // map with a 300 high panel gives (200, 250). A zero height falls back to 100. Router
            // mode uses the view rectangle's center, and other modes the plain middle.
            switch (ViewModel.NavigatorMapMode)
            {
                case NavigatorMapMode.ObjectSelected:

                    panelHeaderHeight = PlaceSlidePanel.Height;
                    if (panelHeaderHeight <= 0)
                    {
                        panelHeaderHeight = 100;
                    }
                    break;
                case NavigatorMapMode.Router:
                    return CalculateViewRectangle().Center;
            }

            return new Point(MapView.Width / 2.0,
                             (MapView.Height - panelHeaderHeight) / 2.0);
        }

        private Rectangle CalculateViewRectangle()
        {
            var viewRectangle = new Rectangle(0, 0, MapView.Width, MapView.Height);
            // In ObjectSelected mode the panel height, or 100 if it is not laid out, is cut from
            // the bottom. Router mode keeps a 32 margin on the left and below the header. The
            // right edge gets no margin.
            switch (ViewModel.NavigatorMapMode)
            {
                case NavigatorMapMode.ObjectSelected:
                    var panelHeaderHeight = PlaceSlidePanel.Height;
                    if (panelHeaderHeight <= 0)
                    {
                        panelHeaderHeight = 100;
                    }
                    viewRectangle.Height -= panelHeaderHeight;
                    break;
                case NavigatorMapMode.Router:
                    viewRectangle.X = 32;
                    viewRectangle.Y = RouterConfigurationHeader.Height + 32;
                    viewRectangle.Width -= viewRectangle.X;
                    // Example: map height 800, header 100, visible panel 200 and start panel 60
                    // give Y = 132 and Height = 800 - (132 + 200 + 20 + 60) = 388.
                    viewRectangle.Height -= viewRectangle.Y + RouterSlidePanel.VisibleHeight + 20 + RouterStartGuidePanel.Height;
                    break;
            }

            return viewRectangle;
        }

        private void Place_SlidePanel_OnOnHide(object sender, bool userAction)
        {
            // Only hides caused by the user clear the selection. Hides started by code leave the
            // selected place in place.
            if (userAction && ViewModel.ClearSelectedPlaceCommand.CanExecute())
            {
                ViewModel.ClearSelectedPlaceCommand.Execute();
            }
        }

        private void Place_Info_OnTapped(object sender, EventArgs e)
        {
            if (!ViewModel.IsBusy)
            {
                // Because CenterMapOnSelectedPlace is synchronous, the busy flag is set and
                // cleared within this one call.
                ViewModel.IsBusy = true;
                CenterMapOnSelectedPlace();
                ViewModel.IsBusy = false;
            }
        }

        private async void Place_Panel_Knob_OnTapped(object sender, EventArgs e)
        {
            if (!ViewModel.IsBusy)
            {
                // The flag stays set across the await, so other guarded taps are ignored until the
                // panel finishes hiding.
                ViewModel.IsBusy = true;
                await PlaceSlidePanel.Hide();
                ViewModel.IsBusy = false;
            }
        }

        private void MapCenterButton_OnClicked(object sender, EventArgs e)
        {
            if (!ViewModel.IsBusy)
            {
                ViewModel.IsBusy = true;
                var lastKnownPosition = MapServices.PositioningManager.LastKnownPosition;
                switch (ViewModel.NavigatorMapMode)
                {
                    case NavigatorMapMode.StandBy:
                    case NavigatorMapMode.ObjectSelected:
                        // If the last known position is invalid, the tap does nothing in these
                        // modes.
                        if (lastKnownPosition.IsValid)
                        {
                            CenterMap(lastKnownPosition.Coordinates);
                        }
                        break;
                    case NavigatorMapMode.Router:
                        // When the view is zoomed on the routes and a position is known, the tap
                        // recenters on the device and clears the flag. Any other case reframes the
                        // routes, and ZoomRoutes sets the flag again.
                        if (_routerZoomedOnRoute && lastKnownPosition.IsValid)
                        {
                            _routerZoomedOnRoute = false;
                            CenterMap(lastKnownPosition.Coordinates);
                        }
                        else
                        {
                            // ZoomRoutes is async void and is not awaited, so IsBusy is cleared
                            // before its delayed zoom actually runs.
                            ZoomRoutes();
                        }
                        break;
                    case NavigatorMapMode.Guide:
                        break;
                    default:
                        // Any value outside the four handled modes throws.
                        throw new ArgumentOutOfRangeException();
                }
                ViewModel.IsBusy = false;
            }
        }

        private void MapCompassButton_OnClicked(object sender, EventArgs e)
        {
            var map = MapView.Map;
            if (!ViewModel.IsBusy && map is not null)
            {
                ViewModel.IsBusy = true;
                // Turns the map back to north up. When the transform ends, OnUpdateOrientation
                // rotates the compass buttons back and fades them out.
                map.SetOrientation(0, MapAnimation.Default);
                ViewModel.IsBusy = false;
            }
        }
        
        private async void OnUpdateOrientation(object sender, EventArgs e)
        {
            // Cancelling first stops animations left over from an earlier transform from fighting
            // with the new rotation.
            MapCompassButton.CancelAnimations();
            RouterMapCompassButton.CancelAnimations();
            var tasks = new List<Task>();
            // A button's rotation should be the negative of the map orientation. Orientation 30
            // with rotation -30 sums to 0, so no rotation is started. A mismatch of 0.3 or more
            // shows the button and rotates it.
            if (Math.Abs(MapView.Map.Orientation + MapCompassButton.Rotation) >= 0.3)
            {
                MapCompassButton.IsVisible = true;
                MapCompassButton.Opacity = 1;
                tasks.Add(MapCompassButton.FixedRotateTo(-MapView.Map.Orientation));
            }
            if (Math.Abs(MapView.Map.Orientation + RouterMapCompassButton.Rotation) >= 0.3)
            {
                RouterMapCompassButton.IsVisible = true;
                RouterMapCompassButton.Opacity = 1;
                tasks.Add(RouterMapCompassButton.FixedRotateTo(-MapView.Map.Orientation));
            }

            await Task.WhenAll(tasks);
            tasks.Clear();

            // Checked after the rotations finish. A button within 0.3 of zero rotation, meaning
            // the map points north, fades out.
            var standByVisibility = Math.Abs(MapCompassButton.Rotation) < 0.3;
            var routerVisibility = Math.Abs(RouterMapCompassButton.Rotation) < 0.3;
            if(standByVisibility)
            {
                tasks.Add(MapCompassButton.FixedFadeTo(0, easing: Easing.SinIn));
            }
            if(routerVisibility)
            {
                tasks.Add(RouterMapCompassButton.FixedFadeTo(0, easing: Easing.SinIn));
            }

            await Task.WhenAll(tasks);
            // IsVisible is turned off only after the fade has completed.
            if (standByVisibility)
            {
                MapCompassButton.IsVisible = false;
            }

            if (routerVisibility)
            {
                RouterMapCompassButton.IsVisible = false;
            }
        }

        private void MapView_OnMapTransformEnd(object sender, EventArgs e)
        {
            // The arguments are not used by OnUpdateOrientation. It reads the map and the buttons
            // directly.
            OnUpdateOrientation(ViewModel, EventArgs.Empty);
        }
        
        private async void OnRoutesUpdated(object sender, EventArgs e)
        {
            // The route panel (and Start beside it) shows while there are routes.
            await (ViewModel.RouteList.Count > 0 ? RouterSlidePanel.Show(false) : RouterSlidePanel.Hide(false));

            // There is a bug in the sdk
            // The map is not updated with the TransformCenter's Y when zoomTo
            // So delay the zoom 
            await Task.Delay(20);
            
            // ZoomRoutes waits a further 20 ms itself, and every route update while routes exist
            // reframes them and sets _routerZoomedOnRoute.
            ZoomRoutes();
        }
    }
}
