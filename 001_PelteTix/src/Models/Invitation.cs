/*
 * Invitation data as received, a session-shaped variant, and a bindable InvitationModel that is
 * filled from any IInvitation for display.
 */
using System;
using PelteTix.Annotations;
using Newtonsoft.Json;

namespace PelteTix.Models
{
    [UsedImplicitly]
    public class Invitation : IInvitation
    {
        public long Id { get; set; }
        public long ServiceId { get; set; }

        [JsonConverter(typeof(Converters.TimestampJsonConverter))]
        public DateTime SentDate { get; set; }

        public InvitationChannel Channel { get; set; }
        public string Value { get; set; }
        public InvitationStatus Status { get; set; }
    }

    [UsedImplicitly]
    public class InvitationSession
    {
        public long Id { get; set; }
        public long ServiceId { get; set; }

        [JsonConverter(typeof(Converters.TimestampJsonConverter))]
        public DateTime SentDate { get; set; }
    }

    public class InvitationModel : Mvvm.BindableBase
    {
        /// <summary>
        /// Exposes the model as a bindable property; the override below raises a Self change with
        /// every other property change, so bindings on Self refresh.
        /// </summary>
        public InvitationModel Self => this;

        public InvitationModel()
        { }

        /// <summary>
        /// Fills the model right away from the invitation through Update.
        /// </summary>
        public InvitationModel(IInvitation invitation) => Update(invitation);

        public long Id { get; set; }

        private string _name;
        public string Name { get => _name; set => SetProperty(ref _name, value); }

        private string _email;
        public string Email { get => _email; set => SetProperty(ref _email, value); }

        private InvitationStatus _status;

        public InvitationStatus Status { get => _status; set => SetProperty(ref _status, value); }

        private DateTime _date;
        public DateTime Date { get => _date; set => SetProperty(ref _date, value); }

        protected override void OnPropertyChanged(System.ComponentModel.PropertyChangedEventArgs args)
        {
            base.OnPropertyChanged(args);
            // The name check keeps the Self notification from raising another Self notification
            // when it passes back through this override.
            if (args.PropertyName != nameof(Self))
                RaisePropertyChanged(nameof(Self));
        }

        /// <summary>
        /// Maps the invitation's Value into Email and leaves Name untouched; Id raises no change
        /// notification.
        /// </summary>
        public void Update(IInvitation invitation)
        {
            Id = invitation.Id;
            Date = invitation.SentDate;
            Status = invitation.Status;
            Email = invitation.Value;
        }
    }
}
