/*
 * Shows an advertisement's HTML in a web view on a modal page. The page closes on the close tap,
 * on a back or forward request when there is no history, or when navigation reaches a promotion or
 * application protocol URL. Such URLs go through ProcessUrl, which closes the page once and passes
 * the callback the URL cut to start at the protocol. When the content has no such URL but has a
 * landing URL and a callback, tapping the overlay closes the page and calls back with null.
 */
using System;
using System.Threading.Tasks;
using PelteTix.Extensions;
using PelteTix.Models;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace PelteTix.Views.Dialogs
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class InterstitialAdvertisementPage : ContentPage
    {
        private readonly Action<string> _callback;

        private bool _isBusy;

        /// <summary>
        /// Set by the first ProcessUrl call, so later navigations neither close the page again nor
        /// invoke the callback twice.
        /// </summary>
        private bool _processed;

        public InterstitialAdvertisementPage(Advertisement advertisement, Action<string> callback = null)
        {
            InitializeComponent();
            _callback = callback;

            // The tap overlay is shown only when the content itself holds no promotion or
            // application protocol link.
            if (!IsKnownUrl(advertisement.Content) && !string.IsNullOrWhiteSpace(advertisement.LandingUrl) && callback != null)
            {
                Overlay.IsVisible = true;
                Overlay.GestureRecognizers.Add(new TapGestureRecognizer
                {
                    Command = new Command(() =>
                    {
                        Close();
                        _callback?.Invoke(null);
                    })
                });
            }

            WebBrowser.Source = new HtmlWebViewSource
            {
                Html = advertisement.Content
            };
        }

        private void OnCloseClicked(object sender, EventArgs e)
        {
            if (!_isBusy)
            {
                // _isBusy is never cleared here, so repeated close taps issue a single pop.
                _isBusy = true;
                Close();
            }
        }

        private void WebBrowser_OnGoBackRequested(object sender, EventArgs e)
        {
            if (!WebBrowser.CanGoBack)
            {
                Close();
            }
        }

        private void WebBrowser_OnGoForwardRequested(object sender, EventArgs e)
        {
            if (!WebBrowser.CanGoForward)
            {
                Close();
            }
        }

        private async void Close()
        {
            await Navigation.PopModalAsyncIfCurrent(this);
        }

        private static bool IsKnownUrl(string url)
        {
            return url.Contains(Tenant.PromotionProtocol) || url.Contains(Tenant.ApplicationProtocol);
        }

        private async void ProcessUrl(string url)
        {
            // The flag is read and set before the yield, so a second call for the same URL sees
            // true and returns.
            var processed = _processed;
            _processed = true;

            await Task.Yield();

            if (processed)
            {
                return;
            }

            Close();

            if (url != null)
            {
                var start = url.IndexOf(Tenant.PromotionProtocol, StringComparison.InvariantCulture);

                if (start < 0)
                {
                    start = url.IndexOf(Tenant.ApplicationProtocol, StringComparison.InvariantCulture);
                }

                if (start >= 0)
                {
                    _callback?.Invoke(url.Substring(start));
                }
            }
        }

        private void WebBrowser_OnNavigating(object sender, WebNavigatingEventArgs e)
        {
            if (IsKnownUrl(e.Url))
            {
                e.Cancel = true;
                ProcessUrl(e.Url);
            }
        }

        private void WebBrowser_OnNavigated(object sender, WebNavigatedEventArgs e)
        {
            // Catches known URLs that reach Navigated without having been processed from
            // Navigating.
            if (!_processed && IsKnownUrl(e.Url))
            {
                ProcessUrl(e.Url);
            }
        }
    }
}
