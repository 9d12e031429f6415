namespace PelteTix.I18N.Resources {
    internal partial class DTCCodes {
        
        internal static string P0AA5 {
            get {
                return ResourceManager.GetString("P0AA5", resourceCulture);
            }
        }
        
        internal static string P0AA6 {
            get {
                return ResourceManager.GetString("P0AA6", resourceCulture);
            }
        }
        
        internal static string P0AA7 {
            get {
                return ResourceManager.GetString("P0AA7", resourceCulture);
            }
        }
        
        internal static string P0AA8 {
            get {
                return ResourceManager.GetString("P0AA8", resourceCulture);
            }
        }
        
        internal static string P0AA9 {
            get {
                return ResourceManager.GetString("P0AA9", resourceCulture);
            }
        }
        
        internal static string P0AAA {
            get {
                return ResourceManager.GetString("P0AAA", resourceCulture);
            }
        }
        
        internal static string P0AAB {
            get {
                return ResourceManager.GetString("P0AAB", resourceCulture);
            }
        }
        
        internal static string P0AAC {
            get {
                return ResourceManager.GetString("P0AAC", resourceCulture);
            }
        }
        
        internal static string P0AAD {
            get {
                return ResourceManager.GetString("P0AAD", resourceCulture);
            }
        }
        
        internal static string P0AAE {
            get {
                return ResourceManager.GetString("P0AAE", resourceCulture);
            }
        }
        
        internal static string P0AAF {
            get {
                return ResourceManager.GetString("P0AAF", resourceCulture);
            }
        }
        
        internal static string P0AB0 {
            get {
                return ResourceManager.GetString("P0AB0", resourceCulture);
            }
        }
        
        internal static string P0AB1 {
            get {
                return ResourceManager.GetString("P0AB1", resourceCulture);
            }
        }
        
        internal static string P0AB2 {
            get {
                return ResourceManager.GetString("P0AB2", resourceCulture);
            }
        }
        
        internal static string P0AB3 {
            get {
                return ResourceManager.GetString("P0AB3", resourceCulture);
            }
        }
        
        internal static string P0AB4 {
            get {
                return ResourceManager.GetString("P0AB4", resourceCulture);
            }
        }
        
        internal static string P0AB5 {
            get {
                return ResourceManager.GetString("P0AB5", resourceCulture);
            }
        }
        
        internal static string P0AB6 {
            get {
                return ResourceManager.GetString("P0AB6", resourceCulture);
            }
        }
        
        internal static string P0AB7 {
            get {
                return ResourceManager.GetString("P0AB7", resourceCulture);
            }
        }
        
        internal static string P0AB8 {
            get {
                return ResourceManager.GetString("P0AB8", resourceCulture);
            }
        }
        
        internal static string P0AB9 {
            get {
                return ResourceManager.GetString("P0AB9", resourceCulture);
            }
        }
        
        internal static string P0ABA {
            get {
                return ResourceManager.GetString("P0ABA", resourceCulture);
            }
        }
        
        internal static string P0ABB {
            get {
                return ResourceManager.GetString("P0ABB", resourceCulture);
            }
        }
        
        internal static string P0ABC {
            get {
                return ResourceManager.GetString("P0ABC", resourceCulture);
            }
        }
        
        internal static string P0ABD {
            get {
                return ResourceManager.GetString("P0ABD", resourceCulture);
            }
        }
        
        internal static string P0ABE {
            get {
                return ResourceManager.GetString("P0ABE", resourceCulture);
            }
        }
        
        internal static string P0ABF {
            get {
                return ResourceManager.GetString("P0ABF", resourceCulture);
            }
        }
        
        internal static string P0AC0 {
            get {
                return ResourceManager.GetString("P0AC0", resourceCulture);
            }
        }
        
        internal static string P0AC1 {
            get {
                return ResourceManager.GetString("P0AC1", resourceCulture);
            }
        }
        
        internal static string P0AC2 {
            get {
                return ResourceManager.GetString("P0AC2", resourceCulture);
            }
        }
        
        internal static string P0AC3 {
            get {
                return ResourceManager.GetString("P0AC3", resourceCulture);
            }
        }
        
        internal static string P0AC4 {
            get {
                return ResourceManager.GetString("P0AC4", resourceCulture);
            }
        }
        
        internal static string P0AC5 {
            get {
                return ResourceManager.GetString("P0AC5", resourceCulture);
            }
        }
        
        internal static string P0AC6 {
            get {
                return ResourceManager.GetString("P0AC6", resourceCulture);
            }
        }
        
        internal static string P0AC7 {
            get {
                return ResourceManager.GetString("P0AC7", resourceCulture);
            }
        }
        
        internal static string P0AC8 {
            get {
                return ResourceManager.GetString("P0AC8", resourceCulture);
            }
        }
        
        internal static string P0AC9 {
            get {
                return ResourceManager.GetString("P0AC9", resourceCulture);
            }
        }
        
        internal static string P0ACA {
            get {
                return ResourceManager.GetString("P0ACA", resourceCulture);
            }
        }
        
        internal static string P0ACB {
            get {
                return ResourceManager.GetString("P0ACB", resourceCulture);
            }
        }
        
        internal static string P0ACC {
            get {
                return ResourceManager.GetString("P0ACC", resourceCulture);
            }
        }
        
        internal static string P0ACD {
            get {
                return ResourceManager.GetString("P0ACD", resourceCulture);
            }
        }
        
        internal static string P0ACE {
            get {
                return ResourceManager.GetString("P0ACE", resourceCulture);
            }
        }
        
        internal static string P0ACF {
            get {
                return ResourceManager.GetString("P0ACF", resourceCulture);
            }
        }
        
        internal static string P0AD0 {
            get {
                return ResourceManager.GetString("P0AD0", resourceCulture);
            }
        }
        
        internal static string P0AD1 {
            get {
                return ResourceManager.GetString("P0AD1", resourceCulture);
            }
        }
        
        internal static string P0AD2 {
            get {
                return ResourceManager.GetString("P0AD2", resourceCulture);
            }
        }
        
        internal static string P0AD3 {
            get {
                return ResourceManager.GetString("P0AD3", resourceCulture);
            }
        }
        
        internal static string P0AD4 {
            get {
                return ResourceManager.GetString("P0AD4", resourceCulture);
            }
        }
        
        internal static string P0AD5 {
            get {
                return ResourceManager.GetString("P0AD5", resourceCulture);
            }
        }
        
        internal static string P0AD6 {
            get {
                return ResourceManager.GetString("P0AD6", resourceCulture);
            }
        }
        
        internal static string P0AD7 {
            get {
                return ResourceManager.GetString("P0AD7", resourceCulture);
            }
        }
        
        internal static string P0AD8 {
            get {
                return ResourceManager.GetString("P0AD8", resourceCulture);
            }
        }
        
        internal static string P0AD9 {
            get {
                return ResourceManager.GetString("P0AD9", resourceCulture);
            }
        }
        
        internal static string P0ADA {
            get {
                return ResourceManager.GetString("P0ADA", resourceCulture);
            }
        }
        
        internal static string P0ADB {
            get {
                return ResourceManager.GetString("P0ADB", resourceCulture);
            }
        }
        
        internal static string P0ADC {
            get {
                return ResourceManager.GetString("P0ADC", resourceCulture);
            }
        }
        
        internal static string P0ADD {
            get {
                return ResourceManager.GetString("P0ADD", resourceCulture);
            }
        }
        
        internal static string P0ADE {
            get {
                return ResourceManager.GetString("P0ADE", resourceCulture);
            }
        }
        
        internal static string P0ADF {
            get {
                return ResourceManager.GetString("P0ADF", resourceCulture);
            }
        }
        
        internal static string P0AE0 {
            get {
                return ResourceManager.GetString("P0AE0", resourceCulture);
            }
        }
        
        internal static string P0AE1 {
            get {
                return ResourceManager.GetString("P0AE1", resourceCulture);
            }
        }
        
        internal static string P0AE2 {
            get {
                return ResourceManager.GetString("P0AE2", resourceCulture);
            }
        }
        
        internal static string P0AE3 {
            get {
                return ResourceManager.GetString("P0AE3", resourceCulture);
            }
        }
        
        internal static string P0AE4 {
            get {
                return ResourceManager.GetString("P0AE4", resourceCulture);
            }
        }
        
        internal static string P0AE5 {
            get {
                return ResourceManager.GetString("P0AE5", resourceCulture);
            }
        }
        
        internal static string P0AE6 {
            get {
                return ResourceManager.GetString("P0AE6", resourceCulture);
            }
        }
        
        internal static string P0AE7 {
            get {
                return ResourceManager.GetString("P0AE7", resourceCulture);
            }
        }
        
        internal static string P0AE8 {
            get {
                return ResourceManager.GetString("P0AE8", resourceCulture);
            }
        }
        
        internal static string P0AE9 {
            get {
                return ResourceManager.GetString("P0AE9", resourceCulture);
            }
        }
        
        internal static string P0AEA {
            get {
                return ResourceManager.GetString("P0AEA", resourceCulture);
            }
        }
        
        internal static string P0AEB {
            get {
                return ResourceManager.GetString("P0AEB", resourceCulture);
            }
        }
        
        internal static string P0AEC {
            get {
                return ResourceManager.GetString("P0AEC", resourceCulture);
            }
        }
        
        internal static string P0AED {
            get {
                return ResourceManager.GetString("P0AED", resourceCulture);
            }
        }
        
        internal static string P0AEE {
            get {
                return ResourceManager.GetString("P0AEE", resourceCulture);
            }
        }
        
        internal static string P0AEF {
            get {
                return ResourceManager.GetString("P0AEF", resourceCulture);
            }
        }
        
        internal static string P0AF0 {
            get {
                return ResourceManager.GetString("P0AF0", resourceCulture);
            }
        }
        
        internal static string P0AF1 {
            get {
                return ResourceManager.GetString("P0AF1", resourceCulture);
            }
        }
        
        internal static string P0AF2 {
            get {
                return ResourceManager.GetString("P0AF2", resourceCulture);
            }
        }
        
        internal static string P0AF3 {
            get {
                return ResourceManager.GetString("P0AF3", resourceCulture);
            }
        }
        
        internal static string P0AF4 {
            get {
                return ResourceManager.GetString("P0AF4", resourceCulture);
            }
        }
        
        internal static string P0AF5 {
            get {
                return ResourceManager.GetString("P0AF5", resourceCulture);
            }
        }
        
        internal static string P0AF6 {
            get {
                return ResourceManager.GetString("P0AF6", resourceCulture);
            }
        }
        
        internal static string P0AF7 {
            get {
                return ResourceManager.GetString("P0AF7", resourceCulture);
            }
        }
        
        internal static string P0AF8 {
            get {
                return ResourceManager.GetString("P0AF8", resourceCulture);
            }
        }
        
        internal static string P0AF9 {
            get {
                return ResourceManager.GetString("P0AF9", resourceCulture);
            }
        }
        
        internal static string P0AFA {
            get {
                return ResourceManager.GetString("P0AFA", resourceCulture);
            }
        }
        
        internal static string P0AFB {
            get {
                return ResourceManager.GetString("P0AFB", resourceCulture);
            }
        }
        
        internal static string P0AFC {
            get {
                return ResourceManager.GetString("P0AFC", resourceCulture);
            }
        }
        
        internal static string P0AFD {
            get {
                return ResourceManager.GetString("P0AFD", resourceCulture);
            }
        }
        
        internal static string P0AFE {
            get {
                return ResourceManager.GetString("P0AFE", resourceCulture);
            }
        }
        
        internal static string P0AFF {
            get {
                return ResourceManager.GetString("P0AFF", resourceCulture);
            }
        }
        
        internal static string P0B00 {
            get {
                return ResourceManager.GetString("P0B00", resourceCulture);
            }
        }
        
        internal static string P0B01 {
            get {
                return ResourceManager.GetString("P0B01", resourceCulture);
            }
        }
        
        internal static string P0B02 {
            get {
                return ResourceManager.GetString("P0B02", resourceCulture);
            }
        }
        
        internal static string P0B03 {
            get {
                return ResourceManager.GetString("P0B03", resourceCulture);
            }
        }
        
        internal static string P0B04 {
            get {
                return ResourceManager.GetString("P0B04", resourceCulture);
            }
        }
        
        internal static string P0B05 {
            get {
                return ResourceManager.GetString("P0B05", resourceCulture);
            }
        }
        
        internal static string P0B06 {
            get {
                return ResourceManager.GetString("P0B06", resourceCulture);
            }
        }
        
        internal static string P0B07 {
            get {
                return ResourceManager.GetString("P0B07", resourceCulture);
            }
        }
        
        internal static string P0B08 {
            get {
                return ResourceManager.GetString("P0B08", resourceCulture);
            }
        }
        
        internal static string P0B09 {
            get {
                return ResourceManager.GetString("P0B09", resourceCulture);
            }
        }
        
        internal static string P0B0A {
            get {
                return ResourceManager.GetString("P0B0A", resourceCulture);
            }
        }
        
        internal static string P0B0B {
            get {
                return ResourceManager.GetString("P0B0B", resourceCulture);
            }
        }
        
        internal static string P0B0C {
            get {
                return ResourceManager.GetString("P0B0C", resourceCulture);
            }
        }
        
        internal static string P0B0D {
            get {
                return ResourceManager.GetString("P0B0D", resourceCulture);
            }
        }
        
        internal static string P0B0E {
            get {
                return ResourceManager.GetString("P0B0E", resourceCulture);
            }
        }
        
        internal static string P0B0F {
            get {
                return ResourceManager.GetString("P0B0F", resourceCulture);
            }
        }
        
        internal static string P0B10 {
            get {
                return ResourceManager.GetString("P0B10", resourceCulture);
            }
        }
        
        internal static string P0B11 {
            get {
                return ResourceManager.GetString("P0B11", resourceCulture);
            }
        }
        
        internal static string P0B12 {
            get {
                return ResourceManager.GetString("P0B12", resourceCulture);
            }
        }
        
        internal static string P0B13 {
            get {
                return ResourceManager.GetString("P0B13", resourceCulture);
            }
        }
        
        internal static string P0B14 {
            get {
                return ResourceManager.GetString("P0B14", resourceCulture);
            }
        }
        
        internal static string P0B15 {
            get {
                return ResourceManager.GetString("P0B15", resourceCulture);
            }
        }
        
        internal static string P0B16 {
            get {
                return ResourceManager.GetString("P0B16", resourceCulture);
            }
        }
        
        internal static string P0B17 {
            get {
                return ResourceManager.GetString("P0B17", resourceCulture);
            }
        }
        
        internal static string P0B18 {
            get {
                return ResourceManager.GetString("P0B18", resourceCulture);
            }
        }
        
        internal static string P0B19 {
            get {
                return ResourceManager.GetString("P0B19", resourceCulture);
            }
        }
        
        internal static string P0B1A {
            get {
                return ResourceManager.GetString("P0B1A", resourceCulture);
            }
        }
        
        internal static string P0B1B {
            get {
                return ResourceManager.GetString("P0B1B", resourceCulture);
            }
        }
        
        internal static string P0B1C {
            get {
                return ResourceManager.GetString("P0B1C", resourceCulture);
            }
        }
        
        internal static string P0B1D {
            get {
                return ResourceManager.GetString("P0B1D", resourceCulture);
            }
        }
        
        internal static string P0B1E {
            get {
                return ResourceManager.GetString("P0B1E", resourceCulture);
            }
        }
        
        internal static string P0B1F {
            get {
                return ResourceManager.GetString("P0B1F", resourceCulture);
            }
        }
        
        internal static string P0B20 {
            get {
                return ResourceManager.GetString("P0B20", resourceCulture);
            }
        }
        
        internal static string P0B21 {
            get {
                return ResourceManager.GetString("P0B21", resourceCulture);
            }
        }
        
        internal static string P0B22 {
            get {
                return ResourceManager.GetString("P0B22", resourceCulture);
            }
        }
        
        internal static string P0B23 {
            get {
                return ResourceManager.GetString("P0B23", resourceCulture);
            }
        }
        
        internal static string P0B24 {
            get {
                return ResourceManager.GetString("P0B24", resourceCulture);
            }
        }
        
        internal static string P0B25 {
            get {
                return ResourceManager.GetString("P0B25", resourceCulture);
            }
        }
        
        internal static string P0B26 {
            get {
                return ResourceManager.GetString("P0B26", resourceCulture);
            }
        }
        
        internal static string P0B27 {
            get {
                return ResourceManager.GetString("P0B27", resourceCulture);
            }
        }
        
        internal static string P0B28 {
            get {
                return ResourceManager.GetString("P0B28", resourceCulture);
            }
        }
        
        internal static string P0B29 {
            get {
                return ResourceManager.GetString("P0B29", resourceCulture);
            }
        }
        
        internal static string P0B2A {
            get {
                return ResourceManager.GetString("P0B2A", resourceCulture);
            }
        }
        
        internal static string P0B2B {
            get {
                return ResourceManager.GetString("P0B2B", resourceCulture);
            }
        }
        
        internal static string P0B2C {
            get {
                return ResourceManager.GetString("P0B2C", resourceCulture);
            }
        }
        
        internal static string P0B2D {
            get {
                return ResourceManager.GetString("P0B2D", resourceCulture);
            }
        }
        
        internal static string P0B2E {
            get {
                return ResourceManager.GetString("P0B2E", resourceCulture);
            }
        }
        
        internal static string P0B2F {
            get {
                return ResourceManager.GetString("P0B2F", resourceCulture);
            }
        }
        
        internal static string P0B30 {
            get {
                return ResourceManager.GetString("P0B30", resourceCulture);
            }
        }
        
        internal static string P0B31 {
            get {
                return ResourceManager.GetString("P0B31", resourceCulture);
            }
        }
        
        internal static string P0B32 {
            get {
                return ResourceManager.GetString("P0B32", resourceCulture);
            }
        }
        
        internal static string P0B33 {
            get {
                return ResourceManager.GetString("P0B33", resourceCulture);
            }
        }
        
        internal static string P0B34 {
            get {
                return ResourceManager.GetString("P0B34", resourceCulture);
            }
        }
        
        internal static string P0B35 {
            get {
                return ResourceManager.GetString("P0B35", resourceCulture);
            }
        }
        
        internal static string P0B36 {
            get {
                return ResourceManager.GetString("P0B36", resourceCulture);
            }
        }
        
        internal static string P0B37 {
            get {
                return ResourceManager.GetString("P0B37", resourceCulture);
            }
        }
        
        internal static string P0B38 {
            get {
                return ResourceManager.GetString("P0B38", resourceCulture);
            }
        }
        
        internal static string P0B39 {
            get {
                return ResourceManager.GetString("P0B39", resourceCulture);
            }
        }
        
        internal static string P0B3A {
            get {
                return ResourceManager.GetString("P0B3A", resourceCulture);
            }
        }
        
        internal static string P0B3B {
            get {
                return ResourceManager.GetString("P0B3B", resourceCulture);
            }
        }
        
        internal static string P0B3C {
            get {
                return ResourceManager.GetString("P0B3C", resourceCulture);
            }
        }
        
        internal static string P0B3D {
            get {
                return ResourceManager.GetString("P0B3D", resourceCulture);
            }
        }
        
        internal static string P0B3E {
            get {
                return ResourceManager.GetString("P0B3E", resourceCulture);
            }
        }
        
        internal static string P0B3F {
            get {
                return ResourceManager.GetString("P0B3F", resourceCulture);
            }
        }
        
        internal static string P0B40 {
            get {
                return ResourceManager.GetString("P0B40", resourceCulture);
            }
        }
        
        internal static string P0B41 {
            get {
                return ResourceManager.GetString("P0B41", resourceCulture);
            }
        }
        
        internal static string P0B42 {
            get {
                return ResourceManager.GetString("P0B42", resourceCulture);
            }
        }
        
        internal static string P0B43 {
            get {
                return ResourceManager.GetString("P0B43", resourceCulture);
            }
        }
        
        internal static string P0B44 {
            get {
                return ResourceManager.GetString("P0B44", resourceCulture);
            }
        }
        
        internal static string P0B45 {
            get {
                return ResourceManager.GetString("P0B45", resourceCulture);
            }
        }
        
        internal static string P0B46 {
            get {
                return ResourceManager.GetString("P0B46", resourceCulture);
            }
        }
        
        internal static string P0B47 {
            get {
                return ResourceManager.GetString("P0B47", resourceCulture);
            }
        }
        
        internal static string P0B48 {
            get {
                return ResourceManager.GetString("P0B48", resourceCulture);
            }
        }
        
        internal static string P0B49 {
            get {
                return ResourceManager.GetString("P0B49", resourceCulture);
            }
        }
        
        internal static string P0B4A {
            get {
                return ResourceManager.GetString("P0B4A", resourceCulture);
            }
        }
        
        internal static string P0B4B {
            get {
                return ResourceManager.GetString("P0B4B", resourceCulture);
            }
        }
        
        internal static string P0B4C {
            get {
                return ResourceManager.GetString("P0B4C", resourceCulture);
            }
        }
        
        internal static string P0B4D {
            get {
                return ResourceManager.GetString("P0B4D", resourceCulture);
            }
        }
        
        internal static string P0B4E {
            get {
                return ResourceManager.GetString("P0B4E", resourceCulture);
            }
        }
        
        internal static string P0B4F {
            get {
                return ResourceManager.GetString("P0B4F", resourceCulture);
            }
        }
        
        internal static string P0B50 {
            get {
                return ResourceManager.GetString("P0B50", resourceCulture);
            }
        }
        
        internal static string P0B51 {
            get {
                return ResourceManager.GetString("P0B51", resourceCulture);
            }
        }
        
        internal static string P0B52 {
            get {
                return ResourceManager.GetString("P0B52", resourceCulture);
            }
        }
        
        internal static string P0B53 {
            get {
                return ResourceManager.GetString("P0B53", resourceCulture);
            }
        }
        
        internal static string P0B54 {
            get {
                return ResourceManager.GetString("P0B54", resourceCulture);
            }
        }
        
        internal static string P0B55 {
            get {
                return ResourceManager.GetString("P0B55", resourceCulture);
            }
        }
        
        internal static string P0B56 {
            get {
                return ResourceManager.GetString("P0B56", resourceCulture);
            }
        }
        
        internal static string P0B57 {
            get {
                return ResourceManager.GetString("P0B57", resourceCulture);
            }
        }
        
        internal static string P0B58 {
            get {
                return ResourceManager.GetString("P0B58", resourceCulture);
            }
        }
        
        internal static string P0B59 {
            get {
                return ResourceManager.GetString("P0B59", resourceCulture);
            }
        }
        
        internal static string P0B5A {
            get {
                return ResourceManager.GetString("P0B5A", resourceCulture);
            }
        }
        
        internal static string P0B5B {
            get {
                return ResourceManager.GetString("P0B5B", resourceCulture);
            }
        }
        
        internal static string P0B5C {
            get {
                return ResourceManager.GetString("P0B5C", resourceCulture);
            }
        }
        
        internal static string P0B5D {
            get {
                return ResourceManager.GetString("P0B5D", resourceCulture);
            }
        }
        
        internal static string P0B5E {
            get {
                return ResourceManager.GetString("P0B5E", resourceCulture);
            }
        }
        
        internal static string P0B5F {
            get {
                return ResourceManager.GetString("P0B5F", resourceCulture);
            }
        }
        
        internal static string P0B60 {
            get {
                return ResourceManager.GetString("P0B60", resourceCulture);
            }
        }
        
        internal static string P0B61 {
            get {
                return ResourceManager.GetString("P0B61", resourceCulture);
            }
        }
        
        internal static string P0B62 {
            get {
                return ResourceManager.GetString("P0B62", resourceCulture);
            }
        }
        
        internal static string P0B63 {
            get {
                return ResourceManager.GetString("P0B63", resourceCulture);
            }
        }
        
        internal static string P0B64 {
            get {
                return ResourceManager.GetString("P0B64", resourceCulture);
            }
        }
        
        internal static string P0B65 {
            get {
                return ResourceManager.GetString("P0B65", resourceCulture);
            }
        }
        
        internal static string P0B66 {
            get {
                return ResourceManager.GetString("P0B66", resourceCulture);
            }
        }
        
        internal static string P0B67 {
            get {
                return ResourceManager.GetString("P0B67", resourceCulture);
            }
        }
        
        internal static string P0B68 {
            get {
                return ResourceManager.GetString("P0B68", resourceCulture);
            }
        }
        
        internal static string P0B69 {
            get {
                return ResourceManager.GetString("P0B69", resourceCulture);
            }
        }
        
        internal static string P0B6A {
            get {
                return ResourceManager.GetString("P0B6A", resourceCulture);
            }
        }
        
        internal static string P0B6B {
            get {
                return ResourceManager.GetString("P0B6B", resourceCulture);
            }
        }
        
        internal static string P0B6C {
            get {
                return ResourceManager.GetString("P0B6C", resourceCulture);
            }
        }
        
        internal static string P0B6D {
            get {
                return ResourceManager.GetString("P0B6D", resourceCulture);
            }
        }
        
        internal static string P0B6E {
            get {
                return ResourceManager.GetString("P0B6E", resourceCulture);
            }
        }
        
        internal static string P0B6F {
            get {
                return ResourceManager.GetString("P0B6F", resourceCulture);
            }
        }
        
        internal static string P0B70 {
            get {
                return ResourceManager.GetString("P0B70", resourceCulture);
            }
        }
        
        internal static string P0B71 {
            get {
                return ResourceManager.GetString("P0B71", resourceCulture);
            }
        }
        
        internal static string P0B72 {
            get {
                return ResourceManager.GetString("P0B72", resourceCulture);
            }
        }
        
        internal static string P0B73 {
            get {
                return ResourceManager.GetString("P0B73", resourceCulture);
            }
        }
        
        internal static string P0B74 {
            get {
                return ResourceManager.GetString("P0B74", resourceCulture);
            }
        }
        
        internal static string P0B75 {
            get {
                return ResourceManager.GetString("P0B75", resourceCulture);
            }
        }
        
        internal static string P0B76 {
            get {
                return ResourceManager.GetString("P0B76", resourceCulture);
            }
        }
        
        internal static string P0B77 {
            get {
                return ResourceManager.GetString("P0B77", resourceCulture);
            }
        }
        
        internal static string P0B78 {
            get {
                return ResourceManager.GetString("P0B78", resourceCulture);
            }
        }
        
        internal static string P0B79 {
            get {
                return ResourceManager.GetString("P0B79", resourceCulture);
            }
        }
        
        internal static string P0B7A {
            get {
                return ResourceManager.GetString("P0B7A", resourceCulture);
            }
        }
        
        internal static string P0B7B {
            get {
                return ResourceManager.GetString("P0B7B", resourceCulture);
            }
        }
        
        internal static string P0B7C {
            get {
                return ResourceManager.GetString("P0B7C", resourceCulture);
            }
        }
        
        internal static string P0B7D {
            get {
                return ResourceManager.GetString("P0B7D", resourceCulture);
            }
        }
        
        internal static string P0B7E {
            get {
                return ResourceManager.GetString("P0B7E", resourceCulture);
            }
        }
        
        internal static string P0B7F {
            get {
                return ResourceManager.GetString("P0B7F", resourceCulture);
            }
        }
        
        internal static string P0B80 {
            get {
                return ResourceManager.GetString("P0B80", resourceCulture);
            }
        }
        
        internal static string P0B81 {
            get {
                return ResourceManager.GetString("P0B81", resourceCulture);
            }
        }
        
        internal static string P0B82 {
            get {
                return ResourceManager.GetString("P0B82", resourceCulture);
            }
        }
        
        internal static string P0B83 {
            get {
                return ResourceManager.GetString("P0B83", resourceCulture);
            }
        }
        
        internal static string P0B84 {
            get {
                return ResourceManager.GetString("P0B84", resourceCulture);
            }
        }
        
        internal static string P0B85 {
            get {
                return ResourceManager.GetString("P0B85", resourceCulture);
            }
        }
        
        internal static string P0B86 {
            get {
                return ResourceManager.GetString("P0B86", resourceCulture);
            }
        }
        
        internal static string P0B87 {
            get {
                return ResourceManager.GetString("P0B87", resourceCulture);
            }
        }
        
        internal static string P0B88 {
            get {
                return ResourceManager.GetString("P0B88", resourceCulture);
            }
        }
        
        internal static string P0B89 {
            get {
                return ResourceManager.GetString("P0B89", resourceCulture);
            }
        }
        
        internal static string P0B8A {
            get {
                return ResourceManager.GetString("P0B8A", resourceCulture);
            }
        }
        
        internal static string P0B8B {
            get {
                return ResourceManager.GetString("P0B8B", resourceCulture);
            }
        }
        
        internal static string P0B8C {
            get {
                return ResourceManager.GetString("P0B8C", resourceCulture);
            }
        }
        
        internal static string P0B8D {
            get {
                return ResourceManager.GetString("P0B8D", resourceCulture);
            }
        }
        
        internal static string P0B8E {
            get {
                return ResourceManager.GetString("P0B8E", resourceCulture);
            }
        }
        
        internal static string P0B8F {
            get {
                return ResourceManager.GetString("P0B8F", resourceCulture);
            }
        }
        
        internal static string P0B90 {
            get {
                return ResourceManager.GetString("P0B90", resourceCulture);
            }
        }
        
        internal static string P0B91 {
            get {
                return ResourceManager.GetString("P0B91", resourceCulture);
            }
        }
        
        internal static string P0B92 {
            get {
                return ResourceManager.GetString("P0B92", resourceCulture);
            }
        }
        
        internal static string P0B93 {
            get {
                return ResourceManager.GetString("P0B93", resourceCulture);
            }
        }
        
        internal static string P0B94 {
            get {
                return ResourceManager.GetString("P0B94", resourceCulture);
            }
        }
        
        internal static string P0B95 {
            get {
                return ResourceManager.GetString("P0B95", resourceCulture);
            }
        }
        
        internal static string P0B96 {
            get {
                return ResourceManager.GetString("P0B96", resourceCulture);
            }
        }
        
        internal static string P0B97 {
            get {
                return ResourceManager.GetString("P0B97", resourceCulture);
            }
        }
        
        internal static string P0B98 {
            get {
                return ResourceManager.GetString("P0B98", resourceCulture);
            }
        }
        
        internal static string P0B99 {
            get {
                return ResourceManager.GetString("P0B99", resourceCulture);
            }
        }
        
        internal static string P0B9A {
            get {
                return ResourceManager.GetString("P0B9A", resourceCulture);
            }
        }
        
        internal static string P0B9B {
            get {
                return ResourceManager.GetString("P0B9B", resourceCulture);
            }
        }
        
        internal static string P0B9C {
            get {
                return ResourceManager.GetString("P0B9C", resourceCulture);
            }
        }
        
        internal static string P0B9D {
            get {
                return ResourceManager.GetString("P0B9D", resourceCulture);
            }
        }
        
        internal static string P0B9E {
            get {
                return ResourceManager.GetString("P0B9E", resourceCulture);
            }
        }
        
        internal static string P0B9F {
            get {
                return ResourceManager.GetString("P0B9F", resourceCulture);
            }
        }
        
        internal static string P0BA0 {
            get {
                return ResourceManager.GetString("P0BA0", resourceCulture);
            }
        }
        
        internal static string P0BA1 {
            get {
                return ResourceManager.GetString("P0BA1", resourceCulture);
            }
        }
        
        internal static string P0BA2 {
            get {
                return ResourceManager.GetString("P0BA2", resourceCulture);
            }
        }
        
        internal static string P0BA3 {
            get {
                return ResourceManager.GetString("P0BA3", resourceCulture);
            }
        }
        
        internal static string P0BA4 {
            get {
                return ResourceManager.GetString("P0BA4", resourceCulture);
            }
        }
        
        internal static string P0BA5 {
            get {
                return ResourceManager.GetString("P0BA5", resourceCulture);
            }
        }
        
        internal static string P0BA6 {
            get {
                return ResourceManager.GetString("P0BA6", resourceCulture);
            }
        }
        
        internal static string P0BA7 {
            get {
                return ResourceManager.GetString("P0BA7", resourceCulture);
            }
        }
        
        internal static string P0BA8 {
            get {
                return ResourceManager.GetString("P0BA8", resourceCulture);
            }
        }
        
        internal static string P0BA9 {
            get {
                return ResourceManager.GetString("P0BA9", resourceCulture);
            }
        }
        
        internal static string P0BAA {
            get {
                return ResourceManager.GetString("P0BAA", resourceCulture);
            }
        }
        
        internal static string P0BAB {
            get {
                return ResourceManager.GetString("P0BAB", resourceCulture);
            }
        }
        
        internal static string P0BAC {
            get {
                return ResourceManager.GetString("P0BAC", resourceCulture);
            }
        }
        
        internal static string P0BAD {
            get {
                return ResourceManager.GetString("P0BAD", resourceCulture);
            }
        }
        
        internal static string P0BAE {
            get {
                return ResourceManager.GetString("P0BAE", resourceCulture);
            }
        }
        
        internal static string P0BAF {
            get {
                return ResourceManager.GetString("P0BAF", resourceCulture);
            }
        }
        
        internal static string P0BB0 {
            get {
                return ResourceManager.GetString("P0BB0", resourceCulture);
            }
        }
        
        internal static string P0BB1 {
            get {
                return ResourceManager.GetString("P0BB1", resourceCulture);
            }
        }
    }
}
