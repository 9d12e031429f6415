namespace PelteTix.Helpers
{
    /// <summary>The look of AlertDialog.</summary>
    public enum FullScreenAlertType
    {
        Success,
        Info,
        Error
    }
}
