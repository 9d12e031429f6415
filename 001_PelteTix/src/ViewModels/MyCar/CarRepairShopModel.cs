/*
 * Holds one repair shop's bindable display data and fills in its address, opening hours and phone
 * from a place-details request. The request is passed in through the constructor. LoadDetails runs
 * it at most once per instance. TimeStamp and Marker are plain properties set by other code.
 */
using System;
using System.Linq;
using PelteTix.Helpers;
using PelteTix.Mvvm;
using Xamarin.Forms.HereMaps;

namespace PelteTix.ViewModels.MyCar
{
    public class CarRepairShopModel : BindableBase
    {
        private string _name;
        private string _openingHours;
        private string _address;
        private string _phone;
        private double _distance;
        private GeoCoordinates _coords;
        
        public long TimeStamp { get; set; }
        public MapMarker Marker { get; set; }


        public string Name
        {
            get => _name;
            set => SetProperty(ref _name, value);
        }

        public string OpeningHours
        {
            get => _openingHours;
            set => SetProperty(ref _openingHours, value);
        }

        public string Address
        {
            get => _address;
            set => SetProperty(ref _address, value);
        }

        public string Phone
        {
            get => _phone;
            set => SetProperty(ref _phone, value);
        }

        public double Distance
        {
            get => _distance;
            set => SetProperty(ref _distance, value);
        }

        public GeoCoordinates Coords
        {
            get => _coords;
            set => SetProperty(ref _coords, value);
        }

        /// <summary>
        /// Request whose result fills Address, OpeningHours and Phone; its text format is set to
        /// plain just before it runs.
        /// </summary>
        private readonly IPlaceRequest _detailsRequest;

        /// <summary>
        /// Both flags are changed only under lock(this). This makes concurrent callers return early
        /// while a load is running, and later callers return early once it has finished.
        /// </summary>
        private bool _loaded;
        private bool _loading;

        /// <summary>
        /// Runs as async void, so callers cannot await it. A failed request still sets _loaded, so
        /// details are never requested again for this instance.
        /// </summary>
        public async void LoadDetails()
        {
            lock (this)
            {
                if (_loading || _loaded)
                    return;
                _loading = true;
            }

            _detailsRequest.TextFormat = RichTextFormat.Plain;
            var (place, placeError) = await _detailsRequest.ExecuteAsync();

            if (placeError == RequestError.None)
            {
                // A multi-line formatted address is turned into one line, e.g. "Main St 1\nTown"
                // becomes "Main St 1, Town".
                Address = place.Location.Address.FormattedAddress?.Replace("\n", ", ");
                // Only the first non-empty line of the "openingHours" attribute is kept. A missing
                // attribute or empty text gives null.
                OpeningHours = place.ExtendedAttributes?
                    .FirstOrDefault(attribute => attribute.Id == "openingHours")?
                    .Text?
                    .Split(new []{ "\n" }, StringSplitOptions.RemoveEmptyEntries)
                    .FirstOrDefault();
                // First contact whose type is "phone"; a null value is passed to the formatter
                // when no such contact exists.
                Phone = PhoneFormatterHelper.Format(place.Contacts?.FirstOrDefault(attribute => attribute.Type == "phone")?.Value);
            }

            lock (this)
            {
                _loading = false;
                _loaded = true;
            }
        }

        public CarRepairShopModel(IPlaceRequest detailsRequest) => _detailsRequest = detailsRequest;
    }
}
