namespace PelteTix.Interfaces
{
    /// <summary>A page that hands its stack events on by itself.</summary>
    public interface ICustomPageEvents
    {
        void WillAppear();
        void HasDisappear();
    }
}
