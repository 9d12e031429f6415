using System;
using System.Threading.Tasks;
using PelteTix.Helpers;
using PelteTix.Services;
using PelteTix.ViewModels.Dashboard.Widgets;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace PelteTix.Views.Dashboard.Widgets
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class Widget : Grid
    {
        private bool _tapping;
        private bool _working;

        /// <summary>
        /// Initializes a new instance of the <see cref="Widget"/> class.
        /// </summary>
        /// <param name="min">The minimum height of the Widget.</param>
        /// <param name="max">The maximum height of the Widget.</param>
        /// <param name="ratio">The relative height ratio to use.</param>
        protected Widget(double min, double max, double ratio)
        {
            var height = Math.Max(min, Math.Min(max, DeviceDisplayInfo.UnitsWidth * ratio));
            RowDefinitions = new RowDefinitionCollection { new RowDefinition { Height = height } };
            HeightRequest = height;
            InitializeComponent();
            // Only a view model already present as BindingContext after InitializeComponent gets
            // its Tapped event hooked up. A context assigned later is not subscribed.
            if (BindingContext is BaseWidgetViewModel vm)
            {
                vm.Tapped += OnTapped;
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Widget"/> class.
        /// </summary>
        protected Widget()
        {
            RowDefinitions = new RowDefinitionCollection { new RowDefinition { Height = GridLength.Auto } };
            InitializeComponent();
            if (BindingContext is BaseWidgetViewModel vm)
            {
                vm.Tapped += OnTapped;
            }
        }

        /// <summary>
        /// Refreshes the data asynchronously.
        /// </summary>
        public virtual async Task Refresh(bool visible)
        {
            // Return immediately if already working.
            if (_working)
            {
                return;
            }

            // Set working.
            _working = true;

            // Refresh data.
            if (BindingContext is BaseWidgetViewModel vm)
            {
                // The flag stays set across this await, so calls made meanwhile return at once and
                // do not wait for this reload.
                await vm.Refresh(visible);
            }

            // Clear working.
            _working = false;
        }

        /// <summary>
        /// Handles the tapped event.
        /// </summary>
        protected async void OnTapped(object sender, EventArgs e)
        {
            // Taps are ignored while navigation is pending, so a double tap opens one page and
            // clicks once.
            if (_tapping)
            {
                return;
            }

            _tapping = true;
            // The click plays even when there is no view model to navigate with.
            PlatformSpecific.Current.KeyboardClick();

            if (BindingContext is BaseWidgetViewModel vm)
            {
                // show tap animation (double tapping might cover it)
                var opacity = Opacity;
                Opacity = 0.7;

                // navigate
                await vm.Navigate();

                // hide tap animation
                Opacity = opacity;
            }

            _tapping = false;
        }
    }
}
