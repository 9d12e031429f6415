/*
 * Builds the page's controls in code and binds them to a WifiZoneViewModel, showing either a usage
 * gauge or a simpler on/off view depending on a tenant setting.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using PelteTix.ViewModels.WifiZone;
using PelteTix.Controls;
using PelteTix.Converters;
using PelteTix.Helpers;
using PelteTix.I18N.Resources;
using Syncfusion.SfGauge.XForms;
using Syncfusion.SfPullToRefresh.XForms;

namespace PelteTix.Views.WifiOnly
{
    public partial class WifiZoneRootPage : CustomPage
    {
        private WifiZoneViewModel ViewModel;
        private Switch OnOffSwitch;

        private void InitializeComponent()
        {
            ViewModel = new WifiZoneViewModel();

            Title = Tenant.WifiProductCommercialName;
            NavigationPage.SetHasBackButton(this, false);
            NavigationPage.SetBackButtonTitle(this, "");
            BindingContext = ViewModel;

            var profileItem = new ToolbarItem
            {
                Order = ToolbarItemOrder.Primary,
                IconImageSource = "ic_profile",
                Priority = 0
            };
            profileItem.SetBinding(MenuItem.CommandProperty, new Binding("ProfileCommand", source: ViewModel));
            ToolbarItems.Add(profileItem);

            var dataBytesConverter = new Bytes2HumanizedStringConverter
            {
                KbMultiplier = Tenant.UIDataKBMultiplier
            };
            Resources.Add("DataBytes2HumanizedStringConverter", dataBytesConverter);

            var wifiEnabledToImageColor = new BooleanToObjectConverter<Color>
            {
                TrueObject = Theme.Primary,
                FalseObject = Theme.SecondaryText
            };
            Resources.Add("WifiEnabledToImageColor", wifiEnabledToImageColor);

            var wifiDaysPluralConverter = new PluralFormatterConverter
            {
                OneFormatString = AppTexts.WifiZone_Days_One_Format,
                ManyFormatString = AppTexts.WifiZone_Days_Many_Format,
                NoneFormatString = "---"
            };
            Resources.Add("WifiDaysPluralConverter", wifiDaysPluralConverter);

            // Warning banner
            var warningIcon = new TintedImage
            {
                Source = "ic_warning_big",
                TintColor = Theme.Primary,
                TranslationY = Device.RuntimePlatform == Device.Android ? 5d : 0d,
                VerticalOptions = LayoutOptions.Start
            };
            Grid.SetColumn(warningIcon, 0);

            var warningLabel = new Label
            {
                Margin = Theme.SmallRightPadding,
                TextColor = Theme.Primary,
                Style = GetStyle("ParagraphStyle")
            };
            Grid.SetColumn(warningLabel, 1);
            warningLabel.SetBinding(Label.TextProperty, new Binding("WarningText"));

            var closeWarningButton = new CustomButton
            {
                AutomationId = "close_warning_button",
                ImageSource = "ic_navigation_close",
                TranslationX = 12d,
                TranslationY = -12d,
                VerticalOptions = LayoutOptions.Start,
                HorizontalOptions = LayoutOptions.End,
                Style = GetStyle("IconButtonStyle")
            };
            Grid.SetColumn(closeWarningButton, 1);
            closeWarningButton.SetBinding(Button.CommandProperty, new Binding("CloseWarningCommand"));

            var warningGrid = new Grid
            {
                ColumnSpacing = Theme.MediumSpacing
            };
            warningGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
            warningGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            warningGrid.Children.Add(warningIcon);
            warningGrid.Children.Add(warningLabel);
            warningGrid.Children.Add(closeWarningButton);

            var warningFrame = new Frame
            {
                Padding = Theme.MediumPadding,
                Margin = Theme.MediumPadding,
                BorderColor = Theme.Primary,
                CornerRadius = 2f,
                HasShadow = false,
                Content = warningGrid
            };
            warningFrame.SetBinding(VisualElement.IsVisibleProperty, new Binding("WarningOpened"));

            // Full wifi information
            var titleLabel = new Label
            {
                Text = AppTexts.WifiZone_Title,
                Style = GetStyle("TitleLabelWithTopMarginStyle")
            };

            var daysLabel = new AutoFormatLabel
            {
                TextColor = Theme.SecondaryText,
                HorizontalOptions = LayoutOptions.Center,
                LineBreakMode = LineBreakMode.WordWrap,
                Style = GetStyle("SmallLabelStyle")
            };
            daysLabel.SetBinding(AutoFormatLabel.TextProperty, new Binding("WifiStatus.DaysUntilExpiration", converter: wifiDaysPluralConverter));
            daysLabel.SetBinding(VisualElement.OpacityProperty, new Binding("WifiStatus.DaysUntilExpiration", converter: Conversion.HasData2Opacity));
            daysLabel.SetBinding(AutoFormatLabel.AccentColorProperty, new Binding("WifiStatus.DataThreshold", converter: Conversion.WifiScaleColorConverter));
            daysLabel.SetBinding(VisualElement.IsVisibleProperty, new Binding("WifiStatus.HasError", converter: Conversion.Not));

            var usageWifiImage = new TintedImage
            {
                Source = "ic_wifi_big",
                HorizontalOptions = LayoutOptions.Center
            };
            usageWifiImage.SetBinding(TintedImage.TintColorProperty, new Binding("WifiStatus.Enabled", converter: wifiEnabledToImageColor));

            var usedDataLabel = new Label
            {
                Margin = Theme.SmallTopPadding,
                FontSize = 34d,
                FontFamily = Theme.LightFontFamily,
                HorizontalOptions = LayoutOptions.Center
            };
            usedDataLabel.SetBinding(Label.TextProperty, new Binding("WifiStatus.UsedData", converter: dataBytesConverter));
            usedDataLabel.SetBinding(Label.TextColorProperty, new Binding("WifiStatus.DataThreshold", converter: Conversion.WifiScaleColorConverter));

            var dataSizeLabel = new Label
            {
                HorizontalOptions = LayoutOptions.Center,
                FontSize = 16d,
                FontFamily = Theme.LightFontFamily
            };
            dataSizeLabel.SetBinding(Label.TextProperty, new Binding("WifiStatus.DataSize", converter: dataBytesConverter, stringFormat: AppTexts.WifiZone_Gauge_DataSize_Text));

            var usageStack = new StackLayout
            {
                Spacing = Theme.MinimumSpacing,
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.Center
            };
            usageStack.SetBinding(VisualElement.IsVisibleProperty, new Binding("WifiStatus.HasError", converter: Conversion.Not));
            usageStack.Children.Add(usageWifiImage);
            usageStack.Children.Add(usedDataLabel);
            usageStack.Children.Add(dataSizeLabel);

            var usagePointer = new RangePointer
            {
                Offset = 1d,
                Thickness = 10d,
                RangeCap = RangeCap.End
            };
            usagePointer.SetBinding(Pointer.ColorProperty, new Binding("WifiStatus.DataThreshold", converter: Conversion.WifiScaleColorConverter));
            usagePointer.SetBinding(Pointer.ValueProperty, new Binding("WifiStatus.DataUsagePercentage"));

            var usageScale = new Scale
            {
                ShowLabels = false,
                ShowTicks = false,
                RimThickness = 10d,
                RadiusFactor = 1d,
                RimColor = Theme.DividerColor,
                StartAngle = 270d,
                SweepAngle = 360d,
                StartValue = 0d,
                EndValue = 100d,
                Interval = 10d
            };
            usageScale.Pointers.Add(usagePointer);

            var usageGauge = new SfCircularGauge
            {
                Margin = new Thickness(2d),
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                VerticalOptions = LayoutOptions.CenterAndExpand
            };
            usageGauge.SetBinding(VisualElement.IsVisibleProperty, new Binding("WifiStatus.HasError", converter: Conversion.Not));
            usageGauge.Scales.Add(usageScale);

            var usageErrorLabel = new Label
            {
                Text = AppTexts.WifiZone_Error_Text,
                FontSize = Theme.NormalFont,
                Style = GetStyle("WidgetErrorLabel")
            };
            Grid.SetRow(usageErrorLabel, 0);
            usageErrorLabel.SetBinding(VisualElement.IsVisibleProperty, new Binding("WifiStatus.HasError"));

            var usageGrid = new Grid
            {
                Margin = Theme.StandardTopPadding,
                HorizontalOptions = LayoutOptions.Center
            };
            usageGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(180) });
            usageGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(180) });
            usageGrid.Children.Add(usageStack);
            usageGrid.Children.Add(usageGauge);
            usageGrid.Children.Add(usageErrorLabel);

            var fullInformationStack = new StackLayout
            {
                Spacing = 0d,
                IsVisible = Tenant.UIFullWifiInformation
            };
            fullInformationStack.Children.Add(titleLabel);
            fullInformationStack.Children.Add(daysLabel);
            fullInformationStack.Children.Add(usageGrid);

            // Reduced wifi information
            var simpleInformationStack = new StackLayout
            {
                Spacing = 0d,
                Margin = Theme.StandardBottomPadding
            };
            simpleInformationStack.SetBinding(VisualElement.IsVisibleProperty, new Binding(".", converter: Conversion.Not, source: Tenant.UIFullWifiInformation));

            var wifiEnabledToTextConverter = new BooleanToObjectConverter<string>
            {
                TrueObject = AppTexts.WifiZone_Wifi_Enabled_Label,
                FalseObject = AppTexts.WifiZone_Wifi_Disabled_Label
            };
            simpleInformationStack.Resources.Add("WifiEnabledToTextConverter", wifiEnabledToTextConverter);

            var wifiStateLabel = new Label
            {
                HorizontalOptions = LayoutOptions.Center,
                Style = GetStyle("TitleLabelWithTopMarginStyle")
            };
            wifiStateLabel.SetBinding(Label.TextProperty, new Binding("WifiStatus.Enabled", converter: wifiEnabledToTextConverter));

            var stateWifiImage = new TintedImage
            {
                Source = "ic_wifi_large",
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.Center
            };
            stateWifiImage.SetBinding(VisualElement.IsVisibleProperty, new Binding("WifiStatus.HasError", converter: Conversion.Not));
            stateWifiImage.SetBinding(TintedImage.TintColorProperty, new Binding("WifiStatus.Enabled", converter: wifiEnabledToImageColor));

            var stateScale = new Scale
            {
                ShowLabels = false,
                ShowTicks = false,
                RimThickness = 8d,
                RadiusFactor = 1d,
                RimColor = Theme.Primary,
                StartAngle = 270d,
                SweepAngle = 360d,
                StartValue = 0d,
                EndValue = 100d,
                Interval = 10d
            };

            var stateGauge = new SfCircularGauge
            {
                Margin = new Thickness(2d),
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                VerticalOptions = LayoutOptions.CenterAndExpand
            };
            stateGauge.SetBinding(VisualElement.IsVisibleProperty, new Binding("WifiStatus.HasError", converter: Conversion.Not));
            stateGauge.Scales.Add(stateScale);

            var stateErrorLabel = new Label
            {
                Text = AppTexts.WifiZone_Error_Text,
                FontSize = Theme.NormalFont,
                Style = GetStyle("WidgetErrorLabel")
            };
            Grid.SetRow(stateErrorLabel, 0);
            stateErrorLabel.SetBinding(VisualElement.IsVisibleProperty, new Binding("WifiStatus.HasError"));

            var stateGrid = new Grid
            {
                Margin = Theme.StandardTopPadding,
                HorizontalOptions = LayoutOptions.Center
            };
            stateGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(180) });
            stateGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(180) });
            stateGrid.Children.Add(stateWifiImage);
            stateGrid.Children.Add(stateGauge);
            stateGrid.Children.Add(stateErrorLabel);

            simpleInformationStack.Children.Add(wifiStateLabel);
            simpleInformationStack.Children.Add(stateGrid);

            // Settings cells
            var switchLabel = new Label
            {
                FontSize = Theme.LinkButtonFontSize,
                FontFamily = Theme.LinkButtonFontFamily,
                TextColor = Theme.LinkButtonTextColor
            };
            Grid.SetColumn(switchLabel, 0);
            switchLabel.SetBinding(Label.TextProperty, new Binding(".", stringFormat: AppTexts.WifiZone_OnOf_Switch_Label, source: Tenant.WifiProductCommercialName));

            OnOffSwitch = new Switch
            {
                StyleId = "OnOffSwitch"
            };
            Grid.SetColumn(OnOffSwitch, 1);

            var switchGrid = new Grid
            {
                Padding = Device.RuntimePlatform == Device.Android ? Theme.AndroidSwitchCellPadding : Device.RuntimePlatform == Device.iOS ? Theme.StandardCellPadding : default(Thickness),
                ColumnSpacing = Theme.SmallSpacing
            };
            switchGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            switchGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
            switchGrid.Children.Add(switchLabel);
            switchGrid.Children.Add(OnOffSwitch);

            var switchCell = new FakeViewCell();
            switchCell.Children.Add(switchGrid);

            var configurationTap = new TapGestureRecognizer();
            configurationTap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("ConfigurationCommand"));

            var configurationLabel = new Label
            {
                HorizontalOptions = LayoutOptions.StartAndExpand,
                FontSize = Theme.LinkButtonFontSize,
                FontFamily = Theme.LinkButtonFontFamily,
                TextColor = Theme.LinkButtonTextColor
            };
            Grid.SetRow(configurationLabel, 0);
            Grid.SetColumn(configurationLabel, 0);
            Grid.SetColumnSpan(configurationLabel, 2);
            configurationLabel.SetBinding(Label.TextProperty, new Binding(".", stringFormat: AppTexts.WifiZone_Configuration_Link, source: Tenant.WifiProductCommercialName));

            var chevronLabel = new Label
            {
                Text = "›",
                HorizontalOptions = LayoutOptions.End,
                InputTransparent = true,
                FontSize = Theme.LinkButtonFontSize,
                FontFamily = Theme.LinkButtonFontFamily,
                TextColor = Theme.LinkButtonTextColor
            };
            Grid.SetRow(chevronLabel, 0);
            Grid.SetColumn(chevronLabel, 1);

            var configurationHintLabel = new Label
            {
                Text = AppTexts.WifiZone_Configuration_Link_Hint,
                LineBreakMode = LineBreakMode.WordWrap,
                InputTransparent = true,
                TextColor = Theme.SecondaryText,
                Style = GetStyle("SmallLabelStyle")
            };
            Grid.SetRow(configurationHintLabel, 1);
            Grid.SetColumn(configurationHintLabel, 0);

            var configurationGrid = new Grid
            {
                Padding = Theme.StandardCellPadding,
                ColumnSpacing = Theme.SmallSpacing,
                RowSpacing = Theme.MinimumSpacing
            };
            configurationGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            configurationGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            configurationGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            configurationGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
            configurationGrid.GestureRecognizers.Add(configurationTap);
            configurationGrid.Children.Add(configurationLabel);
            configurationGrid.Children.Add(chevronLabel);
            configurationGrid.Children.Add(configurationHintLabel);

            var configurationCell = new FakeViewCell();
            configurationCell.Children.Add(configurationGrid);

            var cellsStack = new StackLayout
            {
                Spacing = 0d,
                Padding = Theme.StandardVerticalPadding
            };
            cellsStack.Children.Add(switchCell);
            cellsStack.Children.Add(configurationCell);

            // Page content
            var contentStack = new StackLayout
            {
                Spacing = 0d
            };
            contentStack.Children.Add(warningFrame);
            contentStack.Children.Add(fullInformationStack);
            contentStack.Children.Add(simpleInformationStack);
            contentStack.Children.Add(cellsStack);

            var scrollView = new ScrollView
            {
                Content = contentStack
            };

            var pullToRefresh = new SfPullToRefresh
            {
                Style = GetStyle("PullToRefreshStyle"),
                PullableContent = scrollView
            };
            pullToRefresh.Refreshing += SfPullToRefresh_OnRefreshing;

            var activityIndicator = new CustomActivityIndicator();
            activityIndicator.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsBusy"));

            var rootGrid = new Grid();
            rootGrid.Children.Add(pullToRefresh);
            rootGrid.Children.Add(activityIndicator);

            Content = rootGrid;
        }

        private static Style GetStyle(string key)
        {
            // Looks the style up in the application-wide resources, so every key passed here must
            // exist there as a Style.
            return (Style)Application.Current.Resources[key];
        }
    }

}
