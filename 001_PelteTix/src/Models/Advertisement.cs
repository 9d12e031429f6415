/*
 * Holds one advertisement as read from JSON. LandingUrl, FileUrl and FileMime take their values
 * from the ActionURL, File and FileMIME keys, and the other properties bind by their own names.
 */
using Newtonsoft.Json;

namespace PelteTix.Models
{
    public class Advertisement
    {
        public long Id { get; set; }
        public string GroupCode { get; set; }
        public string Language { get; set; }
        public string Content { get; set; }
        public string FormatCode { get; set; }
        public double AspectRatio { get; set; }

        [JsonProperty("ActionURL")]
        public string LandingUrl { get; set; }
        
        [JsonProperty("File")]
        public string FileUrl { get; set; }
        [JsonProperty("FileMIME")]
        public string FileMime { get; set; }
    }
}
