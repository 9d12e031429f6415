/*
 * Row content for one route maneuver, laid out in three columns: a fixed 32-unit icon, a text
 * column that takes the remaining width, and a distance column sized to its text. The icon and the
 * instruction bind to the whole binding context through converters; the road name and distance
 * bind to its properties. Every label also binds its colour to this view's TextColor.
 */
using PelteTix.Helpers;
using Xamarin.Forms;

namespace PelteTix.Views.Navigator
{
    /// <summary>
    /// One maneuver (an IManeuver as binding context): its icon, its instruction with the road that
    /// follows, and the distance from the previous maneuver.
    /// </summary>
    public class ManeuverViewCellContent : ContentView
    {
        public static readonly BindableProperty TextColorProperty =
            BindableProperty.Create(nameof(TextColor), typeof(Color), typeof(ManeuverViewCellContent), Color.Default);

        public Color TextColor
        {
            get => (Color)GetValue(TextColorProperty);
            set => SetValue(TextColorProperty, value);
        }

        public ManeuverViewCellContent()
        {
            var icon = new Image { WidthRequest = 32, HeightRequest = 32, VerticalOptions = LayoutOptions.Center };
            // Path "." passes the whole item to the converter, since the icon depends on the
            // maneuver rather than on one property.
            icon.SetBinding(Image.SourceProperty, new Binding(".", converter: Conversion.RouteManeuver2IconConverter));

            var text = Label(".", Conversion.RouteManeuver2TextConverter);
            var road = Label("NextRoadName", null);
            var distance = Label("DistanceFromPreviousManeuver", Conversion.Distance2HumanReadableConverter);
            distance.VerticalOptions = LayoutOptions.Center;

            var grid = new Grid
            {
                Padding = Theme.MediumHorizontalPadding,
                ColumnSpacing = Theme.SmallSpacing,
                ColumnDefinitions =
                {
                    new ColumnDefinition { Width = new GridLength(32) },
                    new ColumnDefinition { Width = GridLength.Star },
                    new ColumnDefinition { Width = GridLength.Auto }
                }
            };
            grid.Children.Add(icon, 0, 0);
            grid.Children.Add(new StackLayout { Spacing = 0, Padding = Theme.SmallVerticalPadding, Children = { text, road } }, 1, 0);
            grid.Children.Add(distance, 2, 0);
            Content = grid;
        }

        /// <summary>
        /// Within this class the name Label refers to this method, which is why the type's
        /// properties are written as Xamarin.Forms.Label below. A null converter shows the bound
        /// value unchanged.
        /// </summary>
        private Label Label(string path, IValueConverter converter)
        {
            var label = new Label();
            label.SetBinding(Xamarin.Forms.Label.TextProperty, new Binding(path, converter: converter));
            // With this view as source, the colour follows TextColor while the text follows the
            // item; Color.Default leaves the platform's colour.
            label.SetBinding(Xamarin.Forms.Label.TextColorProperty, new Binding(nameof(TextColor), source: this));
            return label;
        }
    }
}
