/*
 * Builds the navigator search page's list-cell templates in code and chooses a template for each
 * search or history item. FindResource looks up styles, converters and padding in the page's
 * resources first and then in the application's, so the templates can use shared resources without
 * XAML. Each template's factory runs when a cell is created, and its controls take their content
 * from bindings on the item's group. The two selectors test the item's type in a fixed order and
 * fall back to their unknown template.
 */
using Syncfusion.ListView.XForms;
using Syncfusion.SfPullToRefresh.XForms;
using PelteTix.Controls;
using PelteTix.Helpers;
using PelteTix.Models;
using PelteTix.ViewModels.Navigator;
using Xamarin.Forms;
using Xamarin.Forms.HereMaps;
using Xamarin.Forms.Xaml;

namespace PelteTix.Views.Navigator
{
    public partial class NavigatorSearchPage : FakeModalPage
    {
        /// <summary>
        /// Page resources win over application resources with the same key because they are checked
        /// first. Returns null when neither dictionary has the key, and callers cast that null
        /// without error.
        /// </summary>
        private object FindResource(string key)
        {
            if (Resources != null && Resources.TryGetValue(key, out var value))
            {
                return value;
            }
            if (Application.Current?.Resources != null && Application.Current.Resources.TryGetValue(key, out value))
            {
                return value;
            }
            return null;
        }

        private DataTemplate CreateUnknownItemTemplate()
        {
            // The lambda runs once per created cell, so resource lookups and controls are made
            // anew for each cell rather than shared.
            return new DataTemplate(() =>
            {
                var grid = new Grid
                {
                    Style = (Style)FindResource("ItemCellGridStyle")
                };
                grid.Children.Add(new Label { Text = "?" });
                return new ViewCell { View = grid };
            });
        }

        private DataTemplate CreateGroupHeaderTemplate()
        {
            return new DataTemplate(() =>
            {
                var headerLabel = new Label
                {
                    Margin = Theme.SmallTopPadding,
                    Style = (Style)FindResource("SmallLabelStyle")
                };
                // The header text comes from the group's IsHistoric flag through a converter, so
                // historic and live groups get different captions from one template.
                headerLabel.SetBinding(Label.TextProperty,
                    new Binding("IsHistoric", converter: (IValueConverter)FindResource("GroupHeaderLabelConverter")));

                var noResultsLabel = new Label
                {
                    HorizontalOptions = LayoutOptions.Center,
                    VerticalOptions = LayoutOptions.Center,
                    HeightRequest = 120d,
                    Margin = Theme.StandardVerticalPadding
                };
                noResultsLabel.SetBinding(Label.TextProperty,
                    new Binding("IsHistoric", converter: (IValueConverter)FindResource("GroupHeaderNoResultsConverter")));
                // The no-results label and the divider below both bind Count through the same
                // converter, so they always show or hide together.
                noResultsLabel.SetBinding(IsVisibleProperty,
                    new Binding("Count", converter: Conversion.HasNoData2Bool));

                var headerLayout = new StackLayout
                {
                    Spacing = 0d,
                    Padding = FindResource("SearchCellPadding") is Thickness padding ? padding : default(Thickness)
                };
                headerLayout.Children.Add(headerLabel);
                headerLayout.Children.Add(noResultsLabel);

                var divider = new ListDivider();
                divider.SetBinding(IsVisibleProperty,
                    new Binding("Count", converter: Conversion.HasNoData2Bool));

                var rootLayout = new StackLayout
                {
                    Spacing = 0d,
                    BackgroundColor = Theme.PageBackgroundColor
                };
                rootLayout.Children.Add(headerLayout);
                rootLayout.Children.Add(divider);

                return new ViewCell { View = rootLayout };
            });
        }
    }

    public class SearchResultTemplateSelector : DataTemplateSelector
    {
        public DataTemplate UnknownTemplate { get; set; }

        public DataTemplate SuggestSearchTemplate { get; set; }

        public DataTemplate SuggestPlaceTemplate { get; set; }

        public DataTemplate SuggestQueryTemplate { get; set; }

        public DataTemplate SuggestTemplate { get; set; }

        public DataTemplate DiscoveryTemplate { get; set; }

        public DataTemplate PlaceTemplate { get; set; }

        /// <summary>
        /// Checks run top to bottom and the first match wins. An item that implements several of
        /// these interfaces gets the earliest one's template. A null item fails every type test and
        /// gets UnknownTemplate.
        /// </summary>
        protected override DataTemplate OnSelectTemplate(object item, BindableObject container)
        {
            if (item is IAutoSuggestSearch)
            {
                return SuggestSearchTemplate;
            }
            if (item is IAutoSuggestPlace)
            {
                return SuggestPlaceTemplate;
            }
            if (item is IAutoSuggestQuery)
            {
                return SuggestQueryTemplate;
            }
            if (item is IAutoSuggest)
            {
                return SuggestTemplate;
            }
            if (item is IDiscoveryLink)
            {
                return DiscoveryTemplate;
            }
            if (item is IPlaceLink)
            {
                return PlaceTemplate;
            }
            return UnknownTemplate;
        }
    }

    public class HistoricItemTemplateSelector : DataTemplateSelector
    {
        public DataTemplate UnknownTemplate { get; set; }

        public DataTemplate HistoricPlaceTemplate { get; set; }

        public DataTemplate HistoricSearchTemplate { get; set; }

        public DataTemplate FavoriteTemplate { get; set; }

        protected override DataTemplate OnSelectTemplate(object item, BindableObject container)
        {
            // The test matches the concrete NavigatorSearchHistoricItem class, not an interface.
            if (item is NavigatorSearchHistoricItem historicItem)
            {
                // A historic entry with no Position is shown as a past search. One with a Position
                // is shown as a past place.
                if (historicItem.Position == null)
                {
                    return HistoricSearchTemplate;
                }
                return HistoricPlaceTemplate;
            }

            if (item is NavigatorFavoriteItem)
            {
                return FavoriteTemplate;
            }

            // Null or any other item type gets UnknownTemplate. This may be null if that property
            // was never set.
            return UnknownTemplate;
        }
    }
}
