/*
 * Drives the place search page: typing a term fetches auto-suggestions, an explicit search fetches
 * paged discovery results, and choosing an entry closes the page and hands back a
 * NavigatorSearchResult. Changes to SearchTerm reach SearchTermChanged through OnPropertyChanged,
 * which delays suggestions by 100 ms and cancels the pending older ones. At most one request is
 * tracked in _currentSearch, guarded by _searchLocker. Each request claims that slot before it
 * runs and drops its own result if, after the await, the slot no longer holds it, so cancelled or
 * replaced requests never write into SearchList. HistoricList holds favorites first and past
 * searches second.
 */
using PelteTix.Commands;
using PelteTix.Helpers;
using PelteTix.Models;
using PelteTix.Mvvm;
using PelteTix.Services;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using PelteTix.I18N.Resources;
using PelteTix.Interfaces;
using Xamarin.Forms.HereMaps;
using IPlace = Xamarin.Forms.HereMaps.IPlace;

namespace PelteTix.ViewModels.Navigator
{
    using System;

    public class NavigatorSearchViewModel : BaseViewModel, ICancelablePage
    {
        private Action<NavigatorSearchResult> _callback;
        private bool _noResultsFound;
        private string _searchTerm;
        private GeoCoordinates _currentPosition;
        private bool _isNotWorking = true;
        private GeoCoordinates _center;
        /// <summary>
        /// The single request in flight, either a suggestion request or a discovery page request;
        /// null means none is running. It is only read and written inside _searchLocker.
        /// </summary>
        private IRequest _currentSearch;
        /// <summary>
        /// Request for the next result page; it is set after a successful discovery page and
        /// cleared by CancelSearch, and CanSearchMore tests it.
        /// </summary>
        private IDiscoveryRequest _nextPageRequest;
        private bool _searchMode = true;
        /// <summary>
        /// One-shot flag that makes the next SearchTermChanged return at once; SearchForTerm uses
        /// it when it sets the term itself, so that no suggestion request competes with the full
        /// search.
        /// </summary>
        private bool _doNotSuggest;
        private bool _isSearch;
        /// <summary>
        /// Replaced by a new source on every term change, with the old one cancelled, so only the
        /// latest 100 ms delay reaches Suggest.
        /// </summary>
        private CancellationTokenSource _throttleCts = new CancellationTokenSource();
        private readonly object _searchLocker = new object();

        #region Commands

        public DelegateCommand<object> ItemSelectCommand { get; }
        public DelegateCommand CleanSearchCommand { get; }
        public DelegateCommand SearchCommand { get; }
        public DelegateCommand SearchNextPageCommand { get; }
        public DelegateCommand CancelCommand { get; }
        public DelegateCommand<string> CompletionCommand { get; }

        #endregion

        #region Constructors

        public NavigatorSearchViewModel() : base(Services.Analytics.PageName.NavigatorSearch)
        {
            ItemSelectCommand = new DelegateCommand<object>(ItemSelected);
            SearchCommand = new DelegateCommand(Search)
                .ObservesCanExecute(() => IsNotWorking);
            SearchNextPageCommand = new DelegateCommand(SearchForNextPage);
            // Drops the current results and asks again for suggestions on the term as it stands;
            // the command is enabled only while discovery results are shown.
            CleanSearchCommand = new DelegateCommand(() =>
            {
                CancelSearch();
                Suggest();
            }).ObservesCanExecute(() => IsSearch);
            CancelCommand = new DelegateCommand(Close)
                .ObservesCanExecute(() => IsNotWorking);
            // The completed text goes through the normal delayed suggestion path, like typed text.
            CompletionCommand = new DelegateCommand<string>(text => SearchTerm = text);

            var status = HeartbeatService.Current.ServiceStatus;
            if (MapsHelper.AreValidCoordinates(status.Latitude, status.Longitude))
            {
                // HistoricList's initializer has already run, so First() is the favorites sublist;
                // the car entry is added only to the shown list, not to settings.
                HistoricList.First().Insert(0, new NavigatorFavoriteItem(null, NavigatorFavoriteType.MyCar,
                    new GeoCoordinates(status.Latitude, status.Longitude),
                    AppTexts.Navigator_Search_Favorites_My_Car_Label, status.FullAddress));
            }
        }

