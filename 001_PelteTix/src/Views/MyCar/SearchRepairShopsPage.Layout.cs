/*
 * Builds the repair-shop search page in code: a map filling the page, with compass and centre
 * buttons, under a slide-up panel. The panel shows the selected shop's details or a searching
 * state above a results list. A new view model becomes the binding context, and UpdateState passes
 * map updates to it.
 */
using Syncfusion.ListView.XForms;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.HereMaps;
using Xamarin.Forms.Xaml;
using PelteTix.Controls;
using PelteTix.Converters;
using PelteTix.Effects;
using PelteTix.Helpers;
using PelteTix.I18N.Resources;
using PelteTix.ViewModels.MyCar;
using PelteTix.Views.Location;

namespace PelteTix.Views.MyCar
{
    public partial class SearchRepairShopsPage : CustomPage
    {
        private SearchRepairShopsViewModel ViewModel;
        private HereMapView MapView;
        private CustomButton MapCompassButton;
        private CustomButton MapCenterButton;
        private SlideUpPanel SlidePanel;
        /// <summary>
        /// Holds both the shop details and the search state, and is handed to the panel as its last
        /// header element.
        /// </summary>
        private StackLayout LastHeaderElement;
        private SfListView ResultsListView;

        public SearchRepairShopsPage()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The null-conditional skips the update while no binding context is set.
        /// </summary>
        public void UpdateState(UpdatingState state)
        {
            ((SearchRepairShopsViewModel) BindingContext)?.UpdateResultsFromMap(state);
        }

        private static Style GetStyle(string key)
        {
            // The indexer throws for a missing key, so every style name used here must exist in
            // the application resources.
            return (Style) Application.Current.Resources[key];
        }

        private void InitializeComponent()
        {
            Title = AppTexts.SearchRepairShops_PageTitle;

            ViewModel = new SearchRepairShopsViewModel();
            ViewModel.SelectedShopUpdated += ViewModel_OnSelectedShopUpdated;
            ViewModel.UpdatingResults += ViewModel_OnUpdatingResults;
            BindingContext = ViewModel;

            var rootGrid = new Grid
            {
                RowSpacing = 0,
                IsClippedToBounds = true,
                RowDefinitions =
                {
                    new RowDefinition { Height = new GridLength(4, GridUnitType.Star) },
                    new RowDefinition { Height = new GridLength(6, GridUnitType.Star) }
                }
            };
            rootGrid.Effects.Add(new SafeAreaMarginEffect { Bottom = true, Top = false, Left = false, Right = false });

            var mapCenterModeConverter = new MapCenterMode2ImageConverter();
            rootGrid.Resources.Add("MapCenterMode2ImageConverter", mapCenterModeConverter);

            // Map
            MapView = new HereMapView
            {
                AutomationId = "map",
                BackgroundColor = Theme.PageBackgroundColor
            };
            Grid.SetRow(MapView, 0);
            Grid.SetRowSpan(MapView, 2);
            MapView.MapTransformEnd += OnMapTransformEnd;
            MapView.SetBinding(HereMapView.OnMapTransformEndProperty, new Binding("MapTransformEndCommand"));
            MapView.SetBinding(HereMapView.OnMapTapAtLocationProperty, new Binding("MapTapAtLocationCommand"));
            MapView.MapReady += OnMapReady;
            MapView.SetBinding(HereMapView.OnMapReadyProperty, new Binding("OnMapReadyCommand"));
            rootGrid.Children.Add(MapView);

            // Map controls
            MapCompassButton = new CustomButton
            {
                AutomationId = "map_compass_button",
                ImageSource = "img_map_compass",
                HorizontalOptions = LayoutOptions.End,
                VerticalOptions = LayoutOptions.Start
            };
            Grid.SetRow(MapCompassButton, 0);
            MapCompassButton.SetValue(CustomButton.ImageTintColorProperty, Color.Transparent);
            MapCompassButton.Clicked += MapCompassButton_OnClicked;
            MapCompassButton.SetBinding(Button.CommandProperty, new Binding("MapOrientate2NorthCommand"));
            MapCompassButton.Style = GetStyle("MapControlButtonStyle");
            rootGrid.Children.Add(MapCompassButton);

            MapCenterButton = new CustomButton { AutomationId = "map_center_button" };
            Grid.SetRow(MapCenterButton, 0);
            Grid.SetRowSpan(MapCenterButton, 2);
            MapCenterButton.SetBinding(Button.ImageSourceProperty, new Binding("MapCenterMode", converter: mapCenterModeConverter));
            MapCenterButton.HorizontalOptions = LayoutOptions.Start;
            MapCenterButton.VerticalOptions = LayoutOptions.End;
            MapCenterButton.SetBinding(Button.CommandProperty, new Binding("MapCenterCommand"));
            MapCenterButton.Style = GetStyle("MapControlButtonStyle");
            rootGrid.Children.Add(MapCenterButton);

            // Slide-up panel
            LastHeaderElement = new StackLayout { Spacing = 0, Padding = new Thickness(0) };

            SlidePanel = new SlideUpPanel { AutomationId = "car_repair_shop_search_panel" };
            Grid.SetRow(SlidePanel, 1);
            SlidePanel.LastHeaderElement = LastHeaderElement;
            SlidePanel.PropertyChanged += SlidePanel_OnPropertyChanged;
            SlidePanel.OnShow += SlideUpPanel_OnShow;
            SlidePanel.OnHide += SlideUpPanel_OnHide;

            var panelGrid = new Grid
            {
                RowSpacing = 0,
                ColumnSpacing = 0,
                Margin = SlideUpPanelKnob.MarginSize,
                BackgroundColor = Theme.CardBackgroundColor,
                RowDefinitions =
                {
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = GridLength.Star }
                }
            };
            var distanceToTextConverter = new DistanceMeters2NormalizedStringConverter();
            Resources.Add("DistanceToTextConverter", distanceToTextConverter); // the result template looks it up on the page

