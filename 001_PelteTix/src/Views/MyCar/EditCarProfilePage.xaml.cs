/*
 * Code-behind for a car profile edit page: it loads a car into the view model, syncs the maker,
 * model and year pickers from it, and cleans the license plate text when its entry loses focus.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using PelteTix.Models;
using PelteTix.Controls;
using PelteTix.Services;
using PelteTix.ViewModels.MyCar;
using PelteTix.Helpers;

namespace PelteTix.Views.MyCar
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class EditCarProfilePage : FakeModalPage
    {
        public EditCarProfilePage(CarInfoModel carModel) : this()
        {
            ViewModel.SetData(carModel);

            // With zero or one insurance company there is nothing to choose, so the picker is
            // hidden.
            InsuranceCompanyPicker.IsVisible = InsuranceHelper.InsuranceCompanies.Count > 1;
        }

        private void OnUpdateCarPickers(object sender, System.EventArgs e)
        {
            MakerPicker.SelectedItem = ViewModel.MakerObject;
            ModelPicker.SelectedItem = ViewModel.ModelObject;
            YearPicker.SelectedItem = ViewModel.YearObject;
        }

        private static void UpdatePicker(MaterialPicker picker, object obj)
        {
            // Clears the picker's command while the selection is set, so it is not run by this
            // change, then restores it.
            var originalHandler = picker.SelectedIndexChangedCommand;
            picker.SelectedIndexChangedCommand = null;
            picker.SelectedItem = obj;
            picker.SelectedIndexChangedCommand = originalHandler;
        }

        private void LicensePlateEntry_OnUnfocused(object sender, FocusEventArgs e)
        {
            var entry = (MaterialEntry)sender;
            // Replaces the typed text with its cleaned form once focus leaves the entry.
            entry.Text = ValidatorHelper.CleanLicensePlate(entry.Text);
        }
    }
}