        public void Init(GeoCoordinates center, GeoCoordinates currentPosition, string hint, Action<NavigatorSearchResult> callback)
        {
            _callback = callback;
            _center = center;
            CurrentPosition = currentPosition;
            SearchTerm = hint;
            // An empty hint opens the page on the history lists instead of search results.
            SearchMode = !string.IsNullOrWhiteSpace(hint);
        }

        #endregion

        #region Properties
        public bool SearchMode
        {
            get => _searchMode;
            set => SetProperty(ref _searchMode, value);
        }

        public ObservableCollection<object> SearchList { get; } = new ObservableCollection<object>();

        /// <summary>
        /// Index 0 is favorites and the last entry is search history; ItemSelected relies on Last()
        /// being the history list.
        /// </summary>
        public ObservableCollection<NavigatorSearchHistoricSubList> HistoricList { get; } = new ObservableCollection<NavigatorSearchHistoricSubList>
        {
            new NavigatorSearchHistoricSubList(Services.Settings.Current.NavigatorFavorites, false),
            new NavigatorSearchHistoricSubList(Services.Settings.Current.NavigatorSearchHistoric, true)
        };

        public bool IsNotWorking
        {
            get => _isNotWorking;
            set => SetProperty(ref _isNotWorking, value);
        }

        public GeoCoordinates CurrentPosition
        {
            get => _currentPosition;
            set => SetProperty(ref _currentPosition, value);
        }

        public string SearchTerm
        {
            get => _searchTerm;
            set => SetProperty(ref _searchTerm, value);
        }

        public bool NoResultsFound
        {
            get => _noResultsFound;
            set => SetProperty(ref _noResultsFound, value);
        }

        public bool IsSearch
        {
            get => _isSearch;
            set => SetProperty(ref _isSearch, value);
        }

        public bool CanSearchMore => _nextPageRequest != null;
        #endregion

        #region Private methods
        public void SearchTermChanged()
        {
            // The flag is read and reset first, so it suppresses exactly one change.
            var doNotSuggest = _doNotSuggest;
            _doNotSuggest = false;

            if (doNotSuggest)
            {
                return;
            }

            CancelSearch();
            // Exchange installs the new source before cancelling the old one, so the delay below
            // always waits on a token that has not been cancelled.
            Interlocked.Exchange(ref _throttleCts, new CancellationTokenSource()).Cancel();

            // An empty or whitespace term leaves suggestion mode and clears the results at once,
            // without any delay.
            if (string.IsNullOrWhiteSpace(_searchTerm))
            {
                SearchMode = false;
                SearchList.Clear();
                return;
            }

            // OnlyOnRanToCompletion skips Suggest when a newer change has cancelled the delay, and
            // the scheduler from the current synchronization context runs Suggest on the calling
            // thread's context. For example, typing "a" and then "ab" within 100 ms cancels the
            // delay for "a", so only "ab" is suggested.
            Task.Delay(TimeSpan.FromMilliseconds(100), _throttleCts.Token).ContinueWith(obj =>
                {
                    Suggest();
                }, CancellationToken.None, TaskContinuationOptions.OnlyOnRanToCompletion, TaskScheduler.FromCurrentSynchronizationContext());
        }

        /// <summary>
        /// Frees the _currentSearch slot so the next request can claim it, and clears the paging
        /// and no-result state; a request that is still awaiting will find the slot changed and
        /// discard its result.
        /// </summary>
        private void CancelSearch()
        {
            lock (_searchLocker)
            {
                IsSearch = false;
                NoResultsFound = false;
                _currentSearch?.Cancel();
                _currentSearch = null;
                _nextPageRequest = null;
            }
        }
        /// <summary>
        /// Cancels whatever is running, claims the slot with a suggestion request, and on success
        /// replaces SearchList with the suggestions; on error the list is left unchanged.
        /// </summary>
        private async void Suggest()
        {
            CancelSearch();

            if (string.IsNullOrWhiteSpace(_searchTerm))
            {
                return;
            }
            var request = PlacesSearch.AutoSuggestionRequest(_center, _searchTerm);

            lock (_searchLocker)
            {
                // Another request claimed the slot between CancelSearch and this point, so this
                // one gives way.
                if (_currentSearch != null)
                {
                    return;
                }
                _currentSearch = request;
            }

            var (suggestions, error) = await request.ExecuteAsync();

            lock (_searchLocker)
            {
                // A cancel or a newer request replaced this one while it ran, so its result is
                // stale.
                if (_currentSearch != request)
                {
                    return;
                }
                _currentSearch = null;
                if (error == RequestError.None)
                {
                    SearchMode = true;
                    SearchList.Clear();
                    foreach (var suggestion in suggestions)
                    {
                        SearchList.Add(suggestion);
                    }
                }
            }
        }

