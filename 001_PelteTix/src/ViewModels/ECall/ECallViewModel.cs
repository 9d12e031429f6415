/*
 * Shows the current contact name and phone number and offers back and edit commands. EditCommand
 * pushes ECallEditContactPage through CreatePushPageCommand. Its argument array is built by a
 * lambda that reads ContactName and ContactPhoneNumber when the lambda is invoked, so the values
 * passed are the ones held at that time.
 */
using Xamarin.Forms;

namespace PelteTix.ViewModels.ECall
{
    using Commands;
    using Interfaces;
    using Mvvm;
    using Services.Analytics;
    using Views.ECall;

    public class ECallViewModel : BaseViewModel, ICancelablePage
    {
        private string _contactName = string.Empty;
        private string _contactPhoneNumber = string.Empty;

        public ECallViewModel() : base(PageName.ECall)
        {
            CancelCommand = CreateCancelCommand(ButtonLabel.Back);

            EditCommand = CreatePushPageCommand(typeof(ECallEditContactPage), ButtonLabel.Edit,
                            () => new object[] { ContactName, ContactPhoneNumber });
        }

        public DelegateCommand EditCommand { get; }
        public DelegateCommand CancelCommand { get; }

        public string ContactName
        {
            get => _contactName;
            set => SetProperty(ref _contactName, value);
        }

        public string ContactPhoneNumber
        {
            get => _contactPhoneNumber;
            set => SetProperty(ref _contactPhoneNumber, value);
        }
    }
}
