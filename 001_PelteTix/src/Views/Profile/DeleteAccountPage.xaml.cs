/*
 * Builds an account-deletion page that, when constructed, chooses the explanation text from
 * whether the current user is the owner and whether account cancellation asks for a password.
 */
using PelteTix.Controls;
using PelteTix.Helpers;
using PelteTix.Services;
using PelteTix.ViewModels.Profile;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace PelteTix.Views.Profile
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DeleteAccountPage : FakeModalPage
    {
        public DeleteAccountPage()
        {
            // Must run first, because it loads the XAML that assigns ExplanationLabel.
            InitializeComponent();
            // The second value is a nullable bool, so a null EnterpriseData matches none of the
            // four patterns and falls to the discard, leaving the label text null.
            ExplanationLabel.Text = (Settings.Current.CurrentUserIsOwner, Settings.Current.EnterpriseData?.Ask4PasswordInAccountCancellation) switch
            {
                (true, false)  => I18N.Resources.AppTexts.DeleteAccount_Explanation_Owner_Email,
                (true, true)  => I18N.Resources.AppTexts.DeleteAccount_Explanation_Owner_Password,
                (false, false) => I18N.Resources.AppTexts.DeleteAccount_Explanation_Guest_Email,
                (false, true) => I18N.Resources.AppTexts.DeleteAccount_Explanation_Guest_Password,
                _ => null,
            };
        }
    }
}