            var knob = new SlideUpPanelKnob { Corners = SlideUpPanelCorners.Round };
            Grid.SetRow(knob, 0);
            knob.SetBinding(SlideUpPanelKnob.IsOpenProperty, new Binding("IsOpen", source: SlidePanel));
            panelGrid.Children.Add(knob);

            Grid.SetRow(LastHeaderElement, 0);

            // Selected shop details
            var shopDetails = new StackLayout
            {
                Spacing = Theme.MinimumSpacing,
                Padding = Theme.SmallCellPadding
            };
            shopDetails.SetBinding(BindableObject.BindingContextProperty, new Binding("SelectedShop", source: ViewModel));
            shopDetails.SetBinding(VisualElement.IsVisibleProperty, new Binding("SelectedShop", converter: Conversion.HasData2Bool, source: ViewModel));
            shopDetails.Resources.Add(new Style(typeof(Label)) { BasedOn = GetStyle("SmallLabelStyle") });
            shopDetails.Resources.Add(new Style(typeof(CustomButton))
            {
                BasedOn = GetStyle("LinkButtonStyle"),
                Setters =
                {
                    new Setter { Property = Button.FontSizeProperty, Value = Theme.SmallFont },
                    new Setter { Property = VisualElement.MinimumHeightRequestProperty, Value = 0d }
                }
            });

            var nameGrid = new Grid
            {
                ColumnSpacing = Theme.SmallSpacing,
                ColumnDefinitions =
                {
                    new ColumnDefinition { Width = GridLength.Star },
                    new ColumnDefinition { Width = GridLength.Auto }
                }
            };
            var nameLabel = new Label();
            Grid.SetColumn(nameLabel, 0);
            nameLabel.SetBinding(Label.TextProperty, "Name");
            nameGrid.Children.Add(nameLabel);

            var distanceLabel = new Label();
            Grid.SetColumn(distanceLabel, 1);
            distanceLabel.SetBinding(Label.TextProperty, new Binding("Distance", converter: distanceToTextConverter));
            distanceLabel.TextColor = Theme.Accent;
            nameGrid.Children.Add(distanceLabel);
            shopDetails.Children.Add(nameGrid);

            var openingHoursLabel = new Label();
            openingHoursLabel.SetBinding(Label.TextProperty, "OpeningHours");
            openingHoursLabel.SetBinding(VisualElement.IsVisibleProperty, new Binding("OpeningHours", converter: Conversion.HasData2Bool));
            openingHoursLabel.LineBreakMode = LineBreakMode.WordWrap;
            openingHoursLabel.TextColor = Theme.SecondaryText;
            shopDetails.Children.Add(openingHoursLabel);

            var addressLabel = new Label();
            addressLabel.SetBinding(Label.TextProperty, "Address");
            addressLabel.TextColor = Theme.SecondaryText;
            shopDetails.Children.Add(addressLabel);

