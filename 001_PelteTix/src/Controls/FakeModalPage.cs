using Xamarin.Forms;

namespace PelteTix.Controls
{
    /// <summary>
    /// A page shown inside a modal navigation stack. While ActivityIndicator is on (the default) the
    /// page's busy indicator follows the binding context's IsBusy; a page that shows its own spinner
    /// turns it off.
    /// </summary>
    public class FakeModalPage : CustomPage
    {
        private bool _activityIndicator;

        public FakeModalPage()
        {
            ActivityIndicator = true;
        }

        public bool ActivityIndicator
        {
            get => _activityIndicator;
            set
            {
                _activityIndicator = value;
                if (value)
                {
                    this.SetBinding(IsBusyProperty, "IsBusy");
                }
                else
                {
                    RemoveBinding(IsBusyProperty);
                    IsBusy = false;
                }
            }
        }
    }
}