        /// <summary>
        /// Serves both the first page and later pages: firstPage clears SearchList before adding
        /// and decides whether an empty result sets NoResultsFound. For example, a second page that
        /// returns nothing leaves NoResultsFound false and keeps the first page's results.
        /// </summary>
        private async Task PerformSearch(IDiscoveryRequest request, bool firstPage)
        {
            IsBusy = true;

            lock (_searchLocker)
            {
                if (_currentSearch != null)
                {
                    return;
                }
                _currentSearch = request;
            }

            var (resultPage, error) = await request.ExecuteAsync();

            lock (_searchLocker)
            {
                if (_currentSearch != request)
                {
                    IsBusy = false;
                    return;
                }
                _currentSearch = null;
                switch (error)
                {
                    case RequestError.None:
                        _nextPageRequest = resultPage.NextPageRequest();
                        if (firstPage)
                        {
                            SearchList.Clear();
                        }
                        IsSearch = true;
                        SearchMode = true;
                        foreach (var result in resultPage.DiscoveryResults)
                        {
                            SearchList.Add(result);
                        }
                        // Evaluated after adding, so a first page that leaves the list empty
                        // reports no results.
                        NoResultsFound = firstPage && SearchList.Count == 0;
                        break;
                    // Only a first page shows the no-results state; other errors change nothing
                    // except IsBusy.
                    case RequestError.SearchNoResults:
                        NoResultsFound = firstPage;
                        break;
                }

                IsBusy = false;
            }
        }
        private void Search()
        {
            IsNotWorking = false;
            SearchForTerm(_searchTerm);
            IsNotWorking = true;
        }

        private async void SearchForTerm(string searchTerm)
        {
            // True only when the term differs, so the change caused by the next line is the one
            // that SearchTermChanged skips instead of scheduling suggestions.
            _doNotSuggest = _searchTerm != searchTerm;
            SearchTerm = searchTerm;
            // Frees the slot so that PerformSearch can claim it.
            CancelSearch();
            if (!string.IsNullOrWhiteSpace(searchTerm))
            {
                await PerformSearch(PlacesSearch.SearchRequest(_center, searchTerm), true);
            }
        }

        private async void SearchForNextPage()
        {
            lock (_searchLocker)
            {
                // Returns early when there is no further page or when a page is already loading.
                if (_nextPageRequest == null || IsBusy)
                {
                    return;
                }
            }
            await PerformSearch(_nextPageRequest, false);
        }
        #endregion

        #region "Button's" click events

