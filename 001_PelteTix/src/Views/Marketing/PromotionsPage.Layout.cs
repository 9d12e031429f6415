/*
 * Builds the promotions page entirely in code: a horizontal tag strip above a grid that stacks a
 * pull-to-refresh promotion list, a map tab and a list/map toggle button, with a busy indicator
 * over everything. The page creates a PromotionsViewModel and binds all elements to it. It also
 * subscribes to that view model's PropertyChanged. The fields keep references to the named
 * elements built here.
 */
using PelteTix.Controls;
using PelteTix.Converters;
using PelteTix.Helpers;
using PelteTix.I18N.Resources;
using PelteTix.Models;
using PelteTix.ViewModels.Marketing;
using PelteTix.Views;
using Syncfusion.ListView.XForms;
using Syncfusion.SfPullToRefresh.XForms;
using Xamarin.Forms;
using Xamarin.Forms.HereMaps;

namespace PelteTix.Views.Marketing
{
  public partial class PromotionsPage : CustomPage
  {
    private PromotionsViewModel ViewModel;
    private ScrollView PromotionsTagsContainer;
    private SfListView PromotionsListView;
    private SfPullToRefresh ListTab;
    private HereMapView MapView;
    private CustomButton MapCompassButton, MapCenterButton, MapModeButton;
    private SlideUpPanel SlidePanel;
    /// <summary>
    /// Transparent box inside the slide panel. Its InputTransparent is bound to the panel's IsOpen,
    /// so it catches touches only while the panel is closed.
    /// </summary>
    private BoxView LastHeaderElement;
    /// <summary>
    /// Starts shifted right by the display width, placing the map tab off-screen beside the list.
    /// </summary>
    private Grid MapTab;
    private CustomActivityIndicator ActivityIndicator;

    private object CreatePromotionTagView() => new PromotionTagTemplate { root = this }.LoadDataTemplate();

    private object CreateListFooterView() => new SpacerTemplate { root = this }.LoadDataTemplate();

    private object CreatePromotionItemView() => LoadDataTemplate().CreateContent();

    /// <summary>
    /// One promotion of the chosen place in the map panel: its title and synopsis; a tap opens it.
    /// </summary>
    private object CreatePlacePromotionView()
    {
      var title = new Label { FontFamily = Theme.BoldFontFamily };
      title.SetBinding(Label.TextProperty, nameof(PromotionExcerptModel.Title));
      var synopsis = new Label { TextColor = Theme.SecondaryText, Style = (Style)Application.Current.Resources["SmallLabelStyle"] };
      synopsis.SetBinding(Label.TextProperty, nameof(PromotionExcerptModel.Synopsis));
      var tap = new TapGestureRecognizer { Command = ViewModel.SelectPromotionCommand };
      // A "." path passes the tapped promotion item itself as the command parameter.
      tap.SetBinding(TapGestureRecognizer.CommandParameterProperty, ".");
      var layout = new StackLayout
      {
        Spacing = Theme.MinimumSpacing,
        Padding = Theme.SmallCellPadding,
        BackgroundColor = Theme.CardBackgroundColor,
        Margin = Theme.SmallBottomPadding,
        Children = { title, synopsis }
      };
      layout.GestureRecognizers.Add(tap);
      return layout;
    }

