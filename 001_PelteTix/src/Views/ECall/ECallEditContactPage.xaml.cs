/*
 * Code-behind for a contact edit page that seeds the view model's name and phone number and
 * revalidates each entry when the other's validation changes.
 */
using PelteTix.Controls;
using PelteTix.Helpers;
using PelteTix.I18N.Resources;
using PelteTix.ViewModels.ECall;
using Xamarin.Forms.Xaml;

namespace PelteTix.Views.ECall
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ECallEditContactPage : FakeModalPage
    {
        public ECallEditContactPage(string contactName, string contactPhoneNumber)
        {
            InitializeComponent();

            ViewModel.ContactName = ViewModel.PreviousContactName = contactName;
            // When the tenant has an international code, every occurrence is removed, so
            // "+4712345678" with code "+47" becomes "12345678".
            ViewModel.ContactPhoneNumber = ViewModel.PreviousContactPhoneNumber = Tenant.InternationalPhoneCode == null ? contactPhoneNumber : contactPhoneNumber.Replace(Tenant.InternationalPhoneCode, "");
        }

        private void OnUpdateValidation(object? sender, string validatorName)
        {
            // A name validation change revalidates the phone entry; any other validator name
            // revalidates the name entry.
            if(validatorName == nameof(ECallEditContactViewModel.ContactNameValidationState))
            {
                ContactPhoneNumberEntry.Validate();
                return;
            }

            ContactNameEntry.Validate();
        }
    }
}
