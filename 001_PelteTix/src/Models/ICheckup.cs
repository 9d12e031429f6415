using System;

namespace PelteTix.Models
{
    /// <summary>
    /// A maintenance reminder: due by date, by kilometers driven since BaseKilometers, or both.
    /// </summary>
    public interface ICheckup
    {
        long Id { get; }
        CheckupStatus Status { get; }
        DateTime? CreationDate { get; }
        int BaseKilometers { get; }
        CheckupType Type { get; }
        string Name { get; }
        DateTime? Date { get; }
        int? Kilometers { get; }
    }

    /// <summary>
    /// Exchanged by member name. General to Other follow the rows of the checkup type picker,
    /// whose index is cast to CheckupType; Itv (the vehicle inspection) is kept on the device.
    /// </summary>
    public enum CheckupType
    {
        General = 0,
        Oil = 1,
        Tires = 2,
        Brakes = 3,
        Belt = 4,
        Other = 5,
        Itv = 6
    }

    /// <summary>
    /// Exchanged by member name.
    /// </summary>
    public enum CheckupStatus
    {
        Created = 0,
        Passed = 1
    }
}
