/*
 * Edit page for a car checkup: it hands the given checkup to its view model and re-checks all four
 * input entries whenever the validation handler fires.
 */
using System;

using PelteTix.Models;
using PelteTix.ViewModels.MyCar;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace PelteTix.Views.MyCar
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CheckupEditPage
    {
        public CheckupEditPage(ICheckup checkup)
        {
            // Runs first so the elements declared in XAML exist before the view model is used.
            InitializeComponent();

            ViewModel.UpdateCheckup(checkup);
        }

        private void OnUpdateValidation(object sender, EventArgs e)
        {
            TypeEntry.Validate();
            NameEntry.Validate();
            KilometersEntry.Validate();
            DateEntry.Validate();
        }
    }
}
