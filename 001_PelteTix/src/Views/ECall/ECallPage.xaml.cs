/*
 * Code-behind for a XAML page derived from FakeModalPage; its markup is compiled at build time.
 */
using PelteTix.Controls;
using PelteTix.I18N.Resources;
using PelteTix.ViewModels.ECall;
using Xamarin.Forms.Xaml;

namespace PelteTix.Views.ECall
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ECallPage : FakeModalPage
    {
        public ECallPage()
        {
            // Builds the controls declared in XAML, so named elements stay null until this call
            // runs.
            this.InitializeComponent();
        }
    }
}
