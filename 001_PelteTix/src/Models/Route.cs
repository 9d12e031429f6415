/*
 * Models recorded trips: Route and RouteQuery are the JSON shapes for a trip and a trip-list
 * request, RouteModel is a bindable trip that can look up its addresses, and RoutesListModel pages
 * trips in from DataStorage newest first. Each LoadMore asks for the next 30 trips after those
 * already held and wraps them in RouteModel. Addresses are fetched separately, per trip, by
 * reverse geocoding that turns any failure into a null address. RoutePolygonResponse turns a raw
 * point array into a GeoPolyline.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using PelteTix.Mvvm;
using PelteTix.Services;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Xamarin.Forms.HereMaps;

namespace PelteTix.Models
{
    /// <summary>
    /// A recorded trip. Distance is in kilometers.
    /// </summary>
    public interface IRoute
    {
        long Id { get; }
        DateTime StartDate { get; }
        DateTime EndDate { get; }
        double Distance { get; }
        double StartLatitude { get; }
        double StartLongitude { get; }
        double EndLatitude { get; }
        double EndLongitude { get; }
    }

    public class Route : IRoute
    {
        public long Id { get; set; }
        [JsonConverter(typeof(Converters.TimestampJsonConverter))]
        public DateTime StartDate { get; set; }
        [JsonConverter(typeof(Converters.TimestampJsonConverter))]
        public DateTime EndDate { get; set; }
        public double Distance { get; set; }
        public double StartLatitude { get; set; }
        public double StartLongitude { get; set; }
        public double EndLatitude { get; set; }
        public double EndLongitude { get; set; }
    }

    public class RouteQuery
    {
        [JsonConverter(typeof(Converters.TimestampJsonConverter))]
        public DateTime? StartDate { get; set; }
        [JsonConverter(typeof(Converters.TimestampJsonConverter))]
        public DateTime? EndDate { get; set; }
        public int Skip { get; set; }
        public int Take { get; set; }
        [JsonConverter(typeof(StringEnumConverter))]
        public OrderType Order { get; set; }
        public long? ServiceId { get; set; }
    }

    /// <summary>
    /// Bindable trip with its start and end addresses, which are looked up on demand by reverse
    /// geocoding; an address that can't be found stays null.
    /// </summary>
    public class RouteModel : BindableBase, IRoute
    {
        private long _id;
        private DateTime _startDate;
        private DateTime _endDate;
        private double _distance;
        private double _startLatitude;
        private double _startLongitude;
        private double _endLatitude;
        private double _endLongitude;
        private string _startAddress;
        private string _endAddress;

        public long Id { get => _id; set => SetProperty(ref _id, value); }
        public DateTime StartDate { get => _startDate; set => SetProperty(ref _startDate, value); }
        public DateTime EndDate { get => _endDate; set => SetProperty(ref _endDate, value); }
        public double Distance { get => _distance; set => SetProperty(ref _distance, value); }
        public double StartLatitude { get => _startLatitude; set => SetProperty(ref _startLatitude, value); }
        public double StartLongitude { get => _startLongitude; set => SetProperty(ref _startLongitude, value); }
        public double EndLatitude { get => _endLatitude; set => SetProperty(ref _endLatitude, value); }
        public double EndLongitude { get => _endLongitude; set => SetProperty(ref _endLongitude, value); }
        public string StartAddress { get => _startAddress; set => SetProperty(ref _startAddress, value); }
        public string EndAddress { get => _endAddress; set => SetProperty(ref _endAddress, value); }

        public RouteModel() { }

        public RouteModel(IRoute route) => Update(route);

        /// <summary>
        /// Copies the trip; the addresses are cleared when it is another trip.
        /// </summary>
        public void Update(IRoute route)
        {
            // Runs before Id is overwritten, so it compares against the old trip. A fresh
            // RouteModel has Id 0, so Update with Id 42 clears the (still null) addresses; a
            // second Update with Id 42 keeps them even if the coordinates changed.
            if (route.Id != Id)
                StartAddress = EndAddress = null;
            Id = route.Id;
            StartDate = route.StartDate;
            EndDate = route.EndDate;
            Distance = route.Distance;
            StartLatitude = route.StartLatitude;
            StartLongitude = route.StartLongitude;
            EndLatitude = route.EndLatitude;
            EndLongitude = route.EndLongitude;
        }

        /// <summary>
        /// Starts both lookups before awaiting either, so they run side by side and the task ends
        /// when both have finished.
        /// </summary>
        public Task ResolveAddresses() => Task.WhenAll(ResolveStartAddress(), ResolveEndAddress());

        public async Task ResolveStartAddress()
        {
            // Only a null address triggers a lookup, so a resolved one is never refetched and a
            // failed one, left null, is retried on the next call.
            if (StartAddress == null)
                StartAddress = await AddressAsync(StartLatitude, StartLongitude);
        }

        public async Task ResolveEndAddress()
        {
            if (EndAddress == null)
                EndAddress = await AddressAsync(EndLatitude, EndLongitude);
        }

        private static async Task<string> AddressAsync(double latitude, double longitude)
        {
            try
            {
                var (place, error) = await PlacesSearch.ReverseGeocodeRequest(new GeoCoordinates(latitude, longitude)).ExecuteAsync();
                // Any RequestError other than None yields null rather than a partial address.
                return error == RequestError.None ? place.Address.FormattedAddress : null;
            }
            catch (Exception)
            {
                // Every exception from the request is swallowed into null, so ResolveAddresses
                // never faults because of geocoding.
                return null;
            }
        }
    }

    /// <summary>
    /// The trips of the current service, newest first, loaded a page at a time. EndDate is an
    /// exclusive bound.
    /// </summary>
    public class RoutesListModel : ObservablePaginatedCollection<RouteModel>
    {
        public const int PageSize = 30;

        private DateTime? _startDate;
        public DateTime? StartDate
        {
            get => _startDate;
            set => SetProperty(ref _startDate, value, nameof(StartDate));
        }

        private DateTime? _endDate;
        public DateTime? EndDate
        {
            get => _endDate;
            set => SetProperty(ref _endDate, value, nameof(EndDate));
        }

        /// <summary>
        /// Same paging rules as FailuresListModel.LoadMore.
        /// </summary>
        public async Task<bool> LoadMore()
        {
            // Current, the count of trips already loaded, is passed as the offset, and PageSize as
            // the number to fetch.
            var routes = await DataStorage.ListRoutesAsync(StartDate, EndDate, OrderType.Descending, Current, PageSize);
            // A null result means the fetch failed: the list is emptied, HasError is set, and
            // false tells the caller that nothing was added.
            if (routes == null)
            {
                Clear();
                HasError = true;
                return false;
            }

            Current += routes.Length;
            // A short page marks the end: a page of 30 trips keeps paging on, a page of 12 stops
            // it. A full final page costs one extra call that returns none.
            CanLoadMore = routes.Length >= PageSize;
            AddRange(routes.Select(r => new RouteModel(r)));
            // This method only sets IsEmpty to true, and does so only when no trip at all is held
            // after the append.
            if (!this.Any())
                IsEmpty = true;
            return true;
        }
    }

    /// <summary>
    /// The driven path of a trip. Calculating is true while the back end is still building it
    /// (412 Precondition Failed).
    /// </summary>
    public class RoutePolygonResponse
    {
        public GeoPolyline Polygon { get; private set; }
        public bool Calculating { get; set; }

        /// <summary>
        /// Each point is [latitude, longitude]; shorter entries are skipped. Null leaves no path.
        /// </summary>
        public void LoadPolygon(double[][] points)
        {
            // Null entries and entries with fewer than two values are skipped, and values past the
            // second are ignored: [[40.4, -3.7, 5], [1.0], null] yields one coordinate, (40.4,
            // -3.7).
            Polygon = points == null ? null : new GeoPolyline(points.Where(p => p?.Length >= 2).Select(p => new GeoCoordinates(p[0], p[1])));
        }
    }
}
