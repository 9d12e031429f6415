/*
 * Forwards a tapped list item to the view model's select command, builds the row for history
 * entries, and defines one small loader class per row kind. Each loader keeps the page in root
 * and, when asked, calls back into a page method to build a fresh row. Several suggestion kinds
 * share one suggestion template and both history kinds share the history row; the rest use their
 * own builders.
 */
using FFImageLoading.Forms;
using PelteTix.Controls;
using PelteTix.Helpers;
using PelteTix.ViewModels.Navigator;
using Xamarin.Forms;

namespace PelteTix.Views.Navigator
{
    /// <summary>
    /// The controls InitializeComponent (NavigatorSearchPage.Layout.cs) builds, the tap on either list, and the loaders of its row
    /// templates: each loader builds its row with the piece that holds it.
    /// </summary>
    public partial class NavigatorSearchPage
    {
        private BorderlessEntry SearchEntry;
        private NavigatorSearchViewModel ViewModel;
        private CustomListView SearchListView;
        private CustomListView HistoricListView;

        /// <summary>
        /// CanExecute is checked first, so a tap is ignored while the command is disabled instead
        /// of running it anyway.
        /// </summary>
        private void ResultListView_OnItemTapped(object sender, ItemTappedEventArgs e)
        {
            if (ViewModel.ItemSelectCommand.CanExecute(e.Item))
            {
                ViewModel.ItemSelectCommand.Execute(e.Item);
            }
        }

        /// <summary>
        /// A recent search or visited place (a NavigatorSearchHistoricItem): the place icon, or the
        /// place's own icon when it has one, its title, and distance and vicinity when it has them.
        /// </summary>
        private ViewCell CreateHistoricItemCell()
        {
            // Two columns: 25 units for the icon and the rest for the text.
            var grid = new Grid { Style = (Style)FindResource("ItemCellGridStyle") };
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(25) });
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });

            // Default place icon, shown when HasNoData2Bool reports that the item has no Icon
            // value.
            var placeIcon = new TintedImage { Source = "ic_nav_search_place", Style = (Style)FindResource("IconLeftStyle") };
            placeIcon.SetBinding(IsVisibleProperty, new Binding("Icon", converter: Conversion.HasNoData2Bool));
            // Added without a position, so it lands in column 0, row 0, the same cell as the
            // cached icon below; their visibility bindings decide which one shows.
            grid.Children.Add(placeIcon);

            var cachedIcon = new CachedImage { Style = (Style)FindResource("PlaceIconCachedStyle") };
            // The same Icon value goes through HasData2Bool, so this image shows when an icon is
            // present and also uses that value as its source.
            cachedIcon.SetBinding(IsVisibleProperty, new Binding("Icon", converter: Conversion.HasData2Bool));
            cachedIcon.SetBinding(CachedImage.SourceProperty, new Binding("Icon"));
            grid.Children.Add(cachedIcon);

            var title = new Label { Style = (Style)FindResource("MainLabelStyle") };
            title.SetBinding(Label.TextProperty, new Binding("Title"));

            var distance = new Label { Style = (Style)FindResource("DistanceLabelStyle") };
            // The item's Position goes through the converter stored under that resource key; the
            // vicinity text gets its own converter the same way.
            distance.SetBinding(Label.TextProperty, new Binding("Position", converter: (IValueConverter)FindResource("Position2DistanceConverter")));
            var vicinity = new Label { Style = (Style)FindResource("SecondaryLabelStyle") };
            vicinity.SetBinding(Label.TextProperty, new Binding("Vicinity", converter: (IValueConverter)FindResource("AllNewLine2TextConverter")));
            // Distance takes only the width it needs and vicinity fills the rest of the same line.
            var details = new Grid { ColumnSpacing = Theme.SmallSpacing };
            details.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
            details.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            details.Children.Add(distance, 0, 0);
            details.Children.Add(vicinity, 1, 0);

            var text = new StackLayout
            {
                Spacing = 0,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.CenterAndExpand,
                Children = { title, details }
            };
            grid.Children.Add(text, 1, 0);

            // Returned as a finished cell wrapped in ViewCellWithDivider, not as a template.
            return new ViewCellWithDivider { View = grid };
        }

        /// <summary>
        /// Base for the row loaders: root must be set before LoadDataTemplate is called, since
        /// every subclass here calls a method on it.
        /// </summary>
        private abstract class TemplateLoader
        {
            public NavigatorSearchPage root;
            public object[] parentValues;

            /// <summary>
            /// Each call builds a new row object, either a cell directly or the content of a
            /// freshly created template.
            /// </summary>
            public abstract object LoadDataTemplate();
        }

        private sealed class SuggestPlaceTemplateLoader : TemplateLoader
        {
            /// <summary>
            /// Place suggestions use CreateResultItemCell directly, unlike the other suggestion
            /// kinds below.
            /// </summary>
            public override object LoadDataTemplate() => root.CreateResultItemCell();
        }

        private sealed class SuggestQueryTemplateLoader : TemplateLoader
        {
            /// <summary>
            /// This loader and the next three all produce the same suggestion row, so a change to
            /// CreateSuggestionTemplate alters all four kinds.
            /// </summary>
            public override object LoadDataTemplate() => root.CreateSuggestionTemplate().CreateContent();
        }

        private sealed class SuggestSearchTemplateLoader : TemplateLoader
        {
            public override object LoadDataTemplate() => root.CreateSuggestionTemplate().CreateContent();
        }

        private sealed class SuggestTemplateLoader : TemplateLoader
        {
            public override object LoadDataTemplate() => root.CreateSuggestionTemplate().CreateContent();
        }

        private sealed class DiscoveryTemplateLoader : TemplateLoader
        {
            public override object LoadDataTemplate() => root.CreateSuggestionTemplate().CreateContent();
        }

        private sealed class PlaceTemplateLoader : TemplateLoader
        {
            public override object LoadDataTemplate() => root.LoadPlaceItemTemplate();
        }

        private sealed class HistoricPlaceTemplateLoader : TemplateLoader
        {
            /// <summary>
            /// Both history kinds share CreateHistoricItemCell above, so changing that method
            /// changes both rows.
            /// </summary>
            public override object LoadDataTemplate() => root.CreateHistoricItemCell();
        }

        private sealed class HistoricSearchTemplateLoader : TemplateLoader
        {
            public override object LoadDataTemplate() => root.CreateHistoricItemCell();
        }

        private sealed class FavoriteTemplateLoader : TemplateLoader
        {
            /// <summary>
            /// Favourites reuse the search result template rather than a row of their own.
            /// </summary>
            public override object LoadDataTemplate() => root.CreateSearchResultTemplate().CreateContent();
        }

        private sealed class UnknownTemplateLoader : TemplateLoader
        {
            public override object LoadDataTemplate() => root.CreateUnknownItemTemplate().CreateContent();
        }

        private sealed class GroupHeaderTemplateLoader : TemplateLoader
        {
            public override object LoadDataTemplate() => root.CreateGroupHeaderTemplate().CreateContent();
        }
    }
}
