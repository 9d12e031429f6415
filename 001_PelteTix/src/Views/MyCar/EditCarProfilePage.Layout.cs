/*
 * Builds the car profile edit form in code and binds its controls to an EditCarProfileViewModel
 * that the constructor creates and sets as both ViewModel and BindingContext. The scrollable form
 * has sections for plate and mileage, car model (pickers or manual entries), fuel type, and
 * insurance, followed by a submit button.
 */
namespace PelteTix.Views.MyCar
{
    using PelteTix.Behaviors;
    using PelteTix.Controls;
    using PelteTix.Converters;
    using PelteTix.Helpers;
    using PelteTix.Models;
    using PelteTix.ViewModels.MyCar;
    using Xamarin.Forms;

    public partial class EditCarProfilePage : FakeModalPage
    {
        private MaterialEntry LicensePlateEntry, MileageEntry, ModelEntry, YearEntry;
        private MaterialPicker MakerPicker, ModelPicker, YearPicker, InsuranceCompanyPicker;

        private EditCarProfilePage()
        {
            InitializeComponent();
            Title = I18N.Resources.AppTexts.EditCarProfile_PageTitle;
            var _viewModel = new EditCarProfileViewModel();
            ViewModel = _viewModel;
            _viewModel.UpdateCarPickers += OnUpdateCarPickers;
            BindingContext = _viewModel;
        }

        #region Bindable Properties
        public static readonly BindableProperty ViewModelProperty = BindableProperty.Create(
                                                                                        nameof(ViewModel), 
                                                                                        typeof(EditCarProfileViewModel),
                                                                                        typeof(EditCarProfilePage),
                                                                                        null, BindingMode.OneWay);
        public EditCarProfileViewModel ViewModel
        {
            get => (EditCarProfileViewModel)GetValue(ViewModelProperty);
            set => SetValue(ViewModelProperty, value);
        }
        #endregion

        /// <summary>
        /// Reads an application-wide resource and casts it to T, which throws if the stored value
        /// is not a T.
        /// </summary>
        private static T GetResource<T>(string key) => (T)Application.Current.Resources[key];

        /// <summary>
        /// Both car-model layouts sit in grid row 0, and only one is visible at a time because one
        /// binds to CarModelManualInput and the other to its negation. The row-1 link button runs
        /// the toggle command, and its text comes from that same flag. Each insurance-type button
        /// sends its InsuranceType as the command parameter and gets its ClassId from the segment
        /// converter.
        /// </summary>
        private void InitializeComponent()
        {
            var mainLayout = new StackLayout
            {
                Spacing = 0,
                Padding = new Thickness(Theme.MediumSpacing, Theme.StandardSpacing, Theme.StandardSpacing, Theme.StandardSpacing)
            };

            var sectionHeaderStyle = new Style(typeof(Label))
            {
                BasedOn = GetResource<Style>("SmallLabelStyle")
            };
            sectionHeaderStyle.Setters.Add(new Setter { Property = View.MarginProperty, Value = Theme.StandardTopPadding });
            mainLayout.Resources.Add("SectionHeaderStyle", sectionHeaderStyle);

            // Car data section
            mainLayout.Children.Add(new Label
            {
                Text = I18N.Resources.AppTexts.EditCarProfile_CarData_Section_Header,
                Margin = new Thickness(0),
                Style = sectionHeaderStyle
            });

            var carDataLayout = new StackLayout
            {
                Padding = Theme.MediumLeftPadding,
                Margin = Theme.MediumTopPadding,
                Spacing = Theme.StandardFormSpacing
            };

            LicensePlateEntry = new MaterialEntry { AutomationId = "license_plate_entry" };
            LicensePlateEntry.SetBinding(MaterialEntry.TextProperty, "CarInfo.LicensePlate");
            LicensePlateEntry.SetBinding(VisualElement.IsEnabledProperty, "IsNotBusy");
            LicensePlateEntry.SetValue(MaterialEntryContentView.PlaceholderProperty, I18N.Resources.AppTexts.EditCarProfile_Field_LicensePlate);
            LicensePlateEntry.SetValue(MaterialEntry.KeyboardProperty, Keyboard.Text);
            LicensePlateEntry.SetValue(MaterialEntry.MaxLengthProperty, Tenant.LicensePlateFieldMaxLength);
            LicensePlateEntry.SetBinding(MaterialEntryContentView.ValidationStateProperty, "LicensePlateValidationState");
            LicensePlateEntry.SetValue(MaterialEntryContentView.ValidatorProperty, ValidatorHelper.RequiredValidator);
            LicensePlateEntry.Unfocused += LicensePlateEntry_OnUnfocused;
            carDataLayout.Children.Add(LicensePlateEntry);

            MileageEntry = new MaterialEntry { AutomationId = "mileage_entry" };
            MileageEntry.SetBinding(MaterialEntry.TextProperty, "Mileage");
            MileageEntry.SetBinding(VisualElement.IsEnabledProperty, "IsNotBusy");
            MileageEntry.SetValue(MaterialEntryContentView.PlaceholderProperty, I18N.Resources.AppTexts.EditCarProfile_Field_Mileage);
            MileageEntry.SetValue(MaterialEntry.KeyboardProperty, Keyboard.Numeric);
            MileageEntry.SetValue(MaterialEntry.MaxLengthProperty, 7);
            MileageEntry.SetBinding(MaterialEntryContentView.ValidationStateProperty, "MileageValidationState");
            MileageEntry.SetValue(MaterialEntryContentView.ValidatorProperty, ValidatorHelper.RequiredValidator);
            MileageEntry.Behaviors.Add(new EntryIntNumbersOnlyBehavior());
            carDataLayout.Children.Add(MileageEntry);

            mainLayout.Children.Add(carDataLayout);

            // Car model section
            mainLayout.Children.Add(new Label
            {
                Text = I18N.Resources.AppTexts.EditCarProfile_CarModel_Section_Header,
                Style = sectionHeaderStyle
            });

            var carModelGrid = new Grid
            {
                Margin = Theme.MediumTopPadding,
                Padding = Theme.MediumLeftPadding
            };
            carModelGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            carModelGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });

