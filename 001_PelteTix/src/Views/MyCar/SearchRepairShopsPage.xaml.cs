/*
 * Relays map, slide-up panel and results-list events on this page to the view model and keeps a
 * few controls in step with them. Showing or hiding the panel recomputes the map area left
 * uncovered, and logs analytics only for user-initiated moves. The compass button mirrors the
 * map's orientation. List items load their details as they scroll into view and select a shop when
 * tapped. A selected-shop update from the view model hides the panel if it is open.
 */
using PelteTix.Controls;
using PelteTix.Extensions;
using PelteTix.Services.Analytics;
using PelteTix.ViewModels.MyCar;
using Syncfusion.ListView.XForms;
using System;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.HereMaps;
using Xamarin.Forms.Xaml;

namespace PelteTix.Views.MyCar
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SearchRepairShopsPage : CustomPage
    {
        /// <summary>
        /// Async void handlers can run again while an earlier call is still awaiting, so this flag
        /// drops updates that arrive during the delay or hide.
        /// </summary>
        private bool _working = false;

        private async void ViewModel_OnSelectedShopUpdated(object sender, EventArgs e)
        {
            if (!_working)
            {
                _working = true;
                await Task.Delay(80);

                if (SlidePanel.IsOpen)
                    await SlidePanel.Hide(false, true);

                _working = false;
            }
        }

        private void ViewModel_OnUpdatingResults(object sender, EventArgs e)
        {
            // Jumps to the top of the list without animation. FirstOrDefault gives null when there
            // are no results.
            ResultsListView.ScrollTo(ViewModel.CarRepairShops.FirstOrDefault(), Syncfusion.ListView.XForms.ScrollToPosition.Start, false);
        }

        private void OnMapReady(object sender, IMapInterface e)
        {
            MapCompassButton.Rotation = -MapView.Map.Orientation;
            // The button is shown only at 0.3 or more in either direction, so an orientation of
            // 0.2 hides it.
            MapCompassButton.IsVisible = Math.Abs(MapCompassButton.Rotation) >= 0.3;
        }

        private async void OnMapTransformEnd(object sender, EventArgs e)
        {
            await MapCompassButton.FixedRotateTo(-MapView.Map.Orientation, 250, null);
            MapCompassButton.IsVisible = Math.Abs(MapCompassButton.Rotation) >= 0.3;
        }

        private void MapCompassButton_OnClicked(object sender, EventArgs e)
        {
            MapCompassButton.Rotation = 0.0;
            MapCompassButton.IsVisible = false;
        }

        private void SlideUpPanel_OnShow(object sender, bool userAction)
        {
            if (userAction)
                ViewModel.AnalyticsLogButtonClick(ButtonLabel.OpenSlidePanel);

            // The open panel covers its full height, so an 800-high map with a 300-high panel
            // leaves 500.
            ViewModel.UpdateViewRectangle(MapView.Width, MapView.Height - SlidePanel.Height);
        }

        private void SlideUpPanel_OnHide(object sender, bool userAction)
        {
            if (userAction)
                ViewModel.AnalyticsLogButtonClick(ButtonLabel.CloseSlidePanel);

            // Closed, only the panel's visible strip is subtracted.
            ViewModel.UpdateViewRectangle(MapView.Width, MapView.Height - SlidePanel.VisibleHeight);
        }

        private void SlidePanel_OnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                case nameof(SlideUpPanel.TranslationY):
                    {
                        // Keeps the center button riding just above the panel as it slides.
                        MapCenterButton.TranslationY = SlidePanel.TranslationY - SlidePanel.Height;
                        break;
                    }
            }
        }     

        private void ResultsListView_OnItemAppearing(object sender, Syncfusion.ListView.XForms.ItemAppearingEventArgs e)
        {
            (e.ItemData as CarRepairShopModel)?.LoadDetails();
        }

        private void ResultsListView_OnItemTapped(object sender, Syncfusion.ListView.XForms.ItemTappedEventArgs e)
        {
            // Records only, so taps on non-record items are ignored.
            if (e.ItemType == ItemType.Record)
            {
                CarRepairShopModel shop = e.ItemData as CarRepairShopModel;
                if (shop != null && ViewModel.SelectShopCommand.CanExecute(shop))
                    ViewModel.SelectShopCommand.Execute(shop);
            }
        }
    }
}
