namespace PelteTix
{
    /// <summary>
    /// The messages sent through MessagingService; the name is the message string. Notification
    /// templates, deep links and in-app promotion urls map to them through Tenant's dictionaries.
    /// </summary>
    public enum MessageKey
    {
        Progress,
        LoggedOut,
        UpdateLoginEmailMessage,
        Marketing,
        MyCar,
        MyCarItv,
        MyCarProfileEdit,
        MyCarAlertConfiguration,
        NavigatorSearchResult,
        ReloadLastRoutes
    }
}
