/*
 * Static map utilities that decide whether the map engine may start, pick a position to center on,
 * hold marker icons and car routing options, keep the navigator search history and favorites,
 * choose a voice for the current UI culture and turn route maneuvers into localized text.
 * InitMapEngineAsync drives startup: when prompting, it calls RequestForPermissionAsync, which
 * calls HasPermissionsAsync first; otherwise it calls HasPermissionsAsync alone. It then starts
 * the engine and records a usage through MapsUsage. The history and favorites methods read a list
 * from Settings.Current, build the new list and assign it back. RestoreNavigatorVoiceSkin only
 * looks among installed voices, while LoadNavigatorVoiceSkin downloads the catalog and may install
 * a package first.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using PelteTix.I18N;
using PelteTix.Interfaces;
using PelteTix.I18N.Resources;
using PelteTix.Models;
using PelteTix.Services;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.HereMaps;
using Permission = PelteTix.Services.Permission;
using PermissionStatus = PelteTix.Services.PermissionStatus;

namespace PelteTix.Helpers
{
    public class MapsHelper
    {
        /// <summary>
        /// Outcome of InitMapEngineAsync. NoPermissions means the user accepted the explanation
        /// dialog. Cancelled means they declined it, or prompting was off while access or GPS was
        /// missing. Error means the engine reported an init error.
        /// </summary>
        public enum InitMapResult
        {
            Initialized,
            NoPermissions,
            Error,
            Cancelled
        }

        public enum MapUsageType
        {
            Location = 1,
            Guide = 2
        }

        public const double MapMarkerHeight = 32d;

        public const double MapMarkerBigHeight = 35d;

        /// <summary>
        /// Permissions checked on iOS; the Android list below is used on every platform that is not
        /// iOS.
        /// </summary>
        private static readonly Permission[] PermissionsListIos = {Permission.LocationWhenInUse};

        private static readonly Permission[] PermissionsListAndroid = {Permission.LocationWhenInUse};

        /// <summary>
        /// The second argument sets which point of the image sits on the coordinate: BottomCenter
        /// for most small markers, Center for the big, route, stopped and navigator ones.
        /// MarkerCarRepairShop passes none and takes the constructor's default.
        /// </summary>
        public static readonly MapMarkerIcon MarkerGeneric =
            new MapMarkerIcon("marker_generic", MapRelativePosition.BottomCenter);

        public static readonly MapMarkerIcon MarkerGenericBig =
            new MapMarkerIcon("marker_generic_big", MapRelativePosition.Center);

        public static readonly MapMarkerIcon MarkerRouteStart =
            new MapMarkerIcon("marker_route_start", MapRelativePosition.Center);

        public static readonly MapMarkerIcon MarkerRouteEnd =
            new MapMarkerIcon("marker_route_end", MapRelativePosition.Center);

        public static readonly MapMarkerIcon MarkerAlert =
            new MapMarkerIcon("marker_alert", MapRelativePosition.BottomCenter);

        public static readonly MapMarkerIcon MarkerAlertBig =
            new MapMarkerIcon("marker_alert_big", MapRelativePosition.Center);

        public static readonly MapMarkerIcon MarkerMovement =
            new MapMarkerIcon("marker_movement", MapRelativePosition.BottomCenter);

        public static readonly MapMarkerIcon MarkerStopped =
            new MapMarkerIcon("marker_stopped", MapRelativePosition.Center);

        public static readonly MapMarkerIcon MarkerPromotion =
            new MapMarkerIcon("marker_promotion", MapRelativePosition.BottomCenter);

        public static readonly MapMarkerIcon MarkerPromotionBig =
            new MapMarkerIcon("marker_promotion_big", MapRelativePosition.Center);

        public static readonly MapMarkerIcon MarkerPromotionFavorite =
            new MapMarkerIcon("marker_promotion_favorite", MapRelativePosition.BottomCenter);

        public static readonly MapMarkerIcon MarkerPromotionFavoriteBig =
            new MapMarkerIcon("marker_promotion_favorite_big", MapRelativePosition.Center);

        public static readonly MapMarkerIcon MarkerCarRepairShop =
            new MapMarkerIcon("marker_car_repair_shop");

        public static readonly MapMarkerIcon MarkerCarRepairShopBig =
            new MapMarkerIcon("marker_car_repair_shop_big", MapRelativePosition.Center);

        public static readonly MapMarkerIcon MarkerNavigatorGeneric =
            new MapMarkerIcon("marker_navigator_generic", MapRelativePosition.Center);

        public static readonly MapMarkerIcon MarkerNavigatorFavoriteGeneric =
            new MapMarkerIcon("marker_navigator_favorite_generic", MapRelativePosition.Center);

        public static readonly MapMarkerIcon MarkerNavigatorFavoriteHome =
            new MapMarkerIcon("marker_navigator_favorite_home", MapRelativePosition.Center);

        public static readonly MapMarkerIcon MarkerNavigatorFavoriteWork =
            new MapMarkerIcon("marker_navigator_favorite_work", MapRelativePosition.Center);

        public static readonly MapMarkerIcon MarkerNavigatorFavoriteMyCar =
            new MapMarkerIcon("marker_navigator_favorite_my_car", MapRelativePosition.Center);

        /// <summary>
        /// Car routing options for the preferences screen; each tuple pairs a routing flag with its
        /// icon resource name and localized label, in the order they are listed.
        /// </summary>
        public static readonly (RoutingOption option, string icon, string name)[] CarRoutingPreferences =
        {
            (RoutingOption.AvoidHighway, "ic_nav_routing_car_config_highway", 
                AppTexts.Navigator_RoutingPreferences_Car_Highway),
            (RoutingOption.AvoidTollRoad, "ic_nav_routing_car_config_toll_road", 
                AppTexts.Navigator_RoutingPreferences_Car_TollRoad),
            (RoutingOption.AvoidBoatFerry, "ic_nav_routing_car_config_boat_ferry", 
                AppTexts.Navigator_RoutingPreferences_Car_BoatFerry),
            (RoutingOption.AvoidTunnel, "ic_nav_routing_car_config_tunnel", 
                AppTexts.Navigator_RoutingPreferences_Car_Tunnel),
            (RoutingOption.AvoidDirtRoad, "ic_nav_routing_car_config_dirt_road", 
                AppTexts.Navigator_RoutingPreferences_Car_DirtRoad),
            (RoutingOption.AvoidCarShuttleTrain, "ic_nav_routing_car_config_car_shuttle_train", 
                AppTexts.Navigator_RoutingPreferences_Car_CarShuttleTrain)
        };
        
        /// <summary>
        /// Tries four sources in turn: the positioning manager's current position, then its last
        /// known position, then the platform's last known location, then the tenant's default map
        /// center. Any exception in the first three steps is swallowed, so the result is never
        /// null.
        /// </summary>
        public static GeoCoordinates LastKnownPositionFromAnySource
        {
            get
            {
                Location location = null;
                try
                {
                    IPositioningManager positioningManager = MapServices.PositioningManager;
                    if (positioningManager.CurrentPosition.IsValid)
                        return positioningManager.CurrentPosition.Coordinates;
                    if (positioningManager.LastKnownPosition.IsValid)
                        return positioningManager.LastKnownPosition.Coordinates;

                    // A getter cannot await, so .Result blocks the caller until the lookup ends; a
                    // failure surfaces as an exception caught below.
                    location = Geolocation.GetLastKnownLocationAsync().Result;
                }
                catch
                {
                    // ignored
                }

                if (location != null)
                    return new GeoCoordinates(location.Latitude, location.Longitude);

                return new GeoCoordinates(Tenant.DefaultMapCenterLatitude, Tenant.DefaultMapCenterLongitude);
            }
        }

        /// <summary>
        /// Returns the permissions that are still not granted after asking, and an empty list when
        /// all are granted, including when HasPermissionsAsync already passed and nothing was
        /// asked. A permission absent from the result dictionary is not reported, because the
        /// filter requires its key.
        /// </summary>
        public static async Task<List<Permission>> RequestForPermissionAsync()
        {
            if (await HasPermissionsAsync())
                return new List<Permission>();

            Permission[] permissionsList = Device.RuntimePlatform == Device.iOS
                ? PermissionsListIos
                : PermissionsListAndroid;

            Dictionary<Permission, PermissionStatus> results =
                await PlatformSpecific.Current.RequestPermissionsAsync(permissionsList);
            return permissionsList.Where(permission =>
                results.ContainsKey(permission) && results[permission] != PermissionStatus.Granted).ToList();
        }

        /// <summary>
        /// True only when every permission in the platform list reports Granted; it stops at the
        /// first one that does not.
        /// </summary>
        public static async Task<bool> HasPermissionsAsync()
        {
            Permission[] permissionsList = Device.RuntimePlatform == Device.iOS
                ? PermissionsListIos
                : PermissionsListAndroid;
            foreach (Permission permission in permissionsList)
            {
                if (await PlatformSpecific.Current.CheckPermissionStatusAsync(permission) !=
                    PermissionStatus.Granted)
                    return false;
            }

            return true;
        }
    

        /// <summary>
        /// When the engine is already initialized, all checks are skipped and it returns
        /// Initialized. With askForPermissions, a missing permission or disabled GPS shows a dialog
        /// and stops. Without it, the same conditions return Cancelled silently. After init
        /// succeeds, a Location usage is recorded only when askForPermissions is true.
        /// </summary>
        public static async Task<InitMapResult> InitMapEngineAsync(bool askForPermissions = true)
        {
            if (!MapServices.MapEngine.IsInitialized)
            {
                // Verify permissions
                if (askForPermissions)
                {
                    List<Permission> requestResult = await RequestForPermissionAsync();
                    if (requestResult.Count > 0)
                    {
                        // Only the first denied permission gets a dialog, because the return
                        // inside the loop ends the method on its first pass.
                        foreach (Permission permission in requestResult)
                        {
                            string title, msg;
                            if (permission == Permission.Storage)
                            {
                                title = AppTexts.Maps_CannotInitialize_Missing_Storage_Permission_Title;
                                msg = AppTexts.Maps_CannotInitialize_Missing_Storage_Permission_Message;
                            }
                            else
                            {
                                title = AppTexts.Maps_CannotInitialize_Missing_Location_Permission_Title;
                                msg = AppTexts.Maps_CannotInitialize_Missing_Location_Permission_Message;
                            }

                            // Tenant.ProductName fills the message's placeholder. Accept maps to
                            // NoPermissions and Cancel to Cancelled; the engine is not started
                            // either way.
                            return await AlertUtil.QuestionAsync(title, string.Format(msg, Tenant.ProductName),
                                AppTexts.ButtonAccept, AppTexts.ButtonCancel)
                                ? InitMapResult.NoPermissions
                                : InitMapResult.Cancelled;
                        }
                    }

                    // Permissions are granted here, but location services are off, so startup
                    // stops with its own dialog.
                    if (!PlatformSpecific.Current.IsGeolocationEnabled)
                    {
                        return await AlertUtil.QuestionAsync(AppTexts.Maps_CannotInitialize_GPS_Title,
                            AppTexts.Maps_CannotInitialize_GPS,
                            AppTexts.ButtonAccept, AppTexts.ButtonCancel)
                            ? InitMapResult.NoPermissions
                            : InitMapResult.Cancelled;
                    }
                }
                else if (!await HasPermissionsAsync() ||
                         !PlatformSpecific.Current.IsGeolocationEnabled)
                {
                    // Without prompting, no dialog is shown; a missing permission or disabled GPS
                    // just ends the attempt.
                    return InitMapResult.Cancelled;
                }

                // InitAsync runs only while Status is NotInitialized. Any other status, such as an
                // earlier failure code, is reused as the result without a new attempt.
                MapEngineInitError result = MapServices.MapEngine.Status == MapEngineInitError.NotInitialized
                    ? await MapServices.MapEngine.InitAsync()
                    : MapServices.MapEngine.Status;
                if (result != MapEngineInitError.None)
                {
                    await AlertUtil.AlertAsync(AppTexts.Maps_EngineInitializationError_Title,
                        AppTexts.Maps_EngineInitializationError);
                    return InitMapResult.Error;
                }
            }

            // This runs on every prompting call that reaches here, including calls where the
            // engine was already initialized.
            if (askForPermissions)
                MapsUsage(MapUsageType.Location);
            return InitMapResult.Initialized;
        }

        /// <summary>
        /// Passes the enum's integer value (Location 1, Guide 2) with a count of 1. Being async
        /// void, the caller cannot wait for the write or catch an error from it.
        /// </summary>
        public static async void MapsUsage(MapUsageType type)
        {
            await DataStorage.AppUsageAsync((int)type, 1);
        }

        /// <summary>
        /// Treats a coordinate as unset when either part is exactly zero: (0, 10) gives false and
        /// (41.4, 2.1) gives true. NaN also gives false, since Math.Abs(NaN) &gt; 0 is false.
        /// </summary>
        public static bool AreValidCoordinates(double lat, double lng)
        {
            return Math.Abs(lat) > 0 && Math.Abs(lng) > 0;
        }

        /// <summary>
        /// Yields null instead of a GeoCoordinates when AreValidCoordinates rejects the pair.
        /// </summary>
        public static GeoCoordinates CreateGeoCoordinatesIfValid(double lat, double lng)
        {
            return AreValidCoordinates(lat, lng) ? new GeoCoordinates(lat, lng) : null;
        }

        /// <summary>
        /// dflIcon is used only for types outside the four listed cases, falling back to
        /// "ic_favorite_generic" when it is null; Generic always returns its fixed name.
        /// </summary>
        public static string GetFavoriteIcon(NavigatorFavoriteType type, string dflIcon = null)
        {
            switch (type)
            {
                case NavigatorFavoriteType.Generic:
                    return "ic_favorite_generic";
                case NavigatorFavoriteType.MyCar:
                    return "ic_favorite_my_car";
                case NavigatorFavoriteType.Home:
                    return "ic_favorite_home";
                case NavigatorFavoriteType.Work:
                    return "ic_favorite_work";
            }

            return dflIcon ?? "ic_favorite_generic";
        }

        /// <summary>
        /// Generic and any type not listed share MarkerNavigatorFavoriteGeneric.
        /// </summary>
        public static MapMarkerIcon GetFavoriteMarkerIcon(NavigatorFavoriteType type)
        {
            switch (type)
            {
                case NavigatorFavoriteType.MyCar:
                    return MarkerNavigatorFavoriteMyCar;
                case NavigatorFavoriteType.Home:
                    return MarkerNavigatorFavoriteHome;
                case NavigatorFavoriteType.Work:
                    return MarkerNavigatorFavoriteWork;
            }

            return MarkerNavigatorFavoriteGeneric;
        }

        /// <summary>
        /// Turns a supported item into a history entry and puts it first; an unsupported type
        /// returns with the history unchanged. Cases are tested in order, so an object implementing
        /// several suggestion interfaces takes the first matching one, and IAutoSuggest catches the
        /// rest. id is used for suggestion types, while a place link uses its own Id.
        /// </summary>
        public static void AddToSearchHistoric(object item, string id = null)
        {
            List<NavigatorSearchHistoricItem> historic = Settings.Current.NavigatorSearchHistoric;
            NavigatorSearchHistoricItem historicItem;
            switch (item)
            {
                case IPlaceLink place:
               		historicItem = new NavigatorSearchHistoricItem(place.Id, place.Name, place.Vicinity, place.Position, place.IconUrl);
                    break;
                case IAutoSuggestPlace place:
					historicItem = new NavigatorSearchHistoricItem(id, place.Title, place.Vicinity, place.Position);
                    break;
                case IAutoSuggestSearch search:
					historicItem = new NavigatorSearchHistoricItem(id, search.Title);
                    break;
                case IAutoSuggestQuery query:
					historicItem = new NavigatorSearchHistoricItem(id, query.Title);
                    break;
                case IAutoSuggest suggest:
					historicItem = new NavigatorSearchHistoricItem(id, suggest.Title);
                    break;
                // An existing history entry is reused as it is and moved to the front.
                case NavigatorSearchHistoricItem historicFromItem:
					historicItem = historicFromItem;
					historic.Remove(historicFromItem);
                    break;
                default:
                    return;
            }
            
            // Drops every entry equal to the new one, so it appears once, then inserts it at index
            // 0, newest first.
            historic = historic.Where(i => !i.Equals(historicItem)).ToList();
            historic.Insert(0, historicItem);
            Settings.Current.NavigatorSearchHistoric = historic;
        }

        /// <summary>
        /// An equal favorite is replaced by the new one. The list is stored sorted by Name with the
        /// default string comparer, so insertion order is not kept.
        /// </summary>
        public static void AddToFavorites(NavigatorFavoriteItem favorite)
        {
            List<NavigatorFavoriteItem> favorites = Settings.Current.NavigatorFavorites;
            favorites = favorites.Where(i => !i.Equals(favorite)).ToList();
            favorites.Add(favorite);
            
            Settings.Current.NavigatorFavorites = favorites.OrderBy(f => f.Name).ToList();
        }
        
        /// <summary>
        /// Removes only the first entry equal to favorite and keeps the remaining order. The list
        /// is assigned back even when nothing matched.
        /// </summary>
        public static void DeleteFromFavorites(NavigatorFavoriteItem favorite)
        {
            List<NavigatorFavoriteItem> favorites = Settings.Current.NavigatorFavorites;
            favorites.Remove(favorites.FirstOrDefault(i => i.Equals(favorite)));
            
            Settings.Current.NavigatorFavorites = favorites;
        }

        /// <summary>
        /// Matches the installed voices by full culture name first ("es-ES" is lowercased to
        /// "es-es"), then by three-letter language code ("spa"). Both sides are lowercased. When
        /// neither matches, it returns false and the current voice is left as it is.
        /// </summary>
        public static bool RestoreNavigatorVoiceSkin()
        {
            string bcp47 = CultureInfo.CurrentUICulture.Name.ToLower();
            string marc = CultureInfo.CurrentUICulture.ThreeLetterISOLanguageName.ToLower();
            IList<IVoiceSkin> installed = MapServices.VoiceCatalog.InstalledVoicePackages;
            IVoiceSkin skin = installed.FirstOrDefault(p => p.Bcp47Code.ToLower() == bcp47)
                              ?? installed.FirstOrDefault(p => p.MarcCode.ToLower() == marc);
            if (skin == null)
                return false;
            MapServices.NavigationManager.VoiceSkin = skin;
            return true;
        }

        /// <summary>
        /// Picks a package in this order: TTS with the same culture name, non-TTS with the same
        /// name, TTS with the same three-letter code, then non-TTS with that code. It returns false
        /// only when downloading the catalog or installing fails. When no package matches, it still
        /// returns true and leaves the voice unchanged.
        /// </summary>
        public static async Task<bool> LoadNavigatorVoiceSkin()
        {
            IVoiceCatalog voiceCatalog = MapServices.VoiceCatalog;
            VoiceCatalogError result = await voiceCatalog.DownloadVoiceCatalogAsync();
            if (result != VoiceCatalogError.None)
            {
                Debugger.Break();
                return false;
            }

            string bcp47 = CultureInfo.CurrentUICulture.Name.ToLower();
            string marc = CultureInfo.CurrentUICulture.ThreeLetterISOLanguageName.ToLower();
            IList<IVoicePackage> allSkins = voiceCatalog.VoicePackages;
            IVoicePackage package = allSkins.FirstOrDefault(p => p.IsTts && p.Bcp47Code.ToLower() == bcp47) ??
                                    allSkins.FirstOrDefault(p => !p.IsTts && p.Bcp47Code.ToLower() == bcp47) ??
                                    allSkins.FirstOrDefault(p => p.IsTts && p.MarcCode.ToLower() == marc) ??
                                    allSkins.FirstOrDefault(p => !p.IsTts && p.MarcCode.ToLower() == marc);

            if (package != null)
            {
                if (!package.Installed)
                {
                    result = await voiceCatalog.InstallVoicePackageAsync(package.Id);
                    if (result != VoiceCatalogError.None)
                    {
                        Debugger.Break();
                        return false;
                    }
                }

                // The package may have just been installed above, so the skin is fetched from the
                // local catalog by its id.
                MapServices.NavigationManager.VoiceSkin = voiceCatalog.GetLocalVoiceSkin(package.Id);
            }

            return true;
        }
        
        /// <summary>
        /// Looks up resource keys built from the enum names, such as
        /// "Navigator_Maneuver_Action_{action}". When the action text is present, the turn text is
        /// lowercased and joined to it with the conjunction. When either is blank, they are joined
        /// with a space and Trim removes the leftover, so an empty action yields just the turn
        /// text.
        /// </summary>
        public static string RouteManeuver2Text(ManeuverAction action, ManeuverTurn turn)
        {
            string textAction = Translator.GetString($"Navigator_Maneuver_Action_{action}");
            string textTurn = Translator.GetString($"Navigator_Maneuver_Turn_{turn}");
            if (!string.IsNullOrWhiteSpace(textAction))
                textTurn = textTurn.ToLower();
            return (textAction + (!string.IsNullOrWhiteSpace(textAction) && !string.IsNullOrWhiteSpace(textTurn)
                ? AppTexts.Navigator_Maneuver_Conjuntion
                : " ") + textTurn).Trim();
        }
	}
}
