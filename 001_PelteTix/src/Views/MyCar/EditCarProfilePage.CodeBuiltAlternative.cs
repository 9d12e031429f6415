/*
 * Builds the car-profile edit form in code, binding each input to a fresh EditCarProfileViewModel
 * that is also the BindingContext; the CarModelManualInput flag shows either the maker/model/year
 * pickers or the free-text entries.
 */
using System;
using System.Globalization;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using PelteTix.Controls;
using PelteTix.ViewModels.MyCar;

namespace PelteTix.Views.MyCar
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class EditCarProfilePage : Controls.FakeModalPage
    {
        public EditCarProfilePage()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            ViewModel = new EditCarProfileViewModel();
            BindingContext = ViewModel;

            var inverseBoolean = new InverseBooleanConverter();

            LicensePlateEntry = new MaterialEntry();
            LicensePlateEntry.SetBinding(MaterialEntry.TextProperty, "CarInfo.LicensePlate", BindingMode.TwoWay);
            LicensePlateEntry.SetBinding(VisualElement.IsEnabledProperty, "IsNotBusy");
            LicensePlateEntry.SetBinding(MaterialEntry.ValidationStateProperty, "LicensePlateValidationState");

            MileageEntry = new MaterialEntry();
            MileageEntry.SetBinding(MaterialEntry.TextProperty, "Mileage", BindingMode.TwoWay);
            MileageEntry.SetBinding(VisualElement.IsEnabledProperty, "IsNotBusy");
            MileageEntry.SetBinding(MaterialEntry.ValidationStateProperty, "MileageValidationState");

            MakerPicker = new MaterialPicker();
            MakerPicker.SetBinding(MaterialPicker.ItemsSourceProperty, "MakerList");
            MakerPicker.SetBinding(VisualElement.IsEnabledProperty, "IsNotBusy");
            MakerPicker.SetBinding(MaterialPicker.CommandProperty, "SelectMakerCommand");

            ModelPicker = new MaterialPicker();
            ModelPicker.SetBinding(MaterialPicker.ItemsSourceProperty, "ModelList");
            ModelPicker.SetBinding(VisualElement.IsEnabledProperty, "ModelPickerEnabled");
            ModelPicker.SetBinding(MaterialPicker.CommandProperty, "SelectModelCommand");

            YearPicker = new MaterialPicker();
            YearPicker.SetBinding(MaterialPicker.ItemsSourceProperty, "YearList");
            YearPicker.SetBinding(VisualElement.IsEnabledProperty, "YearPickerEnabled");
            YearPicker.SetBinding(MaterialPicker.CommandProperty, "SelectYearCommand");

            var pickerLayout = new StackLayout
            {
                Children = { MakerPicker, ModelPicker, YearPicker }
            };
            pickerLayout.SetBinding(VisualElement.IsVisibleProperty, new Binding("CarModelManualInput", converter: inverseBoolean));

            var brandEntry = new MaterialEntry();
            brandEntry.SetBinding(MaterialEntry.TextProperty, "CarInfo.Brand", BindingMode.TwoWay);
            brandEntry.SetBinding(VisualElement.IsEnabledProperty, "IsNotBusy");
            brandEntry.SetBinding(MaterialEntry.ValidationStateProperty, "BrandValidationState");

            ModelEntry = new MaterialEntry();
            ModelEntry.SetBinding(MaterialEntry.TextProperty, "CarInfo.Model", BindingMode.TwoWay);
            ModelEntry.SetBinding(VisualElement.IsEnabledProperty, "IsNotBusy");
            ModelEntry.SetBinding(MaterialEntry.ValidationStateProperty, "ModelValidationState");

            YearEntry = new MaterialEntry();
            YearEntry.SetBinding(MaterialEntry.TextProperty, "Year", BindingMode.TwoWay);
            YearEntry.SetBinding(VisualElement.IsEnabledProperty, "IsNotBusy");
            YearEntry.SetBinding(MaterialEntry.ValidationStateProperty, "YearValidationState");

            var manualInputLayout = new StackLayout
            {
                Children = { brandEntry, ModelEntry, YearEntry }
            };
            manualInputLayout.SetBinding(VisualElement.IsVisibleProperty, "CarModelManualInput");

            var manualInputButton = new Button();
            manualInputButton.SetBinding(VisualElement.IsVisibleProperty, new Binding("CarModelManualInput", converter: inverseBoolean));
            manualInputButton.SetBinding(VisualElement.IsEnabledProperty, "IsNotBusy");
            manualInputButton.SetBinding(Button.CommandProperty, "CarModelSelectionToggleCommand");

            var fuelTypePicker = new MaterialPicker();
            fuelTypePicker.SetBinding(MaterialPicker.ItemsSourceProperty, "FuelTypesList");
            fuelTypePicker.SetBinding(VisualElement.IsEnabledProperty, "IsNotBusy");
            fuelTypePicker.SetBinding(MaterialPicker.SelectedIndexProperty, "FuelTypeIndex", BindingMode.TwoWay);

            InsuranceCompanyPicker = new MaterialPicker();
            InsuranceCompanyPicker.SetBinding(VisualElement.IsEnabledProperty, "IsNotBusy");
            InsuranceCompanyPicker.SetBinding(MaterialPicker.SelectedIndexProperty, "InsuranceCompanyIndex", BindingMode.TwoWay);

            Content = new ScrollView
            {
                Content = new StackLayout
                {
                    Children =
                    {
                        LicensePlateEntry,
                        MileageEntry,
                        pickerLayout,
                        manualInputLayout,
                        manualInputButton,
                        fuelTypePicker,
                        InsuranceCompanyPicker
                    }
                }
            };
        }

        private class InverseBooleanConverter : IValueConverter
        {
            public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
            {
                // Null or any non-bool value counts as false, so it yields true.
                return !(value is bool flag && flag);
            }

            public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
            {
                return !(value is bool flag && flag);
            }
        }
    }
}
