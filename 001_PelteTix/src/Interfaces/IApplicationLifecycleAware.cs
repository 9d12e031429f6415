namespace PelteTix.Interfaces
{
    /// <summary>Told when the application goes to sleep and when it resumes.</summary>
    public interface IApplicationLifecycleAware
    {
        void OnSleep();
        void OnResume();
    }
}
