/*
 * Describes one selectable place on the navigator map, built from raw coordinates, an address, a
 * search result or a saved favorite. Each constructor sets the identifying fields first. It then
 * creates the map marker from Position and, in every case but the favorite one, looks up a
 * matching saved favorite in Settings.
 */
using System.Linq;
using Xamarin.Forms.HereMaps;
using PelteTix.Helpers;
using PelteTix.Models;
using PelteTix.Mvvm;
using PelteTix.Services;

namespace PelteTix.ViewModels.Navigator
{
    public class NavigatorPlaceModel : BindableBase
    {
        private string _name;
        private string _vicinity;


        public NavigatorPlaceModel(GeoCoordinates geoCoordinates, string name, string vicinity = null)
        {
            Name = name;
            Vicinity = vicinity;
            Position = geoCoordinates;
            CreateMarker();
            FindFavorite();
        }

        /// <summary>
        /// address must not be null; its FormattedAddress becomes the Vicinity used by the favorite
        /// lookup.
        /// </summary>
        public NavigatorPlaceModel(GeoCoordinates geoCoordinates, string name, IAddress address)
        {
            Name = name;
            Vicinity = address.FormattedAddress;
            Address = address;
            Position = geoCoordinates;
            CreateMarker();
            FindFavorite();
        }

        public NavigatorPlaceModel(NavigatorSearchResult search)
        {
            Id = search.Id;
            Name = search.Name;
            Vicinity = search.Vicinity;
            Position = search.Position;
            Icon = search.Icon;
            DetailsRequest = search.DetailsRequest;
            Place = search.Place;
            CreateMarker();
            FindFavorite();
        }

        public NavigatorPlaceModel(NavigatorFavoriteItem favorite)
        {
            Id = favorite.Id;
            Name = favorite.Name;
            Vicinity = favorite.Vicinity;
            Position = favorite.Position;
            // A place built from a favorite links to it directly instead of searching the saved
            // list.
            Favorite = favorite;
            CreateMarker();
        }

        public string Name
        {
            get => _name;
            set => SetProperty(ref _name, value);
        }

        public string Vicinity
        {
            get => _vicinity;
            set => SetProperty(ref _vicinity, value);
        }

        public string Id { get; }

        public GeoCoordinates Position { get; }

        public MapMarker Marker { get; private set; }

        public NavigatorFavoriteItem Favorite { get; private set; }

        public string Icon { get; }

        public IPlaceRequest DetailsRequest { get; }

        public IPlace Place { get; }

        public IAddress Address { get; }


        private void CreateMarker()
        {
            // Reads Position, so constructors must assign it before calling this.
            Marker = new MapMarker(Position, MapsHelper.MarkerNavigatorGeneric) {ZIndex = NavigatorViewModel.ZIndexPlace};
        }

        /// <summary>
        /// Picks the first saved favorite whose Id matches (when Id is set), whose Position is
        /// equal, or whose Vicinity matches (when set). Places from the first two constructors have
        /// no Id, so only Position or Vicinity can match.
        /// </summary>
        private void FindFavorite()
        {
            Favorite = Settings.Current.NavigatorFavorites.FirstOrDefault(f => ((Id != null && f.Id == Id) || f.Position == Position || (Vicinity != null && f.Vicinity == Vicinity)));
        }
    }
}
