/*
 * Sets up the compiled XAML page and shows the insurance company picker only when there is more
 * than one company to choose from.
 */
using PelteTix.Effects;
using PelteTix.Helpers;
using PelteTix.I18N.Resources;
using PelteTix.ViewModels.MyCar;
using Xamarin.Forms.Xaml;

namespace PelteTix.Views.MyCar
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class EditSimplifiedCarProfilePage
    {
        public EditSimplifiedCarProfilePage()
        {
            InitializeComponent();

            // Must run after InitializeComponent, which assigns the picker field; with one company
            // or none, the picker stays hidden.
            InsuranceCompanyPicker.IsVisible = InsuranceHelper.InsuranceCompanies.Count > 1;
        }
    }
}
