namespace PelteTix.Interfaces
{
    /// <summary>Told on every heartbeat of HeartbeatService.</summary>
    public interface IHeartbeatAware
    {
        void OnHeartbeat();
    }
}
