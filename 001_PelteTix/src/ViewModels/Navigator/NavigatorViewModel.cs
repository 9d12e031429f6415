using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading.Tasks;
using PelteTix.Commands;
using PelteTix.Helpers;
using PelteTix.I18N.Resources;
using PelteTix.Interfaces;
using PelteTix.Models;
using PelteTix.Mvvm;
using PelteTix.Services;
using PelteTix.Services.Analytics;
using PelteTix.Views.Navigator;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.HereMaps;
using IRoute = Xamarin.Forms.HereMaps.IRoute;

namespace PelteTix.ViewModels.Navigator
{
    public class NavigatorViewModel : BaseViewModel, ICancelablePage, INavigationAware, IApplicationLifecycleAware
    {
        #region Constructors

        public NavigatorViewModel() : base(PageName.Navigator)
        {
            // The page starts busy, so commands that observe IsNotBusy stay disabled until
            // InitializeNavigator clears IsBusy.
            this.IsBusy = true;

            this.CancelCommand = new DelegateCommand(this.Cancel)
                                    .ObservesCanExecute(() => IsNotBusy);

            this.MapReadyCommand = new DelegateCommand<IMapInterface>(this.MapReady);
            // Once the user moves the map, it counts as positioned, so the first position fix no
            // longer recenters the view.
            this.MapTransformStartCommand = new DelegateCommand(() => this._positioned = true);
            this.MapTapAtLocationCommand = new Command<Point>(this.MapTapAtLocation);
            this.MapLongPressAtLocationCommand = new Command<Point>(this.MapLongPressAtLocation);

            this.SearchCommand = new DelegateCommand(() => this.Search())
                                    .ObservesCanExecute(() => IsNotBusy);
            this.SearchWithHintCommand = new DelegateCommand(() => this.Search(true))
                                            .ObservesCanExecute(() => IsNotBusy);

            this.ClearSelectedPlaceCommand = new DelegateCommand(this.ClearSelectedPlace, () => this.CurrentPlace != null);

            this.StartRouterCommand = new DelegateCommand(this.StartRouter)
                                        .ObservesCanExecute(() => IsNotBusy);
            this.SwitchRouterDestinationsCommand = new DelegateCommand(this.SwitchRouterDestinations)
                                                    .ObservesCanExecute(() => IsNotBusy);

            // The preferences page receives CalculateRoute so that it can recalculate after the
            // options change. It is enabled only for cars, because routing options apply only in
            // car mode.
            this.ConfigureRoutingPreferencesCommand = this.CreatePushPageCommand(typeof(NavigatorRoutingPreferencesPage), ButtonLabel.NavigatorRoutingPreferences,
                                                                                 () => new object[]{ new Action(this.CalculateRoute) },
                                                                                 null,
                                                                                 null,
                                                                                 () => CanConfigureRouter);
            this.ChangeRouterTransportModeCommand = new DelegateCommand<TransportMode?>(this.ChangeRouterTransportMode)
                                                        .ObservesCanExecute(() => RouterIsNotBusy);

            this.StartGuideCommand = new DelegateCommand(this.StartGuide)
                                        .ObservesCanExecute(() => RouterIsNotBusy);
            this.CloseGuideCommand = new DelegateCommand(this.CloseGuideWithConfirmation)
                                        .ObservesCanExecute(() => IsNotBusy);
            // The list page gets the guide route, the destination and CloseGuide. It can open only
            // while guidance is not idle.
            this.TurnByTurnListCommand = this.CreatePushPageCommand(typeof(TurnByTurnListPage), ButtonLabel.NavigatorTurnByTurnList,
                                                                    () => new object[]{ this._guideRoute, this._guideDestination, new Action(CloseGuide) },
                                                                    null,
                                                                    () => Task.FromResult(GuideNavigationState != NavigationState.Idle));

            this.AdminFavoritesCommand = this.CreatePushPageCommand(typeof(NavigatorFavoritesPage), ButtonLabel.NavigatorFavorites);
            // An existing favorite is passed for editing; otherwise a new item is built from the
            // selected place. The callback clears the selection afterwards.
            this.AddFavoriteCommand = this.CreatePushPageCommand(typeof(NavigatorEditFavoritePage), ButtonLabel.NavigatorAddFavorite,
                                                                () => this._currentPlace != null
                                                                        ? new object[]
                                                                        {
                                                                            this._currentPlace.Favorite ?? new NavigatorFavoriteItem{ Id = this._currentPlace.Id,
                                                                                                                                      Position = this._currentPlace.Position,
                                                                                                                                      Vicinity = this._currentPlace.Vicinity},
                                                                            new Action(() => this.ClearSelectedPlace())
                                                                        }
                                                                        : null,
                                                                null,
                                                                () => Task.FromResult(this._currentPlace != null));
        }
        #endregion

        #region Init

        /// <summary>
        /// These values are consumed once by InitializeNavigator and then cleared.
        /// </summary>
        public void Init(GeoCoordinates coordinates, string name, string address)
        {
            this._initialCoordinates = coordinates;
            this._initialName = name;
            this._initialAddress = address;
        }
        #endregion

        #region Events

        public event EventHandler UpdateOrientation;

        protected virtual void OnUpdateOrientation() => UpdateOrientation?.Invoke(this, EventArgs.Empty);

        public event EventHandler RoutesUpdated;

        #endregion

        #region Properties

        /// <summary>
        /// Z-indexes rise from the position indicator, through favorites, the place and the routes,
        /// to the route markers.
        /// </summary>
        public const double DefaultZoomLevel = 15d;
        public const int ZIndexPositionIndicator = 0;
        public const int ZIndexFavorites = 1;
        public const int ZIndexPlace = 2;
        public const int ZIndexSecondaryRoutes = 3;
        public const int ZIndexPrimaryRoute = 4;
        public const int ZIndexRouteMarkers = 5;

        private readonly IPositioningManager _pm = MapServices.PositioningManager;

        private readonly Dictionary<MapMarker, NavigatorFavoriteItem> _favoritesMarkers = new Dictionary<MapMarker, NavigatorFavoriteItem>();

        /// <summary>
        /// Indica si se está inicializando la pantalla
        /// </summary>
        public bool Initializing
        {
            get => this._initializing;
            set => this.SetProperty(ref this._initializing, value);
        }

        /// <summary>
        /// Modo de transporte para el router
        /// </summary>
        public TransportMode RouterTransportMode
        {
            get => this._routerTransportMode;
            set
            {
                // The mode is persisted only when it actually changes.
                if (this.SetProperty(ref this._routerTransportMode, value))
                {
                    // Guardamos el modo con el que ha terminado el router
                    Settings.Current.RouterTransportMode = value;
                }
            }
        }

        private TransportMode _routerTransportMode = Settings.Current.RouterTransportMode;

        /// <summary>
        /// Información de la ruta actual
        /// </summary>
        public NavigatorRouteInformationModel CurrentRoute
        {
            get => this._currentRoute;
            set
            {
                // The previous route is drawn as secondary before the new one is promoted as
                // primary.
                this._currentRoute?.SetRenderType(false);
                this.SetProperty(ref this._currentRoute, value);
                this._currentRoute?.SetRenderType(true);
            }
        }

        /// <summary>
        /// Nombre y dirección del lugar seleccionado en el mapa en StandBy
        /// </summary>
        public NavigatorPlaceModel CurrentPlace
        {
            get => this._currentPlace;
            set => this.SetProperty(ref this._currentPlace, value);
        }


        /// <summary>
        /// Modo del mapa actual
        /// </summary>
        public NavigatorMapMode NavigatorMapMode
        {
            get => this._navigatorMapMode;
            set => SetProperty(ref this._navigatorMapMode, value);
        }

        /// <summary>
        /// Información del punto de origen
        /// </summary>
        public NavigatorRouterWayPointModel RouterFrom
        {
            get => this._routerFrom;
            set => this.SetProperty(ref this._routerFrom, value);
        }

        /// <summary>
        /// Información del punto de destino
        /// </summary>
        public NavigatorRouterWayPointModel RouterTo
        {
            get => this._routerTo;
            set => this.SetProperty(ref this._routerTo, value);
        }

        public bool RouterIsNotBusy => !this._isRouterBusy && !IsBusy;

        public bool CanConfigureRouter => !this._isRouterBusy && !IsBusy
                                        && this._routerTransportMode == TransportMode.Car;

        /// <summary>
        /// Indica si se está calculando una ruta
        /// </summary>
        public bool IsRouterBusy
        {
            get => this._isRouterBusy;
            set => this.SetProperty(ref this._isRouterBusy, value);
        }

