/*
 * Shows one promotion's details and a small fixed map of its nearest or requested shop, and lets
 * the user favorite it, open its landing link, call the shop or navigate to it. Init must run
 * first: it stores the ids and builds Details, which every command and OnMapReady read. OnMapReady
 * picks the shop and sets ClosetsPlace and Distance. CallShop and NavigateToShop do nothing until
 * that shop is set. Each command sets IsBusy for its run, and IsBusy also gates their can-execute
 * state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using PelteTix.Commands;
using PelteTix.Helpers;
using PelteTix.Interfaces;
using PelteTix.Models;
using PelteTix.Mvvm;
using PelteTix.Services;
using PelteTix.Views.Marketing;
using PelteTix.Views.MyCar;
using PelteTix.Views.Navigator;
using PelteTix.Services.Analytics;
using Newtonsoft.Json;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.HereMaps;

namespace PelteTix.ViewModels.Marketing
{
    public class PromotionDetailsViewModel : BaseViewModel, ICancelablePage
    {
        public DelegateCommand CancelCommand { get; }
        public DelegateCommand ToggleFavoriteCommand { get; }        
        public DelegateCommand LandingMoreCommand { get; }
        public DelegateCommand CallShopCommand { get; }
        public DelegateCommand NavigateToShopCommand { get; }
        public DelegateCommand SeeAllPlacesMapCommand { get; }
        public Command<IMapInterface> OnMapReadyCommand { get; }        

        /// <summary>
        /// Bound model built in Init; commands and the map handler dereference it, so Init must run
        /// before any of them.
        /// </summary>
        private PromotionDetailsModel _details;
        private long _participantId;
        private long _notificationId;
        private bool _showIndicators;
        /// <summary>
        /// Place id to show first; if no place has this id, OnMapReady falls back to the place
        /// nearest the user.
        /// </summary>
        private long _requestedPlaceId;

        private IMapInterface _map;
        

        public PromotionDetailsViewModel()
            : base(PageName.PromotionDetails)
        {
            CancelCommand = CreateCancelCommand(ButtonLabel.Back);
            ToggleFavoriteCommand = new DelegateCommand(ToggleFavorite).ObservesCanExecute(() => IsNotBusy);            
            LandingMoreCommand = new DelegateCommand(Landing).ObservesCanExecute(() => IsNotBusy);
            CallShopCommand = new DelegateCommand(CallShop).ObservesCanExecute(() => IsNotBusy);
            NavigateToShopCommand = new DelegateCommand(NavigateToShop).ObservesCanExecute(() => IsNotBusy);
            // Pushes the places map with the place list, title and requested id; the final
            // delegate yields true only when there are two or more places.
            SeeAllPlacesMapCommand = CreatePushPageCommand(typeof(PromotionPlacesMapPage), ButtonLabel.PromotionPlaceMap,
                () => new object [] { Details.Places, Details.Title, _requestedPlaceId }, null,
                () => Task.FromResult(Details.Places.Count > 1));
            OnMapReadyCommand = new Command<IMapInterface>(OnMapReady);
        }
        
        public PromotionDetailsModel Details
        {
            get => _details;
            set => SetProperty(ref _details, value);
        }

        public bool ShowIndicators
        {
            get => _showIndicators;
            set => SetProperty(ref _showIndicators, value);
        }

        /// <summary>
        /// Favorite state is read from the stored favorites list, which holds participant ids.
        /// </summary>
        public void Init(long participantId, long notificationId, PromotionDetails promotionDetails, bool isNew, long requestedPlaceId)
        {
            _participantId = participantId;
            _notificationId = notificationId;
            _requestedPlaceId = requestedPlaceId;
            
            Details = new PromotionDetailsModel(promotionDetails)
            {
                IsNew = isNew,
                IsFavorite = Settings.Current.PromotionsFavorites.Contains(participantId)
            };
            
            // Paging indicators are only worth showing when more than one image can be swiped.
            ShowIndicators = promotionDetails.ImagesIds.Length > 1;
        }

        /// <summary>
        /// Removing the id first and re-adding it only when now a favorite keeps the list free of
        /// duplicates. Assigning the list back runs the Settings setter, which mutating the list
        /// alone would not.
        /// </summary>
        private void ToggleFavorite()
        {
            IsBusy = true;
            
            AnalyticsLogButtonClick(ButtonLabel.PromotionToggleFavorite);
            var currentFavorites = Settings.Current.PromotionsFavorites;
            currentFavorites.Remove(_participantId);
            
            Details.IsFavorite = !Details.IsFavorite;
            
            if (Details.IsFavorite)
                currentFavorites.Add(_participantId);

            Settings.Current.PromotionsFavorites = currentFavorites;
            
            IsBusy = false;
        }
        
        /// <summary>
        /// A URL starting with the app protocol is an in-app link: the rest of the URL is the key,
        /// looked up in Tenant.PromotionsInAppUrl and sent as a message. An unknown or blank key
        /// does nothing and records no lead. Any other URL opens in the browser. The lead is
        /// recorded only after the message is sent or the browser opens. A malformed URL throws
        /// from the Uri constructor and lands in the catch block.
        /// </summary>
        private async void Landing()
        {
            IsBusy = true;
            
            AnalyticsLogButtonClick(ButtonLabel.PromotionSeeMore);
            
            try
            {
                var urlString = Details.ExternalUrl.Trim();
                
                if (urlString.StartsWith(Tenant.ApplicationProtocol))
                {
                    var key = urlString.Substring(Tenant.ApplicationProtocol.Length);

                    if (!string.IsNullOrWhiteSpace(key) && Tenant.PromotionsInAppUrl.TryGetValue(key, out var message))
                    {
                        MessagingService.Current.SendMessage(message, key);
                        await DataStorage.MarketingLeadAsync(_participantId, _notificationId);
                    }
                }
                else
                {
                    await Browser.OpenAsync(new Uri(Details.ExternalUrl));
                    await DataStorage.MarketingLeadAsync(_participantId, _notificationId);
                }
            }
            catch (Exception e)
            {
                // The serialized Details goes into the error report so the failing URL can be
                // seen.
                CrashHelper.TrackError(e, new Dictionary<string, string>
                {
                    ["UserId"] = Settings.Current.CurrentUserId.ToString(),
                    ["Advertisement"] = JsonConvert.SerializeObject(Details)
                });
                System.Diagnostics.Debugger.Break();
            }

            // Outside the try, so busy is cleared whether or not the link failed.
            IsBusy = false;
        }

        private async void CallShop()
        {
            // Null until OnMapReady has chosen a place, for example when the promotion has no
            // places.
            if (ClosetsPlace == null)
                return;
            IsBusy = true;
            AnalyticsLogButtonClick(ButtonLabel.PromotionPhoneToShop);
            await CallPhoneHelper.CallPhone(ClosetsPlace.Phone);
            IsBusy = false;
        }

        private async void NavigateToShop()
        {
            if (ClosetsPlace == null)
                return;
            IsBusy = true;
            AnalyticsLogButtonClick(ButtonLabel.PromotionNavigateToShop);
            await Navigation.PushAsync(new NavigatorPage(
                new GeoCoordinates(ClosetsPlace.Latitude, ClosetsPlace.Longitude), 
                ClosetsPlace.Name, ClosetsPlace.Address));
            IsBusy = false;
        }

        private PromotionPlace _closestPlace;
        private double _distance;

        public PromotionPlace ClosetsPlace
        {
            get => _closestPlace;
            set => SetProperty(ref _closestPlace, value);
        }

        public double Distance
        {
            get => _distance;
            set => SetProperty(ref _distance, value);
        }
        
        /// <summary>
        /// With no places it returns before storing the map, and ClosetsPlace stays null.
        /// </summary>
        private async void OnMapReady(IMapInterface map)
        {
            if (Details.Places.Count == 0)
                return;
            
            _map = map;
            
            // All gestures are disabled, so the map acts as a fixed preview around the chosen
            // shop.
            _map.PanningEnabled = false;
            _map.PinchEnabled = false;
            _map.RotateEnabled = false;
            _map.DoubleTapEnabled = false;
            _map.TwoFingerTapEnabled = false;
            _map.TiltEnabled = false;
            
            await Task.Delay(20);

            // The map is first centred on the user's last known position, which also serves as the
            // reference point for the nearest-place search.
            var center = MapsHelper.LastKnownPositionFromAnySource;
            _map.Center = center;
            
            var place = Details.Places.FirstOrDefault(p => p.Id == _requestedPlaceId);
            if (place == null)
            {
                // Linear search for the nearest place: with places at 300 and 1200 from the user,
                // the one at 300 is chosen.
                var distance = double.MaxValue;
                foreach (var p in Details.Places)
                {
                    var d = center.DistanceTo(new GeoCoordinates(p.Latitude, p.Longitude));
                    if (d < distance)
                    {
                        distance = d;
                        place = p;
                    }
                }
            }

            // With a non-empty list this stays null only if no distance compares below
            // double.MaxValue.
            if (place == null)
                return;
            
            center = new GeoCoordinates(place.Latitude, place.Longitude);

            // Other places within 500 of the chosen one, as measured by DistanceTo, get small
            // markers. The chosen place gets the big marker, added last.
            foreach (var p in Details.Places)
            {
                if (p == place)
                    continue;
                
                var c = new GeoCoordinates(p.Latitude, p.Longitude);
                if (center.DistanceTo(c) <= 500)
                    _map.AddMapObject(new MapMarker(c, MapsHelper.MarkerPromotion));
            }
            _map.AddMapObject(new MapMarker(center, MapsHelper.MarkerPromotionBig));
            
            _map.Center = center;
            // The zoom box is centred on the chosen place with radius 250, half the marker cutoff,
            // so some small markers may fall outside the view.
            _map.ZoomTo(GeoBoundingBox.FromCenterAndRadius(center, 250), MapAnimation.None);

            // Distance is measured from the user's position, which was read again here, not from
            // the earlier map center.
            Distance = MapsHelper.LastKnownPositionFromAnySource.DistanceTo(center);
            ClosetsPlace = place;
        }
    }
}
