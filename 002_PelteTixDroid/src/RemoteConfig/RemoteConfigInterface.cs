/*
 * Exposes the static RemoteConfig Load and ApplyAsync through IRemoteConfig, registered with the
 * Xamarin.Forms dependency service so shared code can resolve it.
 */
using System.Threading.Tasks;
using PelteTix.Droid.RemoteConfig;
using PelteTix.Interfaces;

[assembly: Xamarin.Forms.Dependency(typeof(RemoteConfigInterface))]
namespace PelteTix.Droid.RemoteConfig
{
    public class RemoteConfigInterface : IRemoteConfig
    {
        public void Load() => PelteTix.Droid.RemoteConfig.RemoteConfig.Load();

        public Task<bool> ApplyAsync(bool wait) => PelteTix.Droid.RemoteConfig.RemoteConfig.ApplyAsync(wait);
    }
}
