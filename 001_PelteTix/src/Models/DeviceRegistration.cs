using PelteTix.Services;

namespace PelteTix.Models
{
    /// <summary>
    /// The device code read from the QR or typed by hand, shared by the scan and manual pages.
    /// </summary>
    public class QrScanData
    {
        public string DeviceId { get; set; }
        public string DeviceKey { get; set; }
    }

    /// <summary>
    /// Read from the session and from V2/device/association-status (numbers).
    /// </summary>
    public enum DeviceAssociationStatus
    {
        NotAssociated = 0,
        Associated = 1,
        VirtualVin = 2,
        IncorrectVin = 3,
        VehicleReplaced = 4
    }

    // The result enums below go through AlertUtil.ProcessCommonErrorsAsync, which reads them as
    // RestStatusCode: Timeout and ServiceUnavailable keep RestStatusCode's values.

    public enum IsValidDeviceResult
    {
        Valid = 1,
        NoValid = 2,
        UnexpectedError = 3,
        Timeout = (int)RestStatusCode.Timeout
    }

    public enum ActivateDeviceResult
    {
        Activated = 1,
        Paired = 2,
        TooManyDevices = 3,
        DeviceNotFound = 4,
        Unauthorized = 5,
        GeneralError = 6,
        Timeout = (int)RestStatusCode.Timeout
    }

    public enum ContactRequestResponse
    {
        Ok = 1,
        UnexpectedError = 2,
        ServiceUnavailable = (int)RestStatusCode.ServiceUnavailable,
        Timeout = (int)RestStatusCode.Timeout
    }

    public enum ChangePasswordResult
    {
        Ok = 1,
        IncorrectPassword = 2,
        UnexpectedError = 3,
        ServiceUnavailable = (int)RestStatusCode.ServiceUnavailable,
        Timeout = (int)RestStatusCode.Timeout
    }

    public enum UpdateDeviceWifiResult
    {
        Ok = 1,
        UnexpectedError = 2,
        ServiceUnavailable = (int)RestStatusCode.ServiceUnavailable,
        Timeout = (int)RestStatusCode.Timeout
    }

    /// <summary>
    /// The app's platform in the push registration (a number).
    /// </summary>
    public enum PlatformOS
    {
        Android = 1,
        Ios = 2
    }
}
