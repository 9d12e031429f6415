/*
 * Builds the chart's data-marker label template: each marker gets a small, non-wrapping label
 * bound to its record's Value and formatted by a converter looked up by key.
 */
using PelteTix.Interfaces;
using PelteTix.Models;
using PelteTix.Services;
using PelteTix.ViewModels.Location;
using Syncfusion.SfChart.XForms;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace PelteTix.Views.Location
{
    public partial class LocationPage : Controls.CustomPage, ITabBarNavigationAware
    {
        private DataTemplate CreateChartDataMarkerLabelTemplate()
        {
            // The factory runs once per marker, so each marker gets its own label and container.
            return new DataTemplate(() =>
            {
                var label = new Label
                {
                    FontFamily = Theme.BaseFontFamily,
                    FontSize = 10,
                    TextColor = Theme.PrimaryText,
                    MinimumWidthRequest = 20,
                    LineBreakMode = LineBreakMode.NoWrap
                };
                // The converter is looked up each time the template body runs; if no resource
                // matches, the binding has no converter.
                label.SetBinding(Label.TextProperty,
                    new Binding(nameof(ChartRecord.Value), converter: FindConverter("ChartDataMarkerLabelConverter")));

                // The ContentView wrapper lets the label be centred horizontally.
                return new ContentView
                {
                    HorizontalOptions = LayoutOptions.Center,
                    Content = label
                };
            });
        }

        private IValueConverter FindConverter(string key)
        {
            // Page resources take precedence over application resources with the same key. A match
            // that is not a converter returns null without checking the application.
            if (Resources != null && Resources.TryGetValue(key, out var value))
                return value as IValueConverter;
            if (Application.Current?.Resources != null && Application.Current.Resources.TryGetValue(key, out value))
                return value as IValueConverter;
            return null;
        }
    }
}
