/*
 * Builds the row template for place items in a list: an icon in a fixed-width left column, and to
 * its right the name above a line showing distance and vicinity. Styles and converters are looked
 * up by key with FindResource and cast, so a resource of another type under any of these keys
 * makes the cast throw.
 */
using FFImageLoading.Forms;
using PelteTix.Controls;
using PelteTix.ViewModels.Navigator;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace PelteTix.Views.Navigator
{
    public partial class NavigatorSearchPage : FakeModalPage
    {
        /// <summary>
        /// Each call returns a new cell; the bindings have no explicit source, so they resolve
        /// against each cell's BindingContext, which needs IconUrl, Name, Position and Vicinity
        /// properties.
        /// </summary>
        private ViewCell LoadPlaceItemTemplate()
        {
            var iconImage = new CachedImage
            {
                Style = (Style)FindResource("PlaceIconCachedStyle")
            };
            iconImage.SetBinding(CachedImage.SourceProperty, new Binding("IconUrl"));

            var nameLabel = new Label
            {
                Style = (Style)FindResource("MainLabelStyle")
            };
            nameLabel.SetBinding(Label.TextProperty, new Binding("Name"));

            var distanceLabel = new Label
            {
                Style = (Style)FindResource("DistanceLabelStyle")
            };
            Grid.SetColumn(distanceLabel, 0);
            // The bound Position goes through the converter resource before it becomes the label
            // text.
            distanceLabel.SetBinding(Label.TextProperty,
                new Binding("Position", converter: (IValueConverter)FindResource("Position2DistanceConverter")));

            var vicinityLabel = new Label
            {
                Style = (Style)FindResource("SecondaryLabelStyle")
            };
            Grid.SetColumn(vicinityLabel, 1);
            vicinityLabel.SetBinding(Label.TextProperty,
                new Binding("Vicinity", converter: (IValueConverter)FindResource("AllNewLine2TextConverter")));

            var detailsGrid = new Grid
            {
                ColumnSpacing = Theme.SmallSpacing
            };
            // The Auto column sizes to the distance text, and the vicinity takes all remaining
            // width.
            detailsGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
            detailsGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            detailsGrid.Children.Add(distanceLabel);
            detailsGrid.Children.Add(vicinityLabel);

            var textStack = new StackLayout
            {
                Spacing = 0,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.CenterAndExpand
            };
            // The icon sets no column, so it stays in the default column 0, the fixed-width one.
            Grid.SetColumn(textStack, 1);
            textStack.Children.Add(nameLabel);
            textStack.Children.Add(detailsGrid);

            var cellGrid = new Grid
            {
                Style = (Style)FindResource("ItemCellGridStyle")
            };
            // Icon column fixed at 25 units; the star column gives the text stack the rest of the
            // row.
            cellGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(25) });
            cellGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            cellGrid.Children.Add(iconImage);
            cellGrid.Children.Add(textStack);

            return new ViewCell
            {
                View = cellGrid
            };
        }
    }
}
