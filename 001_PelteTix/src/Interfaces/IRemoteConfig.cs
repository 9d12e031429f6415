using System.Threading.Tasks;

namespace PelteTix.Interfaces
{
    /// <summary>
    /// The platform's remote configuration: Load fetches the values, ApplyAsync activates them and
    /// answers whether they changed.
    /// </summary>
    public interface IRemoteConfig
    {
        void Load();
        Task<bool> ApplyAsync(bool wait = false);
    }
}
