// Stand-in for the HERE SDK's places search: auto-suggest, discovery search with paging, place details,
// geocoding and reverse geocoding, all looked up by name and distance in places.json.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json;

namespace Xamarin.Forms.HereMaps
{
    public enum RequestError { None, SearchNoResults, OperationCanceled, NetworkCommunication }
    public enum RichTextFormat { Html, Plain }
    public enum ReverseGeocodeMode { RetrieveAddresses }

    public interface IAddress
    {
        string FormattedAddress { get; }
        string Street { get; }
    }

    public class PlaceLocation
    {
        internal PlaceLocation(GeoCoordinates coordinates, IAddress address)
        {
            Coordinates = coordinates;
            Address = address;
        }

        public GeoCoordinates Coordinates { get; }
        public IAddress Address { get; }
    }

    public class GeocodeResult
    {
        internal GeocodeResult(PlaceLocation location) => Location = location;

        public PlaceLocation Location { get; }
    }

    public class PlaceAttribute
    {
        public string Id { get; set; }
        public string Text { get; set; }
    }

    public class PlaceContact
    {
        public string Type { get; set; }
        public string Value { get; set; }
    }

    public interface IPlace
    {
        string Id { get; }
        string Name { get; }
        string IconUrl { get; }
        PlaceLocation Location { get; }
        IList<PlaceAttribute> ExtendedAttributes { get; }
        IList<PlaceContact> Contacts { get; }
    }

    public interface IRequest
    {
        void Cancel();
    }

    public interface IPlaceRequest : IRequest
    {
        RichTextFormat TextFormat { get; set; }
        Task<(IPlace, RequestError)> ExecuteAsync();
    }

    public interface IDiscoveryResult { }

    public interface IDiscoveryLink : IDiscoveryResult { }

    public interface IPlaceLink : IDiscoveryResult
    {
        string Id { get; }
        string Name { get; }
        string Vicinity { get; }
        GeoCoordinates Position { get; }
        string IconUrl { get; }
        IPlaceRequest DetailsRequest();
    }

    public interface IDiscoveryResultPage
    {
        IList<IDiscoveryResult> DiscoveryResults { get; }
        /// <summary>The request for the next page, or null on the last one.</summary>
        IDiscoveryRequest NextPageRequest();
    }

    public interface IDiscoveryRequest : IRequest
    {
        Task<(IDiscoveryResultPage, RequestError)> ExecuteAsync();
    }

    public interface IAutoSuggest
    {
        string Title { get; }
        /// <summary>The title with the searched text in &lt;b&gt;.</summary>
        string HighlightedTitle { get; }
    }

    public interface IAutoSuggestQuery : IAutoSuggest { }

    public interface IAutoSuggestSearch : IAutoSuggest { }

    public interface IAutoSuggestPlace : IAutoSuggest
    {
        string Vicinity { get; }
        GeoCoordinates Position { get; }
        IPlaceRequest PlaceDetailsRequest { get; }
    }

    /// <summary>A request that answers after a turn of the loop; offline it fails as the real one does.</summary>
    public class Request<T> : IRequest
    {
        readonly Func<(T, RequestError)> _run;
        bool _cancelled;

        internal Request(Func<(T, RequestError)> run) => _run = run;

        public void Cancel() => _cancelled = true;

        public async Task<(T, RequestError)> ExecuteAsync()
        {
            await Task.Yield();
            if (_cancelled)
                return (default, RequestError.OperationCanceled);
            return MapServices.Online ? _run() : (default, RequestError.NetworkCommunication);
        }
    }

    class PlaceRequest : Request<IPlace>, IPlaceRequest
    {
        internal PlaceRequest(PlaceData place) : base(() => (place, RequestError.None)) { }

        /// <summary>
        /// Stored but never read, so details come back the same for Html and Plain, whereas the
        /// HERE SDK formats the place's rich text by it.
        /// </summary>
        public RichTextFormat TextFormat { get; set; }
    }

    class DiscoveryRequest : Request<IDiscoveryResultPage>, IDiscoveryRequest
    {
        internal DiscoveryRequest(Func<(IDiscoveryResultPage, RequestError)> run) : base(run) { }
    }

    class DiscoveryPage : IDiscoveryResultPage
    {
        public IList<IDiscoveryResult> DiscoveryResults { get; set; }
        public IDiscoveryRequest Next { get; set; }
        public IDiscoveryRequest NextPageRequest() => Next;
    }

    class QuerySuggestion : IAutoSuggestQuery
    {
        public string Title { get; set; }
        public string HighlightedTitle { get; set; }
    }

    class PlaceSuggestion : IAutoSuggestPlace
    {
        internal PlaceSuggestion(PlaceData place, string term)
        {
            Place = place;
            HighlightedTitle = Places.Highlight(place.Name, term);
        }

        PlaceData Place { get; }
        public string Title => Place.Name;
        public string HighlightedTitle { get; }
        public string Vicinity => Place.Vicinity;
        public GeoCoordinates Position => Place.Position;
        public IPlaceRequest PlaceDetailsRequest => new PlaceRequest(Place);
    }

    /// <summary>A place of places.json.</summary>
    class PlaceData : IPlace, IPlaceLink, IAddress
    {
        [JsonProperty("id")] public string Id { get; set; }
        [JsonProperty("name")] public string Name { get; set; }
        [JsonProperty("category")] public string Category { get; set; }
        [JsonProperty("street")] public string Street { get; set; }
        [JsonProperty("city")] public string City { get; set; }
        [JsonProperty("lat")] public double Latitude { get; set; }
        [JsonProperty("lon")] public double Longitude { get; set; }
        [JsonProperty("phone")] public string Phone { get; set; }
        [JsonProperty("hours")] public string Hours { get; set; }

