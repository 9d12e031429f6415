/*
 * Gives MyCarPage a parameterless constructor that only builds the page's controls from its
 * compiled XAML markup.
 */
using PelteTix.Controls;
using PelteTix.Helpers;
using PelteTix.Models;
using PelteTix.ViewModels.MyCar;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace PelteTix.Views.MyCar
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MyCarPage : CustomPage
    {
        public MyCarPage()
        {
            // Creates the XAML-declared elements, so named controls are usable only after this
            // call returns.
            this.InitializeComponent();
        }
    }
}
