namespace PelteTix.ViewModels.Navigator
{
    /// <summary>
    /// What the navigator map is doing. None until the navigator has been initialized.
    /// </summary>
    public enum NavigatorMapMode
    {
        None,
        StandBy,
        ObjectSelected,
        Router,
        Guide
    }
}
