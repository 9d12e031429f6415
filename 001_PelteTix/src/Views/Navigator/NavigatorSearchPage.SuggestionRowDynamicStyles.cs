/*
 * Builds the row template for search suggestions in code: a grid with fixed 25 and 30 unit side
 * columns around a flexible middle, holding an icon, the highlighted title in quotes and a button
 * that hands the suggestion's plain title to the view model's completion command.
 */
using PelteTix.Controls;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace PelteTix.Views.Navigator
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class NavigatorSearchPage : FakeModalPage
    {
        private DataTemplate CreateSuggestionTemplate()
        {
            // The factory runs for each row it creates, so every row gets its own grid, icon,
            // label and button.
            return new DataTemplate(() =>
            {
                var grid = new Grid
                {
                    ColumnDefinitions =
                    {
                        new ColumnDefinition { Width = new GridLength(25) },
                        new ColumnDefinition { Width = GridLength.Star },
                        new ColumnDefinition { Width = new GridLength(30) }
                    }
                };
                // Styles are taken by resource key, so changing the resource restyles rows already
                // shown.
                grid.SetDynamicResource(VisualElement.StyleProperty, "ItemCellGridStyle");

                var icon = new TintedImage
                {
                    Source = "ic_nav_search_suggestion"
                };
                icon.SetDynamicResource(VisualElement.StyleProperty, "IconLeftStyle");
                grid.Children.Add(icon);

                var titleLabel = new HtmlLabel
                {
                    MaxLines = 1,
                    FontFamily = Theme.LightFontFamily
                };
                Grid.SetColumn(titleLabel, 1);
                // The format wraps the bound text in double quotes, so a HighlightedTitle of abc
                // shows as "abc".
                titleLabel.SetBinding(Label.TextProperty, new Binding("HighlightedTitle", stringFormat: "\"{0}\""));
                titleLabel.SetDynamicResource(VisualElement.StyleProperty, "MainLabelStyle");
                grid.Children.Add(titleLabel);

                var acceptButton = new CustomButton
                {
                    Image = "ic_nav_search_accept_suggestion"
                };
                Grid.SetColumn(acceptButton, 2);
                // The command's source is the page's ViewModel, read each time the factory runs,
                // not the row's binding context.
                acceptButton.SetBinding(Button.CommandProperty, new Binding("CompletionCommand", source: ViewModel));
                // The parameter is the row's Title, not the highlighted text shown in the label.
                acceptButton.SetBinding(Button.CommandParameterProperty, new Binding("Title"));
                acceptButton.SetDynamicResource(VisualElement.StyleProperty, "IconRightStyle");
                grid.Children.Add(acceptButton);

                return new ViewCell { View = grid };
            });
        }
    }
}
