/*
 * Turns diagnostic trouble codes into display data. A 16-bit numeric code becomes a letter plus
 * four hex digits. CodeToArea splits a string code into its system letter and, for P codes, an
 * area, and that pair builds translation keys for the area name and description and an icon
 * resource name. IsStandardCode classifies a code by its first characters.
 */
using System;
using PelteTix.I18N;

namespace PelteTix.Helpers
{
    public static class DtcCodesHelper
    {
        public static readonly string[] SystemLetter = { "P", "C", "B", "U" };

        /// <summary>
        /// The top two bits index SystemLetter and the low 14 bits print as four hex digits: 0x4123
        /// gives index 1 and 0x0123, so "C0123", while 0x0301 gives "P0301".
        /// </summary>
        public static string NumericCodeToStringCode(ushort code) =>
            $"{SystemLetter[(code & 0xc000) >> 14 & 0x3]}{code & 0x3fff:X4}";

        public static string CodeToShortDescription(string code)
        {
            // Newlines become spaces so the text fits on one line; a null translation stays null.
            return Translator.GetDtcCodeShort(code)?.Replace("\n", " ");
        }

        public enum DtcArea
        {
            Unknown = 0,
            None,
            FuelAirMeteringAuxiliaryEmissionControl,
            FuelAirMetering,
            FuelAirMeteringInjectorCircuit,
            IgnitionSystemCylinderMisfire,
            EmissionsControl,
            VehicleIdleSpeedControlAuxiliaryInputs,
            AuxiliaryInputs,
            ControlUnitAuxiliaryOutputs,
            Transmission,
            HybridPropulsion,
            CylinderDeactivation
        }

        public static (string, DtcArea) CodeToArea(string code)
        {
            // A null code gives Unknown, and every non-P code gives None together with its first
            // letter.
            if (code == null)
            {
                return ("", DtcArea.Unknown);
            }

            // Only P codes get an area, chosen by the first three characters: "P0301" gives "P03",
            // so IgnitionSystemCylinderMisfire; unlisted prefixes and codes shorter than three
            // characters give None.
            if (code[0] == 'P')
            {
                var area = (code.Length < 3 ? code : code.Substring(0, 3)) switch
                {
                    "P00" or "P10" or "P20" or "P30" or "P31" or "P32" => DtcArea.FuelAirMeteringAuxiliaryEmissionControl,
                    "P01" or "P11" or "P21" => DtcArea.FuelAirMetering,
                    "P02" or "P12" or "P22" => DtcArea.FuelAirMeteringInjectorCircuit,
                    "P03" or "P13" or "P23" or "P33" => DtcArea.IgnitionSystemCylinderMisfire,
                    "P04" or "P14" or "P24" => DtcArea.EmissionsControl,
                    "P34" => DtcArea.CylinderDeactivation,
                    "P05" or "P15" => DtcArea.VehicleIdleSpeedControlAuxiliaryInputs,
                    "P25" => DtcArea.AuxiliaryInputs,
                    "P06" or "P16" or "P26" => DtcArea.ControlUnitAuxiliaryOutputs,
                    "P07" or "P08" or "P09" or "P17" or "P18" or "P19" or "P27" or "P28" or "P29" => DtcArea.Transmission,
                    "P0A" or "P0B" or "P0C" or "P1A" or "P1B" or "P1C" or "P2A" or "P2B" => DtcArea.HybridPropulsion,
                    _ => DtcArea.None
                };
                return ("P", area);
            }
            else
            {
                return (code[0].ToString(), DtcArea.None);
            }
        }

        public static bool IsStandardCode(string code)
        {
            // False for P codes with 1 as second character or starting P30 to P33, and for U, C
            // and B codes with 1 or 2 as second character; P34 and above, and any other first
            // letter, count as standard.
            return code[0] switch
            {
                'P' => code[1] != '1' && !(code[1] == '3' && code[2] < '4'),
                'U' => code[1] != '1' && code[1] != '2',
                'C' => code[1] != '1' && code[1] != '2',
                'B' => code[1] != '1' && code[1] != '2',
                _ => true
            };
        }

        /// <summary>
        /// Filled with the pair from CodeToArea, e.g. "DTC_Area_Name_P_Transmission"; the icon name
        /// is lower-cased, as in "ic_dtc_area_p_transmission".
        /// </summary>
        private const string AreaNameFormat = "DTC_Area_Name_{0}_{1}";
        private const string AreaDescriptionFormat = "DTC_Area_Description_{0}_{1}";
        private const string AreaIconFormat = "ic_dtc_area_{0}_{1}";

        public static string CodeToAreaName(string code)
        {
            (string containingArea, DtcArea area) = CodeToArea(code);
            return Translator.GetString(string.Format(AreaNameFormat, containingArea, area));
        }

        public static string CodeToAreaDescription(string code)
        {
            (string containingArea, DtcArea area) = CodeToArea(code);
            return Translator.GetString(string.Format(AreaDescriptionFormat, containingArea, area));
        }

        public static string CodeToAreaIcon(string code)
        {
            (string containingArea, DtcArea area) = CodeToArea(code);
            return string.Format(AreaIconFormat, containingArea.ToLower(), area.ToString().ToLower());
        }
    }
}
