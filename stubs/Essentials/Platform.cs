// Stand-in for Xamarin.Essentials' Platform: Init keeps the application, as the device APIs here
// read the host's state directly.
namespace Xamarin.Essentials
{
    public static class Platform
    {
        public static Android.App.Application AppContext { get; private set; }

        public static void Init(Android.App.Application application) => AppContext = application;
    }
}
