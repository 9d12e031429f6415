/*
 * Builds the page's view tree in code: it registers named elements, sets the view model as binding
 * context, and nests the warning, usage, status, settings and banner sections in a pull-to-refresh
 * scroll view.
 */
using PelteTix.Controls;
using PelteTix.Converters;
using PelteTix.Helpers;
using PelteTix.I18N.Resources;
using PelteTix.ViewModels.WifiZone;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace PelteTix.Views.WifiZone
{
	public partial class WifiZonePage : FakeModalPage
	{
		private WifiZoneViewModel ViewModel;
		private Switch OnOffSwitch;
		private BannerView Banner;

		private void InitializeComponent()
		{
			var viewModel = new WifiZoneViewModel();
			var onOffSwitch = new Switch();
			var banner = new BannerView();

			var nameScope = NameScope.GetNameScope(this) ?? new NameScope();
			NameScope.SetNameScope(this, nameScope);
			nameScope.RegisterName("ViewModel", viewModel);
			nameScope.RegisterName("OnOffSwitch", onOffSwitch);
			if (onOffSwitch.StyleId == null) onOffSwitch.StyleId = "OnOffSwitch";
			nameScope.RegisterName("Banner", banner);
			if (banner.StyleId == null) banner.StyleId = "Banner";
			ViewModel = viewModel;
			OnOffSwitch = onOffSwitch;
			Banner = banner;

			Title = Tenant.WifiProductCommercialName;
			BindingContext = viewModel;

			var bytesConverter = new Bytes2HumanizedStringConverter { KbMultiplier = Tenant.UIDataKBMultiplier };
			Resources.Add("DataBytes2HumanizedStringConverter", bytesConverter);
			var enabledToImageColor = new BooleanToObjectConverter<Color> { TrueObject = Theme.Primary, FalseObject = Theme.SecondaryText };
			Resources.Add("WifiEnabledToImageColor", enabledToImageColor);
			var daysPluralConverter = new PluralFormatterConverter
			{
				OneFormatString = AppTexts.WifiZone_Days_One_Format,
				ManyFormatString = AppTexts.WifiZone_Days_Many_Format,
				NoneFormatString = "---"
			};
			Resources.Add("WifiDaysPluralConverter", daysPluralConverter);

			var pullToRefresh = new Syncfusion.SfPullToRefresh.XForms.SfPullToRefresh();
			pullToRefresh.Refreshing += SfPullToRefresh_OnRefreshing;
			pullToRefresh.Style = FindStyle("PullToRefreshStyle");

			var scrollView = new ScrollView();
			var mainStack = new StackLayout { Spacing = 0.0 };

			// Warning frame
			var warningFrame = new Frame
			{
				Padding = Theme.MediumPadding,
				Margin = Theme.MediumPadding,
				BorderColor = Theme.Primary,
				CornerRadius = 2f,
				HasShadow = false
			};
			warningFrame.SetBinding(VisualElement.IsVisibleProperty, new Binding("WarningOpened"));
			var warningGrid = new Grid { ColumnSpacing = Theme.MediumSpacing };
			warningGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
			warningGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });

			var warningImage = new TintedImage();
			warningImage.SetValue(Grid.ColumnProperty, 0);
			warningImage.Source = ImageSource.FromFile("ic_warning_big");
			warningImage.SetValue(TintedImage.TintColorProperty, Theme.Primary);
			warningImage.TranslationY = Device.RuntimePlatform == Device.Android ? 5.0 : 0.0;
			warningImage.VerticalOptions = LayoutOptions.Start;
			warningGrid.Children.Add(warningImage);

			var warningLabel = new Label();
			warningLabel.SetValue(Grid.ColumnProperty, 1);
			warningLabel.SetBinding(Label.TextProperty, new Binding("WarningText"));
			warningLabel.Margin = Theme.SmallRightPadding;
			warningLabel.TextColor = Theme.Primary;
			warningLabel.Style = FindStyle("ParagraphStyle");
			warningGrid.Children.Add(warningLabel);

			var closeWarningButton = new CustomButton();
			closeWarningButton.SetValue(Grid.ColumnProperty, 1);
			closeWarningButton.AutomationId = "close_warning_button";
			closeWarningButton.SetValue(Button.ImageSourceProperty, ImageSource.FromFile("ic_navigation_close"));
			closeWarningButton.TranslationX = 12.0;
			closeWarningButton.TranslationY = -12.0;
			closeWarningButton.SetBinding(Button.CommandProperty, new Binding("CloseWarningCommand"));
			closeWarningButton.VerticalOptions = LayoutOptions.Start;
			closeWarningButton.HorizontalOptions = LayoutOptions.End;
			closeWarningButton.Style = FindStyle("IconButtonStyle");
			warningGrid.Children.Add(closeWarningButton);

			warningFrame.Content = warningGrid;
			mainStack.Children.Add(warningFrame);

			// Full information section
			var fullInfoStack = new StackLayout { Spacing = 0.0, IsVisible = Tenant.UIFullWifiInformation };

			var titleLabel = new Label { Text = AppTexts.WifiZone_Title };
			titleLabel.Style = FindStyle("TitleLabelWithTopMarginStyle");
			fullInfoStack.Children.Add(titleLabel);

			var daysLabel = new AutoFormatLabel();
			daysLabel.SetBinding(AutoFormatLabel.TextProperty, new Binding("WifiStatus.DaysUntilExpiration", converter: daysPluralConverter));
			daysLabel.SetBinding(VisualElement.OpacityProperty, new Binding("WifiStatus.DaysUntilExpiration", converter: Conversion.HasData2Opacity));
			daysLabel.SetValue(Label.TextColorProperty, Theme.SecondaryText);
			daysLabel.SetBinding(AutoFormatLabel.AccentColorProperty, new Binding("WifiStatus.DataThreshold", converter: Conversion.WifiScaleColorConverter));
			daysLabel.SetBinding(VisualElement.IsVisibleProperty, new Binding("WifiStatus.HasError", converter: Conversion.Not));
			daysLabel.HorizontalOptions = LayoutOptions.Center;
			daysLabel.SetValue(Label.LineBreakModeProperty, LineBreakMode.WordWrap);
			daysLabel.Style = FindStyle("SmallLabelStyle");
			fullInfoStack.Children.Add(daysLabel);

			var usageGrid = new Grid { Margin = Theme.StandardTopPadding, HorizontalOptions = LayoutOptions.Center };
			usageGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(180) });
			usageGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(180) });

			var usageStack = new StackLayout { Spacing = Theme.MinimumSpacing };
			usageStack.SetBinding(VisualElement.IsVisibleProperty, new Binding("WifiStatus.HasError", converter: Conversion.Not));
			usageStack.HorizontalOptions = LayoutOptions.Center;
			usageStack.VerticalOptions = LayoutOptions.Center;

			var wifiImage = new TintedImage { Source = ImageSource.FromFile("ic_wifi_big") };
			wifiImage.SetBinding(TintedImage.TintColorProperty, new Binding("WifiStatus.Enabled", converter: enabledToImageColor));
			wifiImage.HorizontalOptions = LayoutOptions.Center;
			usageStack.Children.Add(wifiImage);

			var usedDataLabel = new Label();
			usedDataLabel.SetBinding(Label.TextProperty, new Binding("WifiStatus.UsedData", converter: bytesConverter));
			usedDataLabel.Margin = Theme.SmallTopPadding;
			usedDataLabel.SetBinding(Label.TextColorProperty, new Binding("WifiStatus.DataThreshold", converter: Conversion.WifiScaleColorConverter));
			usedDataLabel.FontSize = 34.0;
			usedDataLabel.FontFamily = Theme.LightFontFamily;
			usedDataLabel.HorizontalOptions = LayoutOptions.Center;
			usageStack.Children.Add(usedDataLabel);

			var dataSizeLabel = new Label();
			dataSizeLabel.SetBinding(Label.TextProperty, new Binding("WifiStatus.DataSize", converter: bytesConverter, stringFormat: AppTexts.WifiZone_Gauge_DataSize_Text));
			dataSizeLabel.HorizontalOptions = LayoutOptions.Center;
			dataSizeLabel.FontSize = 16.0;
			dataSizeLabel.FontFamily = Theme.LightFontFamily;
			usageStack.Children.Add(dataSizeLabel);

			usageGrid.Children.Add(usageStack);

			var usageGauge = new Syncfusion.SfGauge.XForms.SfCircularGauge();
			usageGauge.SetBinding(VisualElement.IsVisibleProperty, new Binding("WifiStatus.HasError", converter: Conversion.Not));
			usageGauge.Margin = new Thickness(2.0);
			usageGauge.HorizontalOptions = LayoutOptions.CenterAndExpand;
			usageGauge.VerticalOptions = LayoutOptions.CenterAndExpand;
			var usageScale = new Syncfusion.SfGauge.XForms.Scale
			{
				ShowLabels = false,
				ShowTicks = false,
				RimThickness = 10.0,
				RadiusFactor = 1.0,
				RimColor = Theme.DividerColor,
				StartAngle = 270.0,
				SweepAngle = 360.0,
				StartValue = 0.0,
				EndValue = 100.0,
				Interval = 10.0
			};
			var usagePointer = new Syncfusion.SfGauge.XForms.RangePointer
			{
				Offset = 1.0,
				Thickness = 10.0,
				RangeCap = Syncfusion.SfGauge.XForms.RangeCap.Both
			};
			usagePointer.SetBinding(Syncfusion.SfGauge.XForms.Pointer.ColorProperty, new Binding("WifiStatus.DataThreshold", converter: Conversion.WifiScaleColorConverter));
			usagePointer.SetBinding(Syncfusion.SfGauge.XForms.Pointer.ValueProperty, new Binding("WifiStatus.DataUsagePercentage"));
			usageScale.Pointers.Add(usagePointer);
			usageGauge.Scales.Add(usageScale);
			usageGrid.Children.Add(usageGauge);

			var usageErrorLabel = new Label();
			usageErrorLabel.SetValue(Grid.RowProperty, 0);
			usageErrorLabel.SetBinding(VisualElement.IsVisibleProperty, new Binding("WifiStatus.HasError"));
			usageErrorLabel.Text = AppTexts.WifiZone_Error_Text;
			usageErrorLabel.FontSize = Theme.NormalFont;
			usageErrorLabel.Style = FindStyle("WidgetErrorLabel");
			usageGrid.Children.Add(usageErrorLabel);

			fullInfoStack.Children.Add(usageGrid);
			mainStack.Children.Add(fullInfoStack);

			// Simple status section
			var simpleInfoStack = new StackLayout { Spacing = 0.0, Margin = Theme.StandardBottomPadding };
			simpleInfoStack.SetBinding(VisualElement.IsVisibleProperty, new Binding(".", converter: Conversion.Not, source: Tenant.UIFullWifiInformation));
			var enabledToText = new BooleanToObjectConverter<string>
			{
				TrueObject = AppTexts.WifiZone_Wifi_Enabled_Label,
				FalseObject = AppTexts.WifiZone_Wifi_Disabled_Label
			};
			simpleInfoStack.Resources.Add("WifiEnabledToTextConverter", enabledToText);

			var enabledLabel = new Label();
			enabledLabel.SetBinding(Label.TextProperty, new Binding("WifiStatus.Enabled", converter: enabledToText));
			enabledLabel.Style = FindStyle("TitleLabelWithTopMarginStyle");
			simpleInfoStack.Children.Add(enabledLabel);

			var simpleGrid = new Grid { Margin = Theme.StandardTopPadding, HorizontalOptions = LayoutOptions.Center };
			simpleGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(180) });
			simpleGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(180) });

			var largeWifiImage = new TintedImage { Source = ImageSource.FromFile("ic_wifi_large") };
			largeWifiImage.SetBinding(VisualElement.IsVisibleProperty, new Binding("WifiStatus.HasError", converter: Conversion.Not));
			largeWifiImage.SetBinding(TintedImage.TintColorProperty, new Binding("WifiStatus.Enabled", converter: enabledToImageColor));
			largeWifiImage.HorizontalOptions = LayoutOptions.Center;
			largeWifiImage.VerticalOptions = LayoutOptions.Center;
			simpleGrid.Children.Add(largeWifiImage);

			var ringGauge = new Syncfusion.SfGauge.XForms.SfCircularGauge();
			ringGauge.SetBinding(VisualElement.IsVisibleProperty, new Binding("WifiStatus.HasError", converter: Conversion.Not));
			ringGauge.Margin = new Thickness(2.0);
			ringGauge.HorizontalOptions = LayoutOptions.CenterAndExpand;
			ringGauge.VerticalOptions = LayoutOptions.CenterAndExpand;
			ringGauge.Scales.Add(new Syncfusion.SfGauge.XForms.Scale
			{
				ShowLabels = false,
				ShowTicks = false,
				RimThickness = 8.0,
				RadiusFactor = 1.0,
				RimColor = Theme.Primary,
				StartAngle = 270.0,
				SweepAngle = 360.0,
				StartValue = 0.0,
				EndValue = 100.0,
				Interval = 10.0
			});
			simpleGrid.Children.Add(ringGauge);

			var simpleErrorLabel = new Label();
			simpleErrorLabel.SetValue(Grid.RowProperty, 0);
			simpleErrorLabel.SetBinding(VisualElement.IsVisibleProperty, new Binding("WifiStatus.HasError"));
			simpleErrorLabel.Text = AppTexts.WifiZone_Error_Text;
			simpleErrorLabel.FontSize = Theme.NormalFont;
			simpleErrorLabel.Style = FindStyle("WidgetErrorLabel");
			simpleGrid.Children.Add(simpleErrorLabel);

			simpleInfoStack.Children.Add(simpleGrid);
			mainStack.Children.Add(simpleInfoStack);

			// Settings cells
			var settingsStack = new StackLayout { Spacing = 0.0, Padding = Theme.StandardVerticalPadding };

			var switchCell = new FakeViewCell();
			var switchGrid = new Grid();
			if (Device.RuntimePlatform == Device.iOS)
				switchGrid.Padding = Theme.StandardCellPadding;
			else if (Device.RuntimePlatform == Device.Android)
				switchGrid.Padding = Theme.AndroidSwitchCellPadding;
			switchGrid.ColumnSpacing = Theme.SmallSpacing;
			switchGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
			switchGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });

			var switchLabel = new Label();
			switchLabel.SetValue(Grid.ColumnProperty, 0);
			switchLabel.SetBinding(Label.TextProperty, new Binding(".", stringFormat: AppTexts.WifiZone_OnOf_Switch_Label, source: Tenant.WifiProductCommercialName));
			switchLabel.FontSize = Theme.LinkButtonFontSize;
			switchLabel.FontFamily = Theme.LinkButtonFontFamily;
			switchLabel.TextColor = Theme.LinkButtonTextColor;
			switchGrid.Children.Add(switchLabel);

			onOffSwitch.SetValue(Grid.ColumnProperty, 1);
			switchGrid.Children.Add(onOffSwitch);

			switchCell.Children.Add(switchGrid);
			settingsStack.Children.Add(switchCell);

			var configurationCell = new FakeViewCell();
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

			var configurationTap = new TapGestureRecognizer();
			configurationTap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("ConfigurationCommand"));
			configurationGrid.GestureRecognizers.Add(configurationTap);

			var configurationLabel = new Label();
			configurationLabel.SetValue(Grid.RowProperty, 0);
			configurationLabel.SetValue(Grid.ColumnProperty, 0);
			configurationLabel.SetValue(Grid.ColumnSpanProperty, 2);
			configurationLabel.SetBinding(Label.TextProperty, new Binding(".", stringFormat: AppTexts.WifiZone_Configuration_Link, source: Tenant.WifiProductCommercialName));
			configurationLabel.HorizontalOptions = LayoutOptions.StartAndExpand;
			configurationLabel.FontSize = Theme.LinkButtonFontSize;
			configurationLabel.FontFamily = Theme.LinkButtonFontFamily;
			configurationLabel.TextColor = Theme.LinkButtonTextColor;
			configurationGrid.Children.Add(configurationLabel);

			var arrowLabel = new Label();
			arrowLabel.SetValue(Grid.RowProperty, 0);
			arrowLabel.SetValue(Grid.ColumnProperty, 1);
			arrowLabel.Text = "›";
			arrowLabel.HorizontalOptions = LayoutOptions.End;
			arrowLabel.InputTransparent = true;
			arrowLabel.FontSize = Theme.LinkButtonFontSize;
			arrowLabel.FontFamily = Theme.LinkButtonFontFamily;
			arrowLabel.TextColor = Theme.LinkButtonTextColor;
			configurationGrid.Children.Add(arrowLabel);

			var hintLabel = new Label();
			hintLabel.SetValue(Grid.RowProperty, 1);
			hintLabel.SetValue(Grid.ColumnProperty, 0);
			hintLabel.Text = AppTexts.WifiZone_Configuration_Link_Hint;
			hintLabel.LineBreakMode = LineBreakMode.WordWrap;
			hintLabel.InputTransparent = true;
			hintLabel.TextColor = Theme.SecondaryText;
			hintLabel.Style = FindStyle("SmallLabelStyle");
			configurationGrid.Children.Add(hintLabel);

			configurationCell.Children.Add(configurationGrid);
			settingsStack.Children.Add(configurationCell);
			mainStack.Children.Add(settingsStack);

			mainStack.Children.Add(banner);

			scrollView.Content = mainStack;
			pullToRefresh.PullableContent = scrollView;
			Content = pullToRefresh;
		}

		private static Style FindStyle(string key)
		{
			// Reads only application-level resources, not this page's own Resources.
			return (Style)Application.Current.Resources[key];
		}
	}
}