    /// <summary>
    /// ViewModel is assigned first because the place-promotion template reads
    /// ViewModel.SelectPromotionCommand whenever it builds an item.
    /// </summary>
    private void InitializeComponent()
    {
      var viewModel = new PromotionsViewModel();
      ViewModel = viewModel;

      var activeFilter2TextConverter = new HasData2ObjectConverter<string>
      {
        FalseObject = AppTexts.MarketingPromotions_No_Promotions_Filtered,
        TrueObject = AppTexts.MarketingPromotions_No_Promotions
      };
      Resources.Add("ActiveFilter2TextConverter", activeFilter2TextConverter);

      var hasPromotionsTag2VisibilityConverter = new Threshold2BoolConverter { LowerThreshold = 3d };
      Resources.Add("HasPromotionsTag2VisibilityConverter", hasPromotionsTag2VisibilityConverter);

      var mapMode2TextConverter = new BooleanToObjectConverter<string>
      {
        TrueObject = AppTexts.MarketingPromotions_Tab_List_Label,
        FalseObject = AppTexts.MarketingPromotions_Tab_Around_Label
      };
      Resources.Add("MapMode2TextConverter", mapMode2TextConverter);

      var mapMode2IconConverter = new BooleanToObjectConverter<string>
      {
        TrueObject = "ic_map_mode_list",
        FalseObject = "ic_map_mode_map"
      };
      Resources.Add("MapMode2IconConverter", mapMode2IconConverter);

      var disabledTrigger = new Trigger(typeof(CustomButton))
      {
        Property = VisualElement.IsEnabledProperty,
        Value = false
      };
      disabledTrigger.Setters.Add(new Setter { Property = VisualElement.OpacityProperty, Value = 0.5 });

      var mapModeButtonStyle = new Style(typeof(CustomButton));
      mapModeButtonStyle.Triggers.Add(disabledTrigger);
      mapModeButtonStyle.Setters.Add(new Setter { Property = View.MarginProperty, Value = Theme.MediumPadding });
      mapModeButtonStyle.Setters.Add(new Setter { Property = Button.PaddingProperty, Value = Theme.MediumHorizontalPadding });
      mapModeButtonStyle.Setters.Add(new Setter { Property = VisualElement.HeightRequestProperty, Value = 40d });
      mapModeButtonStyle.Setters.Add(new Setter { Property = Button.CornerRadiusProperty, Value = 20 });
      mapModeButtonStyle.Setters.Add(new Setter { Property = VisualElement.BackgroundColorProperty, Value = Theme.Accent });
      mapModeButtonStyle.Setters.Add(new Setter { Property = CustomButton.ImageTintColorProperty, Value = Theme.AccentContrast });
      mapModeButtonStyle.Setters.Add(new Setter { Property = Button.TextColorProperty, Value = Theme.AccentContrast });
      mapModeButtonStyle.Setters.Add(new Setter
      {
        Property = Button.ContentLayoutProperty,
        Value = new Button.ButtonContentLayout(Button.ButtonContentLayout.ImagePosition.Left, 8)
      });
      Resources.Add("MapModeButtonStyle", mapModeButtonStyle);

      this.SetBinding(RootPage.BadgeEnabledProperty, "Badge");
      BackgroundColor = Theme.DashboardBackgroundColor;
      Title = AppTexts.MarketingPromotions_PageTitle;
      viewModel.PropertyChanged += ViewModel_OnPropertyChanged;
      BindingContext = viewModel;

      // Promotion tags
      var tagsLayout = new StackLayout
      {
        Orientation = StackOrientation.Horizontal,
        HorizontalOptions = LayoutOptions.FillAndExpand,
        Spacing = Theme.MediumSpacing
      };
      tagsLayout.SetBinding(BindableLayout.ItemsSourceProperty, "PromotionTagsItems");
      Resources.Add("ActiveSegmentConverter", new BooleanToObjectConverter<string>
      {
        TrueObject = "Active",
        FalseObject = "Inactive"
      });
      Resources.Add("PromotionTagId2MarginConverter", new HasData2ObjectConverter<Thickness>
      {
        FalseObject = Theme.StandardLeftPadding
      });
      BindableLayout.SetItemTemplate(tagsLayout, new DataTemplate(CreatePromotionTagView));

      var tagsContainer = new ScrollView
      {
        StyleId = "PromotionsTagsContainer",
        Orientation = ScrollOrientation.Horizontal,
        HorizontalOptions = LayoutOptions.FillAndExpand,
        HorizontalScrollBarVisibility = ScrollBarVisibility.Never,
        BackgroundColor = Theme.PageBackgroundColor,
        Padding = Theme.SmallPadding,
        Content = tagsLayout
      };
      tagsContainer.SetBinding(VisualElement.IsVisibleProperty, "PromotionTagsItems.Count", converter: hasPromotionsTag2VisibilityConverter);
      PromotionsTagsContainer = tagsContainer;

      // List tab
      var promotionsListView = new SfListView
      {
        StyleId = "PromotionsListView",
        LoadMoreOption = LoadMoreOption.Manual,
        LoadMorePosition = LoadMorePosition.Bottom,
        SelectionMode = Syncfusion.ListView.XForms.SelectionMode.Multiple,
        AutoFitMode = AutoFitMode.DynamicHeight,
        ItemSize = Device.RuntimePlatform == Device.iOS
          ? PromotionCellHeight
          : Device.RuntimePlatform == Device.Android ? -1d : 0d,
        ItemSpacing = Theme.SmallPadding,
        BackgroundColor = Theme.DashboardBackgroundColor,
        FooterTemplate = new DataTemplate(CreateListFooterView),
        ItemTemplate = new DataTemplate(CreatePromotionItemView)
      };
      promotionsListView.SetBinding(SfListView.ItemsSourceProperty, "PromotionsList");
      promotionsListView.SetBinding(SfListView.LoadMoreCommandProperty, "LoadMoreCommand");
      promotionsListView.ItemTapped += SfListView_OnItemTapped;
      PromotionsListView = promotionsListView;

      var errorInfoLabel = new ErrorInfoLabel
      {
        VerticalOptions = LayoutOptions.CenterAndExpand,
        HorizontalOptions = LayoutOptions.CenterAndExpand
      };
      errorInfoLabel.SetValue(Xamarin.Forms.Layout.PaddingProperty, Theme.StandardPadding);
      errorInfoLabel.SetBinding(VisualElement.IsVisibleProperty, "PromotionsList.IsEmpty");
      errorInfoLabel.SetBinding(ErrorInfoLabel.IsErrorProperty, "PromotionsList.HasError");
      errorInfoLabel.SetValue(ErrorInfoLabel.ErrorTextProperty, AppTexts.MarketingPromotions_Loading_Error);
      errorInfoLabel.SetBinding(ErrorInfoLabel.SuccessTextProperty,
        new Binding("PromotionTagsItems[0].Current", converter: activeFilter2TextConverter, source: viewModel));

      var listGrid = new Grid();
      listGrid.Children.Add(promotionsListView);
      listGrid.Children.Add(errorInfoLabel);

      var listTab = new SfPullToRefresh
      {
        StyleId = "ListTab",
        Style = (Style)Application.Current.Resources["PullToRefreshStyle"],
        PullableContent = listGrid
      };
      listTab.Refreshing += SfPullToRefresh_OnRefreshing;
      ListTab = listTab;

      // Map tab
      var mapView = new HereMapView
      {
        StyleId = "MapView",
        AutomationId = "map",
        ManualApplicationLifeCycleControl = true
      };
      Grid.SetRow(mapView, 0);
      Grid.SetRowSpan(mapView, 2);
      mapView.MapTransformEnd += OnMapTransformEnd;
      mapView.SetBinding(HereMapView.OnMapTapAtLocationProperty, "MapTapAtLocationCommand");
      mapView.MapReady += OnMapReady;
      mapView.SetBinding(HereMapView.OnMapReadyProperty, "OnMapReadyCommand");
      MapView = mapView;

      var mapCompassButton = new CustomButton
      {
        StyleId = "MapCompassButton",
        AutomationId = "map_compass_button",
        HorizontalOptions = LayoutOptions.End,
        VerticalOptions = LayoutOptions.Start,
        Style = (Style)Application.Current.Resources["MapControlButtonStyle"]
      };
      Grid.SetRow(mapCompassButton, 0);
      mapCompassButton.SetValue(CustomButton.ImageTintColorProperty, Color.Transparent);
      mapCompassButton.SetValue(Button.ImageProperty, ImageSource.FromFile("img_map_compass"));
      mapCompassButton.Clicked += MapCompassButton_OnClicked;
      MapCompassButton = mapCompassButton;

      var mapCenterButton = new CustomButton
      {
        StyleId = "MapCenterButton",
        AutomationId = "map_center_button",
        HorizontalOptions = LayoutOptions.Start,
        VerticalOptions = LayoutOptions.End,
        Style = (Style)Application.Current.Resources["MapControlButtonStyle"]
      };
      Grid.SetRow(mapCenterButton, 0);
      Grid.SetRowSpan(mapCenterButton, 2);
      mapCenterButton.SetValue(Button.ImageProperty, ImageSource.FromFile("ic_my_location"));
      mapCenterButton.Clicked += MapCenterButton_OnClicked;
      MapCenterButton = mapCenterButton;

      // Slide-up panel with the current place
      var slidePanel = new SlideUpPanel
      {
        StyleId = "SlidePanel",
        AutomationId = "promotions_nearby_panel",
        VerticalOptions = LayoutOptions.FillAndExpand
      };
      Grid.SetRow(slidePanel, 1);
      slidePanel.SetBinding(VisualElement.IsVisibleProperty, "CurrentPlace", converter: Conversion.HasData2Bool);
      SlidePanel = slidePanel;

      var lastHeaderElement = new BoxView
      {
        StyleId = "LastHeaderElement",
        Color = Color.Transparent,
        HorizontalOptions = LayoutOptions.FillAndExpand,
        VerticalOptions = LayoutOptions.FillAndExpand
      };
      Grid.SetRow(lastHeaderElement, 1);
      lastHeaderElement.SetBinding(VisualElement.InputTransparentProperty, new Binding("IsOpen", source: slidePanel));
      LastHeaderElement = lastHeaderElement;

      slidePanel.LastHeaderElement = lastHeaderElement;
      slidePanel.PropertyChanged += SlidePanel_OnPropertyChanged;
      slidePanel.OnHide += SlideUpPanel_OnHideShow;
      slidePanel.OnShow += SlideUpPanel_OnHideShow;

      var panelGrid = new Grid
      {
        RowSpacing = 0d,
        ColumnSpacing = 0d,
        Margin = SlideUpPanelKnob.MarginSize,
        BackgroundColor = Theme.CardBackgroundColor
      };
      panelGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
      panelGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(40) });
      panelGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Star });

      var knob = new SlideUpPanelKnob { Corners = SlideUpPanelCorners.Round };
      Grid.SetRow(knob, 0);
      panelGrid.Children.Add(knob);

      var placeGrid = new Grid
      {
        RowSpacing = 0d,
        Padding = Theme.MediumHorizontalPadding
      };
      Grid.SetRow(placeGrid, 0);
      placeGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
      placeGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
      placeGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
      placeGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
      placeGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });

      var placeNameLabel = new Label
      {
        VerticalOptions = LayoutOptions.Center,
        HorizontalOptions = LayoutOptions.Start,
        FontFamily = Theme.BoldFontFamily
      };
      Grid.SetRow(placeNameLabel, 0);
      Grid.SetColumn(placeNameLabel, 0);
      placeNameLabel.SetBinding(Label.TextProperty, "CurrentPlace.Name");
      placeGrid.Children.Add(placeNameLabel);

      var placeDistanceLabel = new Label
      {
        TextColor = Theme.Accent,
        VerticalOptions = LayoutOptions.Center,
        HorizontalOptions = LayoutOptions.End,
        Style = (Style)Application.Current.Resources["SmallLabelStyle"]
      };
      Grid.SetRow(placeDistanceLabel, 0);
      Grid.SetColumn(placeDistanceLabel, 1);
      placeDistanceLabel.SetBinding(Label.TextProperty, "CurrentPlace.Distance",
        converter: Conversion.Distance2HumanReadableConverter,
        stringFormat: AppTexts.MarketingPromotions_Map_Distance_Format);
      placeGrid.Children.Add(placeDistanceLabel);

      var placeAddressLabel = new Label
      {
        LineBreakMode = LineBreakMode.WordWrap,
        Style = (Style)Application.Current.Resources["SmallLabelStyle"]
      };
      Grid.SetRow(placeAddressLabel, 1);
      Grid.SetColumn(placeAddressLabel, 0);
      Grid.SetColumnSpan(placeAddressLabel, 2);
      placeAddressLabel.SetBinding(Label.TextProperty, "CurrentPlace.Address");
      placeGrid.Children.Add(placeAddressLabel);

      var callShopButton = new CustomButton
      {
        HorizontalOptions = LayoutOptions.Start,
        FontSize = Theme.SmallFont,
        Style = (Style)Application.Current.Resources["LinkButtonStyle"]
      };
      Grid.SetRow(callShopButton, 2);
      Grid.SetColumn(callShopButton, 0);
      Grid.SetColumnSpan(callShopButton, 2);
      callShopButton.SetBinding(Button.TextProperty, "CurrentPlace.Phone", converter: Conversion.PhoneNumberFormatConverter);
      callShopButton.SetBinding(VisualElement.IsVisibleProperty, "CurrentPlace.Phone", converter: Conversion.HasData2Bool);
      callShopButton.SetBinding(Button.CommandProperty, new Binding("CallShopCommand", source: viewModel));
      callShopButton.SetBinding(Button.CommandParameterProperty, "CurrentPlace.Phone");
      placeGrid.Children.Add(callShopButton);

      var navigateToShopButton = new CustomButton
      {
        Text = AppTexts.MarketingPromotions_Map_Navigate_To_Link,
        HorizontalOptions = LayoutOptions.End,
        FontSize = Theme.SmallFont,
        Style = (Style)Application.Current.Resources["LinkButtonStyle"]
      };
      Grid.SetRow(navigateToShopButton, 2);
      Grid.SetColumn(navigateToShopButton, 0);
      Grid.SetColumnSpan(navigateToShopButton, 2);
      navigateToShopButton.SetBinding(Button.CommandProperty, new Binding("NavigateToShopCommand", source: viewModel));
      navigateToShopButton.SetBinding(Button.CommandParameterProperty, new Binding("."));
      placeGrid.Children.Add(navigateToShopButton);

      panelGrid.Children.Add(placeGrid);

      var placePromotionsLayout = new StackLayout { Spacing = 0d };
      placePromotionsLayout.SetBinding(BindableLayout.ItemsSourceProperty, "Promotions4CurrentPlace");
      BindableLayout.SetItemTemplate(placePromotionsLayout, new DataTemplate(CreatePlacePromotionView));

      var placePromotionsScrollView = new ScrollView
      {
        VerticalOptions = LayoutOptions.FillAndExpand,
        BackgroundColor = Theme.DashboardBackgroundColor,
        Content = placePromotionsLayout
      };
      Grid.SetRow(placePromotionsScrollView, 1);
      Grid.SetRowSpan(placePromotionsScrollView, 2);
      panelGrid.Children.Add(placePromotionsScrollView);

      panelGrid.Children.Add(lastHeaderElement);

      slidePanel.Content = panelGrid;

      var mapTab = new Grid
      {
        StyleId = "MapTab",
        RowSpacing = 0d,
        TranslationX = DeviceDisplayInfo.UnitsWidth
      };
      mapTab.RowDefinitions.Add(new RowDefinition { Height = new GridLength(28, GridUnitType.Star) });
      mapTab.RowDefinitions.Add(new RowDefinition { Height = new GridLength(72, GridUnitType.Star) });
      mapTab.Children.Add(mapView);
      mapTab.Children.Add(mapCompassButton);
      mapTab.Children.Add(mapCenterButton);
      mapTab.Children.Add(slidePanel);
      MapTab = mapTab;

      // Switch between list and map
      var mapModeButton = new CustomButton
      {
        StyleId = "MapModeButton",
        AutomationId = "map_mode_button",
        HorizontalOptions = LayoutOptions.End,
        VerticalOptions = LayoutOptions.End,
        Style = mapModeButtonStyle
      };
      mapModeButton.SetBinding(Button.ImageProperty, "MapMode", converter: mapMode2IconConverter);
      mapModeButton.SetBinding(Button.TextProperty, "MapMode", converter: mapMode2TextConverter);
      mapModeButton.SetBinding(Button.CommandProperty, "ToggleModeCommand");
      MapModeButton = mapModeButton;

      var tabsGrid = new Grid
      {
        VerticalOptions = LayoutOptions.FillAndExpand,
        HorizontalOptions = LayoutOptions.FillAndExpand
      };
      tabsGrid.Children.Add(listTab);
      tabsGrid.Children.Add(mapTab);
      tabsGrid.Children.Add(mapModeButton);

      var contentLayout = new StackLayout { Spacing = 0d };
      contentLayout.Children.Add(tagsContainer);
      contentLayout.Children.Add(tabsGrid);

      var activityIndicator = new CustomActivityIndicator { StyleId = "ActivityIndicator" };
      activityIndicator.SetBinding(VisualElement.IsVisibleProperty, "IsBusy");
      ActivityIndicator = activityIndicator;

      var rootGrid = new Grid();
      rootGrid.Children.Add(contentLayout);
      rootGrid.Children.Add(activityIndicator);

      Content = rootGrid;
    }
  }
}
