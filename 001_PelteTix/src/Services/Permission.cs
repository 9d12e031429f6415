namespace PelteTix.Services
{
    /// <summary>A runtime permission the app asks the platform for.</summary>
    public enum Permission
    {
        Contacts,
        LocationWhenInUse,
        Storage
    }

    public enum PermissionStatus
    {
        Unknown,
        Denied,
        Granted
    }
}
