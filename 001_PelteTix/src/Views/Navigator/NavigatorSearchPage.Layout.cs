/*
 * Builds the search page in code: a title-bar search entry, shared styles and item templates, and
 * search and history lists shown alternately by SearchMode.
 */
using PelteTix.Controls;
using PelteTix.Converters;
using PelteTix.Helpers;
using PelteTix.I18N.Resources;
using PelteTix.Services;
using PelteTix.ViewModels.Navigator;
using Syncfusion.ListView.XForms;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace PelteTix.Views.Navigator
{
    public partial class NavigatorSearchPage : FakeModalPage
    {
        /// <summary>
        /// Each loader gets parentValues only after its DataTemplate is created, because that array
        /// holds the template itself.
        /// </summary>
        private void InitializeComponent()
        {
            var searchToolbarItem = new ToolbarItem
            {
                Order = ToolbarItemOrder.Primary,
                IconImageSource = "ic_toolbar_search",
                Priority = 0
            };
            searchToolbarItem.SetBinding(MenuItem.CommandProperty, "SearchCommand");
            ToolbarItems.Add(searchToolbarItem);

            SearchEntry = new BorderlessEntry
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.Center,
                Margin = Device.RuntimePlatform == Device.Android ? Theme.MediumRightPadding : default(Thickness),
                IsTextPredictionEnabled = false,
                IsSpellCheckEnabled = false,
                TextColor = Theme.PrimaryContrast,
                Placeholder = AppTexts.Navigator_Search_Entry_Placeholder,
                PlaceholderColor = PlaceHolderColor,
                ReturnType = ReturnType.Search
            };
            SearchEntry.SetBinding(Entry.TextProperty, "SearchTerm");
            SearchEntry.Focused += SearchEntry_OnFocused;
            SearchEntry.SetBinding(Entry.ReturnCommandProperty, "SearchCommand");
            SearchEntry.SetBinding(VisualElement.IsEnabledProperty, "IsNotBusy");
            NavigationPage.SetTitleView(this, SearchEntry);

            ViewModel = new NavigatorSearchViewModel();
            BindingContext = ViewModel;

            Resources.Add("AllNewLine2TextConverter", new AllNewLine2TextConverter { Separator = ", " });

            var position2DistanceConverter = new Position2DistanceConverter();
            position2DistanceConverter.SetBinding(Position2DistanceConverter.OriginPositionProperty, new Binding("CurrentPosition", source: ViewModel));
            Resources.Add("Position2DistanceConverter", position2DistanceConverter);

            Resources.Add("FavoriteType2IconConverter", new FavoriteType2IconConverter());

            var searchCellPadding = new Thickness(Theme.MediumSpacing, Theme.SmallSpacing, Theme.MediumSpacing, Theme.SmallSpacing);
            Resources.Add("SearchCellPadding", searchCellPadding);

            var itemCellGridStyle = new Style(typeof(Grid));
            itemCellGridStyle.Setters.Add(new Setter { Property = Grid.ColumnSpacingProperty, Value = Theme.SmallSpacing });
            itemCellGridStyle.Setters.Add(new Setter { Property = Xamarin.Forms.Layout.PaddingProperty, Value = searchCellPadding });
            Resources.Add("ItemCellGridStyle", itemCellGridStyle);

            var mainLabelStyle = new Style(typeof(Label))
            {
                BasedOn = (Style)Application.Current.Resources["RegularLabelStyle"]
            };
            mainLabelStyle.Setters.Add(new Setter { Property = View.HorizontalOptionsProperty, Value = LayoutOptions.FillAndExpand });
            mainLabelStyle.Setters.Add(new Setter { Property = View.VerticalOptionsProperty, Value = LayoutOptions.CenterAndExpand });
            mainLabelStyle.Setters.Add(new Setter { Property = VisualElement.InputTransparentProperty, Value = true });
            Resources.Add("MainLabelStyle", mainLabelStyle);

            var distanceLabelStyle = new Style(typeof(Label))
            {
                BasedOn = (Style)Application.Current.Resources["SmallLabelStyle"]
            };
            distanceLabelStyle.Setters.Add(new Setter { Property = Label.TextColorProperty, Value = Theme.Accent });
            Resources.Add("DistanceLabelStyle", distanceLabelStyle);

            var secondaryLabelStyle = new Style(typeof(Label))
            {
                BasedOn = (Style)Application.Current.Resources["SmallLabelStyle"]
            };
            secondaryLabelStyle.Setters.Add(new Setter { Property = Label.TextColorProperty, Value = Theme.SecondaryText });
            Resources.Add("SecondaryLabelStyle", secondaryLabelStyle);

            var iconLeftStyle = new Style(typeof(TintedImage));
            iconLeftStyle.Setters.Add(new Setter { Property = TintedImage.TintColorProperty, Value = Theme.DefaultIconColor });
            iconLeftStyle.Setters.Add(new Setter { Property = View.HorizontalOptionsProperty, Value = LayoutOptions.Center });
            iconLeftStyle.Setters.Add(new Setter { Property = View.VerticalOptionsProperty, Value = LayoutOptions.Center });
            Resources.Add("IconLeftStyle", iconLeftStyle);

            var iconRightStyle = new Style(typeof(CustomButton))
            {
                BasedOn = (Style)Application.Current.Resources["IconButtonStyle"]
            };
            iconRightStyle.Setters.Add(new Setter { Property = CustomButton.ImageTintColorProperty, Value = Theme.DefaultIconColor });
            iconRightStyle.Setters.Add(new Setter { Property = View.VerticalOptionsProperty, Value = LayoutOptions.CenterAndExpand });
            iconRightStyle.Setters.Add(new Setter { Property = VisualElement.TranslationXProperty, Value = 12d });
            Resources.Add("IconRightStyle", iconRightStyle);

            var placeIconCachedStyle = new Style(typeof(FFImageLoading.Forms.CachedImage));
            placeIconCachedStyle.Setters.Add(new Setter { Property = View.HorizontalOptionsProperty, Value = LayoutOptions.Center });
            placeIconCachedStyle.Setters.Add(new Setter { Property = View.VerticalOptionsProperty, Value = LayoutOptions.Center });
            placeIconCachedStyle.Setters.Add(new Setter { Property = FFImageLoading.Forms.CachedImage.AspectProperty, Value = Aspect.AspectFit });
            placeIconCachedStyle.Setters.Add(new Setter { Property = VisualElement.HeightRequestProperty, Value = 25d });
            placeIconCachedStyle.Setters.Add(new Setter { Property = VisualElement.WidthRequestProperty, Value = 25d });
            placeIconCachedStyle.Setters.Add(new Setter { Property = FFImageLoading.Forms.CachedImage.DownsampleToViewSizeProperty, Value = true });
            placeIconCachedStyle.Setters.Add(new Setter { Property = FFImageLoading.Forms.CachedImage.DownsampleUseDipUnitsProperty, Value = true });
            placeIconCachedStyle.Setters.Add(new Setter { Property = FFImageLoading.Forms.CachedImage.CacheTypeProperty, Value = (FFImageLoading.Cache.CacheType?)FFImageLoading.Cache.CacheType.All });
            placeIconCachedStyle.Setters.Add(new Setter { Property = FFImageLoading.Forms.CachedImage.CacheDurationProperty, Value = Tenant.NavigatorIconsCacheValidity });
            Resources.Add("PlaceIconCachedStyle", placeIconCachedStyle);

            var suggestPlaceLoader = new SuggestPlaceTemplateLoader { root = this };
            var suggestPlaceTemplate = new DataTemplate(suggestPlaceLoader.LoadDataTemplate);
            suggestPlaceLoader.parentValues = new object[] { suggestPlaceTemplate, this };
            Resources.Add("SuggestPlaceTemplate", suggestPlaceTemplate);

            var suggestQueryLoader = new SuggestQueryTemplateLoader { root = this };
            var suggestQueryTemplate = new DataTemplate(suggestQueryLoader.LoadDataTemplate);
            suggestQueryLoader.parentValues = new object[] { suggestQueryTemplate, this };
            Resources.Add("SuggestQueryTemplate", suggestQueryTemplate);

            var suggestSearchLoader = new SuggestSearchTemplateLoader { root = this };
            var suggestSearchTemplate = new DataTemplate(suggestSearchLoader.LoadDataTemplate);
            suggestSearchLoader.parentValues = new object[] { suggestSearchTemplate, this };
            Resources.Add("SuggestSearchTemplate", suggestSearchTemplate);

            var suggestLoader = new SuggestTemplateLoader { root = this };
            var suggestTemplate = new DataTemplate(suggestLoader.LoadDataTemplate);
            suggestLoader.parentValues = new object[] { suggestTemplate, this };
            Resources.Add("SuggestTemplate", suggestTemplate);

            var discoveryLoader = new DiscoveryTemplateLoader { root = this };
            var discoveryTemplate = new DataTemplate(discoveryLoader.LoadDataTemplate);
            discoveryLoader.parentValues = new object[] { discoveryTemplate, this };
            Resources.Add("DiscoveryTemplate", discoveryTemplate);

            var placeLoader = new PlaceTemplateLoader { root = this };
            var placeTemplate = new DataTemplate(placeLoader.LoadDataTemplate);
            placeLoader.parentValues = new object[] { placeTemplate, this };
            Resources.Add("PlaceTemplate", placeTemplate);

            var historicPlaceLoader = new HistoricPlaceTemplateLoader { root = this };
            var historicPlaceTemplate = new DataTemplate(historicPlaceLoader.LoadDataTemplate);
            historicPlaceLoader.parentValues = new object[] { historicPlaceTemplate, this };
            Resources.Add("HistoricPlaceTemplate", historicPlaceTemplate);

            var historicSearchLoader = new HistoricSearchTemplateLoader { root = this };
            var historicSearchTemplate = new DataTemplate(historicSearchLoader.LoadDataTemplate);
            historicSearchLoader.parentValues = new object[] { historicSearchTemplate, this };
            Resources.Add("HistoricSearchTemplate", historicSearchTemplate);

            var favoriteLoader = new FavoriteTemplateLoader { root = this };
            var favoriteTemplate = new DataTemplate(favoriteLoader.LoadDataTemplate);
            favoriteLoader.parentValues = new object[] { favoriteTemplate, this };
            Resources.Add("FavoriteTemplate", favoriteTemplate);

            var unknownLoader = new UnknownTemplateLoader { root = this };
            var unknownTemplate = new DataTemplate(unknownLoader.LoadDataTemplate);
            unknownLoader.parentValues = new object[] { unknownTemplate, this };
            Resources.Add("UnknownTemplate", unknownTemplate);

            var searchResultTemplateSelector = new SearchResultTemplateSelector
            {
                UnknownTemplate = unknownTemplate,
                SuggestSearchTemplate = suggestSearchTemplate,
                SuggestPlaceTemplate = suggestPlaceTemplate,
                SuggestQueryTemplate = suggestQueryTemplate,
                SuggestTemplate = suggestTemplate,
                DiscoveryTemplate = discoveryTemplate,
                PlaceTemplate = placeTemplate
            };
            Resources.Add("SearchResultTemplateSelector", searchResultTemplateSelector);

            var historicItemTemplateSelector = new HistoricItemTemplateSelector
            {
                UnknownTemplate = unknownTemplate,
                HistoricPlaceTemplate = historicPlaceTemplate,
                HistoricSearchTemplate = historicSearchTemplate,
                FavoriteTemplate = favoriteTemplate
            };
            Resources.Add("HistoricItemTemplateSelector", historicItemTemplateSelector);

            Resources.Add("GroupHeaderLabelConverter", new BooleanToObjectConverter<string>
            {
                TrueObject = AppTexts.Navigator_Search_Historic_List_Header_Label,
                FalseObject = AppTexts.Navigator_Search_Favorites_List_Header_Label
            });

            Resources.Add("GroupHeaderNoResultsConverter", new BooleanToObjectConverter<string>
            {
                TrueObject = AppTexts.Navigator_Search_Historic_List_No_Data,
                FalseObject = AppTexts.Navigator_Search_Favorites_List_No_Data
            });

            var grid = new Grid();

            var noResultsLabel = new Label
            {
                Text = AppTexts.Navigator_Search_No_Results_Found,
                Margin = Theme.StandardPadding,
                HorizontalOptions = LayoutOptions.Center,
                Style = (Style)Application.Current.Resources["MediumLabelStyle"]
            };
            noResultsLabel.SetBinding(VisualElement.IsVisibleProperty, "NoResultsFound");

            SearchListView = new CustomListView
            {
                ItemTemplate = searchResultTemplateSelector,
                IsPullToRefreshEnabled = false,
                SelectionMode = ListViewSelectionMode.None,
                HasUnevenRows = true,
                Footer = noResultsLabel
            };
            SearchListView.SetBinding(VisualElement.IsVisibleProperty, "SearchMode");
            SearchListView.SetBinding(ListView.ItemsSourceProperty, "SearchList");
            SearchListView.SetBinding(VisualElement.IsEnabledProperty, "IsNotBusy");
            SearchListView.ItemTapped += ResultListView_OnItemTapped;
            SearchListView.ItemAppearing += SuggestionResultListView_OnItemAppearing;
            SearchListView.ScrollStateChanged += ListeView_OnScrollStateChanged;
            grid.Children.Add(SearchListView);

            HistoricListView = new CustomListView
            {
                ItemTemplate = historicItemTemplateSelector,
                IsPullToRefreshEnabled = false,
                SelectionMode = ListViewSelectionMode.None,
                IsGroupingEnabled = true,
                SeparatorVisibility = SeparatorVisibility.None,
                SeparatorColor = Color.Transparent,
                HasUnevenRows = true,
                Footer = new Spacer()
            };
            HistoricListView.SetBinding(VisualElement.IsVisibleProperty, new Binding("SearchMode", converter: Conversion.Not));
            HistoricListView.SetBinding(ListView.ItemsSourceProperty, "HistoricList");
            HistoricListView.SetBinding(VisualElement.IsEnabledProperty, "IsNotBusy");
            HistoricListView.ItemTapped += ResultListView_OnItemTapped;
            HistoricListView.ScrollStateChanged += ListeView_OnScrollStateChanged;

            var groupHeaderLoader = new GroupHeaderTemplateLoader { root = this };
            var groupHeaderTemplate = new DataTemplate(groupHeaderLoader.LoadDataTemplate);
            groupHeaderLoader.parentValues = new object[] { groupHeaderTemplate, HistoricListView, grid, this };
            HistoricListView.GroupHeaderTemplate = groupHeaderTemplate;
            grid.Children.Add(HistoricListView);

            Content = grid;
        }
    }
}
