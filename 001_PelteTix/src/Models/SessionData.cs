namespace PelteTix.Models
{
    /// <summary>
    /// What V2/session (and a login) says about the signed-in user's current service: the service,
    /// its device and vehicle, the enterprise, and whether the user owns the service or is a guest.
    /// Each part stays null when the user has none yet.
    /// </summary>
    public class SessionData
    {
        public bool IsOwner { get; set; }
        public ServiceSession Service { get; set; }
        public DeviceSession Device { get; set; }
        public VehicleSession Vehicle { get; set; }
        public EnterpriseSession Enterprise { get; set; }
    }

    public class ServiceSession
    {
        public long Id { get; set; }
        public ServiceState State { get; set; }
        /// <summary>The device must be replaced before the service goes on.</summary>
        public bool ChangeDevice { get; set; }
        /// <summary>The vehicle must be chosen again before the service goes on.</summary>
        public bool ChangeVehicle { get; set; }
        public ServiceWifiType WiFiType { get; set; }
        public bool AssistanceService { get; set; }
        public int FirstYearWithStatistics { get; set; }
        public SimSession Sim { get; set; }
    }

    public enum ServiceState
    {
        Active,
        Suspended
    }

    public enum ServiceWifiType
    {
        None,
        Standard,
        BillingIntegration
    }

    public class SimSession
    {
        public string Number { get; set; }
    }

    public class VehicleSession
    {
        public long Id { get; set; }
        public double Mileage { get; set; }
    }
}