        /// <summary>
        /// Indica si se ha encontrado alguna ruta
        /// </summary>
        public bool RouterNoResultsFound
        {
            get => this._routerNoResultsFound;
            set => this.SetProperty(ref this._routerNoResultsFound, value);
        }

        /// <summary>
        /// Indica que el destino no es alcanzable para poder informar al usuario
        /// </summary>
        public bool UnreachableDestination
        {
            get => this._unreachableDestination;
            set => this.SetProperty(ref this._unreachableDestination, value);
        }

        /// <summary>
        /// Duración de la ruta más larga
        /// </summary>
        public double LongestRoute
        {
            get => this._longestRoute;
            set => this.SetProperty(ref this._longestRoute, value);
        }

        /// <summary>
        /// Mapa (Widgets cargados)
        /// </summary>
        private IMapInterface _map;

        /// <summary>
        /// Modo del mapa actual
        /// </summary>
        private NavigatorMapMode _navigatorMapMode;

        /// <summary>
        /// Indica si ya se ha movido a la posición actual la primera vez
        /// </summary>
        private bool _positioned = false;

        /// <summary>
        /// Indica si se está inicializando la pantalla
        /// </summary>
        private bool _initializing;

        private GeoCoordinates _initialCoordinates = null;
        private string _initialName;
        private string _initialAddress;
        private NavigatorSearchResult _searchResultPending = null;

        /// <summary>
        /// Latlon, nombre y dirección del lugar seleccionado en el mapa en standby
        /// </summary>
        private NavigatorPlaceModel _currentPlace;

        /// <summary>
        /// Último Place que vamos a eliminar antes de añadir el nuevo. Lo guardamos por si actual al atrás cancelamos la ruta
        /// </summary>
        private NavigatorPlaceModel _previousPlace = null;

        /// <summary>
        /// Icono de la posición de inicio
        /// </summary>
        private MapMarker _routeStarMarker = null;

        /// <summary>
        /// Icono de la posición de final
        /// </summary>
        private MapMarker _routeEndMarker = null;

        /// <summary>
        /// Posición de partida del router
        /// </summary>
        private NavigatorRouterWayPointModel _routerFrom;

        /// <summary>
        /// Posición de destino del router
        /// </summary>
        private NavigatorRouterWayPointModel _routerTo;

        /// <summary>
        /// Indica si el último calculo de ruta no produjo nada
        /// </summary>
        private bool _routerNoResultsFound = false;

        /// <summary>
        /// Indica si el último calculo de ruta era unreachable destination
        /// </summary>
        private bool _unreachableDestination = false;

        /// <summary>
        /// Indica si está calculándose una ruta
        /// </summary>
        private bool _isRouterBusy = false;

        /// <summary>
        /// Duración de la ruta más larga
        /// </summary>
        private double _longestRoute = default(double);

        #endregion

        #region Comunes

        /// <summary>
        /// Router actual para poder cancelarlo
        /// </summary>
        private ICoreRouter _currentCoreRouter = null;

        /// <summary>
        /// Información de la ruta actual
        /// </summary>
        private NavigatorRouteInformationModel _currentRoute;

        /// <summary>
        /// Rutas obtenidas por el router
        /// </summary>
        public ObservableRangeCollection<NavigatorRouteInformationModel> RouteList = new ObservableRangeCollection<NavigatorRouteInformationModel>();

        #endregion

        #region Guide

        public NavigatorGuideInformationModel Guide { get; } = new NavigatorGuideInformationModel();

        private readonly INavigationManager _navigationManager = MapServices.NavigationManager;

        /// <summary>
        /// Destino de la guía
        /// </summary>
        private string _guideDestination;

        /// <summary>
        /// Ruta seleccionado para la guía
        /// </summary>
        private IRoute _guideRoute;

        /// <summary>
        /// Ruta dibujada en el mapa de la ruta que estamos usando en la guía
        /// </summary>
        private MapRoute _guideMapRoute;

        /// <summary>
        /// Estado del mapa antes de iniciar la guía
        /// </summary>
        private MapState _savedMapState;

        /// <summary>
        /// Indica si hay una guía funcionando
        /// </summary>
        public NavigationState GuideNavigationState => this._navigationManager.NavigationState;

        #endregion

        #region Commands
        public DelegateCommand CancelCommand { get; set; }
        public DelegateCommand<IMapInterface> MapReadyCommand { get; }
        public DelegateCommand MapTransformStartCommand { get; }
        public Command<Point> MapTapAtLocationCommand { get; }
        public Command<Point> MapLongPressAtLocationCommand { get; }
        public DelegateCommand ClearSelectedPlaceCommand { get; }
        public DelegateCommand SearchCommand { get; }
        public DelegateCommand SearchWithHintCommand { get; }
        public DelegateCommand StartRouterCommand { get; }
        public DelegateCommand SwitchRouterDestinationsCommand { get; }
        public DelegateCommand ConfigureRoutingPreferencesCommand { get; }
        public DelegateCommand<TransportMode?> ChangeRouterTransportModeCommand { get; }
        public DelegateCommand StartGuideCommand { get; }
        public DelegateCommand CloseGuideCommand { get; }
        public DelegateCommand TurnByTurnListCommand { get; }
        public DelegateCommand AdminFavoritesCommand { get; }
        public DelegateCommand AddFavoriteCommand { get; }

        #endregion

