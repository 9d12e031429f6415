/*
 * Builds the template for search suggestion rows, each a three-column grid holding an icon, the
 * quoted highlighted title and a completion button. Styles are looked up by key, page resources
 * first and application resources second.
 */
using PelteTix.Controls;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace PelteTix.Views.Navigator
{
    public partial class NavigatorSearchPage : FakeModalPage
    {
        private DataTemplate CreateSuggestionTemplate()
        {
            // The factory runs for each cell created, so every row gets its own controls.
            return new DataTemplate(() =>
            {
                var grid = new Grid
                {
                    Style = FindStyle("ItemCellGridStyle"),
                    ColumnDefinitions =
                    {
                        new ColumnDefinition { Width = new GridLength(25) },
                        new ColumnDefinition { Width = GridLength.Star },
                        new ColumnDefinition { Width = new GridLength(30) }
                    }
                };

                var icon = new TintedImage
                {
                    Source = "ic_nav_search_suggestion",
                    Style = FindStyle("IconLeftStyle")
                };
                // No column is set, so the icon sits in column 0.
                grid.Children.Add(icon);

                var title = new HtmlLabel();
                Grid.SetColumn(title, 1);
                // The format wraps the title in quotes, so a title of foo shows as "foo".
                title.SetBinding(Label.TextProperty, new Binding("HighlightedTitle", stringFormat: "\"{0}\""));
                title.MaxLines = 1;
                title.FontFamily = Theme.LightFontFamily;
                title.Style = FindStyle("MainLabelStyle");
                grid.Children.Add(title);

                var completeButton = new CustomButton();
                Grid.SetColumn(completeButton, 2);
                completeButton.SetValue(Button.ImageProperty, (FileImageSource)"ic_nav_search_accept_suggestion");
                // The command comes from the page's ViewModel, while the parameter on the next
                // line takes Title from the row's own item.
                completeButton.SetBinding(Button.CommandProperty, new Binding("CompletionCommand", source: ViewModel));
                completeButton.SetBinding(Button.CommandParameterProperty, new Binding("Title"));
                completeButton.Style = FindStyle("IconRightStyle");
                grid.Children.Add(completeButton);

                return new ViewCell { View = grid };
            });
        }

        private Style FindStyle(string key)
        {
            if (Resources != null && Resources.TryGetValue(key, out var value))
                return value as Style;
            // Yields null when neither dictionary has the key or the value is not a Style.
            if (Application.Current != null && Application.Current.Resources.TryGetValue(key, out value))
                return value as Style;
            return null;
        }
    }
}