        public GeoCoordinates Position => new GeoCoordinates(Latitude, Longitude);
        public string FormattedAddress => Street + "\n" + City;
        public string Vicinity => FormattedAddress;
        /// <summary>
        /// Always null in this stub, whereas HERE places carry an icon URL for their category.
        /// </summary>
        public string IconUrl => null;
        public PlaceLocation Location => new PlaceLocation(Position, this);
        public IList<PlaceAttribute> ExtendedAttributes => Hours == null ? new List<PlaceAttribute>() : new List<PlaceAttribute> { new PlaceAttribute { Id = "openingHours", Text = Hours } };
        public IList<PlaceContact> Contacts => Phone == null ? new List<PlaceContact>() : new List<PlaceContact> { new PlaceContact { Type = "phone", Value = Phone } };
        public IPlaceRequest DetailsRequest() => new PlaceRequest(this);
        internal string Words => Places.Fold($"{Name} {Category} {Street} {City}");
    }

    static class Places
    {
        const int PageSize = 5;

        internal static readonly List<PlaceData> All = Load();

        static List<PlaceData> Load()
        {
            using var stream = typeof(Places).Assembly.GetManifestResourceStream("places.json");
            using var reader = new StreamReader(stream);
            return JsonConvert.DeserializeObject<List<PlaceData>>(reader.ReadToEnd());
        }

        /// <summary>Lower case without accents, for matching.</summary>
        internal static string Fold(string text)
        {
            var sb = new StringBuilder();
            foreach (var c in (text ?? "").Normalize(NormalizationForm.FormD))
                if (CharUnicodeInfo.GetUnicodeCategory(c) != UnicodeCategory.NonSpacingMark)
                    sb.Append(char.ToLowerInvariant(c));
            return sb.ToString();
        }

        internal static bool Matches(string words, string term) =>
            Fold(term).Split(' ', StringSplitOptions.RemoveEmptyEntries).All(words.Contains);

        internal static string Highlight(string title, string term)
        {
            int i = Fold(title).IndexOf(Fold(term).Trim(), StringComparison.Ordinal);
            int n = Fold(term).Trim().Length;
            return i < 0 || n == 0 ? title : title.Substring(0, i) + "<b>" + title.Substring(i, n) + "</b>" + title.Substring(i + n);
        }

        internal static IEnumerable<PlaceData> Near(GeoCoordinates center) =>
            center == null ? All : All.OrderBy(p => p.Position.DistanceTo(center));

        /// <summary>The street of the nearest place within 500 m, or null.</summary>
        internal static string StreetNear(GeoCoordinates p) =>
            Near(p).FirstOrDefault(pl => pl.Position.DistanceTo(p) <= 500)?.Street;

        internal static DiscoveryRequest Page(List<PlaceData> found, int page) => new DiscoveryRequest(() =>
        {
            var results = found.Skip(page * PageSize).Take(PageSize).Cast<IDiscoveryResult>().ToList();
            if (page == 0 && results.Count == 0)
                return (null, RequestError.SearchNoResults);
            var next = found.Count > (page + 1) * PageSize ? Page(found, page + 1) : null;
            return (new DiscoveryPage { DiscoveryResults = results, Next = next }, RequestError.None);
        });
    }

    public static class PlacesSearch
    {
        /// <summary>Categories completing the text, then places whose name holds it, nearest first.</summary>
        public static Request<IList<IAutoSuggest>> AutoSuggestionRequest(GeoCoordinates center, string term) =>
            new Request<IList<IAutoSuggest>>(() =>
            {
                var folded = Places.Fold(term).Trim();
                var queries = Places.All.Select(p => p.Category).Distinct()
                    .Where(c => Places.Fold(c).Contains(folded))
                    .Take(3)
                    .Select(c => (IAutoSuggest)new QuerySuggestion { Title = c, HighlightedTitle = Places.Highlight(c, term) });
                var places = Places.Near(center).Where(p => Places.Fold(p.Name).Contains(folded))
                    .Take(5)
                    .Select(p => (IAutoSuggest)new PlaceSuggestion(p, term));
                return (queries.Concat(places).ToList(), RequestError.None);
            });

        /// <summary>Places whose name, category or address hold every word, nearest first, five a page.</summary>
        public static IDiscoveryRequest SearchRequest(GeoCoordinates center, string term) =>
            Places.Page(Places.Near(center).Where(p => Places.Matches(p.Words, term)).ToList(), 0);

        public static Request<IList<GeocodeResult>> GeocodeRequest(string text, GeoBoundingBox area) =>
            new Request<IList<GeocodeResult>>(() =>
            {
                var found = Places.Near(area?.Center).Where(p => Places.Matches(p.Words, text))
                    .Select(p => new GeocodeResult(p.Location)).ToList();
                return (found, found.Count == 0 ? RequestError.SearchNoResults : RequestError.None);
            });

        /// <summary>The address of the nearest place within 5 km.</summary>
        public static Request<PlaceLocation> ReverseGeocodeRequest(GeoCoordinates position,
            ReverseGeocodeMode mode = ReverseGeocodeMode.RetrieveAddresses, double bearing = 0d) =>
            new Request<PlaceLocation>(() =>
            {
                // The mode and bearing are ignored here. The result keeps the asked coordinates
                // but takes the street and city of the nearest listed place, whereas the HERE SDK
                // resolves the address found at the position itself.
                var nearest = Places.Near(position).FirstOrDefault(p => p.Position.DistanceTo(position) <= 5000);
                return nearest == null
                    ? (null, RequestError.SearchNoResults)
                    : (new PlaceLocation(position, nearest), RequestError.None);
            });
    }
}
