/*
 * Plain record of an event type, an active flag and recipient ids.
 */
namespace PelteTix.Models
{
    public class NotificationAlert
    {
        public EventType EventType { get; set; }
        public bool Active { get; set; }
        public long[] Recipients { get; set; }
    }
}
