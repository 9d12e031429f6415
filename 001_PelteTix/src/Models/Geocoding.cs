using Newtonsoft.Json;

namespace PelteTix.Models
{
    /// <summary>
    /// Result of a forward lookup: the formatted address and its coordinates.
    /// </summary>
    public class DirectGeocoding
    {
        public string FormattedAddress { get; set; }
        public double Latitude { get; set; }
        public double Longitude { get; set; }
    }

    /// <summary>
    /// Address parts of a reverse lookup, from country down to street number. Each part is a plain
    /// string and stays null when not filled.
    /// </summary>
    public class ReverseGeocoding
    {
        public string FormattedAddress { get; set; }

        // Short name
        public string ShortName { get; set; }

        // Country level
        public string Country { get; set; }

        // 1st level example: State/Region/Province/Canton
        public string AdministrativeAreaLevelOne { get; set; }

        // 2nd level example: Provincia
        public string AdministrativeAreaLevelTwo { get; set; }

        // 3rd level example: City/Town/City Council
        public string AdministrativeAreaLevelThree { get; set; }

        // 4th level example: Parish agrupations
        public string ColloquialArea { get; set; }

        // City/Town/City Council example
        public string Locality { get; set; }

        // Parish/County/Area Authority example
        public string SubLocality { get; set; }

        // Zone example
        public string Neighborhood { get; set; }

        public string PostalCode { get; set; }

        // Route (Avenue/Street) example: Street type, Avenue
        public string Street { get; set; }

        // Route number example: Street Number
        public string StreetNumber { get; set; }
    }
}
