namespace PelteTix.Models
{
    /// <summary>
    /// Catalogue entries for choosing a car: makers, the models of a maker and the years of a
    /// model (obd-location endpoints).
    /// </summary>
    public class VehicleMaker
    {
        public long Id { get; set; }
        public string Maker { get; set; }
    }

    public class VehicleModel
    {
        public long Id { get; set; }
        public string Model { get; set; }
    }

    public class VehicleYear
    {
        public long Id { get; set; }
        public int Year { get; set; }
    }

    /// <summary>
    /// Where the OBD port of a catalogue car is. Available is false for a car the device does not
    /// support; PositionCode names the port picture.
    /// </summary>
    public class ObdLocationInformation
    {
        public bool Available { get; set; }
        public string PositionCode { get; set; }
        public bool? CableNeeded { get; set; }
        public bool? CableRecommended { get; set; }
    }
}
