using System;
using System.ComponentModel;
using System.Threading.Tasks;
using Syncfusion.ListView.XForms;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.HereMaps;
using Xamarin.Forms.Xaml;
using PelteTix.Controls;
using PelteTix.Extensions;
using PelteTix.Helpers;
using PelteTix.Models;
using PelteTix.Services.Analytics;
using PelteTix.ViewModels.Marketing;
using Syncfusion.SfPullToRefresh.XForms;

namespace PelteTix.Views.Marketing
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PromotionsPage : CustomPage
    {
        #region Constants

        /// <summary>
        /// Animation duration for mode changing.
        /// </summary>
        private const uint AnimationDuration = 150;

        #endregion

        #region Constructors

        /// <summary>
        /// Constructor.
        /// </summary>
        public PromotionsPage()
        {
            InitializeComponent();
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Called when a view-model property is changed.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ViewModel_OnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                case nameof(ViewModel.MapMode):
                    OnMapModeChange();
                    break;
                case nameof(ViewModel.CurrentPlace):
                    UpdateMapCurrentPlace();
                    break;
                case nameof(ViewModel.IsBusy):
                    // ReSharper disable once RedundantCheckBeforeAssignment
                    PromotionsListView.IsBusy = false;
                    // Setting false first means a true value always arrives as a false-to-true
                    // change, even when the list was already busy.
                    PromotionsListView.IsBusy = ViewModel.IsBusy;
                    break;
            }
        }

        /// <summary>
        /// Called when the user did refresh action.
        /// </summary>
        /// <param name="sender">
        /// Event sender.
        /// </param>
        /// <param name="e">
        /// Event arguments.
        /// </param>
        private async void SfPullToRefresh_OnRefreshing(object sender, EventArgs e)
        {
            // Hides the page's own busy indicator while the pull-to-refresh shows its indicator,
            // and shows it again after the reload.
            ActivityIndicator.Opacity = 0;
            ((SfPullToRefresh) sender).IsRefreshing = true;
            await ViewModel.ReloadPromotions(refresh: true);
            ((SfPullToRefresh) sender).IsRefreshing = false;
            ActivityIndicator.Opacity = 1;
        }

        /// <summary>
        /// Called when the user did tap item.
        /// </summary>
        /// <param name="sender">
        /// Event sender.
        /// </param>
        /// <param name="e">
        /// Event arguments.
        /// </param>
        private void SfListView_OnItemTapped(object sender, Syncfusion.ListView.XForms.ItemTappedEventArgs e)
        {
            // Only record rows open a promotion. Headers, footers and other row types are ignored.
            if (e.ItemType != ItemType.Record)
                return;
            if (!(e.ItemData is PromotionExcerptModel model))
                return;
            if (!ViewModel.SelectPromotionCommand.CanExecute(model))
                return;
            ViewModel.SelectPromotionCommand.Execute(model);
        }

        /// <summary>
        /// Called when the map is loaded.
        /// </summary>
        /// <param name="sender">
        /// Event sender.
        /// </param>
        /// <param name="e">
        /// Event arguments.
        /// </param>
        private void OnMapReady(object sender, IMapInterface e)
        {
            // The button turns opposite to the map so that it keeps pointing north. For example,
            // an orientation of 90 gives a rotation of -90.
            MapCompassButton.Rotation = -MapView.Map.Orientation;
            // The compass is shown only when the map is turned by at least 0.3 in either
            // direction. For example, an orientation of 0.2 gives a rotation of -0.2, so the
            // compass stays hidden.
            MapCompassButton.IsVisible = Math.Abs(MapCompassButton.Rotation) >= 0.3;
        }

        /// <summary>
        /// Called when a map transformation has been finished.
        /// </summary>
        /// <param name="sender">
        /// Event sender.
        /// </param>
        /// <param name="e">
        /// Event arguments.
        /// </param>
        private async void OnMapTransformEnd(object sender, EventArgs e)
        {
            await MapCompassButton.FixedRotateTo(-MapView.Map.Orientation);
            MapCompassButton.IsVisible = Math.Abs(MapCompassButton.Rotation) >= 0.3;
        }

        /// <summary>
        /// Called when the user clicks map compass button.
        /// </summary>
        /// <param name="sender">
        /// Event sender.
        /// </param>
        /// <param name="e">
        /// Event arguments.
        /// </param>
        private void MapCompassButton_OnClicked(object sender, EventArgs e)
        {
            MapView.Map?.SetOrientation(0, MapAnimation.None);
            MapCompassButton.Rotation = 0;
            MapCompassButton.IsVisible = false;
        }

        /// <summary>
        /// Called when one of the map tabs is clicked.
        /// </summary>
        /// <param name="sender">
        /// Event sender.
        /// </param>
        /// <param name="e">
        /// Event arguments.
        /// </param>
        private void TabButton_OnClicked(object sender, EventArgs e)
        {
            if (!(sender is CustomButton button))
                return;
            // The command is checked with the toggled mode before the tab is known, since either
            // accepted tap switches to !MapMode.
            if (!ViewModel.SetMapModeCommand.CanExecute(!ViewModel.MapMode))
                return;
            switch (button.ClassId)
            {
                case "List":
                    // Tapping the tab that is already active does nothing and logs no analytics.
                    if (!ViewModel.MapMode)
                        return;
                    ViewModel.AnalyticsLogButtonClick(ButtonLabel.PromotionsList);
                    ViewModel.SetMapModeCommand.Execute(false);
                    break;
                case "Map":
                    if (ViewModel.MapMode)
                        return;
                    ViewModel.AnalyticsLogButtonClick(ButtonLabel.PromotionsMap);
                    ViewModel.SetMapModeCommand.Execute(true);
                    break;
            }
        }

        /// <summary>
        /// Called when map mode has changed.
        /// </summary>
        private async void OnMapModeChange()
        {
            // Calculate list and map target translation values
            double listX, mapX;
            if (ViewModel.MapMode)
            {
                // Both tabs move by one screen width. For example, with a width of 360 the map
                // mode gives list -360 and map 0, so the list slides off to the left and the map
                // fills the screen.
                listX = -DeviceDisplayInfo.UnitsWidth;
                mapX = 0;
            }
            else
            {
                listX = 0;
                mapX = DeviceDisplayInfo.UnitsWidth;
            }

            // Update map mode button state
            UpdateMapModeButton(animate: true);

            // Cancel all animations
            ListTab.CancelAnimations();
            // Stops any half-finished slide, so quick toggles end at the latest target instead of
            // two animations fighting.
            MapTab.CancelAnimations();

            // Animate
            await Task.WhenAll(
                ListTab.FixedTranslateTo(listX, 0, AnimationDuration, Easing.SinOut),
                MapTab.FixedTranslateTo(mapX, 0, AnimationDuration, Easing.SinOut));
        }

        /// <summary>
        /// Centers the map at the current place if exists (otherwise at last known device position).
        /// </summary>
        private void MapCenter()
        {
            var map = MapView.Map;
            if (map == null)
                return;
            if (ViewModel.CurrentPlace == null)
            {
                // With no selected place, the map falls back to the device position. An invalid
                // position leaves the map where it is.
                var position = MapServices.PositioningManager.LastKnownPosition;
                if (!position.IsValid)
                    return;
                map.ResetTransformCenter();
                map.SetCenter(position.Coordinates, MapAnimation.Linear);
            }
            else
            {
                // some calcs because SlideUpPanel has his own events and what is more Xamarin.Forms.HereMaps uses his own pickup values etc. uhh
                var targetPositionY = SlidePanel.IsOpen
                    ? SlidePanel.Height
                    : SlidePanel.VisibleHeight;
                // Centres the place in the map area above the panel. For example, a map height of
                // 800 and a visible panel height of 200 give y = 300, the middle of the top 600
                // units. An open panel uses its full Height instead.
                var targetPosition = new Point(MapView.Width / 2, (MapView.Height - targetPositionY) / 2);
                map.SetCenter(new GeoCoordinates(ViewModel.CurrentPlace.Latitude, ViewModel.CurrentPlace.Longitude), targetPosition,
                    MapAnimation.Linear);
            }
        }

        /// <summary>
        /// Called when the map center button is clicked.
        /// </summary>
        /// <param name="sender">Event sender</param>
        /// <param name="e">Event arguments</param>
        private async void MapCenterButton_OnClicked(object sender, EventArgs e)
        {
            // Taps are ignored while a load is running.
            if (ViewModel.IsBusy)
                return;
            if (ViewModel.CurrentPlace == null)
            {
                // With no selected place, nearby promotions are reloaded instead of centring the
                // map directly. Errors are not shown.
                await ViewModel.ReloadNearByPromotions(showErrors: false);
            }
            else
            {
                MapCenter();
            }
        }

        /// <summary>
        /// Called when current place has toggled.
        /// </summary>
        private async void UpdateMapCurrentPlace()
        {
            // The panel is hidden and awaited before centring, so the centring uses the closed
            // panel height.
            if (SlidePanel.IsOpen)
                await SlidePanel.Hide(false, true);
            if (ViewModel.CurrentPlace != null)
                MapCenter();
        }

        /// <summary>
        /// Called when the slide up panel has been shown/hid.
        /// </summary>
        /// <param name="sender">
        /// Event sender.
        /// </param>
        /// <param name="userAction">
        /// Was this triggered by user action.
        /// </param>
        private void SlideUpPanel_OnHideShow(object sender, bool userAction)
        {
            if (ViewModel.CurrentPlace != null)
                MapCenter();
        }

        /// <summary>
        /// Called when the slide up panel has been changed.
        /// </summary>
        /// <param name="sender">
        /// Event sender.
        /// </param>
        /// <param name="e">
        /// Event arguments.
        /// </param>
        private void SlidePanel_OnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                case nameof(SlidePanel.VisibleHeight):
                case nameof(SlidePanel.IsOpen):
                case nameof(SlidePanel.TranslationY):
                case nameof(SlidePanel.IsVisible):
                    // Moves the button up by the part of the panel that shows, and never moves it
                    // down. For example, TranslationY 0 and Height 300 give -300. A hidden panel
                    // gives 0.
                    MapCenterButton.TranslationY = Math.Min(0, SlidePanel.IsVisible ? SlidePanel.TranslationY - SlidePanel.Height : 0);
                    UpdateMapModeButton(false);
                    break;
            }
        }

        /// <summary>
        /// Updates the vertical position of the map mode button.
        /// </summary>
        /// <param name="animate">
        /// Animate the change or not?
        /// </param>
        private void UpdateMapModeButton(bool animate)
        {
            // The button follows the panel only in map mode. In list mode it rests at 0.
            var target = ViewModel.MapMode
                ? Math.Min(0, SlidePanel.IsVisible ? SlidePanel.TranslationY - SlidePanel.Height : 0)
                : 0;
            if (animate)
            {
                // Stops a running slide so the new target takes effect at once.
                MapModeButton.CancelAnimations();
                MapModeButton.FixedTranslateTo(0, target, AnimationDuration, Easing.SinInOut);
            }
            else
            {
                MapModeButton.TranslationY = target;
            }
        }

        private async void PromotionTag_OnClicked(object sender, EventArgs e)
        {
            // Scrolls the tapped tag into the middle of the tag strip.
            await PromotionsTagsContainer.ScrollToAsync(sender as Element, Xamarin.Forms.ScrollToPosition.Center, true);
        }

        #endregion
    }
}
