/*
 * Grid laid out by compiled XAML whose constructor loads the controls and exposes the logo and
 * form views as public fields.
 */
using PelteTix.Controls;
using PelteTix.I18N.Resources;
using PelteTix.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace PelteTix.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class LandingForm : Grid
    {
        public readonly Image Logo;
        public View Form;

        public LandingForm()
        {
            InitializeComponent();
            // Must follow InitializeComponent, which sets the XAML-named elements.
            Logo = LogoImage;
            Form = FormView;

            AddDevelopmentMenu();
        }

        void AddDevelopmentMenu()
        {

        }

    }
}
