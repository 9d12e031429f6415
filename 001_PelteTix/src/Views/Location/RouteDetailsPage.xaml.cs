/*
 * Shows a route on a map beneath a slide-up panel. The constructor passes the route to the view
 * model and watches the panel, so the map's clip area and the center button follow the panel as it
 * moves. Map events turn a compass button to match the map's orientation. Opening or closing the
 * panel logs analytics only when the user did it, and it tells the view model how much of the map
 * is still uncovered.
 */
using PelteTix.Controls;
using PelteTix.Extensions;
using PelteTix.I18N.Resources;
using PelteTix.Services.Analytics;
using System;
using Xamarin.Forms;
using Xamarin.Forms.HereMaps;
using Xamarin.Forms.Xaml;
using Rectangle = Xamarin.Forms.Rectangle;

namespace PelteTix.Views.Location
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class RouteDetailsPage
    {
        public RouteDetailsPage(Models.IRoute route)
        {
            InitializeComponent();

            ViewModel.UpdateRoute(route);

            SlidePanel.PropertyChanged += (sender, args) =>
            {
                switch (args.PropertyName)
                {
                    case nameof(SlideUpPanel.VisibleHeight):
                        UpdateClipping();
                        break;
                    case nameof(SlideUpPanel.TranslationY):
                        // Panel translation minus its full height keeps the center button moving
                        // with the panel.
                        MapCenterButton.TranslationY = SlidePanel.TranslationY - SlidePanel.Height;
                        break;
                }
            };
        }

        private void UpdateClipping()
        {
            // Map is null until OnMapReady, which reapplies the clipping, so earlier panel changes
            // are skipped.
            if(MapView.Map != null)
            {
                // The extra 20 lets the clip reach under the panel's edge, e.g. map 800 high,
                // panel showing 200 gives a 620 clip.
                MapView.Map.ClipRect = new Rectangle(x: 0, y: 0, width: MapView.Width,
                    height: MapView.Height - SlidePanel.VisibleHeight + 20);
            }
        }

        private void OnMapReady(object sender, IMapInterface e)
        {
            UpdateClipping();

            MapCompassButton.Rotation = -MapView.Map.Orientation;
            // Negating turns the compass against the map's rotation; it stays hidden within 0.3 of
            // zero.
            MapCompassButton.IsVisible = Math.Abs(MapCompassButton.Rotation) >= 0.3;
        }

        private async void OnMapTransformEnd(object sender, EventArgs e)
        {
            // Awaiting makes the visibility check read the finished rotation.
            await MapCompassButton.FixedRotateTo(-MapView.Map.Orientation, 250, null);
            MapCompassButton.IsVisible = Math.Abs(MapCompassButton.Rotation) >= 0.3;
        }

        private void MapCompassButton_OnClicked(object sender, EventArgs e)
        {
            MapCompassButton.Rotation = 0;
            MapCompassButton.IsVisible = false;
        }

        private void SlideUpPanel_OnShow(object sender, bool userAction)
        {
            if (userAction)
            {
                ViewModel.AnalyticsLogButtonClick(ButtonLabel.OpenSlidePanel);
            }

            // Opened, the panel covers its full height; closed, only its VisibleHeight.
            ViewModel.UpdateViewRectangle(MapView.Width, MapView.Height - SlidePanel.Height);
        }

        private void SlideUpPanel_OnHide(object sender, bool userAction)
        {
            if (userAction)
            {
                ViewModel.AnalyticsLogButtonClick(ButtonLabel.CloseSlidePanel);
            }

            ViewModel.UpdateViewRectangle(MapView.Width, MapView.Height - SlidePanel.VisibleHeight);
        }

        private void ViewModel_OnPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                case nameof(ViewModel.IsCalculatingRoute):
                    ActivityIndicator = !ViewModel.IsCalculatingRoute;
                    break;
            }
        }
    }
}
