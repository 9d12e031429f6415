/*
 * Builds the row layout for the navigator's search results as a data template whose factory
 * creates a new view cell for each row. Each cell holds a place icon in a fixed 25-unit column and
 * a text stack in the remaining star column. The stack shows a one-line highlighted title above a
 * detail row of distance and vicinity. These are bound to the row's binding context through
 * converters and styles looked up in the page's static resources.
 */
using Xamarin.Forms;

namespace PelteTix.Views.Navigator
{
    public partial class NavigatorSearchPage
    {
        private Xamarin.Forms.DataTemplate CreateResultItemTemplate()
        {
            // Passing the factory method rather than a built cell means each call creates new
            // views, so rows never share controls.
            return new Xamarin.Forms.DataTemplate(CreateResultItemCell);
        }

        private object CreateResultItemCell()
        {
            var itemGrid = new Xamarin.Forms.Grid
            {
                Style = (Style)FindStaticResource("ItemCellGridStyle")
            };
            itemGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(25) });
            itemGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });

            var placeIcon = new PelteTix.Controls.TintedImage
            {
                Source = "ic_nav_search_place",
                Style = (Style)FindStaticResource("IconLeftStyle")
            };
            // The icon is given no column, so it stays in column 0; only the text stack needs an
            // explicit column.
            itemGrid.Children.Add(placeIcon);

            var textStack = new StackLayout
            {
                Spacing = 0d,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.CenterAndExpand
            };
            Xamarin.Forms.Grid.SetColumn(textStack, 1);

            var titleLabel = new PelteTix.Controls.HtmlLabel
            {
                MaxLines = 1,
                FontFamily = Theme.LightFontFamily,
                Style = (Style)FindStaticResource("MainLabelStyle")
            };
            titleLabel.SetBinding(Label.TextProperty, new Binding("HighlightedTitle"));
            textStack.Children.Add(titleLabel);

            var detailGrid = new Xamarin.Forms.Grid
            {
                ColumnSpacing = Theme.SmallSpacing
            };
            // The Auto column sizes to the distance text, and the star column gives the vicinity
            // all remaining width.
            detailGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
            detailGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });

            var distanceLabel = new Label();
            Xamarin.Forms.Grid.SetColumn(distanceLabel, 0);
            // The distance text is computed from the bound Position by the converter resource, not
            // formatted here.
            distanceLabel.SetBinding(Label.TextProperty, new Binding("Position", converter: (IValueConverter)FindStaticResource("Position2DistanceConverter")));
            distanceLabel.Style = (Style)FindStaticResource("DistanceLabelStyle");
            detailGrid.Children.Add(distanceLabel);

            var vicinityLabel = new Label();
            Xamarin.Forms.Grid.SetColumn(vicinityLabel, 1);
            vicinityLabel.SetBinding(Label.TextProperty, new Binding("Vicinity", converter: (IValueConverter)FindStaticResource("AllNewLine2TextConverter")));
            vicinityLabel.Style = (Style)FindStaticResource("SecondaryLabelStyle");
            detailGrid.Children.Add(vicinityLabel);

            textStack.Children.Add(detailGrid);
            itemGrid.Children.Add(textStack);

            // The grid is wrapped in a ViewCell because the template hands back cells rather than
            // bare views.
            return new ViewCell { View = itemGrid };
        }
    }
}
