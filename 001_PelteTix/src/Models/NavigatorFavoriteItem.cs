/*
 * Data shapes for navigator search history, favorites and search results. History and favorite
 * items keep a GeoCoordinates position in memory but store it in JSON as separate latitude and
 * longitude numbers, which their JSON constructors turn back into a position. Both item kinds
 * define an Equals overload that treats entries as matching by id, position or names.
 * NavigatorSearchResult is built either from raw values or from a map place.
 */
using System;
using System.Collections.Generic;
using PelteTix.Mvvm;
using Xamarin.Forms.HereMaps;
using Newtonsoft.Json;
using PelteTix.Helpers;

namespace PelteTix.Models
{
    // Custom class for search History items linking to json file
    public class NavigatorSearchHistoricSubList : ObservableRangeCollection<object>
    {
        /// <summary>
        /// Wraps a group of entries with a flag marking whether the group holds history items.
        /// </summary>
        public NavigatorSearchHistoricSubList(IEnumerable<object> list, bool isHistoric) : base(list)
        {
            IsHistoric = isHistoric;
        }

        public bool IsHistoric { get; }
    }

    public class NavigatorSearchHistoricItem
    {
        public string Id { get; set; }
        public string Icon { get; set; }
        public string Title { get; set; }
        public string Vicinity { get; set; }

        /// <summary>
        /// Position itself is not serialized; the private Latitude and Longitude getters below
        /// write its parts, and they write null when it is unset.
        /// </summary>
        [JsonIgnore]
        public GeoCoordinates Position { get; set; }
        [JsonProperty]
        private double? Latitude => Position?.Latitude;
        [JsonProperty]
        private double? Longitude => Position?.Longitude;

        // Constructor to deserialize json file values
        [JsonConstructor]
        public NavigatorSearchHistoricItem(string icon, string title, string vicinity, double? latitude, double? longitude)
        {
            // Json.NET matches these parameters to JSON names ignoring case; Id is not a parameter
            // and is set afterwards through its public setter.
            Icon = icon;
            Title = title;
            Vicinity = vicinity;
            // A position is built only when both numbers are present, so a half-filled entry loads
            // with no position.
            if (latitude != null && longitude != null)
                Position = new GeoCoordinates(latitude.Value, longitude.Value);
        }

        public NavigatorSearchHistoricItem() { }

        public NavigatorSearchHistoricItem(string id, string title, string vicinity = null, GeoCoordinates position = null, string icon = null)
        {
            Id = id;
            Icon = icon;
            Title = title;
            Vicinity = vicinity;
            Position = position;
        }

        /// <summary>
        /// An overload, not an override of object.Equals, so default collection lookups ignore it.
        /// Items match on equal non-null Ids, on non-null positions equal under the == operator of
        /// GeoCoordinates, or on equal Title and Vicinity.
        /// </summary>
        public bool Equals(NavigatorSearchHistoricItem item) => 
            (Id != null && item.Id != null && Id == item.Id) || (Position != null && item.Position == Position) || (Title == item.Title && Vicinity == item.Vicinity);


    }

    public class NavigatorFavoriteItem
    {
        public string Id { get; set; }
        public NavigatorFavoriteType Type { get; set; }
        public string Name { get; set; }
        public string Vicinity { get; set; }

        [JsonIgnore]
        public GeoCoordinates Position { get; set; }

        [JsonProperty]
        private double? Latitude => Position?.Latitude;
        [JsonProperty]
        private double? Longitude => Position?.Longitude;

        // Constructors to deserialize json file values
        [JsonConstructor]
        public NavigatorFavoriteItem(string id, NavigatorFavoriteType type, string name, string vicinity, double? latitude, double? longitude)
        {
            // Same JSON round trip as the history item, with Id and Type also passed to the
            // constructor.
            Id = id;
            Type = type;
            Name = name;
            Vicinity = vicinity;
            if (latitude != null && longitude != null)
                Position = new GeoCoordinates(latitude.Value, longitude.Value);
        }

        public NavigatorFavoriteItem() { }

        public NavigatorFavoriteItem(string id, NavigatorFavoriteType type, GeoCoordinates position, string name, string vicinity)
        {
            Id = id;
            Type = type;
            Position = position;
            Name = name;
            Vicinity = vicinity;
        }
        
        /// <summary>
        /// Also an overload rather than an override. An item matches on a non-null Id equal to this
        /// one, on positions equal under the GeoCoordinates == operator, or on equal Name and
        /// Vicinity; only the argument's Id is checked for null.
        /// </summary>
        public bool Equals(NavigatorFavoriteItem item) => (item.Id != null && item.Id == Id) || item.Position == Position || (item.Name == Name && item.Vicinity == Vicinity);
    }

    public class NavigatorSearchResult
    {
        // constructor for dataSearch path
        public NavigatorSearchResult(string id, string name, string vicinity, GeoCoordinates position, string icon = null, IPlaceRequest detailsRequest = null)
        {
            // Place stays null on this path; an optional request object can be kept in
            // DetailsRequest.
            Id = id;
            Name = name;
            Vicinity = vicinity;
            Position = position;
            Icon = icon;
            DetailsRequest = detailsRequest;
        }

        public NavigatorSearchResult(IPlace place)
        {
            // Takes the name, address text, coordinates and icon from the place and keeps the
            // place itself, so no details request is stored.
            var placeLocation = place.Location;
            Id = place.Id;
            Name = place.Name;
            Vicinity = placeLocation.Address.FormattedAddress;
            Position = placeLocation.Coordinates;
            Icon = place.IconUrl;
            DetailsRequest = null;
            Place = place;
        }

        public string Id { get;  }
        public string Name { get; }
        public string Vicinity { get; }
        public GeoCoordinates Position { get; }
        public string Icon { get; }
        public IPlaceRequest DetailsRequest { get; }
        public IPlace Place { get; }
    }
}
