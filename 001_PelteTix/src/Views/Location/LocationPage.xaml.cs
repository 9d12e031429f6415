/*
 * Code-behind for a page that pairs a map with a slide-up panel of recent routes and a statistics
 * chart. The constructor builds the item, tooltip and data-marker templates, sizes the chart row
 * from the screen height, and keeps the map-centre button raised above the panel. Map events keep
 * a compass button turned against the map's orientation and hide it when the turn is under 0.3.
 * The chart's update events detach and reattach the view model's data, and the axis label
 * callbacks format labels from the view model's Period and Units. Leaving the tab hides the panel.
 */
using System;
using System.Diagnostics;
using PelteTix.Extensions;
using PelteTix.Helpers;
using PelteTix.Interfaces;
using PelteTix.ViewModels.Location;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace PelteTix.Views.Location
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class LocationPage : PelteTix.Controls.CustomPage, ITabBarNavigationAware
    {
        public LocationPage()
        {
            InitializeComponent();
            BindableLayout.SetItemTemplate(LastRoutesList, new DataTemplate(LoadLastRouteTemplate));
            StatisticsSeries.TooltipTemplate = new DataTemplate(LoadTooltipTemplate);
            StatisticsSeries.DataMarker = new Syncfusion.SfChart.XForms.ChartDataMarker { ShowLabel = true, LabelTemplate = CreateChartDataMarkerLabelTemplate() };
            
            // The chart row grows one unit per unit of screen height above 568, from 150 up to
            // 250: 500 or 568 gives 150, 640 gives 222, and 700 would give 282, so it is capped at
            // 250.
            StatisticsGrid.RowDefinitions[1].Height = Math.Min(250, 150 + Math.Max(0,  DeviceDisplayInfo.UnitsHeight - 568));
            
            SlidePanel.PropertyChanged += (sender, args) =>
            {
                if (args.PropertyName == nameof(SlidePanel.VisibleHeight))
                {
                    // The negative offset moves the button up by exactly the part of the panel
                    // that shows, so the panel never covers it.
                    MapCenterButton.TranslationY = -SlidePanel.VisibleHeight;
                }
            };
        }

        private void SlideUpPanel_OnShow(object sender, bool userAction)
        {
            // Only openings the user made are logged; opening it from code sends no analytics
            // event.
            if (userAction)
            {
                ViewModel.AnalyticsLogButtonClick(Services.Analytics.ButtonLabel.OpenSlidePanel);
            }
        }

        private void SlideUpPanel_OnHide(object sender, bool userAction)
        {
            if (userAction)
            {
                ViewModel.AnalyticsLogButtonClick(Services.Analytics.ButtonLabel.CloseSlidePanel);
            }
        }

        private void OnMapReady(object sender, Xamarin.Forms.HereMaps.IMapInterface e)
        {
            MapCompassButton.Rotation = -MapView.Map.Orientation;
            MapCompassButton.IsVisible = Math.Abs(MapCompassButton.Rotation) >= 0.3;
        }

        private async void OnMapTransformEnd(object sender, EventArgs e)
        {
            // The visibility check runs only after the awaited rotation, so it reads the final
            // rotation.
            await MapCompassButton.FixedRotateTo(-MapView.Map.Orientation);
            MapCompassButton.IsVisible = Math.Abs(MapCompassButton.Rotation) >= 0.3;
        }

        private void MapCompassButton_OnClicked(object sender, EventArgs e)
        {
            // Only the button is reset here; this handler does not change the map's orientation.
            MapCompassButton.Rotation = 0;
            MapCompassButton.IsVisible = false;
        }
        
        private void OnChartUpdating(object sender, bool forced)
        {
            if (!forced)
            {
                // On an unforced update, the old data is removed and the tooltip hidden at once.
                // On a forced one, the old source stays until OnChartUpdated sets the new data,
                // which happens in both cases.
                Chart.Series[0].ItemsSource = null;
                ChartTooltip.Hide(false);
            }
        }
        
        private void OnChartUpdated(object sender, bool forced)
        {
            Chart.Series[0].ItemsSource = ViewModel.StatisticsChartData;
        }
        
        private void OnXAxisLabelCreated(object sender, Syncfusion.SfChart.XForms.ChartAxisLabelEventArgs e)
        {
            try
            {
                // The axis position is cast to int and used as an index into the chart data. An
                // index out of range throws, the catch below handles it, and that label keeps its
                // default text.
                var date = ViewModel.StatisticsChartData[(int) e.Position].Date;
                switch (ViewModel.Period)
                {
                    case ChartPeriod.Week:
                        e.LabelContent = string.Format(I18N.Resources.AppTexts.Location_Statistics_Weeks_X_Axe_Label_Format, date).ToUpper();
                        break;
                    case ChartPeriod.Month:
                        // In the Month period, each point is labelled with the start and end of
                        // the week its date falls in.
                        e.LabelContent = string.Format(I18N.Resources.AppTexts.Location_Statistics_Months_Y_Axe_Label_Format, TimeHelper.WeekStart(date), TimeHelper.WeekEnd(date)).ToUpper();
                        break;
                    default:
                        e.LabelContent = string.Format(I18N.Resources.AppTexts.Location_Statistics_Years_Y_Axe_Label_Format, date).ToUpper();
                        break;
                }
            }
            catch (Exception)
            {
                Debugger.Break();
            }
        }

        private void OnYAxisLabelCreated(object sender, Syncfusion.SfChart.XForms.ChartAxisLabelEventArgs e)
        {
            try
            {
                // Any Units value not listed leaves the label as the chart made it.
                switch (ViewModel.Units)
                {
                    case ChartUnits.Time:
                        // The axis value is read as milliseconds, so a position of 3,600,000 is
                        // formatted as one hour.
                        e.LabelContent = Converters.TimeSpanFormatConverter.Format(I18N.Resources.AppTexts.Location_Statistics_Time_Y_Axe_Label_Format, TimeSpan.FromMilliseconds(e.Position));
                        break;
                    case ChartUnits.Travels:
                        e.LabelContent = string.Format(I18N.Resources.AppTexts.Location_Statistics_Routes_Y_Axe_Label_Format, e.Position);
                        break;
                    case ChartUnits.Kilometers:
                        e.LabelContent = string.Format(I18N.Resources.AppTexts.Location_Statistics_Kilometers_Y_Axe_Label_Format, e.Position);
                        break;
                }
            }
            catch (Exception)
            {
                Debugger.Break();
            }
        }
        
        public void OnSelectedAsCurrentTab()
        {}
        
        public async void OnDeselectedAsCurrentTab()
        {
            // The panel is hidden whenever another tab takes over, so it does not stay open while
            // this page is not shown.
            await SlidePanel.Hide(false, true);
        }
    }
}
