using PelteTix.Mvvm;

namespace PelteTix.Models
{
    /// <summary>
    /// One alert switch of the alerts page. Updated marks that the server returned this alert;
    /// only those are shown.
    /// </summary>
    public class NotificationAlertModel : BindableBase
    {
        private bool _visible;
        private bool _active;

        public EventType EventType { get; set; }
        public string Name { get; set; }
        public bool Updated { get; set; }
        public long[] Recipients { get; set; }
        public bool Visible { get => _visible; set => SetProperty(ref _visible, value); }
        public bool Active { get => _active; set => SetProperty(ref _active, value); }
    }
}
