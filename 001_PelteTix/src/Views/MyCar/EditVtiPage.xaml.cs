/*
 * Builds the page from its compiled XAML, then passes the optional starting date and the result
 * callback to its view model's Init.
 */
using System;
using PelteTix.ViewModels.MyCar;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace PelteTix.Views.MyCar
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class EditVtiPage
    {
        public EditVtiPage(DateTime? date, Action<DateTime?> callback)
        {
            InitializeComponent();
            ViewModel.Init(date, callback);
        }
    }
}