            var actionsGrid = new Grid
            {
                ColumnSpacing = Theme.SmallSpacing,
                ColumnDefinitions =
                {
                    new ColumnDefinition { Width = GridLength.Star },
                    new ColumnDefinition { Width = GridLength.Auto }
                }
            };
            var phoneButton = new CustomButton();
            Grid.SetColumn(phoneButton, 0);
            phoneButton.SetBinding(Button.TextProperty, "Phone");
            phoneButton.SetBinding(VisualElement.IsVisibleProperty, new Binding("Phone", converter: Conversion.HasData2Bool));
            phoneButton.HorizontalOptions = LayoutOptions.Start;
            phoneButton.SetBinding(Button.CommandProperty, new Binding("CallShopCommand", source: ViewModel));
            phoneButton.SetBinding(Button.CommandParameterProperty, "Phone");
            actionsGrid.Children.Add(phoneButton);

            var navigateButton = new CustomButton { Text = AppTexts.SearchRepairShops_Navigate_To_Link };
            Grid.SetColumn(navigateButton, 1);
            navigateButton.HorizontalOptions = LayoutOptions.End;
            navigateButton.SetBinding(Button.CommandProperty, new Binding("NavigateToShopCommand", source: ViewModel));
            navigateButton.SetBinding(Button.CommandParameterProperty, ".");
            actionsGrid.Children.Add(navigateButton);
            shopDetails.Children.Add(actionsGrid);

            LastHeaderElement.Children.Add(shopDetails);

            // Search state when no shop is selected
            var searchStateGrid = new Grid();
            searchStateGrid.SetBinding(VisualElement.IsVisibleProperty, new Binding("SelectedShop", converter: Conversion.HasNoData2Bool));
            searchStateGrid.Padding = Theme.MediumHorizontalPadding;

            var searchingIndicator = new CustomActivityIndicator();
            searchingIndicator.SetBinding(VisualElement.IsVisibleProperty, "IsSearching");
            searchingIndicator.HeightRequest = 24;
            searchingIndicator.HorizontalOptions = LayoutOptions.Start;
            searchingIndicator.VerticalOptions = LayoutOptions.Start;
            searchStateGrid.Children.Add(searchingIndicator);

            var seeMoreLabel = new Label
            {
                Text = AppTexts.SearchRepairShops_Panel_See_More_Label,
                TextColor = Theme.Primary,
                TranslationY = -4,
                Margin = Theme.SmallPadding,
                HorizontalOptions = LayoutOptions.Center,
                Style = GetStyle("SmallLabelStyle")
            };
            searchStateGrid.Children.Add(seeMoreLabel);

            LastHeaderElement.Children.Add(searchStateGrid);
            panelGrid.Children.Add(LastHeaderElement);

            // Results
            ResultsListView = new SfListView();
            Grid.SetRow(ResultsListView, 1);
            ResultsListView.SetBinding(SfListView.ItemsSourceProperty, new Binding("CarRepairShops"));
            ResultsListView.SelectionMode = Syncfusion.ListView.XForms.SelectionMode.Multiple;
            ResultsListView.AutoFitMode = AutoFitMode.DynamicHeight;
            ResultsListView.ItemTapped += ResultsListView_OnItemTapped;
            ResultsListView.ItemAppearing += ResultsListView_OnItemAppearing;
            ResultsListView.Effects.Add(new SafeAreaMarginEffect { Bottom = true, Top = false, Left = false, Right = false });
            ResultsListView.FooterTemplate = new DataTemplate(LoadFooterTemplate);
            ResultsListView.ItemTemplate = new DataTemplate(LoadResultItemTemplate);
            panelGrid.Children.Add(ResultsListView);

            var divider = new Divider
            {
                VerticalOptions = LayoutOptions.Start,
                HeightRequest = 1.5
            };
            Grid.SetRow(divider, 1);
            divider.SetBinding(VisualElement.OpacityProperty, new Binding("IsOpen", converter: Conversion.HasData2Opacity, source: SlidePanel));
            divider.SetBinding(VisualElement.IsVisibleProperty, new Binding("SelectedShop", converter: Conversion.HasData2Bool));
            panelGrid.Children.Add(divider);

            SlidePanel.Content = panelGrid;
            rootGrid.Children.Add(SlidePanel);

            Content = rootGrid;
        }
    }
}
