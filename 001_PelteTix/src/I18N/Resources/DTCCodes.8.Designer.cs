namespace PelteTix.I18N.Resources {
    internal partial class DTCCodes {
        
        internal static string P0BB2 {
            get {
                return ResourceManager.GetString("P0BB2", resourceCulture);
            }
        }
        
        internal static string P0BB3 {
            get {
                return ResourceManager.GetString("P0BB3", resourceCulture);
            }
        }
        
        internal static string P0BB4 {
            get {
                return ResourceManager.GetString("P0BB4", resourceCulture);
            }
        }
        
        internal static string P0BB5 {
            get {
                return ResourceManager.GetString("P0BB5", resourceCulture);
            }
        }
        
        internal static string P0BB6 {
            get {
                return ResourceManager.GetString("P0BB6", resourceCulture);
            }
        }
        
        internal static string P0BB7 {
            get {
                return ResourceManager.GetString("P0BB7", resourceCulture);
            }
        }
        
        internal static string P0BB8 {
            get {
                return ResourceManager.GetString("P0BB8", resourceCulture);
            }
        }
        
        internal static string P0BB9 {
            get {
                return ResourceManager.GetString("P0BB9", resourceCulture);
            }
        }
        
        internal static string P0BBA {
            get {
                return ResourceManager.GetString("P0BBA", resourceCulture);
            }
        }
        
        internal static string P0BBB {
            get {
                return ResourceManager.GetString("P0BBB", resourceCulture);
            }
        }
        
        internal static string P0BBC {
            get {
                return ResourceManager.GetString("P0BBC", resourceCulture);
            }
        }
        
        internal static string P0BBD {
            get {
                return ResourceManager.GetString("P0BBD", resourceCulture);
            }
        }
        
        internal static string P0BBE {
            get {
                return ResourceManager.GetString("P0BBE", resourceCulture);
            }
        }
        
        internal static string P0BBF {
            get {
                return ResourceManager.GetString("P0BBF", resourceCulture);
            }
        }
        
        internal static string P0BC0 {
            get {
                return ResourceManager.GetString("P0BC0", resourceCulture);
            }
        }
        
        internal static string P0BC1 {
            get {
                return ResourceManager.GetString("P0BC1", resourceCulture);
            }
        }
        
        internal static string P0BC2 {
            get {
                return ResourceManager.GetString("P0BC2", resourceCulture);
            }
        }
        
        internal static string P0BC3 {
            get {
                return ResourceManager.GetString("P0BC3", resourceCulture);
            }
        }
        
        internal static string P0BC4 {
            get {
                return ResourceManager.GetString("P0BC4", resourceCulture);
            }
        }
        
        internal static string P0BC5 {
            get {
                return ResourceManager.GetString("P0BC5", resourceCulture);
            }
        }
        
        internal static string P0BC6 {
            get {
                return ResourceManager.GetString("P0BC6", resourceCulture);
            }
        }
        
        internal static string P0BC7 {
            get {
                return ResourceManager.GetString("P0BC7", resourceCulture);
            }
        }
        
        internal static string P0BC8 {
            get {
                return ResourceManager.GetString("P0BC8", resourceCulture);
            }
        }
        
        internal static string P0BC9 {
            get {
                return ResourceManager.GetString("P0BC9", resourceCulture);
            }
        }
        
        internal static string P0BCA {
            get {
                return ResourceManager.GetString("P0BCA", resourceCulture);
            }
        }
        
        internal static string P0BCB {
            get {
                return ResourceManager.GetString("P0BCB", resourceCulture);
            }
        }
        
        internal static string P0BCC {
            get {
                return ResourceManager.GetString("P0BCC", resourceCulture);
            }
        }
        
        internal static string P0BCD {
            get {
                return ResourceManager.GetString("P0BCD", resourceCulture);
            }
        }
        
        internal static string P0BCE {
            get {
                return ResourceManager.GetString("P0BCE", resourceCulture);
            }
        }
        
        internal static string P0BCF {
            get {
                return ResourceManager.GetString("P0BCF", resourceCulture);
            }
        }
        
        internal static string P0BD0 {
            get {
                return ResourceManager.GetString("P0BD0", resourceCulture);
            }
        }
        
        internal static string P0BD1 {
            get {
                return ResourceManager.GetString("P0BD1", resourceCulture);
            }
        }
        
        internal static string P0BD2 {
            get {
                return ResourceManager.GetString("P0BD2", resourceCulture);
            }
        }
        
        internal static string P0BD3 {
            get {
                return ResourceManager.GetString("P0BD3", resourceCulture);
            }
        }
        
        internal static string P0BD4 {
            get {
                return ResourceManager.GetString("P0BD4", resourceCulture);
            }
        }
        
        internal static string P0BD5 {
            get {
                return ResourceManager.GetString("P0BD5", resourceCulture);
            }
        }
        
        internal static string P0BD6 {
            get {
                return ResourceManager.GetString("P0BD6", resourceCulture);
            }
        }
        
        internal static string P0BD7 {
            get {
                return ResourceManager.GetString("P0BD7", resourceCulture);
            }
        }
        
        internal static string P0BD8 {
            get {
                return ResourceManager.GetString("P0BD8", resourceCulture);
            }
        }
        
        internal static string P0BD9 {
            get {
                return ResourceManager.GetString("P0BD9", resourceCulture);
            }
        }
        
        internal static string P0BDA {
            get {
                return ResourceManager.GetString("P0BDA", resourceCulture);
            }
        }
        
        internal static string P0BDB {
            get {
                return ResourceManager.GetString("P0BDB", resourceCulture);
            }
        }
        
        internal static string P0BDC {
            get {
                return ResourceManager.GetString("P0BDC", resourceCulture);
            }
        }
        
        internal static string P0BDD {
            get {
                return ResourceManager.GetString("P0BDD", resourceCulture);
            }
        }
        
        internal static string P0BDE {
            get {
                return ResourceManager.GetString("P0BDE", resourceCulture);
            }
        }
        
        internal static string P0BDF {
            get {
                return ResourceManager.GetString("P0BDF", resourceCulture);
            }
        }
        
        internal static string P0BE0 {
            get {
                return ResourceManager.GetString("P0BE0", resourceCulture);
            }
        }
        
        internal static string P0BE1 {
            get {
                return ResourceManager.GetString("P0BE1", resourceCulture);
            }
        }
        
        internal static string P0BE2 {
            get {
                return ResourceManager.GetString("P0BE2", resourceCulture);
            }
        }
        
        internal static string P0BE3 {
            get {
                return ResourceManager.GetString("P0BE3", resourceCulture);
            }
        }
        
        internal static string P0BE4 {
            get {
                return ResourceManager.GetString("P0BE4", resourceCulture);
            }
        }
        
        internal static string P0BE5 {
            get {
                return ResourceManager.GetString("P0BE5", resourceCulture);
            }
        }
        
        internal static string P0BE6 {
            get {
                return ResourceManager.GetString("P0BE6", resourceCulture);
            }
        }
        
        internal static string P0BE7 {
            get {
                return ResourceManager.GetString("P0BE7", resourceCulture);
            }
        }
        
        internal static string P0BE8 {
            get {
                return ResourceManager.GetString("P0BE8", resourceCulture);
            }
        }
        
        internal static string P0BE9 {
            get {
                return ResourceManager.GetString("P0BE9", resourceCulture);
            }
        }
        
        internal static string P0BEA {
            get {
                return ResourceManager.GetString("P0BEA", resourceCulture);
            }
        }
        
        internal static string P0BEB {
            get {
                return ResourceManager.GetString("P0BEB", resourceCulture);
            }
        }
        
        internal static string P0BEC {
            get {
                return ResourceManager.GetString("P0BEC", resourceCulture);
            }
        }
        
        internal static string P0BED {
            get {
                return ResourceManager.GetString("P0BED", resourceCulture);
            }
        }
        
        internal static string P0BEE {
            get {
                return ResourceManager.GetString("P0BEE", resourceCulture);
            }
        }
        
        internal static string P0BEF {
            get {
                return ResourceManager.GetString("P0BEF", resourceCulture);
            }
        }
        
        internal static string P0BF0 {
            get {
                return ResourceManager.GetString("P0BF0", resourceCulture);
            }
        }
        
        internal static string P0BF1 {
            get {
                return ResourceManager.GetString("P0BF1", resourceCulture);
            }
        }
        
        internal static string P0BF2 {
            get {
                return ResourceManager.GetString("P0BF2", resourceCulture);
            }
        }
        
        internal static string P0BF3 {
            get {
                return ResourceManager.GetString("P0BF3", resourceCulture);
            }
        }
        
        internal static string P0BF4 {
            get {
                return ResourceManager.GetString("P0BF4", resourceCulture);
            }
        }
        
        internal static string P0BF5 {
            get {
                return ResourceManager.GetString("P0BF5", resourceCulture);
            }
        }
        
        internal static string P0BF6 {
            get {
                return ResourceManager.GetString("P0BF6", resourceCulture);
            }
        }
        
        internal static string P0BF7 {
            get {
                return ResourceManager.GetString("P0BF7", resourceCulture);
            }
        }
        
        internal static string P0BF8 {
            get {
                return ResourceManager.GetString("P0BF8", resourceCulture);
            }
        }
        
        internal static string P0BF9 {
            get {
                return ResourceManager.GetString("P0BF9", resourceCulture);
            }
        }
        
        internal static string P0BFA {
            get {
                return ResourceManager.GetString("P0BFA", resourceCulture);
            }
        }
        
        internal static string P0BFB {
            get {
                return ResourceManager.GetString("P0BFB", resourceCulture);
            }
        }
        
        internal static string P0BFC {
            get {
                return ResourceManager.GetString("P0BFC", resourceCulture);
            }
        }
        
        internal static string P0BFD {
            get {
                return ResourceManager.GetString("P0BFD", resourceCulture);
            }
        }
        
        internal static string P0BFE {
            get {
                return ResourceManager.GetString("P0BFE", resourceCulture);
            }
        }
        
        internal static string P0BFF {
            get {
                return ResourceManager.GetString("P0BFF", resourceCulture);
            }
        }
        
        internal static string P0C00 {
            get {
                return ResourceManager.GetString("P0C00", resourceCulture);
            }
        }
        
        internal static string P0C01 {
            get {
                return ResourceManager.GetString("P0C01", resourceCulture);
            }
        }
        
        internal static string P0C02 {
            get {
                return ResourceManager.GetString("P0C02", resourceCulture);
            }
        }
        
        internal static string P0C03 {
            get {
                return ResourceManager.GetString("P0C03", resourceCulture);
            }
        }
        
        internal static string P0C04 {
            get {
                return ResourceManager.GetString("P0C04", resourceCulture);
            }
        }
        
        internal static string P0C05 {
            get {
                return ResourceManager.GetString("P0C05", resourceCulture);
            }
        }
        
        internal static string P0C06 {
            get {
                return ResourceManager.GetString("P0C06", resourceCulture);
            }
        }
        
        internal static string P0C07 {
            get {
                return ResourceManager.GetString("P0C07", resourceCulture);
            }
        }
        
        internal static string P0C08 {
            get {
                return ResourceManager.GetString("P0C08", resourceCulture);
            }
        }
        
        internal static string P0C09 {
            get {
                return ResourceManager.GetString("P0C09", resourceCulture);
            }
        }
        
        internal static string P0C0A {
            get {
                return ResourceManager.GetString("P0C0A", resourceCulture);
            }
        }
        
        internal static string P0C0B {
            get {
                return ResourceManager.GetString("P0C0B", resourceCulture);
            }
        }
        
        internal static string P0C0C {
            get {
                return ResourceManager.GetString("P0C0C", resourceCulture);
            }
        }
        
        internal static string P0C0D {
            get {
                return ResourceManager.GetString("P0C0D", resourceCulture);
            }
        }
        
        internal static string P0C0E {
            get {
                return ResourceManager.GetString("P0C0E", resourceCulture);
            }
        }
        
        internal static string P0C0F {
            get {
                return ResourceManager.GetString("P0C0F", resourceCulture);
            }
        }
        
        internal static string P0C10 {
            get {
                return ResourceManager.GetString("P0C10", resourceCulture);
            }
        }
        
        internal static string P0C11 {
            get {
                return ResourceManager.GetString("P0C11", resourceCulture);
            }
        }
        
        internal static string P0C12 {
            get {
                return ResourceManager.GetString("P0C12", resourceCulture);
            }
        }
        
        internal static string P0C13 {
            get {
                return ResourceManager.GetString("P0C13", resourceCulture);
            }
        }
        
        internal static string P0C14 {
            get {
                return ResourceManager.GetString("P0C14", resourceCulture);
            }
        }
        
        internal static string P0C15 {
            get {
                return ResourceManager.GetString("P0C15", resourceCulture);
            }
        }
        
        internal static string P0C16 {
            get {
                return ResourceManager.GetString("P0C16", resourceCulture);
            }
        }
        
        internal static string P0C17 {
            get {
                return ResourceManager.GetString("P0C17", resourceCulture);
            }
        }
        
        internal static string P0C18 {
            get {
                return ResourceManager.GetString("P0C18", resourceCulture);
            }
        }
        
        internal static string P0C19 {
            get {
                return ResourceManager.GetString("P0C19", resourceCulture);
            }
        }
        
        internal static string P0C1A {
            get {
                return ResourceManager.GetString("P0C1A", resourceCulture);
            }
        }
        
        internal static string P0C1B {
            get {
                return ResourceManager.GetString("P0C1B", resourceCulture);
            }
        }
        
        internal static string P0C1C {
            get {
                return ResourceManager.GetString("P0C1C", resourceCulture);
            }
        }
        
        internal static string P0C1D {
            get {
                return ResourceManager.GetString("P0C1D", resourceCulture);
            }
        }
        
        internal static string P0C1E {
            get {
                return ResourceManager.GetString("P0C1E", resourceCulture);
            }
        }
        
        internal static string P0C1F {
            get {
                return ResourceManager.GetString("P0C1F", resourceCulture);
            }
        }
        
        internal static string P0C20 {
            get {
                return ResourceManager.GetString("P0C20", resourceCulture);
            }
        }
        
        internal static string P0C21 {
            get {
                return ResourceManager.GetString("P0C21", resourceCulture);
            }
        }
        
        internal static string P0C22 {
            get {
                return ResourceManager.GetString("P0C22", resourceCulture);
            }
        }
        
        internal static string P0C23 {
            get {
                return ResourceManager.GetString("P0C23", resourceCulture);
            }
        }
        
        internal static string P0C24 {
            get {
                return ResourceManager.GetString("P0C24", resourceCulture);
            }
        }
        
        internal static string P0C25 {
            get {
                return ResourceManager.GetString("P0C25", resourceCulture);
            }
        }
        
        internal static string P0C26 {
            get {
                return ResourceManager.GetString("P0C26", resourceCulture);
            }
        }
        
        internal static string P0C27 {
            get {
                return ResourceManager.GetString("P0C27", resourceCulture);
            }
        }
        
        internal static string P0C28 {
            get {
                return ResourceManager.GetString("P0C28", resourceCulture);
            }
        }
        
        internal static string P0C29 {
            get {
                return ResourceManager.GetString("P0C29", resourceCulture);
            }
        }
        
        internal static string P0C2A {
            get {
                return ResourceManager.GetString("P0C2A", resourceCulture);
            }
        }
        
        internal static string P0C2B {
            get {
                return ResourceManager.GetString("P0C2B", resourceCulture);
            }
        }
        
        internal static string P0C2C {
            get {
                return ResourceManager.GetString("P0C2C", resourceCulture);
            }
        }
        
        internal static string P0C2D {
            get {
                return ResourceManager.GetString("P0C2D", resourceCulture);
            }
        }
        
        internal static string P0C2E {
            get {
                return ResourceManager.GetString("P0C2E", resourceCulture);
            }
        }
        
        internal static string P0C2F {
            get {
                return ResourceManager.GetString("P0C2F", resourceCulture);
            }
        }
        
        internal static string P0C30 {
            get {
                return ResourceManager.GetString("P0C30", resourceCulture);
            }
        }
        
        internal static string P0C31 {
            get {
                return ResourceManager.GetString("P0C31", resourceCulture);
            }
        }
        
        internal static string P0C32 {
            get {
                return ResourceManager.GetString("P0C32", resourceCulture);
            }
        }
        
        internal static string P0C33 {
            get {
                return ResourceManager.GetString("P0C33", resourceCulture);
            }
        }
        
        internal static string P0C34 {
            get {
                return ResourceManager.GetString("P0C34", resourceCulture);
            }
        }
        
        internal static string P0C35 {
            get {
                return ResourceManager.GetString("P0C35", resourceCulture);
            }
        }
        
        internal static string P0C36 {
            get {
                return ResourceManager.GetString("P0C36", resourceCulture);
            }
        }
        
        internal static string P0C37 {
            get {
                return ResourceManager.GetString("P0C37", resourceCulture);
            }
        }
        
        internal static string P0C38 {
            get {
                return ResourceManager.GetString("P0C38", resourceCulture);
            }
        }
        
        internal static string P0C39 {
            get {
                return ResourceManager.GetString("P0C39", resourceCulture);
            }
        }
        
        internal static string P0C3A {
            get {
                return ResourceManager.GetString("P0C3A", resourceCulture);
            }
        }
        
        internal static string P0C3B {
            get {
                return ResourceManager.GetString("P0C3B", resourceCulture);
            }
        }
        
        internal static string P0C3C {
            get {
                return ResourceManager.GetString("P0C3C", resourceCulture);
            }
        }
        
        internal static string P0C3D {
            get {
                return ResourceManager.GetString("P0C3D", resourceCulture);
            }
        }
        
        internal static string P0C3E {
            get {
                return ResourceManager.GetString("P0C3E", resourceCulture);
            }
        }
        
        internal static string P0C3F {
            get {
                return ResourceManager.GetString("P0C3F", resourceCulture);
            }
        }
        
        internal static string P0C40 {
            get {
                return ResourceManager.GetString("P0C40", resourceCulture);
            }
        }
        
        internal static string P0C41 {
            get {
                return ResourceManager.GetString("P0C41", resourceCulture);
            }
        }
        
        internal static string P0C42 {
            get {
                return ResourceManager.GetString("P0C42", resourceCulture);
            }
        }
        
        internal static string P0C43 {
            get {
                return ResourceManager.GetString("P0C43", resourceCulture);
            }
        }
        
        internal static string P0C44 {
            get {
                return ResourceManager.GetString("P0C44", resourceCulture);
            }
        }
        
        internal static string P0C45 {
            get {
                return ResourceManager.GetString("P0C45", resourceCulture);
            }
        }
        
        internal static string P0C46 {
            get {
                return ResourceManager.GetString("P0C46", resourceCulture);
            }
        }
        
        internal static string P0C47 {
            get {
                return ResourceManager.GetString("P0C47", resourceCulture);
            }
        }
        
        internal static string P0C48 {
            get {
                return ResourceManager.GetString("P0C48", resourceCulture);
            }
        }
        
        internal static string P0C49 {
            get {
                return ResourceManager.GetString("P0C49", resourceCulture);
            }
        }
        
        internal static string P0C4A {
            get {
                return ResourceManager.GetString("P0C4A", resourceCulture);
            }
        }
        
        internal static string P0C4B {
            get {
                return ResourceManager.GetString("P0C4B", resourceCulture);
            }
        }
        
        internal static string P0C4C {
            get {
                return ResourceManager.GetString("P0C4C", resourceCulture);
            }
        }
        
        internal static string P0C4D {
            get {
                return ResourceManager.GetString("P0C4D", resourceCulture);
            }
        }
        
        internal static string P0C4E {
            get {
                return ResourceManager.GetString("P0C4E", resourceCulture);
            }
        }
        
        internal static string P0C4F {
            get {
                return ResourceManager.GetString("P0C4F", resourceCulture);
            }
        }
        
        internal static string P0C50 {
            get {
                return ResourceManager.GetString("P0C50", resourceCulture);
            }
        }
        
        internal static string P0C51 {
            get {
                return ResourceManager.GetString("P0C51", resourceCulture);
            }
        }
        
        internal static string P0C52 {
            get {
                return ResourceManager.GetString("P0C52", resourceCulture);
            }
        }
        
        internal static string P0C53 {
            get {
                return ResourceManager.GetString("P0C53", resourceCulture);
            }
        }
        
        internal static string P0C54 {
            get {
                return ResourceManager.GetString("P0C54", resourceCulture);
            }
        }
        
        internal static string P0C55 {
            get {
                return ResourceManager.GetString("P0C55", resourceCulture);
            }
        }
        
        internal static string P0C56 {
            get {
                return ResourceManager.GetString("P0C56", resourceCulture);
            }
        }
        
        internal static string P0C57 {
            get {
                return ResourceManager.GetString("P0C57", resourceCulture);
            }
        }
        
        internal static string P0C58 {
            get {
                return ResourceManager.GetString("P0C58", resourceCulture);
            }
        }
        
        internal static string P0C59 {
            get {
                return ResourceManager.GetString("P0C59", resourceCulture);
            }
        }
        
        internal static string P0C5A {
            get {
                return ResourceManager.GetString("P0C5A", resourceCulture);
            }
        }
        
        internal static string P0C5B {
            get {
                return ResourceManager.GetString("P0C5B", resourceCulture);
            }
        }
        
        internal static string P0C5C {
            get {
                return ResourceManager.GetString("P0C5C", resourceCulture);
            }
        }
        
        internal static string P0C5D {
            get {
                return ResourceManager.GetString("P0C5D", resourceCulture);
            }
        }
        
        internal static string P0C5E {
            get {
                return ResourceManager.GetString("P0C5E", resourceCulture);
            }
        }
        
        internal static string P0C5F {
            get {
                return ResourceManager.GetString("P0C5F", resourceCulture);
            }
        }
        
        internal static string P0C60 {
            get {
                return ResourceManager.GetString("P0C60", resourceCulture);
            }
        }
        
        internal static string P0C61 {
            get {
                return ResourceManager.GetString("P0C61", resourceCulture);
            }
        }
        
        internal static string P0C62 {
            get {
                return ResourceManager.GetString("P0C62", resourceCulture);
            }
        }
        
        internal static string P0C63 {
            get {
                return ResourceManager.GetString("P0C63", resourceCulture);
            }
        }
        
        internal static string P0C64 {
            get {
                return ResourceManager.GetString("P0C64", resourceCulture);
            }
        }
        
        internal static string P0C65 {
            get {
                return ResourceManager.GetString("P0C65", resourceCulture);
            }
        }
        
        internal static string P0C66 {
            get {
                return ResourceManager.GetString("P0C66", resourceCulture);
            }
        }
        
        internal static string P0C67 {
            get {
                return ResourceManager.GetString("P0C67", resourceCulture);
            }
        }
        
        internal static string P0C68 {
            get {
                return ResourceManager.GetString("P0C68", resourceCulture);
            }
        }
        
        internal static string P0C69 {
            get {
                return ResourceManager.GetString("P0C69", resourceCulture);
            }
        }
        
        internal static string P0C6A {
            get {
                return ResourceManager.GetString("P0C6A", resourceCulture);
            }
        }
        
        internal static string P0C6B {
            get {
                return ResourceManager.GetString("P0C6B", resourceCulture);
            }
        }
        
        internal static string P0C6C {
            get {
                return ResourceManager.GetString("P0C6C", resourceCulture);
            }
        }
        
        internal static string P0C6D {
            get {
                return ResourceManager.GetString("P0C6D", resourceCulture);
            }
        }
        
        internal static string P0C6E {
            get {
                return ResourceManager.GetString("P0C6E", resourceCulture);
            }
        }
        
        internal static string P0C6F {
            get {
                return ResourceManager.GetString("P0C6F", resourceCulture);
            }
        }
        
        internal static string P0C70 {
            get {
                return ResourceManager.GetString("P0C70", resourceCulture);
            }
        }
        
        internal static string P0C71 {
            get {
                return ResourceManager.GetString("P0C71", resourceCulture);
            }
        }
        
        internal static string P0C72 {
            get {
                return ResourceManager.GetString("P0C72", resourceCulture);
            }
        }
        
        internal static string P0C73 {
            get {
                return ResourceManager.GetString("P0C73", resourceCulture);
            }
        }
        
        internal static string P0C74 {
            get {
                return ResourceManager.GetString("P0C74", resourceCulture);
            }
        }
        
        internal static string P0C75 {
            get {
                return ResourceManager.GetString("P0C75", resourceCulture);
            }
        }
        
        internal static string P0C76 {
            get {
                return ResourceManager.GetString("P0C76", resourceCulture);
            }
        }
        
        internal static string P0C77 {
            get {
                return ResourceManager.GetString("P0C77", resourceCulture);
            }
        }
        
        internal static string P0C78 {
            get {
                return ResourceManager.GetString("P0C78", resourceCulture);
            }
        }
        
        internal static string P0C79 {
            get {
                return ResourceManager.GetString("P0C79", resourceCulture);
            }
        }
        
        internal static string P0C7A {
            get {
                return ResourceManager.GetString("P0C7A", resourceCulture);
            }
        }
        
        internal static string P0C7B {
            get {
                return ResourceManager.GetString("P0C7B", resourceCulture);
            }
        }
        
        internal static string P0C7C {
            get {
                return ResourceManager.GetString("P0C7C", resourceCulture);
            }
        }
        
        internal static string P0C7D {
            get {
                return ResourceManager.GetString("P0C7D", resourceCulture);
            }
        }
        
        internal static string P0C7E {
            get {
                return ResourceManager.GetString("P0C7E", resourceCulture);
            }
        }
        
        internal static string P0C7F {
            get {
                return ResourceManager.GetString("P0C7F", resourceCulture);
            }
        }
        
        internal static string P0C80 {
            get {
                return ResourceManager.GetString("P0C80", resourceCulture);
            }
        }
        
        internal static string P0C81 {
            get {
                return ResourceManager.GetString("P0C81", resourceCulture);
            }
        }
        
        internal static string P0C82 {
            get {
                return ResourceManager.GetString("P0C82", resourceCulture);
            }
        }
        
        internal static string P0C83 {
            get {
                return ResourceManager.GetString("P0C83", resourceCulture);
            }
        }
        
        internal static string P0C84 {
            get {
                return ResourceManager.GetString("P0C84", resourceCulture);
            }
        }
        
        internal static string P0C85 {
            get {
                return ResourceManager.GetString("P0C85", resourceCulture);
            }
        }
        
        internal static string P0C86 {
            get {
                return ResourceManager.GetString("P0C86", resourceCulture);
            }
        }
        
        internal static string P0C87 {
            get {
                return ResourceManager.GetString("P0C87", resourceCulture);
            }
        }
        
        internal static string P2000 {
            get {
                return ResourceManager.GetString("P2000", resourceCulture);
            }
        }
        
        internal static string P2001 {
            get {
                return ResourceManager.GetString("P2001", resourceCulture);
            }
        }
        
        internal static string P2002 {
            get {
                return ResourceManager.GetString("P2002", resourceCulture);
            }
        }
        
        internal static string P2003 {
            get {
                return ResourceManager.GetString("P2003", resourceCulture);
            }
        }
        
        internal static string P2004 {
            get {
                return ResourceManager.GetString("P2004", resourceCulture);
            }
        }
        
        internal static string P2005 {
            get {
                return ResourceManager.GetString("P2005", resourceCulture);
            }
        }
        
        internal static string P2006 {
            get {
                return ResourceManager.GetString("P2006", resourceCulture);
            }
        }
        
        internal static string P2007 {
            get {
                return ResourceManager.GetString("P2007", resourceCulture);
            }
        }
        
        internal static string P2008 {
            get {
                return ResourceManager.GetString("P2008", resourceCulture);
            }
        }
        
        internal static string P2009 {
            get {
                return ResourceManager.GetString("P2009", resourceCulture);
            }
        }
        
        internal static string P200A {
            get {
                return ResourceManager.GetString("P200A", resourceCulture);
            }
        }
        
        internal static string P200B {
            get {
                return ResourceManager.GetString("P200B", resourceCulture);
            }
        }
        
        internal static string P200C {
            get {
                return ResourceManager.GetString("P200C", resourceCulture);
            }
        }
        
        internal static string P200D {
            get {
                return ResourceManager.GetString("P200D", resourceCulture);
            }
        }
        
        internal static string P200E {
            get {
                return ResourceManager.GetString("P200E", resourceCulture);
            }
        }
        
        internal static string P200F {
            get {
                return ResourceManager.GetString("P200F", resourceCulture);
            }
        }
        
        internal static string P2010 {
            get {
                return ResourceManager.GetString("P2010", resourceCulture);
            }
        }
        
        internal static string P2011 {
            get {
                return ResourceManager.GetString("P2011", resourceCulture);
            }
        }
        
        internal static string P2012 {
            get {
                return ResourceManager.GetString("P2012", resourceCulture);
            }
        }
        
        internal static string P2013 {
            get {
                return ResourceManager.GetString("P2013", resourceCulture);
            }
        }
        
        internal static string P2014 {
            get {
                return ResourceManager.GetString("P2014", resourceCulture);
            }
        }
        
        internal static string P2015 {
            get {
                return ResourceManager.GetString("P2015", resourceCulture);
            }
        }
        
        internal static string P2016 {
            get {
                return ResourceManager.GetString("P2016", resourceCulture);
            }
        }
        
        internal static string P2017 {
            get {
                return ResourceManager.GetString("P2017", resourceCulture);
            }
        }
        
        internal static string P2018 {
            get {
                return ResourceManager.GetString("P2018", resourceCulture);
            }
        }
        
        internal static string P2019 {
            get {
                return ResourceManager.GetString("P2019", resourceCulture);
            }
        }
        
        internal static string P201A {
            get {
                return ResourceManager.GetString("P201A", resourceCulture);
            }
        }
        
        internal static string P2020 {
            get {
                return ResourceManager.GetString("P2020", resourceCulture);
            }
        }
        
        internal static string P2021 {
            get {
                return ResourceManager.GetString("P2021", resourceCulture);
            }
        }
        
        internal static string P2022 {
            get {
                return ResourceManager.GetString("P2022", resourceCulture);
            }
        }
        
        internal static string P2023 {
            get {
                return ResourceManager.GetString("P2023", resourceCulture);
            }
        }
        
        internal static string P2024 {
            get {
                return ResourceManager.GetString("P2024", resourceCulture);
            }
        }
        
        internal static string P2025 {
            get {
                return ResourceManager.GetString("P2025", resourceCulture);
            }
        }
        
        internal static string P2026 {
            get {
                return ResourceManager.GetString("P2026", resourceCulture);
            }
        }
        
        internal static string P2027 {
            get {
                return ResourceManager.GetString("P2027", resourceCulture);
            }
        }
        
        internal static string P2028 {
            get {
                return ResourceManager.GetString("P2028", resourceCulture);
            }
        }
        
        internal static string P2029 {
            get {
                return ResourceManager.GetString("P2029", resourceCulture);
            }
        }
        
        internal static string P202A {
            get {
                return ResourceManager.GetString("P202A", resourceCulture);
            }
        }
        
        internal static string P202B {
            get {
                return ResourceManager.GetString("P202B", resourceCulture);
            }
        }
        
        internal static string P202C {
            get {
                return ResourceManager.GetString("P202C", resourceCulture);
            }
        }
        
        internal static string P202D {
            get {
                return ResourceManager.GetString("P202D", resourceCulture);
            }
        }
        
        internal static string P202E {
            get {
                return ResourceManager.GetString("P202E", resourceCulture);
            }
        }
        
        internal static string P202F {
            get {
                return ResourceManager.GetString("P202F", resourceCulture);
            }
        }
        
        internal static string P2030 {
            get {
                return ResourceManager.GetString("P2030", resourceCulture);
            }
        }
        
        internal static string P2031 {
            get {
                return ResourceManager.GetString("P2031", resourceCulture);
            }
        }
        
        internal static string P2032 {
            get {
                return ResourceManager.GetString("P2032", resourceCulture);
            }
        }
        
        internal static string P2033 {
            get {
                return ResourceManager.GetString("P2033", resourceCulture);
            }
        }
        
        internal static string P2034 {
            get {
                return ResourceManager.GetString("P2034", resourceCulture);
            }
        }
        
        internal static string P2035 {
            get {
                return ResourceManager.GetString("P2035", resourceCulture);
            }
        }
        
        internal static string P2036 {
            get {
                return ResourceManager.GetString("P2036", resourceCulture);
            }
        }
        
        internal static string P2037 {
            get {
                return ResourceManager.GetString("P2037", resourceCulture);
            }
        }
        
        internal static string P2038 {
            get {
                return ResourceManager.GetString("P2038", resourceCulture);
            }
        }
        
        internal static string P2039 {
            get {
                return ResourceManager.GetString("P2039", resourceCulture);
            }
        }
        
        internal static string P203A {
            get {
                return ResourceManager.GetString("P203A", resourceCulture);
            }
        }
        
        internal static string P203B {
            get {
                return ResourceManager.GetString("P203B", resourceCulture);
            }
        }
        
        internal static string P203C {
            get {
                return ResourceManager.GetString("P203C", resourceCulture);
            }
        }
        
        internal static string P203D {
            get {
                return ResourceManager.GetString("P203D", resourceCulture);
            }
        }
        
        internal static string P203E {
            get {
                return ResourceManager.GetString("P203E", resourceCulture);
            }
        }
        
        internal static string P203F {
            get {
                return ResourceManager.GetString("P203F", resourceCulture);
            }
        }
    }
}