            var selectionModeToText = new BooleanToObjectConverter<string>
            {
                TrueObject = I18N.Resources.AppTexts.EditCarProfile_Find_My_Car_Link,
                FalseObject = I18N.Resources.AppTexts.EditCarProfile_Cannot_Find_My_Car_Link
            };
            carModelGrid.Resources.Add("SelectionModeToText", selectionModeToText);

            var carModelPickersLayout = new StackLayout { Spacing = Theme.StandardFormSpacing };
            Grid.SetRow(carModelPickersLayout, 0);
            carModelPickersLayout.SetBinding(VisualElement.IsVisibleProperty, new Binding("CarModelManualInput", converter: Conversion.Not));

            MakerPicker = new MaterialPicker { AutomationId = "maker_picker" };
            MakerPicker.SetValue(MaterialEntryContentView.PlaceholderProperty, I18N.Resources.AppTexts.EditCarProfile_Field_Brand);
            MakerPicker.SetBinding(MaterialPicker.ItemsSourceProperty, "MakerList");
            MakerPicker.ItemDisplayBinding = new Binding("Maker");
            MakerPicker.SetBinding(VisualElement.IsEnabledProperty, "IsNotBusy");
            MakerPicker.SetBinding(MaterialPicker.SelectedIndexChangedCommandProperty, "SelectMakerCommand");
            MakerPicker.SetValue(MaterialEntryContentView.ValidatorProperty, ValidatorHelper.RequiredValidator);
            carModelPickersLayout.Children.Add(MakerPicker);

            ModelPicker = new MaterialPicker { AutomationId = "model_picker" };
            ModelPicker.SetValue(MaterialEntryContentView.PlaceholderProperty, I18N.Resources.AppTexts.EditCarProfile_Field_Model);
            ModelPicker.SetBinding(MaterialPicker.ItemsSourceProperty, "ModelList");
            ModelPicker.ItemDisplayBinding = new Binding("Model");
            ModelPicker.SetBinding(VisualElement.IsEnabledProperty, "ModelPickerEnabled");
            ModelPicker.SetBinding(MaterialPicker.SelectedIndexChangedCommandProperty, "SelectModelCommand");
            ModelPicker.SetValue(MaterialEntryContentView.ValidatorProperty, ValidatorHelper.RequiredValidator);
            carModelPickersLayout.Children.Add(ModelPicker);

            YearPicker = new MaterialPicker { AutomationId = "year_picker" };
            YearPicker.SetValue(MaterialEntryContentView.PlaceholderProperty, I18N.Resources.AppTexts.EditCarProfile_Field_Year);
            YearPicker.SetBinding(MaterialPicker.ItemsSourceProperty, "YearList");
            YearPicker.ItemDisplayBinding = new Binding("Year");
            YearPicker.SetBinding(VisualElement.IsEnabledProperty, "YearPickerEnabled");
            YearPicker.SetBinding(MaterialPicker.SelectedIndexChangedCommandProperty, "SelectYearCommand");
            YearPicker.SetValue(MaterialEntryContentView.ValidatorProperty, ValidatorHelper.RequiredValidator);
            carModelPickersLayout.Children.Add(YearPicker);

            carModelGrid.Children.Add(carModelPickersLayout);

