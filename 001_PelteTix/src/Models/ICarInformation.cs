using System;

namespace PelteTix.Models
{
    /// <summary>
    /// The vehicle profile as the car screens read it; CarInformation (JSON) and CarInfoModel
    /// (bindable) implement it.
    /// </summary>
    public interface ICarInformation
    {
        long Id { get; }
        string Brand { get; }
        string Model { get; }
        int? Year { get; }
        long BrandId { get; }
        long ModelId { get; }
        long YearId { get; }
        string LicensePlate { get; }
        double? Mileage { get; }
        bool MileageUpdated { get; }
        FuelType FuelType { get; }
        string InsuranceCompany { get; }
        DateTime? InsuranceExpirationDate { get; }
        InsuranceType InsuranceType { get; }
        DateTime? NextVtiDate { get; }
    }

    /// <summary>
    /// Sent and read as numbers. The values follow the fuel picker's rows (row 0 is blank), which
    /// are cast straight to FuelType.
    /// </summary>
    public enum FuelType
    {
        Unknown = 0,
        Gasoline = 1,
        Diesel = 2,
        LpgCng = 3,
        Hybrid = 4,
        Electric = 5,
        Ethanol = 6,
        Flex = 7
    }

    /// <summary>
    /// Sent and read as numbers; Unknown (0) is "not set".
    /// </summary>
    public enum InsuranceType
    {
        Unknown = 0,
        WithExcess = 1,
        ThirdParty = 2,
        FullCoverage = 3
    }
}
