/*
 * An activity indicator in the accent colour, centred, that spins only while it is visible.
 */
using System.Runtime.CompilerServices;
using Xamarin.Forms;

namespace PelteTix.Controls
{
    /// <summary>Activity indicator in the accent colour that runs while it is visible.</summary>
    public class CustomActivityIndicator : ActivityIndicator
    {
        public CustomActivityIndicator()
        {
            Color = Theme.Accent;
            HorizontalOptions = LayoutOptions.Center;
            VerticalOptions = LayoutOptions.Center;
            // The constructor copies IsVisible once. After that, each IsVisible change sets
            // IsRunning, so hiding the control also stops the animation.
            IsRunning = IsVisible;
        }

        protected override void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            base.OnPropertyChanged(propertyName);
            if (propertyName == IsVisibleProperty.PropertyName)
                IsRunning = IsVisible;
        }
    }
}
