/*
 * Defines the geofence contract and two shapes of it: Place, plain settable data as the server
 * returns it, and PlaceModel, a bindable copy for pages. PlaceModel takes its values from any
 * IPlace through Update, which its copy constructor calls and which can be called again later to
 * refresh an existing instance in place, so one object can follow changes to the same place.
 */
using PelteTix.Interfaces;
using PelteTix.Mvvm;

namespace PelteTix.Interfaces
{
    /// <summary>
    /// A user's place (geofence): a circle of Radius meters with its enter, leave and stop alerts.
    /// Not the map SDK's IPlace.
    /// </summary>
    public interface IPlace
    {
        long Id { get; }
        string PlaceName { get; }
        string PlaceSearch { get; }
        double Latitude { get; }
        double Longitude { get; }
        int Radius { get; }
        bool InAlert { get; }
        bool OutAlert { get; }
        bool StopAlert { get; }
    }
}

namespace PelteTix.Models
{
    /// <summary>
    /// A place as place/device/{id} returns it; PlaceSearch is the address text.
    /// </summary>
    public class Place : IPlace
    {
        public long Id { get; set; }
        public string PlaceName { get; set; }
        public string PlaceSearch { get; set; }
        public double Latitude { get; set; }
        public double Longitude { get; set; }
        public int Radius { get; set; }
        public bool InAlert { get; set; }
        public bool OutAlert { get; set; }
        public bool StopAlert { get; set; }
        /// <summary>
        /// Active is not an IPlace member, so PlaceModel has no such property and Update never
        /// carries it over.
        /// </summary>
        public bool Active { get; set; }
    }

    public class PlaceModel : BindableBase, IPlace
    {
        private long _id;
        private string _placeName;
        private string _placeSearch;
        private double _latitude;
        private double _longitude;
        private int _radius;
        private bool _inAlert;
        private bool _outAlert;
        private bool _stopAlert;

        public long Id { get => _id; set => SetProperty(ref _id, value); }
        public string PlaceName { get => _placeName; set => SetProperty(ref _placeName, value); }
        public string PlaceSearch { get => _placeSearch; set => SetProperty(ref _placeSearch, value); }
        public double Latitude { get => _latitude; set => SetProperty(ref _latitude, value); }
        public double Longitude { get => _longitude; set => SetProperty(ref _longitude, value); }
        public int Radius { get => _radius; set => SetProperty(ref _radius, value); }
        public bool InAlert { get => _inAlert; set => SetProperty(ref _inAlert, value); }
        public bool OutAlert { get => _outAlert; set => SetProperty(ref _outAlert, value); }
        public bool StopAlert { get => _stopAlert; set => SetProperty(ref _stopAlert, value); }

        /// <summary>
        /// Leaves every member at its default until Update or the setters fill it.
        /// </summary>
        public PlaceModel() { }

        /// <summary>
        /// Same as the parameterless constructor followed by Update(place).
        /// </summary>
        public PlaceModel(IPlace place) => Update(place);

        /// <summary>
        /// Copies all nine IPlace members through the bindable setters; a null place throws on the
        /// first read, before anything is changed.
        /// </summary>
        public void Update(IPlace place)
        {
            Id = place.Id;
            PlaceName = place.PlaceName;
            PlaceSearch = place.PlaceSearch;
            Latitude = place.Latitude;
            Longitude = place.Longitude;
            Radius = place.Radius;
            InAlert = place.InAlert;
            OutAlert = place.OutAlert;
            StopAlert = place.StopAlert;
        }
    }
}
