/*
 * Builds a fresh row view for one checkup item: a cell with a top divider but no bottom divider,
 * holding a three-column grid with an icon, a title with warning text, and an arrow. Row visuals
 * bind to the row's own data item through converters looked up by key. The tap command and the
 * arrow's visibility bind to an element named "ViewModel", found among the parent objects. Both
 * lookups walk parentValues in order, so it must be filled before LoadDataTemplate is called.
 */
using PelteTix.Controls;
using PelteTix.Helpers;
using PelteTix.Services;
using PelteTix.ViewModels.MyCar;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Xaml;

namespace PelteTix.Views.MyCar
{
    public partial class MyCarPage : CustomPage
    {
        private sealed partial class CheckupTemplate
        {
            /// <summary>
            /// Objects searched front to back for named elements and resources; both lookup loops
            /// iterate it directly, so a null array throws.
            /// </summary>
            internal object[] parentValues;

            /// <summary>
            /// Each call creates a new, independent element tree, so no views are shared between
            /// rows.
            /// </summary>
            internal object LoadDataTemplate()
            {
                FakeViewCell fakeViewCell = new FakeViewCell();
                NameScope nameScope = new NameScope();
                // Attaching a scope to the cell keeps names registered below, such as "MySelf",
                // local to this row.
                NameScope.SetNameScope(fakeViewCell, nameScope);

                fakeViewCell.SetValue(FakeViewCell.TopDividerProperty, true);
                fakeViewCell.SetValue(FakeViewCell.BottomDividerProperty, false);

                Grid grid = new Grid
                {
                    RowSpacing = Theme.MinimumSpacing,
                    ColumnSpacing = Theme.MediumSpacing,
                    Padding = Theme.SmallVerticalPadding
                };
                // Icon column is fixed at 24 units, the star column takes the remaining width for
                // text, and the auto column sizes to the arrow.
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(24) });
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });

                TapGestureRecognizer tapGestureRecognizer = new TapGestureRecognizer();
                tapGestureRecognizer.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("SelectCheckupCommand", source: FindByName("ViewModel")));
                // Binding to "." passes the row's data item itself as the command parameter, so
                // the command receives the tapped checkup.
                tapGestureRecognizer.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
                grid.GestureRecognizers.Add(tapGestureRecognizer);

                TintedImage tintedImage = new TintedImage
                {
                    HorizontalOptions = LayoutOptions.Center,
                    VerticalOptions = LayoutOptions.Start,
                    TranslationY = Device.RuntimePlatform == Device.Android ? 4 : 0
                };
                Grid.SetRow(tintedImage, 0);
                Grid.SetColumn(tintedImage, 0);
                // The same converter drives the icon tint and the warning text colour, so both
                // show one colour per item.
                tintedImage.SetBinding(TintedImage.TintColorProperty, new Binding(".", converter: (IValueConverter)FindResource("CheckupColorConverter")));
                tintedImage.SetBinding(Image.SourceProperty, new Binding(".", converter: (IValueConverter)FindResource("CheckupIconConverter")));
                grid.Children.Add(tintedImage);

                StackLayout stackLayout = new StackLayout
                {
                    VerticalOptions = LayoutOptions.Center,
                    Spacing = Theme.MinimumSpacing
                };
                Grid.SetColumn(stackLayout, 1);

                Label titleLabel = new Label();
                titleLabel.SetBinding(Label.TextProperty, new Binding(".", converter: (IValueConverter)FindResource("CheckupTextConverter")));
                titleLabel.Style = (Style)FindResource("SmallLabelStyle");
                stackLayout.Children.Add(titleLabel);

                Label warningLabel = new Label();
                ((Xamarin.Forms.Internals.INameScope)nameScope).RegisterName("MySelf", warningLabel);
                // The registered name is copied into StyleId only when no StyleId is already set.
                if (warningLabel.StyleId == null)
                {
                    warningLabel.StyleId = "MySelf";
                }
                warningLabel.SetBinding(Label.TextProperty, new Binding(".", converter: (IValueConverter)FindResource("CheckupWarningTextConverter")));
                warningLabel.SetBinding(Label.TextColorProperty, new Binding(".", converter: (IValueConverter)FindResource("CheckupColorConverter")));
                // Visibility depends on the converter's result for the item, so the label can be
                // hidden even when its text binding has a value.
                warningLabel.SetBinding(VisualElement.IsVisibleProperty, new Binding(".", converter: (IValueConverter)FindResource("CheckupHasWarningOrTriggeredConverter")));
                warningLabel.Style = (Style)FindResource("SmallLabelStyle");
                stackLayout.Children.Add(warningLabel);

                grid.Children.Add(stackLayout);

                // InputTransparent lets taps on the arrow reach the grid's tap recognizer.
                Label arrowLabel = new Label
                {
                    Text = "›",
                    VerticalOptions = LayoutOptions.Center,
                    InputTransparent = true
                };
                Grid.SetRow(arrowLabel, 0);
                Grid.SetColumn(arrowLabel, 2);
                // The arrow's visibility follows IsOwner on the named view model rather than on
                // the row item.
                arrowLabel.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsOwner", source: FindByName("ViewModel")));
                arrowLabel.FontSize = Theme.LinkButtonFontSize;
                arrowLabel.FontFamily = Theme.LinkButtonFontFamily;
                arrowLabel.TextColor = Theme.LinkButtonTextColor;
                grid.Children.Add(arrowLabel);

                fakeViewCell.Children.Add(grid);
                return fakeViewCell;
            }

            /// <summary>
            /// The first parent whose name scope resolves the name wins, so earlier entries shadow
            /// later ones. Returns null when nothing matches.
            /// </summary>
            private object FindByName(string name)
            {
                foreach (object parent in parentValues)
                {
                    if (parent is BindableObject bindable && NameScope.GetNameScope(bindable) is INameScope scope)
                    {
                        object found = scope.FindByName(name);
                        if (found != null)
                            return found;
                    }
                }
                return null;
            }

            /// <summary>
            /// Parent resource dictionaries are checked in order before the application's
            /// resources. A missing key returns null, and the casts at the call sites pass that
            /// null through.
            /// </summary>
            private object FindResource(string key)
            {
                foreach (object parent in parentValues)
                {
                    if (parent is VisualElement element && element.Resources != null && element.Resources.TryGetValue(key, out object value))
                        return value;
                }
                if (Application.Current?.Resources != null && Application.Current.Resources.TryGetValue(key, out object appValue))
                    return appValue;
                return null;
            }
        }
    }
}
