/*
 * Loads the XAML for the contact validation page, then copies the given contact name and phone
 * number onto its view model.
 */
using PelteTix.ViewModels.ECall;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace PelteTix.Views.ECall
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ECallContactValidationPage
    {
        public ECallContactValidationPage(string contactName, string contactPhoneNumber)
        {
            // Builds the XAML-defined page content before the view model values are set.
            InitializeComponent();
            ViewModel.ContactName = contactName;
            ViewModel.ContactPhoneNumber = contactPhoneNumber;
        }
    }
}
