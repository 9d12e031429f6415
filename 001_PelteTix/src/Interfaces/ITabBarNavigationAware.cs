namespace PelteTix.Interfaces
{
    /// <summary>Told when its tab of the root page is selected or left.</summary>
    public interface ITabBarNavigationAware
    {
        void OnSelectedAsCurrentTab();
        void OnDeselectedAsCurrentTab();
    }
}
