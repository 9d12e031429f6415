/*
 * Builds a list row template in which each row shows a bound icon in a narrow fixed column and a
 * bound name beside it. Styles are looked up by key, in the page's resources first and then the
 * application's.
 */
using Xamarin.Forms;
using FFImageLoading.Forms;

namespace PelteTix.Views.Navigator
{
    public partial class NavigatorSearchPage : PelteTix.Controls.FakeModalPage
    {
        /// <summary>
        /// Each call makes a new ViewCell, whose bindings read IconUrl and Name from each row's
        /// item.
        /// </summary>
        private object LoadItemTemplate()
        {
            var listCell = new ViewCell();

            var listGrid = new Grid { Style = FindStyle("ItemCellGridStyle") };
            // The icon stays in column 0 by default, which is 25 units wide, while column 1 takes
            // the remaining width.
            listGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(25) });
            listGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });

            var cachedImage = new CachedImage();
            cachedImage.SetBinding(CachedImage.SourceProperty, "IconUrl");
            cachedImage.Style = FindStyle("PlaceIconCachedStyle");
            listGrid.Children.Add(cachedImage);

            var label = new Label();
            Grid.SetColumn(label, 1);
            label.SetBinding(Label.TextProperty, "Name");
            label.Style = FindStyle("MainLabelStyle");
            listGrid.Children.Add(label);

            listCell.View = listGrid;
            return listCell;
        }

        private Style FindStyle(string key)
        {
            // A value found under the key that is not a Style makes the cast throw.
            if (Resources != null && Resources.TryGetValue(key, out var value))
                return (Style)value;
            if (Application.Current?.Resources != null && Application.Current.Resources.TryGetValue(key, out value))
                return (Style)value;
            // When neither resource set has the key, the element keeps no explicit style.
            return null;
        }
    }
}