        private void SettingsOnPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                case nameof(Settings.NavigatorFavorites):
                    this.UpdateFavorites();
                    break;
            }
        }

        public void WillAppear()
        {
            // Nos suscribimos a todo el lifecycle de la vista
            this._pm.PositionUpdated += this.PositionManager_PositionUpdated;

            // Search results that arrive before the navigator has been initialized are stored and
            // applied by InitializeNavigator.
            MessagingService.Current.Subscribe<NavigatorSearchResult>(MessageKey.NavigatorSearchResult, (service, result) =>
            {
                if (this.NavigatorMapMode == NavigatorMapMode.None)
                {
                    this._searchResultPending = result;
                }
                else
                {
                    this.CreatePlaceFromSearch(result);
                }
            });

            Settings.Current.PropertyChanged += this.SettingsOnPropertyChanged;
        }

        public void HasDisappear()
        {
            // Routing is cancelled first so that no route calculation completes after the page has
            // gone.
            this.CancelRouting();

            Settings.Current.PropertyChanged -= this.SettingsOnPropertyChanged;
            MessagingService.Current.Unsubscribe<NavigatorSearchResult>(MessageKey.NavigatorSearchResult);
            this._pm.PositionUpdated -= this.PositionManager_PositionUpdated;
        }

        /// <summary>
        /// Only the first appearance initializes the navigator. Returning from pushed pages keeps
        /// the current mode and objects.
        /// </summary>
        public void OnAppearing()
        {
            // Check de postback
            if (this.NavigatorMapMode == NavigatorMapMode.None)
            {
                this.InitializeNavigator();
            }
        }

        public void OnDisappearing()
        {
        }

        // Cancela el estado de la vista actual y elimina todos los objetos
        private async void Cancel()
        {
            this.IsBusy = true;

            switch (this.NavigatorMapMode)
            {
                case NavigatorMapMode.StandBy:
                    this.AnalyticsLogButtonClick(ButtonLabel.Back);
                    await Navigation.PopAsync();
                    break;

                case NavigatorMapMode.ObjectSelected:
                    this.AnalyticsLogButtonClick(ButtonLabel.Back);
                    this.ClearSelectedPlace();
                    break;

                case NavigatorMapMode.Router:
                    this.AnalyticsLogButtonClick(ButtonLabel.NavigatorStopRouter);
                    this.CleanRouter();
                    break;

                case NavigatorMapMode.Guide:
                    this.CloseGuideWithConfirmation();
                    break;
            }

            this.IsBusy = false;
        }

        /// <summary>
        /// RouterIsNotBusy and CanConfigureRouter are computed, so their notifications are raised
        /// here whenever their inputs change.
        /// </summary>
        protected override void OnPropertyChanged(System.ComponentModel.PropertyChangedEventArgs args)
        {
            base.OnPropertyChanged(args);

            switch (args.PropertyName)
            {
                case nameof(IsBusy):
                case nameof(IsRouterBusy):
                    this.RaisePropertyChanged(nameof(RouterIsNotBusy));
                    this.RaisePropertyChanged(nameof(CanConfigureRouter));
                    break;

                case nameof(RouterTransportMode):
                    this.RaisePropertyChanged(nameof(CanConfigureRouter));
                    break;
            }
        }

        #region Search

        private async void Search(bool withHint = false)
        {
            this.IsBusy = true;

            this.AnalyticsLogButtonClick(ButtonLabel.NavigatorSearch);

            string hint = null;
            if (withHint && this._currentPlace != null)
            {
                // For favorites and the "my car" entry, the name is a label, so the vicinity is
                // used as the search hint.
                hint = (this._currentPlace.Favorite != null || this._currentPlace.Name == AppTexts.Navigator_Search_Favorites_My_Car_Label)
                            ? this._currentPlace.Vicinity
                            : this._currentPlace.Name;
            }

            // When there is no position, the map centre stands in for the user's position.
            await Navigation.PushAsync(new NavigatorSearchPage(this._map.Center, this.CurrentPosition() ?? this._map.Center, hint));
            this.IsBusy = false;
        }
        #endregion

        #region Map functions

        private void MapReady(IMapInterface map)
        {
            this._map = map;
            this.SetInitialMapState(MapAnimation.None);
            this.UpdateFavorites();

            // @Context: When the user wants to create a new guide for the first time, can happen the following situation.
            //  1. The user opens the map by clicking on the map button,
            //  2. The user clicks on a route button, and this time, without changing anything.
            //  3. The map will be ready before dismissing the course,
            //  4. The map will try to initialize but will not continue because is being used a popup/modal,
            //  5. When the guide is closed, the map will not reinitialize.
            // @Work Around:
            //  - If the navigator has not been initialized yet, it is initialized here.
            if (this.NavigatorMapMode == NavigatorMapMode.None)
                this.InitializeNavigator();
        }

        /// <summary>
        /// The mode is set to StandBy before the first await. OnAppearing and MapReady both start
        /// this method only while the mode is None, so a second call arriving during the delays
        /// does not run it again.
        /// </summary>
        private async void InitializeNavigator()
        {
            // El estado inicial del MapMode
            this.NavigatorMapMode = NavigatorMapMode.StandBy;

            // Esperamos un poco para que el mapa haya podido renderizarse
            await Task.Delay(20);

            // Cargamos o restauramos el VoiceSkin
            if (!MapsHelper.RestoreNavigatorVoiceSkin())
            {
                // The voice skin is downloaded only when it cannot be restored. A failed load only
                // shows an alert, and the navigator keeps running.
                this.IsBusy = true;
                this.Initializing = true;

                if (!await MapsHelper.LoadNavigatorVoiceSkin())
                {
                    await AlertUtil.AlertAsync(AppTexts.Navigator_VoiceSkin_Load_Error_Title,
                                               AppTexts.Navigator_VoiceSkin_Load_Error_Message);
                }

                this.Initializing = false;
            }

            // This also ends the busy state set in the constructor, whether or not the voice skin
            // had to be loaded.
            this.IsBusy = false;

            // Si hay un objetivo al que debemos mover el mapa lo movemos
            if (this._initialCoordinates != null)
            {
                // Initial coordinates take precedence over a pending search result. When both
                // exist, the search result is discarded by the cleanup below. The router starts
                // automatically after a short pause, but only if a place was created; a failed
                // reverse geocode with no address leaves none.
                this.IsBusy = true;
                await this.CreatePlaceFromLocation(this._initialCoordinates, this._initialName, this._initialAddress);
                this.IsBusy = false;
                await Task.Delay(100);
                this.StartRouter();
            }
            else if (this._searchResultPending != null)
            {
                // The result was stored by the search message handler while the mode was still
                // None.
                this.CreatePlaceFromSearch(this._searchResultPending);
            }

            // Eliminamos los datos de la inicialización
            this._initialCoordinates = null;
            // The initial data is cleared so that it is applied only once and not again when the
            // page reappears.
            this._initialName = null;
            this._initialAddress = null;
            this._searchResultPending = null;
        }

        /// <summary>
        /// Define el estado inicial del mapa
        /// </summary>
        private void SetInitialMapState(MapAnimation animation)
        {
            // Interacciones de usuario con mapa
            this._map.SingleTapEnabled = true;
            this._map.DoubleTapEnabled = true;
            this._map.LongPressEnabled = true;
            this._map.PanningEnabled = true;
            this._map.PinchEnabled = true;
            this._map.RotateEnabled = true;
            this._map.TiltEnabled = true;

            // Posición del dispositivo
            if (!this._pm.IsActive)
            {
                this._pm.Start();
            }

            this._map.PositionIndicator.IsVisible = true;
            this._map.PositionIndicator.IsAccuracyIndicatorVisible = true;
            this._map.PositionIndicator.ZIndex = ZIndexPositionIndicator;

            // Traffic
            this._map.TrafficInfoVisible = true;
            this._map.SafetySpotsVisible = true;

            // Buildings Y POI's, si acaso ocultar marcadores que no van a valer para nada
            this._map.ExtrudedBuildingsVisible = false;
            this._map.LandmarksVisible = true;

            // Ciclo normal
            this._map.SetMapScheme(MapScheme.NormalDayWithTraffic);

            this.SetMapPoiVisibility(true);

            // Centramos en la posición actual
            if (!this._positioned)
            {
                // If there is no fix yet, PositionManager_PositionUpdated centers the map when the
                // first one arrives.
                var geoCoordinates = CurrentPosition();
                if (geoCoordinates != null)
                {
                    this._positioned = true;
                    this._map.SetCenter(geoCoordinates, animation, DefaultZoomLevel);
                    this.OnUpdateOrientation();
                }
            }
        }

        /// <summary>
        /// Cambiar la visibilidad del resto de marcadores del mapa
        /// </summary>
        /// <param name="visibility"></param>
        private void SetMapPoiVisibility(bool visibility) => this._map.SetMapLayerCategoryVisibility(new List<MapLayerCategory>
                                                                                                    { MapLayerCategory.NaturalSightSubtype, MapLayerCategory.CulturalSightSubtype },
                                                                                                    visibility);

        /// <summary>
        /// Devuelve la posición actual o última desde que se inició
        /// </summary>
        /// <returns>La posición actual</returns>
        private GeoCoordinates CurrentPosition()
        {
            var position = this._pm.CurrentPosition;
            var lastPosition = this._pm.LastKnownPosition;
            var rawPosition = this._pm.RawPosition;

            // The fallback order is current position, then last known position, then raw position.
            // The result is null when none is valid.
            return !position.IsValid
                    ? !lastPosition.IsValid
                        ? !rawPosition.IsValid
                            ? null
                            : rawPosition.Coordinates
                        : lastPosition.Coordinates
                    : position.Coordinates;
        }

        /// <summary>
        /// Listener para el evento PositionManager.PositionUpdated
        /// </summary>
        private void PositionManager_PositionUpdated(object sender, EventArgs e)
        {
            // Esto debe ser controlado para evitar un falso control de posición
            if (this._navigatorMapMode == NavigatorMapMode.StandBy
                && !this._positioned
                && this._map != null)
            {
                // Automatic centering happens once, only in StandBy, and only if the user has not
                // moved the map yet.
                var geoCoordinates = this.CurrentPosition();
                if (geoCoordinates != null)
                {
                    this._positioned = true;
                    this._map.SetCenter(geoCoordinates, MapAnimation.Linear, DefaultZoomLevel);
                    this.OnUpdateOrientation();
                }
            }
        }

        /// <summary>
        /// Obtener el punto a partir de las coordenadas sobre el mapa
        /// </summary>
        /// <param name="point">Coordenadas del punto sobre el mapa</param>
        private async void MapTapAtLocation(Point point)
        {
            // Taps are ignored while busy or before the map is ready, so two place lookups cannot
            // overlap.
            if (this.IsBusy || this._map == null)
            {
                return;
            }

            this.IsBusy = true;

            switch (this.NavigatorMapMode)
            {
                case NavigatorMapMode.StandBy:
                case NavigatorMapMode.ObjectSelected:
                    var selectedObject = this.SelectObjectFromMap(point);

                    switch (selectedObject)
                    {
                        case MapPoiObject poi:
                            await this.CreatePlaceFromPoi(poi);
                            break;

                        case ITrafficEvent trafficEvent:
                            this.CreatePlaceFromTrafficEvent(trafficEvent);
                            break;

                        case MapMarker marker:
                            // Only markers registered as favorites produce a place. The route and
                            // place markers are ignored by a tap.
                            if (this._favoritesMarkers.TryGetValue(marker, out var favorite))
                            {
                                this.CreatePlaceFromFavorite(favorite);
                            }
                            break;
                    }

                    break;

                case NavigatorMapMode.Router:
                    try
                    {
                        // Try to change the selected route.
                        var selectedObjects = this._map.GetSelectedObjectsNearby(point, SelectableMapObject.Route);
                        // A tap in router mode first looks for a drawn route near the point other
                        // than the current one. If none is found, the selection cycles to the next
                        // route in RouteList.
                        var mapRoute = selectedObjects?.FirstOrDefault(o => o != this._currentRoute.MapRoute);
                        var selectedRoute = mapRoute == null
                                                ? null
                                                : this.RouteList.FirstOrDefault(r => r.MapRoute == mapRoute);
                        if (selectedRoute == null)
                        {
                            // Try to circle the available routes.
                            var index = this.RouteList.IndexOf(this.CurrentRoute) + 1;
                            // The index wraps to the first route after the last one. For example,
                            // with 3 routes and the current one at index 2, the next is index 0. A
                            // CurrentRoute that is not in the list gives IndexOf -1, so index 0 is
                            // chosen. With an empty RouteList the indexer throws, and the catch
                            // leaves the selection unchanged.
                            if (index >= this.RouteList.Count)
                            {
                                index = 0;
                            }

                            this.CurrentRoute = this.RouteList[index];
                        }
                        else
                        {
                            this.CurrentRoute = selectedRoute;
                        }
                    }
                    catch (Exception ex)
                    {
                        Debugger.Break();
                    }
                    break;
            }

            this.IsBusy = false;
        }

        /// <summary>
        /// Obtener el punto a partir de las coordenadas sobre el mapa (LongPress)
        /// </summary>
        /// <param name="point">Coordenadas del punto sobre el mapa</param>
        private async void MapLongPressAtLocation(Point point)
        {
            if (this.IsBusy || this._map == null)
            {
                return;
            }

            this.IsBusy = true;

            switch (this.NavigatorMapMode)
            {
                case NavigatorMapMode.StandBy:
                case NavigatorMapMode.ObjectSelected:
                    var selectedObject = this.SelectObjectFromMap(point);
                    switch (selectedObject)
                    {
                        case MapPoiObject poi:
                            await this.CreatePlaceFromPoi(poi);
                            break;

                        case ITrafficEvent trafficEvent:
                            this.CreatePlaceFromTrafficEvent(trafficEvent);
                            break;

                        // Markers fall through to this branch, so a long press on a favorite
                        // creates a place from the raw map location instead of from the favorite.
                        default:
                            try
                            {
                                var geoCoordinates = this._map.PixelToGeo(point);
                                await this.CreatePlaceFromLocation(geoCoordinates);
                            }
                            catch (Exception ex)
                            {
                                Debugger.Break();
                            }
                            break;
                    }

                    break;
            }

            this.IsBusy = false;
        }

        /// <summary>
        /// Selecciona el objeto del mapa o el Marker
        /// </summary>
        /// <param name="point">Punto en el mapa</param>
        private IMapViewObject SelectObjectFromMap(Point point)
        {
            try
            {
                var selectedObjects = this._map.GetSelectedObjectsNearby(point, SelectableMapObject.All);
                // @Context: We try to obtain a marker, because normally the the marker is in the place that you have choose.
                IMapViewObject selectedMarker = selectedObjects.FirstOrDefault(o => o is MapMarker);
                return selectedMarker
                       ?? selectedObjects.FirstOrDefault(o => !(o is MapMarker));
            }
            catch (Exception ex)
            {
                Debugger.Break();
                return null;
            }
        }

        #endregion

        #region Favorites

        private void UpdateFavorites()
        {
            // Favorites are skipped until the map is ready. MapReady draws them once it is.
            if (this._map == null)
            {
                return;
            }

            // Eliminamos los marcadores ya creados
            this.ClearFavorites();

            // Añadimos el favorito a la lista de marcadores
            foreach (var favorite in Settings.Current.NavigatorFavorites)
            {
                var marker = new MapMarker(favorite.Position, MapsHelper.GetFavoriteMarkerIcon(favorite.Type))
                {
                    ZIndex = ZIndexFavorites
                };
                this._map.AddMapObject(marker);
                // The marker-to-favorite map is rebuilt in full each time, so tap lookups always
                // match the current settings.
                this._favoritesMarkers[marker] = favorite;
            }
        }

        private void ClearFavorites()
        {
            // Requires the map to be ready; both callers run only after MapReady.
            this._map.RemoveMapObjects(this._favoritesMarkers.Keys);
            this._favoritesMarkers.Clear();
        }

        #endregion

        #region Places

        /// <summary>
        /// Eliminar la selección del lugar seleccionado
        /// </summary>
        private void ClearSelectedPlace()
        {
            // This ends with IsBusy false, also when it is called from inside another busy
            // operation such as StartRouter.
            this.IsBusy = true;

            if (this.CurrentPlace != null)
            {
                this._map.RemoveMapObject(this.CurrentPlace.Marker);
                // The cleared place is kept so that leaving the router through CleanRouter can
                // restore it.
                this._previousPlace = this.CurrentPlace;
            }

            this.CurrentPlace = null;
            this.NavigatorMapMode = NavigatorMapMode.StandBy;

            this.IsBusy = false;
        }

        /// <summary>
        /// Establecer como marcador activo al indicado
        /// </summary>
        /// <param name="currentPlace">Marcador a seleccionar</param>
        private void SetNewPlace(NavigatorPlaceModel currentPlace)
        {
            try
            {
                if (this.CurrentPlace != null)
                {
                    this._map.RemoveMapObject(this.CurrentPlace.Marker);
                }

                this._map.AddMapObject(currentPlace.Marker);
                // Selecting a new place drops any place kept for restoring, so a later CleanRouter
                // will not bring back an older one.
                this._previousPlace = null;
                this.CurrentPlace = currentPlace;
                this.NavigatorMapMode = NavigatorMapMode.ObjectSelected;
            }
            catch (Exception ex)
            {
                Debugger.Break();
            }
        }

        /// <summary>
        /// Crear un nuevo marcador a partir de una búsqueda en el buscador
        /// </summary>
        /// <param name="searchResult"></param>
        private void CreatePlaceFromSearch(NavigatorSearchResult searchResult) => this.SetNewPlace(new NavigatorPlaceModel(searchResult));

        /// <summary>
        /// Crear un nuevo marcador a partir de un POI 
        /// </summary>
        /// <param name="poi">MapPoiObject para añadir</param>
        private async Task CreatePlaceFromPoi(MapPoiObject poi)
        {
            var (placeLocation, error) = await PlacesSearch.ReverseGeocodeRequest(poi.Info.Coordinates).ExecuteAsync();

            // The POI name is always used. The address is left empty when reverse geocoding fails.
            this.SetNewPlace(error == RequestError.None
                            ? new NavigatorPlaceModel(poi.Info.Coordinates, poi.Info.GetField(LocationInfoField.Name), placeLocation.Address)
                            // @Work Around: If no results where found, fill the name of POI.
                            : new NavigatorPlaceModel(poi.Info.Coordinates, poi.Info.GetField(LocationInfoField.Name), string.Empty));
        }

        /// <summary>
        /// Crear un nuevo marcador a partir de un marcador de favoritos
        /// </summary>
        /// <param name="favorite">Favorito a añadir aquí</param>
        private void CreatePlaceFromFavorite(NavigatorFavoriteItem favorite) => this.SetNewPlace(new NavigatorPlaceModel(favorite));

        /// <summary>
        /// Crear un nuevo marcador a partir de un accidente de tráfico
        /// </summary>
        /// <param name="trafficEvent">Evento de tráfico</param>
        private void CreatePlaceFromTrafficEvent(ITrafficEvent trafficEvent)
        {
            // Eliminamos el marcador del lugar seleccionado
            if (this.CurrentPlace != null)
            {
                this._map.RemoveMapObject(this.CurrentPlace.Marker);
            }
        }

        /// <summary>
        /// Crear un nuevo marcador a partir de la posición de mapa
        /// </summary>
        /// <param name="geoCoordinates">Punto del mapa</param>
        /// <param name="name">Nombre del punto</param>
        /// <param name="address">Dirección del punto</param>
        private async Task CreatePlaceFromLocation(GeoCoordinates geoCoordinates, string name = null, string address = null)
        {
            // Si no hay dirección vamos a buscarla sino se utiliza la que nos envían
            if (string.IsNullOrWhiteSpace(address))
            {
                // Without an address, the reverse-geocoded street becomes the name, and the name
                // passed in is ignored. If the lookup fails, no place is created.
                var (placeLocation, error) = await PlacesSearch.ReverseGeocodeRequest(geoCoordinates).ExecuteAsync();

                if (error == RequestError.None)
                {
                    this.SetNewPlace(new NavigatorPlaceModel(geoCoordinates, placeLocation.Address.Street, placeLocation.Address));
                }
            }
            else
            {
                this.SetNewPlace(new NavigatorPlaceModel(geoCoordinates, name, address));
            }
        }

        #endregion

        #region Router

        /// <summary>
        /// With justEndPosition only the destination marker is drawn. During guidance the position
        /// indicator marks the start.
        /// </summary>
        private void DrawRouteMarkers(IRoute route, bool justEndPosition = false)
        {
            if (!justEndPosition)
            {
                var firstWaypoint = route.Waypoints.First().NavigablePosition;
                this._map.AddMapObject(this._routeStarMarker = new MapMarker(firstWaypoint, MapsHelper.MarkerRouteStart) { ZIndex = ZIndexRouteMarkers });
            }

            var lastWaypoint = route.Waypoints.Last().NavigablePosition;
            this._map.AddMapObject(this._routeEndMarker = new MapMarker(lastWaypoint, MapsHelper.MarkerRouteEnd) { ZIndex = ZIndexRouteMarkers });
        }

        private void ClearRouteMarkers()
        {
            this._map.RemoveMapObject(this._routeStarMarker);
            this._map.RemoveMapObject(this._routeEndMarker);
            this._routeStarMarker = this._routeEndMarker = null;
        }

        /// <summary>
        /// Iniciar proceso de cálculo de ruta
        /// </summary>
        private async void StartRouter()
        {
            this.IsBusy = true;

            this.AnalyticsLogButtonClick(ButtonLabel.NavigatorStartRouter);

            // Without a selected place there is no destination, so nothing is calculated.
            if (this._currentPlace == null)
            {
                this.IsBusy = false;
                return;
            }

            // Buscamos la posición actual
            var geoCoordinates = this.CurrentPosition();
            // A route is never started without some known position as origin.
            if (geoCoordinates == null)
            {
                await AlertUtil.AlertAsync(AppTexts.Navigator_Router_Error_No_Position_Title,
                                           AppTexts.Navigator_Router_Error_No_Position_Message);
                this.IsBusy = false;
                return;
            }

            // From = Posición actual
            this.RouterFrom = new NavigatorRouterWayPointModel
                                {
                                    Name = AppTexts.Navigator_Router_Your_Position,
                                    Position = geoCoordinates,
                                    IsYourPosition = true
                                };

            // To = Posición del place
            this.RouterTo = new NavigatorRouterWayPointModel
                                {
                                    Name = this._currentPlace.Name,
                                    Vicinity = this._currentPlace.Vicinity,
                                    Position = this._currentPlace.Position
                                };

            // Eliminamos la posición seleccionada y cambiamos el estado del mapa como StandBy-Router
            this.ClearSelectedPlace();
            // This must follow ClearSelectedPlace, which always sets the mode back to StandBy.
            this.NavigatorMapMode = NavigatorMapMode.Router;

            this.CalculateRoute();

            this.IsBusy = false;
        }

        /// <summary>
        /// Cambiar los destinos entre From y To por el recálculo
        /// </summary>
        private void SwitchRouterDestinations()
        {
            this.IsBusy = true;

            this.AnalyticsLogButtonClick(ButtonLabel.NavigatorSwitchRoute);

            var routerFrom = this.RouterTo;
            var routerTo = this.RouterFrom;
            // Both are set to null first so that each property reports a change even when From and
            // To hold the same instance.
            this.RouterFrom = this.RouterTo = null;
            this.RouterFrom = routerFrom;
            this.RouterTo = routerTo;

            // IsBusy is released before calculating, because the calculation's progress is tracked
            // by IsRouterBusy.
            this.IsBusy = false;
            this.CalculateRoute();
        }

        private void ChangeRouterTransportMode(TransportMode? mode)
        {
            this.IsBusy = true;

            if (this.NavigatorMapMode == NavigatorMapMode.Router)
            {
                // A null mode is treated as car.
                this.RouterTransportMode = mode ?? TransportMode.Car;
                this.CalculateRoute();
            }

            this.IsBusy = false;
        }

        /// <summary>
        /// Eliminar la información del router
        /// </summary>
        private async void CleanRouter(bool restorePlace = true)
        {
            // The map is back in StandBy before the previous place is restored after the short
            // delay.
            this.CancelRouting();

            // Eliminamos los overlays del mapa
            this.UnDrawRoutes();

            this.RouterFrom = null;
            this.RouterTo = null;
            this.NavigatorMapMode = NavigatorMapMode.StandBy;

            // Por alguna extraña necesidad de que el delay funcione ¿Xamarin10?
            await Task.Delay(20);

            if (restorePlace && this._previousPlace != null)
            {
                // StartGuide passes restorePlace false, so the selected place is not put back on
                // the map under the guidance.
                this.SetNewPlace(this._previousPlace);
            }
        }

        /// <summary>
        /// Cancelar el cálculo de rutas
        /// </summary>
        private void CancelRouting()
        {
            // Cancelamos la ruta actual
            lock (this._routerLocker)
            {
                // The lock is shared with CalculateRoute so that creating and cancelling the core
                // router cannot interleave.
                this._currentCoreRouter?.Cancel();
                this._currentCoreRouter = null;

                this.RouterNoResultsFound = this.UnreachableDestination = false;
            }
        }

        private readonly object _routerLocker = new object();

        /// <summary>
        /// Realizar el cálculo de rutas
        /// </summary>
        private async void CalculateRoute()
        {
            // Cancelamos la ruta actual (No hay que marcar el estado como cancelada para que pueda continuar)
            this.CancelRouting();

            // Comprobaciones y creación del core router
            if (this._map == null || this.RouterFrom == null || this.RouterTo == null)
            {
                return;
            }

            lock (this._routerLocker)
            {
                // Another calculation created a router after the cancel above, so this call yields
                // to it.
                if (this._currentCoreRouter != null)
                {
                    return;
                }

                // Obtenemos el Router
                this._currentCoreRouter = CoreRouter.Create();

                // Se activa la penalización por tráfico salvo en modo peatón
                if (this.RouterTransportMode != TransportMode.Pedestrian)
                {
                    this._currentCoreRouter.DynamicPenalty.TrafficPenaltyMode = TrafficPenaltyMode.Optimal;
                }
            }
            this.IsRouterBusy = true;

            // At most five alternatives are requested, all computed as fastest routes.
            var result = await this._currentCoreRouter.CalculateRouteAsync(new Waypoints
                                                                            {
                                                                                new Waypoint(this.RouterFrom.Position),
                                                                                new Waypoint(this.RouterTo.Position)
                                                                            },
                                                                            new RoutingMode
                                                                            {
                                                                                // Las opciones de ruta solo se aplican en modo coche
                                                                                RoutingOption = (this.RouterTransportMode == TransportMode.Car)
                                                                                                    ? Settings.Current.RoutingOptions
                                                                                                    : RoutingOption.None,
                                                                                ResultLimit = 5,
                                                                                TransportMode = this.RouterTransportMode,
                                                                                RoutingType = RoutingType.Fastest
                                                                            });

            var (routeResultList, routingError) = result;
                           
            // Actualizamos el estado del router
            this.IsRouterBusy = false;

            // Timeout and violated-option results still show whatever routes were returned. The
            // violated options are kept on each route model.
            switch (routingError)
            {
                // @Work Around: Otro error "RequestTimeout" devuelto por HERE.
                case RoutingError.Success:
                case RoutingError.Timeout:
                case RoutingError.Violated:
                case RoutingError.ViolatedWithOptionalConditions:
                    lock (this._routerLocker)
                    {
                        // LongestRoute is the largest duration among the returned routes, and 0
                        // when none came back. For example, durations 600, 900 and 750 give 900.
                        var maxDuration = 0d;
                        var allRoutes = new List<NavigatorRouteInformationModel>();
                        // El recorrido de las rutas puede ser null si ha habido un timeout.
                        if (routeResultList != null)
                        {
                            foreach (var result_ in routeResultList)
                            {
                                var routeInfo = new NavigatorRouteInformationModel(result_.Route, result_.ViolatedOptions);
                                if (routeInfo.Duration > maxDuration)
                                {
                                    maxDuration = routeInfo.Duration;
                                }
                                allRoutes.Add(routeInfo);
                            }
                        }
                        this.LongestRoute = maxDuration;

                        // Eliminamos las rutas actuales
                        this.UnDrawRoutes();

                        this.UnreachableDestination = false;
                        if (allRoutes.Count == 0)
                        {
                            this.RouterNoResultsFound = true;
                        }
                        else
                        {
                            this.RouterNoResultsFound = false;

                            // Ordenamos las rutas por duración
                            allRoutes.Sort((a, b) => a.Duration.CompareTo(b.Duration));

                            // Estableceremos la lista con los resultados
                            this.RouteList.ReplaceWith(allRoutes);

                            // After sorting, the first route is the fastest. DrawRoutes selects it
                            // and takes the start and end markers from it.
                            this.DrawRoutes();
                        }
                    }
                    break;

                // @Digest: Esto se produce cuando los puntos de origen o destino están mal marcados;
                // cuando el destino seleccionado no es alcanzable desde su posición posible por las
                // reglas y/u otros condicionamientos => Notificar al usuario. 
                case RoutingError.InvalidCredentials:
                case RoutingError.LinkLinkingError:
                    this.UnDrawRoutes();
                    this.RouterNoResultsFound = true;
                    this.UnreachableDestination = true;
                    break;

                default:
                    // Offline shows the network alert, and a cancelled calculation shows nothing.
                    // A calculation cancelled because a newer one has started leaves the router
                    // untouched. Every other case here ends in CleanRouter, which returns to
                    // StandBy and restores the previous place.
                    if (routingError == RoutingError.Cancelled && this._currentCoreRouter != null)
                    {
                        break;
                    }
                    this.CancelRouting();
                    if (routingError == RoutingError.Offline)
                    {
                        await AlertUtil.NoNetworkAlert();
                    }
                    else if (routingError != RoutingError.Cancelled)
                    {
                        await AlertUtil.AlertAsync(AppTexts.Navigator_Router_Error_Unexpected_Title,
                                                   AppTexts.Navigator_Router_Error_Unexpected_Message);
                    }
                    // Limpiamos el mapa en caso de estar en el modo Router
                    this.CleanRouter();
                    break;
            }
        }

        /// <summary>
        /// Coloca las rutas proporcionadas por el Router
        /// </summary>
        private void DrawRoutes()
        {
            // Callers invoke this only with at least one route, because First() throws on an empty
            // list.
            if (this._map == null)
            {
                return;
            }

            // Añadimos los marcadores de inicio y final
            this.DrawRouteMarkers(this.RouteList.First().Route);

            // Añadimos todas las rutas disponibles
            foreach (var route in this.RouteList)
            {
                this._map.AddMapObject(route.MapRoute);
                // Every route is first drawn as a secondary route. The CurrentRoute setter then
                // promotes only the selected one.
                route.SetRenderType(false);
            }

            // Seleccionamos la primera lista de rutas del resultado
            this.CurrentRoute = this.RouteList.First();

            // Disparamos el evento RoutesUpdated
            this.RoutesUpdated?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Eliminar las rutas proporcionadas por el Router
        /// </summary>
        private void UnDrawRoutes()
        {
            if (this._map != null)
            {
                // Eliminamos los marcadores de inicio y final
                this.ClearRouteMarkers();

                // Retiramos los objetos del mapa
                this._map.RemoveMapObjects(this.RouteList.Select(r => r.MapRoute));
            }

            // Vaciamos la lista para la nueva carga
            this._routeStarMarker = null;
            this._routeEndMarker = null;
            // The backing field is cleared first so that setting CurrentRoute to null skips
            // SetRenderType(false) on a route whose MapRoute has just been removed from the map.
            this._currentRoute = null;
            this.RouteList.Clear();
            this.CurrentRoute = null;

            // Disparamos el evento RoutesUpdated
            this.RoutesUpdated?.Invoke(this, EventArgs.Empty);
        }
        #endregion

        #region Guide

        /// <summary>
        /// Lanza la guía con el recorrido seleccionado
        /// </summary>
        private async void StartGuide()
        {
            if (this._map == null || this.CurrentRoute == null)
            {
                return;
            }

            this.IsBusy = true;

            this.AnalyticsLogButtonClick(ButtonLabel.NavigatorStartGuide);

            // Destino de la navegación
            this._guideDestination = string.IsNullOrWhiteSpace(this.RouterTo.Name)
                                        ? this.RouterTo.Vicinity
                                        : this.RouterTo.Name;

            // Obtenemos la ruta seleccionada
            this._guideRoute = this.CurrentRoute.Route;

            // Eliminamos la información del router pero sin restaurar el Place
            this.CleanRouter(false);

            // Limpiamos los favoritos
            this.ClearFavorites();

            // Para seguirle la pista al update y configuraciones
            this.Guide.Reset();
            // Starting from DateTime.MinValue makes the first Guide_PositionUpdated pass the 3 s
            // throttle straight away.
            this._lastPositionUpdate = DateTime.MinValue;
            this.UpdatePositionInformation();
            this.UpdateManeuver();

            // Cambiamos de modo al modo guía
            this.NavigatorMapMode = NavigatorMapMode.Guide;

            // The running flag is cleared again in CloseGuide and when navigation turns idle.
            Settings.Current.NavigatorGuideRunning = true;

            // @Work Around: Esperamos para que le de tiempo a las animaciones
            await Task.Delay(50);

            // La pantalla no se va a apagar
            DeviceDisplay.KeepScreenOn = true;

            // Guadamos el estado actual del mapa
            this._savedMapState = this._map.GetMapState();

            // Preparamos el estado del mapa para la guía
            this._map.SingleTapEnabled = false;
            // Map gestures are disabled so that user input does not fight map tracking during
            // guidance.
            this._map.DoubleTapEnabled = false;
            this._map.LongPressEnabled = false;
            this._map.PanningEnabled = false;
            this._map.PinchEnabled = false;
            this._map.RotateEnabled = false;
            this._map.TiltEnabled = false;
            this._map.PositionIndicator.IsVisible = true;

            // Obtenemos el modo de caminos que estamos usando
            if (this.RouterTransportMode == TransportMode.Pedestrian)
            {
                // Modo Walking
                this.SetMapPoiVisibility(true);
                this._map.ExtrudedBuildingsVisible = true;
                this._map.LandmarksVisible = true;
                this._map.SafetySpotsVisible = false;
                this._map.TrafficInfoVisible = false;
                this._map.PositionIndicator.IsAccuracyIndicatorVisible = true;

                this.SetMapPoiVisibility(true);
                // In walking mode, speed and safety-spot warnings are off and traffic does not
                // affect the route.
                this._navigationManager.SetNaturalGuidanceMode(NaturalGuidanceMode.StopSign);

                this._navigationManager.SpeedWarningEnabled = false;
                this._navigationManager.SpeedWarningAudioFeedbackEnabled = false;
                this._navigationManager.SafetySpotWarningAudioFeedbackEnabled = false;
                this._navigationManager.SetTrafficAvoidanceMode(TrafficAvoidanceMode.Disabled);
            }
            else
            {
                // Modo coche
                this._map.ExtrudedBuildingsVisible = false;
                this._map.LandmarksVisible = false;
                this._map.SafetySpotsVisible = true;
                this._map.TrafficInfoVisible = true;
                this._map.PositionIndicator.IsAccuracyIndicatorVisible = false;

                this.SetMapPoiVisibility(false);
                this._navigationManager.SetNaturalGuidanceMode(NaturalGuidanceMode.All);

                this._navigationManager.SpeedWarningEnabled = false;
                this._navigationManager.SpeedWarningAudioFeedbackEnabled = false;
                this._navigationManager.SafetySpotWarningAudioFeedbackEnabled = true;
                // In car mode only safety-spot audio warnings are on, and traffic affects the
                // route only through dynamic penalties.
                this._navigationManager.SetTrafficAvoidanceMode(TrafficAvoidanceMode.DynamicPenaltyOnly);
            }

            // Nuestro esquema forzado
            this._map.SetMapScheme(MapScheme.CarNavigationDay);

            // Dibujamos la ruta
            this.DrawGuideRouteToMap();

            // Añadimos el punto de destino de la ruta actual de la guía
            this.DrawRouteMarkers(this._guideRoute, true);

            // Nos suscribimos a los eventos del navigator para el estado del curso
            this.StartListeningGuideEvents();

            // Tracking options are set before the map is handed to the manager and navigation
            // starts.
            this._navigationManager.MapTrackingEnabled = true;
            this._navigationManager.MapTrackingAutoZoomEnabled = true;
            this._navigationManager.MapTrackingOrientation = MapTrackingOrientation.TrackUp;

            this._navigationManager.SetMap(this._map);
            // Background navigation and usage tracking are enabled only when navigation starts. On
            // failure, CloseGuide returns the map to StandBy.
            if (this._navigationManager.StartNavigation(this._guideRoute) == NavigationError.Success)
            {
                this._navigationManager.BackgroundNavigationEnabled = true;
                MapsHelper.MapsUsage(MapsHelper.MapUsageType.Guide);
            }
            else
            {
                await AlertUtil.AlertAsync(AppTexts.Navigator_Guide_Unknown_Error_Title,
                                           AppTexts.Navigator_Guide_Unknown_Error_Title);
                this.CloseGuide();
            }

            this.IsBusy = false;
        }

        /// <summary>
        /// Cierra la guía
        /// </summary>
        private async void CloseGuideWithConfirmation()
        {
            this.IsBusy = true;

            // When guidance is already idle, for example after arriving, the guide closes without
            // asking.
            var confirmation = this._navigationManager.NavigationState == NavigationState.Idle;
            if (!confirmation)
            {
                confirmation = await AlertUtil.QuestionAsync(AppTexts.Navigator_Guide_Close_Guide_Confirmation_Title,
                                                                AppTexts.Navigator_Guide_Close_Guide_Confirmation_Question);
            }

            if (confirmation)
            {
                this.AnalyticsLogButtonClick(ButtonLabel.NavigatorStopGuide);
                this.CloseGuide();
            }

            this.IsBusy = false;
        }

        /// <summary>
        /// Cierra la guía sin confirmación
        /// </summary>
        private async void CloseGuide()
        {
            this.IsBusy = true;

            try
            {
                DeviceDisplay.KeepScreenOn = false;

                // Para toda la carga de audio y detiene el navigator
                this._navigationManager.AudioManager.Stop();
                // Audio is stopped before the navigation manager, and guide events are
                // unsubscribed only after the stop.
                this._navigationManager.Stop();

                // Ya no nos interesan más los eventos del navigator
                this.StopListeningGuideEvents();

                // Eliminamos la ruta del mapa
                this.ClearGuideRouteFromMap();

                // Eliminamos los marcadores del mapa
                this.ClearRouteMarkers();

                // Añadimos los favoritos
                this.UpdateFavorites();

                // Restauramos el estado del mapa
                this._map.Orientation = this._savedMapState.Orientation;
                this._map.ZoomLevel = this._savedMapState.ZoomLevel;
                this._map.Tilt = this._savedMapState.Tilt;

                this._guideDestination = null;
                this._guideRoute = null;
                this._guideMapRoute = null;
                this._savedMapState = null;

                this.NavigatorMapMode = NavigatorMapMode.StandBy;

                Settings.Current.NavigatorGuideRunning = false;
                // This reset runs after the manager has been stopped. Any end-of-route text that
                // Guide_RunningStateChange sets in response to the stop is therefore cleared.
                this.Guide.Reset();

                // @Work Around: Esperamos para que le de tiempo a las animaciones
                await Task.Delay(50);

                // Restauramos las opciones del mapa
                this.SetInitialMapState(MapAnimation.Linear);
            }
            catch (Exception ex)
            {
                CrashHelper.TrackError(ex);
                Debugger.Break();
            }

            this.IsBusy = false;
        }

        /// <summary>
        /// Dibuja la ruta en el mapa
        /// </summary>
        private void DrawGuideRouteToMap()
        {
            this._guideMapRoute = new MapRoute(this._guideRoute)
            {
                Color = Theme.NavigatorPrimaryRouteColor,
                TraveledColor = Theme.NavigatorTraveledRouteColor
            };
            this._map.AddMapObject(this._guideMapRoute);
        }

        /// <summary>
        /// Elmina la ruta del mapa
        /// </summary>
        private void ClearGuideRouteFromMap()
        {
            this._map.RemoveMapObject(this._guideMapRoute);
            this._guideMapRoute = null;
        }

        /// <summary>
        /// Actualiza la información de posición
        /// </summary>
        private void UpdatePositionInformation()
        {
            var position = this._pm.CurrentPosition;
            // Speed comes in m/s and is shown in km/h. For example, 10 m/s is shown as 36 km/h. A
            // value of -1 means there is no valid speed.
            this.Guide.Speed = (position != null && position.IsValid && position.Speed >= 0d)
                                ? (position.Speed * 3.6) // to km/h
                                : -1d;

            var roadElement = this._pm.RoadElement;
            if (roadElement != null)
            {
                this.Guide.LaneInformation = roadElement.RoadName;
                // The speed limit is converted from m/s to km/h and rounded. For example, 13.89
                // m/s is shown as 14. 0 means no limit is known.
                this.Guide.SpeedLimit = Math.Round(roadElement.SpeedLimit * 3.6, 0);
            }
            else
            {
                this.Guide.LaneInformation = AppTexts.Navigator_Guide_No_GPS_Signal_Message;
                this.Guide.SpeedLimit = 0d;
            }
        }

        /// <summary>
        /// The position interval throttles guide UI updates. The ETA interval spaces out the
        /// arrival-time recalculations.
        /// </summary>
        private static readonly TimeSpan PositionUpdateInterval = TimeSpan.FromSeconds(3);
        private static readonly TimeSpan EtaUpdateInterval = TimeSpan.FromSeconds(60);

        /// <summary>
        /// Última actualización de la posición
        /// </summary>
        private DateTime _lastPositionUpdate;

        /// <summary>
        /// Última actualización del tiempo de llegada
        /// </summary>
        private DateTime _lastEtaUpdate;

        /// <summary>
        /// Actualiza los valores calculados a partir de la maniobra
        /// </summary>
        private void UpdateValuesFromManeuver()
        {
            // Actualizamos la distancia a la maniobra
            var currentManeuverDistance = (int)this._navigationManager.DistanceToCurrentManeuver;
            // Distances above 1000 m round up to the next whole kilometre, and shorter ones are
            // truncated to a multiple of 5 m. For example, 1001 m and 1500 m both become 2000 m,
            // 1000 m stays 1000 m, 987 m becomes 985 m and 4 m becomes 0. The shown distance only
            // ever decreases until UpdateManeuver resets it for the next maneuver, so a slightly
            // larger reading never makes it jump back up.
            currentManeuverDistance = (currentManeuverDistance > 1000) ? (int)Math.Ceiling(currentManeuverDistance / 1000d) * 1000 : (currentManeuverDistance / 5 * 5);
            if (currentManeuverDistance <= 0)
            {
                this.Guide.ManeuverDistance = 0;
            }
            else if (currentManeuverDistance < this.Guide.ManeuverDistance)
            {
                this.Guide.ManeuverDistance = currentManeuverDistance;
            }

            // Actualizamos el tiempo de llegada cada cierto intervalo
            if ((this._lastPositionUpdate - this._lastEtaUpdate) >= EtaUpdateInterval)
            {
                // ETA and traffic delay are refreshed only when at least 60 s of position-update
                // time has passed since the last refresh. Position updates move in steps of at
                // least 3 s. For example, with the last refresh at t = 0 s, an update at t = 57 s
                // skips it and one at t = 60 s refreshes.
                this._lastEtaUpdate = this._lastPositionUpdate;
                var timeToArrivalWithoutTrafficPenalty = this._navigationManager.TimeToArrivalWithTraffic(TrafficPenaltyMode.Disabled, false);
                var timeToArrivalWithTrafficPenalty = this._navigationManager.TimeToArrivalWithTraffic(TrafficPenaltyMode.Optimal, false);
                // -1 es que no queda tiempo de llegada
                if (timeToArrivalWithTrafficPenalty < 0)
                {
                    this.Guide.Eta = null;
                    this.Guide.TrafficDelay = TimeSpan.Zero;
                }
                else
                {
                    // The time to arrival is treated as seconds from now.
                    this.Guide.Eta = DateTime.Now.AddSeconds(timeToArrivalWithTrafficPenalty);
                    // El tiempo extra que nos estamos dando con el trafico
                    var offset = (timeToArrivalWithTrafficPenalty - timeToArrivalWithoutTrafficPenalty);
                    // The traffic delay is the time with traffic minus the time without traffic.
                    // For example, 1500 s minus 1200 s gives a 300 s delay. A negative difference,
                    // or an unknown time without traffic, shows no delay.
                    this.Guide.TrafficDelay = (timeToArrivalWithoutTrafficPenalty < 0 || offset < 0) ? TimeSpan.Zero : TimeSpan.FromSeconds(offset);
                }
            }
        }

        /// <summary>
        /// Actualiza la maniobra actual
        /// </summary>
        private void UpdateManeuver()
        {
            var maneuver = this._navigationManager.CurrentManeuver;
            if (maneuver != null)
            {
                this.Guide.ManeuverDistance = maneuver.DistanceFromPreviousManeuver;
                this.Guide.RoadNumber = maneuver.NextRoadNumber;

                var signpost = maneuver.Signpost;

                if (signpost != null)
                {
                    this.Guide.RoadBackgroundColor = signpost.BackgroundColor;
                    this.Guide.RoadForegroundColor = signpost.ForegroundColor;
                    this.Guide.ExitNumber = signpost.ExitNumber;
                    this.Guide.ExitText = signpost.ExitText;
                }
                else
                {
                    this.Guide.ExitNumber = null;
                    this.Guide.ExitText = null;
                    // Colours from an earlier signpost are kept. Default colours are applied only
                    // when the foreground is still transparent.
                    if (this.Guide.RoadForegroundColor == Color.Transparent)
                    {
                        this.Guide.RoadBackgroundColor= Color.Transparent;
                        this.Guide.RoadForegroundColor = Theme.PrimaryContrast;
                    }
                }

                // A maneuver with neither action nor turn defined is taken as the start of the
                // route.
                if (maneuver.Action == ManeuverAction.Undefined && maneuver.Turn == ManeuverTurn.Undefined)
                {
                    this.Guide.ManeuverIcon = ManeuverIcon.None;
                    this.Guide.ManeuverText = AppTexts.Navigator_Guide_StartOfRoute_Message;
                }
                else
                {
                    this.Guide.ManeuverIcon = maneuver.Icon;

                    if (this.Guide.ManeuverIcon == ManeuverIcon.None)
                    {
                        this.Guide.ManeuverText = AppTexts.Navigator_Guide_StartOfRoute_Message;
                    }
                    else
                    {
                        // @Context No usamos TimeToNextManeuver ni DistanceToNextManeuver porque no muestran los valores que queremos mostrar
                        var nextRoadName = maneuver.NextRoadName;

                        // The text falls back from the next road name, to "continue on" the
                        // current road, to a generic "continue" text.
                        if (string.IsNullOrWhiteSpace(nextRoadName))
                        {
                            nextRoadName = maneuver.RoadName;
                            nextRoadName = string.IsNullOrWhiteSpace(nextRoadName)
                                            ? AppTexts.Navigator_Guide_ContinueOnTheCurrentRoad_Message
                                            : string.Format(AppTexts.Navigator_Guide_ContinueOn_Message, nextRoadName);
                        }

                        this.Guide.ManeuverText = nextRoadName;
                    }
                }
            }
            else
            {
                // Without a maneuver, the off-route text is shown only when navigation is not
                // active. While navigation is active, the previous values stay.
                if (this._navigationManager.NavigationState != NavigationState.Active)
                {
                    // No se puede determinar en que ruta está
                    this.Guide.ManeuverDistance = 0;
                    this.Guide.ManeuverText = AppTexts.Navigator_Guide_PlaceYourSelfOnTheRoute_Message;
                    this.Guide.ManeuverIcon = ManeuverIcon.None;
                }
            }
        }

        #region Guide events

        /// <summary>
        /// Nos subscribimos a los eventos de la guía
        /// </summary>
        private void StartListeningGuideEvents()
        {
            // Monitorización de la aplicación
            this._pm.PositionUpdated += this.Guide_PositionUpdated;

            this._navigationManager.GpsLost += this.Guide_GpsLost;
            this._navigationManager.GpsRestored += this.Guide_GpsRestored;
            this._navigationManager.ManeuverEvent += this.Guide_ManeuverEvent;
            this._navigationManager.RerouteBegin += this.Guide_RerouteBegin;
            this._navigationManager.RerouteEnd += this.Guide_RerouteEnd;
            this._navigationManager.RouteUpdated += this.Guide_RouteUpdated;
            this._navigationManager.RunningStateChange += this.Guide_RunningStateChange;
        }

        /// <summary>
        /// Nos desubscribimos a los eventos de la guía
        /// </summary>
        private void StopListeningGuideEvents()
        {
            this._pm.PositionUpdated -= this.Guide_PositionUpdated;

            this._navigationManager.GpsLost -= this.Guide_GpsLost;
            this._navigationManager.GpsRestored -= this.Guide_GpsRestored;
            this._navigationManager.ManeuverEvent -= this.Guide_ManeuverEvent;
            this._navigationManager.RerouteBegin -= this.Guide_RerouteBegin;
            this._navigationManager.RerouteEnd -= this.Guide_RerouteEnd;
            this._navigationManager.RouteUpdated -= this.Guide_RouteUpdated;
            this._navigationManager.RunningStateChange -= this.Guide_RunningStateChange;
        }

        private void Guide_RouteUpdated(object sender, IRoute e)
        {
            // @Info: Se ha cambiado el recorrido, pueden ser múltiples casos.
            // Cambio de las variables de estado y error
            this._guideRoute = e;

            // Cambio del renderizado del mapa
            if (this._guideMapRoute != null)
            {
                this._map.RemoveMapObject(this._guideMapRoute);
            }

            // A null route leaves nothing drawn and skips the guide value updates.
            if (e == null)
            {
                this._guideMapRoute = null;
                return;
            }

            // The rerouted route replaces the drawn one, and the guide values are refreshed at
            // once.
            this._map.AddMapObject(this._guideMapRoute = new MapRoute(e));

            // Actualización de la variables de la guía según la carga inicial
            this.UpdatePositionInformation();
            this.UpdateValuesFromManeuver();
            this.UpdateManeuver();
        }

        private void Guide_RerouteEnd(object sender, IRouteResult e)
        {
            this.Guide.ReRouting = false;
        }

        private void Guide_RerouteBegin(object sender, EventArgs e)
        {
            this.Guide.ReRouting = true;
        }

        private void Guide_ManeuverEvent(object sender, EventArgs e)
        {
            this.UpdateManeuver();
        }

        private void Guide_GpsRestored(object sender, EventArgs e)
        {
            this.UpdatePositionInformation();
        }

        private void Guide_GpsLost(object sender, EventArgs e)
        {
            this.UpdatePositionInformation();
        }

        /// <summary>
        /// Cada vez que cambia la posición
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Guide_PositionUpdated(object sender, EventArgs e)
        {
            // El evento es extraño y hay que ponerle controles
            if (this._navigationManager.NavigationState == NavigationState.Active)
            {
                // Limitamos las actualizaciones de la UI a una cada cierto intervalo
                if ((DateTime.Now - this._lastPositionUpdate) >= PositionUpdateInterval)
                {
                    // UI updates are limited to one every 3 s and only while navigation is active.
                    this._lastPositionUpdate = DateTime.Now;
                    this.UpdatePositionInformation();
                    this.UpdateValuesFromManeuver();
                }
            }
        }

        private void Guide_RunningStateChange(object sender, EventArgs e)
        {
            // GuideNavigationState reads the manager directly, so its change must be raised by
            // hand. On Idle the end-of-route message stays until the user closes the guide.
            this.RaisePropertyChanged(nameof(GuideNavigationState));

            if (this._navigationManager.NavigationState == NavigationState.Idle)
            {
                this.Guide.Reset();
                this.Guide.ManeuverIcon = ManeuverIcon.Signpost;
                this.Guide.ManeuverText = AppTexts.Navigator_Guide_EndOfRoute_Message;

                Settings.Current.NavigatorGuideRunning = false;
            }
        }
        #endregion
        #endregion

        /// <summary>
        /// The screen-on request is dropped while the app sleeps and restored on resume, but only
        /// during guidance.
        /// </summary>
        public void OnSleep()
        {
            // Mantener el dispositivo activo
            if (this.NavigatorMapMode == NavigatorMapMode.Guide)
            {
                DeviceDisplay.KeepScreenOn = false;
            }
        }

        public void OnResume()
        {
            // Mantener el dispositivo activo
            if (this.NavigatorMapMode == NavigatorMapMode.Guide)
            {
                DeviceDisplay.KeepScreenOn = true;
            }
        }
    }
}
