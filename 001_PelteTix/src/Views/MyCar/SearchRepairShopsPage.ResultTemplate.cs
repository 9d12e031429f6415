/*
 * Builds, in code, the list row shown for each repair shop search result. The row shows the shop's
 * name and distance, its opening hours and address, and call and navigate link buttons. The row's
 * controls bind by property name to the item each row displays. The two buttons take their
 * commands from the page's ViewModel. Styles and the distance converter come from
 * FindStaticResource, which checks the page's resources first and then the application's.
 */
using PelteTix.Controls;
using PelteTix.Helpers;
using PelteTix.I18N.Resources;
using PelteTix.Services;
using PelteTix.ViewModels.MyCar;
using Xamarin.Forms;
using Xamarin.Forms.PlatformConfiguration.AndroidSpecific;
using Xamarin.Forms.PlatformConfiguration.iOSSpecific;
using Xamarin.Forms.Xaml;

namespace PelteTix.Views.MyCar
{
    public partial class SearchRepairShopsPage : CustomPage
    {
        /// <summary>
        /// Returns the row as a ViewCellWithDivider wrapping one vertical StackLayout. The row's
        /// properties are read only through bindings, so each new item displayed fills the same
        /// controls.
        /// </summary>
        private object LoadResultItemTemplate()
        {
            var layout = new StackLayout
            {
                Spacing = Theme.MinimumSpacing,
                Padding = Theme.SmallCellPadding
            };

            // A style without a key applies implicitly to every Label inside this layout. If
            // SmallLabelStyle is missing or is not a Style, the as cast gives null and the style
            // has no base.
            layout.Resources.Add(new Style(typeof(Label))
            {
                BasedOn = FindStaticResource("SmallLabelStyle") as Style
            });

            var buttonStyle = new Style(typeof(CustomButton))
            {
                BasedOn = FindStaticResource("LinkButtonStyle") as Style
            };
            buttonStyle.Setters.Add(new Setter { Property = CustomButton.FontSizeProperty, Value = Theme.SmallFont });
            // A minimum height of 0 overrides any minimum height inherited from LinkButtonStyle,
            // so the link buttons can be only as tall as their text.
            buttonStyle.Setters.Add(new Setter { Property = CustomButton.MinimumHeightRequestProperty, Value = 0d });
            layout.Resources.Add(buttonStyle);

            var headerGrid = new Grid { ColumnSpacing = Theme.SmallSpacing };
            // The star column gives the name all width left over after the auto-sized distance
            // column, which is sized to fit its text.
            headerGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            headerGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });

            var nameLabel = new Label();
            Grid.SetColumn(nameLabel, 0);
            nameLabel.SetBinding(Label.TextProperty, "Name");
            headerGrid.Children.Add(nameLabel);

            var distanceLabel = new Label();
            Grid.SetColumn(distanceLabel, 1);
            distanceLabel.SetBinding(Label.TextProperty,
                new Binding("Distance", converter: FindStaticResource("DistanceToTextConverter") as IValueConverter));
            distanceLabel.TextColor = Theme.Accent;
            headerGrid.Children.Add(distanceLabel);

            layout.Children.Add(headerGrid);

            var openingHoursLabel = new Label();
            openingHoursLabel.SetBinding(Label.TextProperty, "OpeningHours");
            // Visibility comes from the same OpeningHours value passed through HasData2Bool, so
            // the label's visibility changes with the text.
            openingHoursLabel.SetBinding(Label.IsVisibleProperty,
                new Binding("OpeningHours", converter: Conversion.HasData2Bool));
            openingHoursLabel.LineBreakMode = LineBreakMode.WordWrap;
            openingHoursLabel.TextColor = Theme.SecondaryText;
            layout.Children.Add(openingHoursLabel);

            var addressLabel = new Label();
            addressLabel.SetBinding(Label.TextProperty, "Address");
            addressLabel.TextColor = Theme.SecondaryText;
            layout.Children.Add(addressLabel);

            var actionsGrid = new Grid { ColumnSpacing = Theme.SmallSpacing };
            actionsGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            actionsGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });

            var callButton = new CustomButton();
            Grid.SetColumn(callButton, 0);
            callButton.SetBinding(CustomButton.TextProperty, "Phone");
            callButton.SetBinding(CustomButton.IsVisibleProperty,
                new Binding("Phone", converter: Conversion.HasData2Bool));
            callButton.HorizontalOptions = LayoutOptions.Start;
            // The command binds to the page's ViewModel as its source, because the row's own
            // binding context is the result item. The parameter is the item's Phone value.
            callButton.SetBinding(CustomButton.CommandProperty, new Binding("CallShopCommand", source: ViewModel));
            callButton.SetBinding(CustomButton.CommandParameterProperty, "Phone");
            actionsGrid.Children.Add(callButton);

            var navigateButton = new CustomButton();
            Grid.SetColumn(navigateButton, 1);
            navigateButton.Text = AppTexts.SearchRepairShops_Navigate_To_Link;
            navigateButton.HorizontalOptions = LayoutOptions.End;
            navigateButton.SetBinding(CustomButton.CommandProperty, new Binding("NavigateToShopCommand", source: ViewModel));
            // Binding to "." passes the whole result item to NavigateToShopCommand rather than a
            // single property.
            navigateButton.SetBinding(CustomButton.CommandParameterProperty, new Binding("."));
            actionsGrid.Children.Add(navigateButton);

            layout.Children.Add(actionsGrid);

            return new ViewCellWithDivider { View = layout };
        }

        /// <summary>
        /// Looks in the page's Resources first, so a page entry with the same key wins over an
        /// application entry. Returns null when neither dictionary has the key, and callers turn
        /// that into a null style base or converter through their as casts.
        /// </summary>
        private object FindStaticResource(string key)
        {
            if (Resources != null && Resources.TryGetValue(key, out var value))
                return value;

            var appResources = Xamarin.Forms.Application.Current?.Resources;
            if (appResources != null && appResources.TryGetValue(key, out value))
                return value;

            return null;
        }
    }
}
