using Xamarin.Essentials;
using Xamarin.Forms;
using PelteTix.Controls;
using PelteTix.ViewModels.WifiZone;
using PelteTix.Models;
using PelteTix.Messaging.Messages;

namespace PelteTix.Views.WifiZone
{
    public partial class WifiZonePage : FakeModalPage
    {

    }
}
