/*
 * Keeps an editable, change-notifying copy of a car's details. Update copies every field from an
 * ICarInformation, or resets them when given null, and each setter goes through SetProperty so
 * bound views hear about each value that actually changes. InsuranceExpiration is not copied but
 * derived as the month of InsuranceExpirationDate. Equals compares the editable fields first, then
 * decides identity either by the three catalogue ids or by brand, model and year.
 */
using System;
using PelteTix.Mvvm;

namespace PelteTix.Models
{
    public class CarInfoModel : BindableBase, ICarInformation
    {
        private long _id;
        private string _brand;
        private string _model;
        private int? _year;
        private long _brandId;
        private long _modelId;
        private long _yearId;
        private string _licensePlate;
        private double? _mileage;
        private bool _mileageUpdated;
        private FuelType _fuelType;
        private string _insuranceCompany;
        private int _insuranceExpiration;
        private InsuranceType _insuranceType;
        private DateTime? _nextVtiDate;

        /// <summary>
        /// Plain auto-property: unlike the others it raises no change notification, so views bound
        /// to it won't refresh when Update sets it.
        /// </summary>
        public DateTime? InsuranceExpirationDate { get; set; }

        public long Id {
            get => _id;
            set => SetProperty(ref _id, value);
        }

        public string Brand {
            get => _brand;
            set => SetProperty(ref _brand, value);
        }

        public string Model {
            get => _model;
            set => SetProperty(ref _model, value);
        }

        public int? Year {
            get => _year;
            set => SetProperty(ref _year, value);
        }

        public long BrandId {
            get => _brandId;
            set => SetProperty(ref _brandId, value);
        }

        public long ModelId {
            get => _modelId;
            set => SetProperty(ref _modelId, value);
        }

        public long YearId {
            get => _yearId;
            set => SetProperty(ref _yearId, value);
        }

        public string LicensePlate {
            get => _licensePlate;
            set => SetProperty(ref _licensePlate, value);
        }

        public double? Mileage {
            get => _mileage;
            set => SetProperty(ref _mileage, value);
        }

        public bool MileageUpdated {
            get => _mileageUpdated;
            set => SetProperty(ref _mileageUpdated, value);
        }

        public FuelType FuelType {
            get => _fuelType;
            set => SetProperty(ref _fuelType, value);
        }

        public string InsuranceCompany {
            get => _insuranceCompany;
            set => SetProperty(ref _insuranceCompany, value);
        }

        /// <summary>
        /// Month number 1 to 12 of the insurance expiration, or 0 when no date is known; Update
        /// derives it rather than copying it.
        /// </summary>
        public int InsuranceExpiration {
            get => _insuranceExpiration;
            set => SetProperty(ref _insuranceExpiration, value);
        }

        public InsuranceType InsuranceType {
            get => _insuranceType;
            set => SetProperty(ref _insuranceType, value);
        }

        public DateTime? NextVtiDate {
            get => _nextVtiDate;
            set => SetProperty(ref _nextVtiDate, value);
        }

        public CarInfoModel() {}

        /// <summary>
        /// Copies from car at construction; a null car gives the same reset state as Update(null).
        /// </summary>
        public CarInfoModel(ICarInformation car)
        {
            Update(car);
        }

        /// <summary>
        /// With a null car every notifying property goes back to its empty value and the method
        /// returns early; otherwise each one is copied in turn, firing one PropertyChanged per
        /// property whose value differs.
        /// </summary>
        public void Update(ICarInformation car)
        {
            if (car == null)
            {
                Id = 0;
                Brand = null;
                Model = null;
                Year = 0;
                BrandId = 0;
                ModelId = 0;
                YearId = 0;
                LicensePlate = null;
                Mileage = null;
                MileageUpdated = false;
                FuelType = FuelType.Unknown;
                InsuranceCompany = null;
                InsuranceExpiration = 0;
                InsuranceType = InsuranceType.Unknown;
                NextVtiDate = null;
                return;
            }

            Id = car.Id;
            Brand = car.Brand;
            Model = car.Model;
            Year = car.Year;
            BrandId = car.BrandId;
            ModelId = car.ModelId;
            YearId = car.YearId;
            LicensePlate = car.LicensePlate;
            Mileage = car.Mileage;
            MileageUpdated = car.MileageUpdated;
            FuelType = car.FuelType;
            InsuranceCompany = car.InsuranceCompany;
            InsuranceType = car.InsuranceType;
            NextVtiDate = car.NextVtiDate;
            InsuranceExpirationDate = car.InsuranceExpirationDate;
            // Derived from the date so the two agree: an expiration date in March gives 3, and no
            // date gives 0.
            InsuranceExpiration = car.InsuranceExpirationDate?.Month ?? 0;
        }

        /// <summary>
        /// An overload taking the interface, not an override of object.Equals; car must not be
        /// null, since its members are read directly.
        /// </summary>
        public bool Equals(ICarInformation car)
        {
            if (LicensePlate == car.LicensePlate
                && Mileage == car.Mileage
                && MileageUpdated == car.MileageUpdated
                && FuelType == car.FuelType
                && InsuranceCompany == car.InsuranceCompany
                && InsuranceExpiration == (car.InsuranceExpirationDate?.Month ?? 0)
                && InsuranceType == car.InsuranceType
                && NextVtiDate == car.NextVtiDate)
            {
                // When both sides carry a catalogue year id the ids decide, so differing Brand or
                // Model text is ignored; if either side has a YearId of 0, the year, model and
                // brand values are compared instead.
                if (YearId != 0 && car.YearId != 0)
                    return YearId == car.YearId && ModelId == car.ModelId && BrandId == car.BrandId;

                return Year == car.Year && Model == car.Model && Brand == car.Brand;
            }
            return false;
        }
    }
}