            var carModelManualLayout = new StackLayout { Spacing = Theme.StandardFormSpacing };
            Grid.SetRow(carModelManualLayout, 0);
            carModelManualLayout.SetBinding(VisualElement.IsVisibleProperty, "CarModelManualInput");

            var brandEntry = new MaterialEntry { AutomationId = "brand_manual_entry" };
            brandEntry.SetBinding(MaterialEntry.TextProperty, "CarInfo.Brand");
            brandEntry.SetValue(MaterialEntryContentView.PlaceholderProperty, I18N.Resources.AppTexts.EditCarProfile_Field_Brand);
            brandEntry.SetBinding(VisualElement.IsEnabledProperty, "IsNotBusy");
            brandEntry.SetValue(MaterialEntry.MaxLengthProperty, 40);
            brandEntry.SetBinding(MaterialEntryContentView.ValidationStateProperty, "BrandValidationState");
            brandEntry.SetValue(MaterialEntryContentView.ValidatorProperty, ValidatorHelper.RequiredValidator);
            brandEntry.Behaviors.Add(new EntryTrimOnUnfocusedBehavior());
            carModelManualLayout.Children.Add(brandEntry);

            ModelEntry = new MaterialEntry { AutomationId = "model_manual_entry" };
            ModelEntry.SetBinding(MaterialEntry.TextProperty, "CarInfo.Model");
            ModelEntry.SetValue(MaterialEntryContentView.PlaceholderProperty, I18N.Resources.AppTexts.EditCarProfile_Field_Model);
            ModelEntry.SetBinding(VisualElement.IsEnabledProperty, "IsNotBusy");
            ModelEntry.SetValue(MaterialEntry.MaxLengthProperty, 40);
            ModelEntry.SetBinding(MaterialEntryContentView.ValidationStateProperty, "ModelValidationState");
            ModelEntry.SetValue(MaterialEntryContentView.ValidatorProperty, ValidatorHelper.RequiredValidator);
            ModelEntry.Behaviors.Add(new EntryTrimOnUnfocusedBehavior());
            carModelManualLayout.Children.Add(ModelEntry);

            YearEntry = new MaterialEntry { AutomationId = "year_manual_entry" };
            YearEntry.SetBinding(MaterialEntry.TextProperty, "Year");
            YearEntry.SetValue(MaterialEntryContentView.PlaceholderProperty, I18N.Resources.AppTexts.EditCarProfile_Field_Year);
            YearEntry.SetBinding(VisualElement.IsEnabledProperty, "IsNotBusy");
            YearEntry.SetValue(MaterialEntry.MaxLengthProperty, 4);
            YearEntry.SetValue(MaterialEntry.KeyboardProperty, Keyboard.Numeric);
            YearEntry.SetBinding(MaterialEntryContentView.ValidationStateProperty, "YearValidationState");
            YearEntry.SetValue(MaterialEntryContentView.ValidatorProperty, ValidatorHelper.CarYearValidator);
            YearEntry.Behaviors.Add(new EntryIntNumbersOnlyBehavior());
            carModelManualLayout.Children.Add(YearEntry);

            carModelGrid.Children.Add(carModelManualLayout);

            var carModelSelectionToggleButton = new CustomButton
            {
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                Style = GetResource<Style>("LinkButtonStyle")
            };
            Grid.SetRow(carModelSelectionToggleButton, 1);
            carModelSelectionToggleButton.SetBinding(Button.TextProperty, new Binding("CarModelManualInput", converter: selectionModeToText));
            carModelSelectionToggleButton.SetBinding(VisualElement.IsEnabledProperty, "IsNotBusy");
            carModelSelectionToggleButton.SetBinding(Button.CommandProperty, "CarModelSelectionToggleCommand");
            carModelGrid.Children.Add(carModelSelectionToggleButton);

            mainLayout.Children.Add(carModelGrid);

            // Car fuel section
            mainLayout.Children.Add(new Label
            {
                Text = I18N.Resources.AppTexts.EditCarProfile_CarFuel_Section_Header,
                Style = sectionHeaderStyle
            });

            var fuelTypePicker = new MaterialPicker { AutomationId = "fuel_type_picker" };
            fuelTypePicker.SetValue(MaterialEntryContentView.PlaceholderProperty, I18N.Resources.AppTexts.EditCarProfile_Field_FuelType);
            fuelTypePicker.SetBinding(MaterialPicker.ItemsSourceProperty, "FuelTypesList");
            fuelTypePicker.SetBinding(VisualElement.IsEnabledProperty, "IsNotBusy");
            fuelTypePicker.SetBinding(MaterialPicker.SelectedIndexProperty, "FuelTypeIndex");

            mainLayout.Children.Add(new ContentView
            {
                Margin = new Thickness(Theme.MediumSpacing, Theme.MediumSpacing, 0, 0),
                Content = fuelTypePicker
            });

