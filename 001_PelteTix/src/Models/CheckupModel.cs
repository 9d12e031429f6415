/*
 * Wraps a checkup for binding and works out whether it is due or close to due. A checkup falls due
 * either by date or by distance, where distance is BaseKilometers plus Kilometers compared with
 * the car mileage given at construction. Setters of the inputs to these tests also announce
 * IsTriggered and IsWarning, so views recompute both.
 */
using PelteTix.Mvvm;
using System;

namespace PelteTix.Models
{
    public class CheckupModel : BindableBase, ICheckup
    {
        private long _id;
        private CheckupStatus _status;
        private DateTime? _creationDate;
        private CheckupType _type;
        private string _name;
        private DateTime? _date;
        private int? _kilometers;
        private int _baseKilometers;

        public long Id {
            get => _id;
            set => SetProperty(ref _id, value);
        }

        public CheckupStatus Status {
            get => _status;
            set => SetProperty(ref _status, value);
        }

        public DateTime? CreationDate {
            get => _creationDate;
            set => SetProperty(ref _creationDate, value);
        }

        public int BaseKilometers {
            get => _baseKilometers;
            set
            {
                if (SetProperty(ref _baseKilometers, value))
                {
                    RaisePropertyChanged("IsTriggered");
                    RaisePropertyChanged("IsWarning");
                }
            }
        }

        public CheckupType Type {
            get => _type;
            set => SetProperty(ref _type, value);
        }

        public string Name {
            get => _name;
            set => SetProperty(ref _name, value);
        }

        public DateTime? Date {
            get => _date;
            set
            {
                if (SetProperty(ref _date, value))
                {
                    RaisePropertyChanged("IsTriggered");
                    RaisePropertyChanged("IsWarning");
                }
            }
        }

        public int? Kilometers {
            get => _kilometers;
            set
            {
                if (SetProperty(ref _kilometers, value))
                {
                    RaisePropertyChanged("IsTriggered");
                    RaisePropertyChanged("IsWarning");
                }
            }
        }

        /// <summary>
        /// Due once today reaches Date, or once mileage reaches BaseKilometers plus Kilometers:
        /// base 10000, interval 5000 and mileage 15200 gives true. Without a mileage, only the date
        /// can trigger it.
        /// </summary>
        public bool IsTriggered
        {
            get {
                if (Date != null && DateTime.Today >= Date)
                    return true;

                return Mileage != null && Kilometers != null && Mileage >= BaseKilometers + Kilometers;

            }
        }

        public bool IsWarning
        {
            get
            {
                // Warns when the date is at most Tenant.CheckupsDays away, or when the kilometres
                // left, base plus interval minus mileage, are at most Tenant.CheckupsKilometers:
                // 10000 + 5000 - 14600 leaves 400.
                if (Date != null && (Date.Value - DateTime.Today).TotalDays <= Tenant.CheckupsDays)
                    return true;

                return Mileage != null && Kilometers != null && BaseKilometers + Kilometers.Value - Mileage.Value <= Tenant.CheckupsKilometers;
            }
        }

        /// <summary>
        /// Set only by the constructor and untouched by Update, so the distance tests keep using
        /// the mileage the model was built with.
        /// </summary>
        public int? Mileage { get; }

        public CheckupModel() { }

        public CheckupModel(ICheckup checkup, int mileage = -1)
        {
            // The default -1 leaves Mileage null, which turns off both distance checks.
            if (mileage > -1)
                Mileage = mileage;

            Update(checkup);
        }

        public void Update(ICheckup checkUp)
        {
            Id = checkUp.Id;
            Status = checkUp.Status;
            CreationDate = checkUp.CreationDate;
            BaseKilometers = checkUp.BaseKilometers;
            Type = checkUp.Type;
            Name = checkUp.Name;
            Date = checkUp.Date;
            Kilometers = checkUp.Kilometers;
        }

    }
}
