namespace PelteTix.Interfaces
{
    /// <summary>
    /// Show and hide events a page hands on to itself and its binding context: WillAppear and
    /// HasDisappear when it enters or leaves a navigation stack, OnAppearing and OnDisappearing
    /// when it is shown or hidden.
    /// </summary>
    public interface INavigationAware
    {
        void WillAppear();
        void HasDisappear();
        void OnAppearing();
        void OnDisappearing();
    }
}