            // Car insurance section
            mainLayout.Children.Add(new Label
            {
                Text = I18N.Resources.AppTexts.EditCarProfile_CarInsurance_Section_Header,
                Style = sectionHeaderStyle
            });

            var insuranceLayout = new StackLayout
            {
                Spacing = Theme.StandardFormSpacing,
                Margin = Theme.MediumTopPadding,
                Padding = Theme.MediumLeftPadding
            };

            InsuranceCompanyPicker = new MaterialPicker { AutomationId = "insurance_company_picker" };
            InsuranceCompanyPicker.SetValue(MaterialEntryContentView.PlaceholderProperty, I18N.Resources.AppTexts.EditCarProfile_Field_InsuranceCompany);
            InsuranceCompanyPicker.SetValue(MaterialPicker.ItemsSourceProperty, InsuranceHelper.InsuranceCompanies);
            InsuranceCompanyPicker.SetBinding(VisualElement.IsEnabledProperty, "IsNotBusy");
            InsuranceCompanyPicker.SetBinding(MaterialPicker.SelectedIndexProperty, "InsuranceCompanyIndex");
            InsuranceCompanyPicker.SetValue(MaterialEntryContentView.ValidatorProperty, ValidatorHelper.EmptyValidator);
            insuranceLayout.Children.Add(InsuranceCompanyPicker);

            var insuranceExpirationPicker = new MaterialPicker { AutomationId = "insurance_expiration_picker" };
            insuranceExpirationPicker.SetValue(MaterialEntryContentView.PlaceholderProperty, I18N.Resources.AppTexts.EditCarProfile_Field_InsuranceExpiration);
            insuranceExpirationPicker.SetValue(MaterialPicker.ItemsSourceProperty, InsuranceHelper.Months);
            insuranceExpirationPicker.SetBinding(VisualElement.IsEnabledProperty, "IsNotBusy");
            insuranceExpirationPicker.SetBinding(MaterialPicker.SelectedIndexProperty, "CarInfo.InsuranceExpiration");
            insuranceExpirationPicker.SetValue(MaterialEntryContentView.ValidatorProperty, ValidatorHelper.EmptyValidator);
            insuranceLayout.Children.Add(insuranceExpirationPicker);

            mainLayout.Children.Add(insuranceLayout);

            var insuranceTypeGrid = new Grid
            {
                ColumnSpacing = Theme.SmallSpacing,
                Margin = Theme.SmallTopPadding,
                Padding = Theme.MediumLeftPadding
            };
            insuranceTypeGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
            insuranceTypeGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
            insuranceTypeGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });

            var insuranceTypeSegmentActivator = new SegmentActivatorConverter<InsuranceType>();
            insuranceTypeGrid.Resources.Add("InsuranceTypeSegmentActivator", insuranceTypeSegmentActivator);

            void AddInsuranceTypeButton(int column, string automationId, string text, InsuranceType insuranceType)
            {
                var button = new CustomButton
                {
                    AutomationId = automationId,
                    Text = text,
                    CommandParameter = insuranceType,
                    Style = GetResource<Style>("SegmentedControlButtonStyle")
                };
                Grid.SetColumn(button, column);
                button.SetBinding(Element.ClassIdProperty, new Binding("CarInfo.InsuranceType", converter: insuranceTypeSegmentActivator, converterParameter: insuranceType));
                button.SetBinding(Button.CommandProperty, "SetInsuranceTypeCommand");
                insuranceTypeGrid.Children.Add(button);
            }

            AddInsuranceTypeButton(0, "segmented_insurance_type_with_excess", I18N.Resources.AppTexts.MyCar_CarInfo_InsuranceType_WithExcess, InsuranceType.WithExcess);
            AddInsuranceTypeButton(1, "segmented_insurance_type_third_party", I18N.Resources.AppTexts.MyCar_CarInfo_InsuranceType_ThirdParty, InsuranceType.ThirdParty);
            AddInsuranceTypeButton(2, "segmented_insurance_type_full_coverage", I18N.Resources.AppTexts.MyCar_CarInfo_InsuranceType_FullCoverage, InsuranceType.FullCoverage);

            mainLayout.Children.Add(insuranceTypeGrid);

            // Submit
            var submitButton = new CustomButton
            {
                AutomationId = "submit_button",
                Text = I18N.Resources.AppTexts.EditCarProfile_Submit_Button,
                Style = GetResource<Style>("PrimaryButtonStyle")
            };
            submitButton.SetBinding(Button.CommandProperty, "SubmitCommand");

            mainLayout.Children.Add(new ContentView
            {
                Padding = Theme.StandardHorizontalPadding,
                Margin = Theme.LargeTopPadding,
                Content = submitButton
            });

            Content = new ScrollView { Content = mainLayout };
        }
    }
}
