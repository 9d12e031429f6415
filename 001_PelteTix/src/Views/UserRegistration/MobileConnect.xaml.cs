/*
 * Shows a web page in a modal view and watches where it navigates. When the browser reaches an
 * address that starts with the callback URL, the page closes itself and hands that full URL to the
 * caller's callback. Closing it any other way passes null instead.
 */
using System;
using Xamarin.Essentials;
using PelteTix.Extensions;
using PelteTix.Services.Analytics;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace PelteTix.Views.UserRegistration
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MobileConnect : ContentPage
    {
        private readonly string _callbackUrl;
        private readonly Action<string> _callback;
        /// <summary>
        /// Guards CloseModal so the pop and callback run at most once, even if the close button and
        /// navigation events both fire.
        /// </summary>
        private bool _closed;
        /// <summary>
        /// Set by whichever navigation handler sees the callback URL first, so it is reported once.
        /// </summary>
        private bool _done;

        public MobileConnect(string url, string callbackUrl, Action<string> callback)
        {
            InitializeComponent();
            _callbackUrl = callbackUrl;
            _callback = callback;
            WebBrowser.Source = url;
            
            Analytics.LogPage(PageName.MobileConnect);
        }
        
        protected override bool OnBackButtonPressed()
        {
            // Returning true swallows the hardware back button, so the page leaves only through
            // CloseModal.
            return true;
        }

        private void OnCloseClicked(object sender, EventArgs e)
        {
            CloseModal();
        }
        
        private async void CloseModal(string result = null)
        {
            if (!_closed)
            {
                _closed = true;
                await Navigation.PopModalAsyncIfCurrent(this);
                // Runs after the pop completes.
                _callback?.Invoke(result);
            }
        }

        private void WebBrowser_OnGoBackRequested(object sender, EventArgs e)
        {
            if (!WebBrowser.CanGoBack)
            {
                CloseModal();
            }
        }

        private void WebBrowser_OnGoForwardRequested(object sender, EventArgs e)
        {
            if (!WebBrowser.CanGoForward)
            {
                CloseModal();
            }
        }

        private void WebBrowser_OnNavigating(object sender, WebNavigatingEventArgs e)
        {
            if (!_done && e.Url.StartsWith(_callbackUrl))
            {
                _done = true;
                // Cancelling keeps the web view from loading the callback address itself.
                e.Cancel = true;
                CloseModal(e.Url);
            }
        }

        private void WebBrowser_OnNavigated(object sender, WebNavigatedEventArgs e)
        {
            if (!_done && e.Url.StartsWith(_callbackUrl))
            {
                _done = true;
                CloseModal(e.Url);
            }
        }
    }
}
