/*
 * Keeps a bindable profile built from a UserSession or copied from another UserModel. Update
 * copies the four editable fields and Equals compares only those, so instances that differ only in
 * Email or CellPhoneNumber still compare equal.
 */
using System;
using PelteTix.Mvvm;

namespace PelteTix.Models
{
    /// <summary>
    /// Sent as a number; 0 means not given.
    /// </summary>
    public enum UserGender
    {
        Male = 1,
        Female = 2
    }

    /// <summary>
    /// Bindable user profile. Name, Surname, Gender and BirthdayDate are the editable fields that
    /// Update copies and Equals compares.
    /// </summary>
    public class UserModel : BindableBase
    {
        private string _name;
        private string _surname;
        private UserGender _gender;
        private DateTime? _birthdayDate;

        public string Name
        {
            get => _name;
            // DisplayName's change is raised only when SetProperty reports that Name changed.
            set { if (SetProperty(ref _name, value)) RaisePropertyChanged(nameof(DisplayName)); }
        }

        public string Surname
        {
            get => _surname;
            set { if (SetProperty(ref _surname, value)) RaisePropertyChanged(nameof(DisplayName)); }
        }

        public UserGender Gender { get => _gender; set => SetProperty(ref _gender, value); }
        public DateTime? BirthdayDate { get => _birthdayDate; set => SetProperty(ref _birthdayDate, value); }
        public string Email { get; }
        public string CellPhoneNumber { get; }

        /// <summary>
        /// Trim drops the space left by an empty part: Name "Ana" with Surname null gives "Ana "
        /// and then "Ana".
        /// </summary>
        public string DisplayName => $"{Name} {Surname}".Trim();

        public UserModel(UserSession user)
        {
            Email = user.Email;
            CellPhoneNumber = user.CellPhoneNumber;
            Name = user.Name;
            Surname = user.Surname;
            Gender = user.Gender;
            BirthdayDate = user.BirthdayDate;
        }

        public UserModel(UserModel user)
        {
            Email = user.Email;
            CellPhoneNumber = user.CellPhoneNumber;
            // Email and CellPhoneNumber are get-only and must be set here, because Update copies
            // only the editable fields.
            Update(user);
        }

        public void Update(UserModel user)
        {
            Name = user.Name;
            Surname = user.Surname;
            Gender = user.Gender;
            BirthdayDate = user.BirthdayDate;
        }

        /// <summary>
        /// A null BirthdayDate on both sides counts as equal.
        /// </summary>
        public bool Equals(UserModel user) =>
            user != null && Name == user.Name && Surname == user.Surname && Gender == user.Gender && BirthdayDate == user.BirthdayDate;
    }
}
