/*
 * Builds the cell template for search results on the navigator search page. Each row is a grid
 * with an icon spanning both rows on the left, the name on top, and a line below that holds a
 * distance and a vicinity text. The bindings read Type, Name, Position and Vicinity from each
 * item. Converters and styles are fetched by key through a lookup that checks the page's resources
 * before the application's.
 */
using System;
using Xamarin.Forms;
using Xamarin.Essentials;
using PelteTix.Controls;
using PelteTix.I18N.Resources;
using PelteTix.ViewModels.Navigator;

namespace PelteTix.Views.Navigator
{
       public partial class NavigatorSearchPage : PelteTix.Controls.FakeModalPage
       {
             private DataTemplate CreateSearchResultTemplate ()
             {
                    // The factory runs once per cell that is created, so each row gets its own
                    // view tree rather than sharing controls.
                    return new DataTemplate (() =>
                    {
                           var grid = new Grid
                           {
                                  RowSpacing = 0,
                                  Style = (Style)FindStaticResource ("ItemCellGridStyle")
                           };
                           // A fixed 25-unit column holds the icon, and the star column gives all
                           // remaining width to the text.
                           grid.ColumnDefinitions.Add (new ColumnDefinition { Width = new GridLength (25) });
                           grid.ColumnDefinitions.Add (new ColumnDefinition { Width = GridLength.Star });
                           grid.RowDefinitions.Add (new RowDefinition { Height = GridLength.Auto });
                           grid.RowDefinitions.Add (new RowDefinition { Height = GridLength.Auto });

                           var typeIcon = new TintedImage ();
                           Grid.SetColumn (typeIcon, 0);
                           Grid.SetRow (typeIcon, 0);
                           // Spanning both auto-height rows keeps the icon beside the name and the
                           // detail line together.
                           Grid.SetRowSpan (typeIcon, 2);
                           typeIcon.SetBinding (Image.SourceProperty,
                                  new Binding ("Type", converter: (IValueConverter)FindStaticResource ("FavoriteType2IconConverter")));
                           typeIcon.Style = (Style)FindStaticResource ("IconLeftStyle");
                           grid.Children.Add (typeIcon);

                           var nameLabel = new Label ();
                           Grid.SetColumn (nameLabel, 1);
                           Grid.SetRow (nameLabel, 0);
                           nameLabel.SetBinding (Label.TextProperty, new Binding ("Name"));
                           nameLabel.Style = (Style)FindStaticResource ("MainLabelStyle");
                           grid.Children.Add (nameLabel);

                           var detailGrid = new Grid ();
                           Grid.SetColumn (detailGrid, 1);
                           Grid.SetRow (detailGrid, 1);
                           detailGrid.ColumnSpacing = Theme.SmallSpacing;
                           // An auto-sized distance column shrinks to its text, so the star column
                           // lets the vicinity take whatever width is left.
                           detailGrid.ColumnDefinitions.Add (new ColumnDefinition { Width = GridLength.Auto });
                           detailGrid.ColumnDefinitions.Add (new ColumnDefinition { Width = GridLength.Star });

                           var distanceLabel = new Label ();
                           // The detail labels set no row, so both sit in row 0 of the single-row
                           // detail grid.
                           Grid.SetColumn (distanceLabel, 0);
                           distanceLabel.SetBinding (Label.TextProperty,
                                  new Binding ("Position", converter: (IValueConverter)FindStaticResource ("Position2DistanceConverter")));
                           distanceLabel.Style = (Style)FindStaticResource ("DistanceLabelStyle");
                           detailGrid.Children.Add (distanceLabel);

                           var vicinityLabel = new Label ();
                           Grid.SetColumn (vicinityLabel, 1);
                           vicinityLabel.SetBinding (Label.TextProperty,
                                  new Binding ("Vicinity", converter: (IValueConverter)FindStaticResource ("AllNewLine2TextConverter")));
                           vicinityLabel.Style = (Style)FindStaticResource ("SecondaryLabelStyle");
                           detailGrid.Children.Add (vicinityLabel);

                           grid.Children.Add (detailGrid);

                           return new ViewCellWithDivider { View = grid };
                    });
             }

             /// <summary>
             /// Returns null when neither dictionary has the key. The callers' casts then pass null
             /// on as the style or converter instead of throwing.
             /// </summary>
             private object FindStaticResource (string key)
             {
                    // Page-level entries win over application-level entries that share the same
                    // key.
                    if (Resources != null && Resources.TryGetValue (key, out var value))
                           return value;
                    var application = Application.Current;
                    // The null-conditional access covers the case where no current application
                    // exists.
                    if (application?.Resources != null && application.Resources.TryGetValue (key, out value))
                           return value;
                    return null;
             }
       }
}
