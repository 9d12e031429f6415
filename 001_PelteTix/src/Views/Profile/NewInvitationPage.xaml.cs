/*
 * Code-behind for a page that passes the given invitations and the address-book permission flag to
 * its view model when built, and revalidates the email entry when a XAML-wired handler fires.
 */
using System.Collections.Generic;
using PelteTix.Controls;
using PelteTix.Models;
using PelteTix.ViewModels.Profile;
using Xamarin.Forms.Xaml;

namespace PelteTix.Views.Profile
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class NewInvitationPage
    {
        public NewInvitationPage(IEnumerable<InvitationModel> invitations, bool addressBookAuthorized)
        {
            InitializeComponent();
            ViewModel.Init(invitations, addressBookAuthorized);
        }

        void OnUpdateValidation(object sender, System.EventArgs e)
        {
            EmailEntry.Validate();
        }
    }
}
