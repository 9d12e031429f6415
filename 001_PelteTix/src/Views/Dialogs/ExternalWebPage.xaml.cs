/*
 * Shows a URL in a web view on a modal page with an optional title, and pops the modal on close or
 * when back or forward navigation runs out of history.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using PelteTix.Extensions;

namespace PelteTix.Views.Dialogs
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ExternalWebPage : ContentPage
    {
        /// <summary>
        /// Set on the first close click and never cleared, so repeat clicks start no second pop.
        /// </summary>
        private bool _isBusy;

        public ExternalWebPage(string url, string title = null)
        {
            InitializeComponent();

            TitleLabel.Text = title;
            // A null or blank title hides the label.
            TitleLabel.IsVisible = !string.IsNullOrWhiteSpace(title);

            WebBrowser.Source = url;
        }

        private async void OnCloseClicked(object sender, EventArgs e)
        {
            if (_isBusy)
                return;

            _isBusy = true;
            await this.Navigation.PopModalAsyncIfCurrent(this);
        }

        private async void WebBrowser_OnGoBackRequested(object sender, EventArgs e)
        {
            if (!WebBrowser.CanGoBack)
                await this.Navigation.PopModalAsyncIfCurrent(this);
        }

        private async void WebBrowser_OnGoForwardRequested(object sender, EventArgs e)
        {
            if (!WebBrowser.CanGoForward)
                await this.Navigation.PopModalAsyncIfCurrent(this);
        }
    }
}
