/*
 * Builds the row template for the navigator search page's suggestion list: each row is a
 * three-column grid showing an icon, the quoted suggestion title and a button that hands that
 * title to the view model's completion command. Styles are looked up in the page's resources
 * first, then the application's.
 */
using PelteTix.Controls;
using PelteTix.ViewModels.Navigator;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace PelteTix.Views.Navigator
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class NavigatorSearchPage : FakeModalPage
    {
        private DataTemplate CreateSuggestionItemTemplate()
        {
            // The factory runs for each cell the list creates, so every row gets its own grid and
            // controls.
            return new DataTemplate(() =>
            {
                var grid = new Grid { Style = GetStyle("ItemCellGridStyle") };
                // Fixed 25 and 30 widths frame a star column, so the title takes whatever width
                // remains.
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(25) });
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(30) });

                var icon = new TintedImage
                {
                    Source = "ic_nav_search_suggestion",
                    Style = GetStyle("IconLeftStyle")
                };
                grid.Children.Add(icon);

                var titleLabel = new Label();
                Grid.SetColumn(titleLabel, 1);
                // The format wraps the title in double quotes, so a Title of abc is shown as
                // "abc".
                titleLabel.SetBinding(Label.TextProperty, new Binding("Title", stringFormat: "\"{0}\""));
                titleLabel.Style = GetStyle("MainLabelStyle");
                grid.Children.Add(titleLabel);

                var acceptButton = new CustomButton();
                Grid.SetColumn(acceptButton, 2);
                acceptButton.Image = "ic_nav_search_accept_suggestion";
                // The source is set to the page's ViewModel because the row's binding context is
                // the suggestion item, while the parameter still binds to that item's Title.
                acceptButton.SetBinding(Button.CommandProperty, new Binding("CompletionCommand", source: ViewModel));
                acceptButton.SetBinding(Button.CommandParameterProperty, new Binding("Title"));
                acceptButton.Style = GetStyle("IconRightStyle");
                grid.Children.Add(acceptButton);

                return new ViewCellWithDivider { View = grid };
            });
        }

        private Style GetStyle(string key)
        {
            // Checking page resources first lets a page-level style override the application-wide
            // one with the same key.
            if (Resources != null && Resources.TryGetValue(key, out var value))
                return (Style)value;
            return (Style)Application.Current.Resources[key];
        }
    }
}
