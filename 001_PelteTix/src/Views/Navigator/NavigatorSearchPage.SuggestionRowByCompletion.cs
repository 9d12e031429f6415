/*
 * Builds in code a list cell for one search suggestion: a three-column grid with an icon, a
 * one-line title and a button that passes the row's completion to a command. Styles are looked up
 * in the page's resources first, then in the application's.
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
        private ViewCell CreateSuggestionCell()
        {
            var grid = new Grid
            {
                Style = GetStyleResource("ItemCellGridStyle"),
                ColumnDefinitions =
                {
                    new ColumnDefinition { Width = new GridLength(25) },
                    new ColumnDefinition { Width = GridLength.Star },
                    new ColumnDefinition { Width = new GridLength(30) }
                }
            };

            var suggestionIcon = new TintedImage
            {
                Source = "ic_nav_search_suggestion",
                Style = GetStyleResource("IconLeftStyle")
            };
            // With no column set, the icon lands in column 0, the fixed 25-unit column.
            grid.Children.Add(suggestionIcon);

            var titleLabel = new HtmlLabel();
            Grid.SetColumn(titleLabel, 1);
            // The format wraps the bound title in double quotes, so a title of abc shows as "abc".
            titleLabel.SetBinding(Label.TextProperty, new Binding("HighlightedTitle", stringFormat: "\"{0}\""));
            titleLabel.MaxLines = 1;
            titleLabel.FontFamily = Theme.LightFontFamily;
            titleLabel.Style = GetStyleResource("MainLabelStyle");
            grid.Children.Add(titleLabel);

            var acceptButton = new CustomButton();
            Grid.SetColumn(acceptButton, 2);
            acceptButton.Image = "ic_nav_search_accept_suggestion";
            // The command is bound against the element named ViewModel, not the row's binding
            // context, so every row shares one command, while the parameter on the next binding
            // comes from each row's item.
            acceptButton.SetBinding(Button.CommandProperty,
                new Binding("CompletionCommand", source: this.FindByName<object>("ViewModel")));
            acceptButton.SetBinding(Button.CommandParameterProperty, new Binding("Completion"));
            acceptButton.Style = GetStyleResource("IconRightStyle");
            grid.Children.Add(acceptButton);

            return new ViewCell { View = grid };
        }

        private Style GetStyleResource(string key)
        {
            // If the key is missing from the page, the application dictionary's indexer throws
            // when the key is absent there too, and the cast throws if the value is not a Style.
            if (Resources != null && Resources.TryGetValue(key, out var value))
                return (Style)value;
            return (Style)Application.Current.Resources[key];
        }
    }
}
