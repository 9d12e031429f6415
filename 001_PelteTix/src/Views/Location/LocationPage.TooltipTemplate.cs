/*
 * Builds the statistics tooltip in code as a StackLayout holding a bold date label, a divider and
 * four labels for routes, distance, time and average speed. The bindings name no source, so they
 * read from whatever BindingContext the tooltip is given. A keyless label style in the layout's
 * resources restyles every child label. FindStyle supplies that style's base, looking in the
 * page's resources before the application's.
 */
using PelteTix.Controls;
using PelteTix.Helpers;
using PelteTix.I18N.Resources;
using PelteTix.Interfaces;
using PelteTix.ViewModels.Location;
using Xamarin.Forms;

namespace PelteTix.Views.Location
{
    public partial class LocationPage : CustomPage, ITabBarNavigationAware
    {
        protected object LoadTooltipTemplate()
        {
            var spacing = Theme.MinimumSpacing;

            // Added to Resources without a key, this style applies implicitly to each Label in the
            // layout, inheriting MiniLabelStyle and overriding only the text color.
            var style = new Style(typeof(Label))
            {
                BasedOn = FindStyle("MiniLabelStyle"),
                Setters =
                {
                    new Setter
                    {
                        Property = Label.TextColorProperty,
                        Value = Theme.AccentContrast
                    }
                }
            };

            // The cast throws if the page's ViewModel is not a LocationViewModel.
            var tooltipDateConverter = new TooltipDateConverter
            {
                ViewModel = (LocationViewModel)ViewModel
            };

            var dateLabel = new Label
            {
                FontFamily = Theme.BoldFontFamily
            };
            dateLabel.SetBinding(Label.TextProperty, new Binding("Date", converter: tooltipDateConverter));

            var routesLabel = new Label();
            routesLabel.SetBinding(Label.TextProperty, new Binding("TotalRoutes", stringFormat: AppTexts.Location_Statistics_Tooltip_Routes_Format));

            var distanceLabel = new Label();
            distanceLabel.SetBinding(Label.TextProperty, new Binding("TotalDistance", stringFormat: AppTexts.Location_Statistics_Tooltip_Distance_Format));

            var timeLabel = new Label();
            // A TimeSpan is formatted through a converter parameter rather than stringFormat.
            timeLabel.SetBinding(Label.TextProperty, new Binding("TotalTime", converter: Conversion.TimeSpanFormatConverter,
                converterParameter: AppTexts.Location_Statistics_Tooltip_Time_Format));

            var speedLabel = new Label();
            speedLabel.SetBinding(Label.TextProperty, new Binding("AverageSpeed", stringFormat: AppTexts.Location_Statistics_Tooltip_Average_Speed_Format));

            return new StackLayout
            {
                Spacing = spacing,
                Resources =
                {
                    style,
                    { "TooltipDateConverter", tooltipDateConverter }
                },
                Children =
                {
                    dateLabel,
                    new Divider { Margin = Theme.SmallBottomPadding },
                    routesLabel,
                    distanceLabel,
                    timeLabel,
                    speedLabel
                }
            };
        }

        private Style FindStyle(string key)
        {
            // Page-level styles win; the application lookup throws when the key is absent there.
            if (Resources != null && Resources.TryGetValue(key, out var value))
                return (Style)value;

            return (Style)Application.Current.Resources[key];
        }
    }
}