        /// <summary>
        /// Dispatches on the item's runtime type; each case decides whether the item is recorded in
        /// search history and whether the page closes with a result or runs a new search.
        /// </summary>
        private async void ItemSelected(object item)
        {
            IsNotWorking = false;
            switch (item)
            {
                case IPlaceLink link:
                    MapsHelper.AddToSearchHistoric(item);
                    // A discovery link already carries its id, position, icon and details request,
                    // so it is returned directly.
                    CloseAndReturnValue(new NavigatorSearchResult(link.Id, link.Name, link.Vicinity, link.Position,
                        link.IconUrl, link.DetailsRequest()));
                    break;
                case IAutoSuggestPlace suggestedPlace:
                {
                    // Starts as OperationCanceled so that a missing details request takes the
                    // fallback branch below.
                    var error = RequestError.OperationCanceled;
                    IPlace place = null;
                    var request = suggestedPlace.PlaceDetailsRequest;
                    if (request != null)
                    {
                        request.TextFormat = RichTextFormat.Plain;
                        (place, error) = await request.ExecuteAsync();
                    }

                    // When details are fetched, the full place is returned; otherwise the result
                    // falls back to the suggestion's own title, vicinity and position, with the
                    // details request passed along.
                    if (error == RequestError.None && place != null)
                    {
                        MapsHelper.AddToSearchHistoric(item, place.Id);
                        CloseAndReturnValue(new NavigatorSearchResult(place));
                    }
                    else
                    {
                        MapsHelper.AddToSearchHistoric(item);
                        CloseAndReturnValue(new NavigatorSearchResult(
                            null,
                            suggestedPlace.Title,
                            suggestedPlace.Vicinity,
                            suggestedPlace.Position,
                            null,
                            request));
                    }

                    break;
                }
                case NavigatorSearchHistoricItem navigatorSearchHistoric:
                    MapsHelper.AddToSearchHistoric(item);
                    // A history entry without a position cannot be returned as a destination, so
                    // its title is searched again and the shown history list is reloaded from
                    // settings.
                    if (navigatorSearchHistoric.Position != null)
                    {
                        CloseAndReturnValue(new NavigatorSearchResult(navigatorSearchHistoric.Id, navigatorSearchHistoric.Title,
                            navigatorSearchHistoric.Vicinity, navigatorSearchHistoric.Position,
                            navigatorSearchHistoric.Icon));
                    }
                    else
                    {
                        SearchForTerm(navigatorSearchHistoric.Title);
                        HistoricList.Last().ReplaceWith(Services.Settings.Current.NavigatorSearchHistoric);
                    }

                    break;
                // Favorites are returned without being recorded in the search history.
                case NavigatorFavoriteItem navigatorFavoriteItem:
                    CloseAndReturnValue(new NavigatorSearchResult(navigatorFavoriteItem.Id, navigatorFavoriteItem.Name,
                        navigatorFavoriteItem.Vicinity, navigatorFavoriteItem.Position,
                        MapsHelper.GetFavoriteIcon(navigatorFavoriteItem.Type)));
                    break;
                case null:
                case IDiscoveryLink _:
                    // Do not add historic as a user wouldn't know what's been typed in his previous search
                    break;
                // Any other item is cast to IAutoSuggest: it is recorded, the history list is
                // refreshed, and its title is searched.
                default:
                    MapsHelper.AddToSearchHistoric(item);
                    HistoricList.Last().ReplaceWith(Services.Settings.Current.NavigatorSearchHistoric);
                    SearchForTerm(((IAutoSuggest) item).Title);
                    break;
            }
            IsNotWorking = true; 
        }

        /// <summary>
        /// Cancels any request and clears both lists before popping, so a late result is discarded
        /// instead of being written to a page that is gone.
        /// </summary>
        private async void Close()
        {
            IsNotWorking = false;
            IsBusy = true;
            CancelSearch();
            SearchList.Clear();
            HistoricList.Clear();
            AnalyticsLogButtonClick(Services.Analytics.ButtonLabel.Back);
            await Navigation.PopAsync();
            IsNotWorking = true;
            IsBusy = false;
        }

        /// <summary>
        /// Pops without animation, then delivers the result twice: once to the Init callback and
        /// once as a NavigatorSearchResult message.
        /// </summary>
        private async void CloseAndReturnValue(NavigatorSearchResult result)
        {
            IsBusy = true;
            AnalyticsLogButtonClick(Services.Analytics.ButtonLabel.Submit);
            await Navigation.PopAsync(false);
            _callback?.Invoke(result);
            MessagingService.Current.SendMessage(MessageKey.NavigatorSearchResult, result);
            IsBusy = false;
        }
        #endregion
        
        /// <summary>
        /// Routes every SearchTerm change, whether from binding, Init, completion or SearchForTerm,
        /// into SearchTermChanged.
        /// </summary>
        protected override void OnPropertyChanged(System.ComponentModel.PropertyChangedEventArgs args)
        {
            base.OnPropertyChanged(args);

            switch (args.PropertyName)
            {
                case nameof(SearchTerm):
                    SearchTermChanged();
                    break;
            }
        }
    }
}
