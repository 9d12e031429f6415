using PelteTix.Controls;
using PelteTix.Models;
using PelteTix.ViewModels.MyCar;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Xaml;

namespace PelteTix.Views.MyCar
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class EditCarProfilePage : FakeModalPage
	{
		
	}
}
