/*
 * Shows at most one advertisement image and limits how often it is fetched, using a key and a
 * timestamp. RefreshBanner joins BannerGroups into a comma-separated key, and _loadedGroups and
 * _loaded remember the last request. A repeat call with the same key inside
 * Tenant.BannerRefreshInterval only updates visibility. Otherwise the fetched ad is kept in
 * _advertisement, fills _image, and is what the tap recognizer hands on with Analytics.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FFImageLoading.Forms;
using PelteTix.Helpers;
using PelteTix.Models;
using PelteTix.Services;
using PelteTix.Services.Analytics;
using Xamarin.Forms;

namespace PelteTix.Controls
{
    /// <summary>
    /// Advertisement banner: RefreshBanner asks the ad server for an ad of BannerGroups in one of
    /// BannerFormatCodes (again only once Tenant.BannerRefreshInterval has passed or the groups
    /// changed) and shows its image, BannerWidth wide; a tap opens it. Without an ad it hides.
    /// </summary>
    public class BannerView : ContentView
    {
        public static readonly BindableProperty BannerGroupsProperty =
            BindableProperty.Create(nameof(BannerGroups), typeof(IEnumerable<string>), typeof(BannerView), default(IEnumerable<string>));

        private readonly CachedImage _image = new CachedImage { Aspect = Aspect.AspectFit };
        private Advertisement _advertisement;
        private DateTime _loaded;
        private string _loadedGroups;

        public BannerView()
        {
            IsVisible = false;
            var tap = new TapGestureRecognizer();
            tap.Tapped += (s, e) => { if (_advertisement != null) AdvertisementHelper.AdvertisementTapped(_advertisement, Analytics); };
            _image.GestureRecognizers.Add(tap);
            Content = _image;
        }

        public IEnumerable<string> BannerGroups
        {
            get => (IEnumerable<string>)GetValue(BannerGroupsProperty);
            set => SetValue(BannerGroupsProperty, value);
        }

        public IEnumerable<string> BannerFormatCodes { get; set; }

        public double BannerWidth { get; set; } = -1;

        /// <summary>The page and button a tap is logged as.</summary>
        public (PageName, ButtonLabel)? Analytics { get; set; }

        public async void RefreshBanner()
        {
            var groups = string.Join(",", BannerGroups ?? Enumerable.Empty<string>());
            // An empty key never fetches; && binds tighter than ||, so the interval only counts
            // when the key is unchanged.
            if (groups.Length == 0 || groups == _loadedGroups && DateTime.UtcNow - _loaded < Tenant.BannerRefreshInterval)
            {
                // Without a fetch, the banner shows only if groups exist and an earlier ad is
                // held.
                IsVisible = groups.Length > 0 && _advertisement != null;
                return;
            }
            // Key and time are stored before the await, so a call during the fetch with the same
            // groups returns early rather than fetching twice.
            _loadedGroups = groups;
            _loaded = DateTime.UtcNow;
            _advertisement = await DataStorage.MarketingGetAdvertisementAsync(BannerGroups, BannerFormatCodes ?? Enumerable.Empty<string>());
            if (_advertisement != null)
            {
                _image.CacheDuration = Tenant.BannersImageCacheValidity;
                _image.Source = _advertisement.FileUrl;
                _image.WidthRequest = BannerWidth;
                // Height is width divided by aspect ratio, e.g. 320 at ratio 4 gives 80; a missing
                // width or ratio leaves -1, meaning no request.
                _image.HeightRequest = BannerWidth > 0 && _advertisement.AspectRatio > 0 ? BannerWidth / _advertisement.AspectRatio : -1;
            }
            IsVisible = _advertisement != null;
        }
    }
}
