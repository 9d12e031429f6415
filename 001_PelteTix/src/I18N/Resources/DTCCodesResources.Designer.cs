namespace PelteTix.I18N.Resources {
    internal partial class DTCCodes {

        internal static string P0037 {
            get {
                return ResourceManager.GetString("P0037", resourceCulture);
            }
        }

        internal static string P0038 {
            get {
                return ResourceManager.GetString("P0038", resourceCulture);
            }
        }

        internal static string P0039 {
            get {
                return ResourceManager.GetString("P0039", resourceCulture);
            }
        }

        internal static string P003A {
            get {
                return ResourceManager.GetString("P003A", resourceCulture);
            }
        }

        internal static string P003B {
            get {
                return ResourceManager.GetString("P003B", resourceCulture);
            }
        }

        internal static string P003C {
            get {
                return ResourceManager.GetString("P003C", resourceCulture);
            }
        }

        internal static string P003D {
            get {
                return ResourceManager.GetString("P003D", resourceCulture);
            }
        }

        internal static string P003E {
            get {
                return ResourceManager.GetString("P003E", resourceCulture);
            }
        }

        internal static string P003F {
            get {
                return ResourceManager.GetString("P003F", resourceCulture);
            }
        }

        internal static string P0040 {
            get {
                return ResourceManager.GetString("P0040", resourceCulture);
            }
        }

        internal static string P0041 {
            get {
                return ResourceManager.GetString("P0041", resourceCulture);
            }
        }

        internal static string P0042 {
            get {
                return ResourceManager.GetString("P0042", resourceCulture);
            }
        }

        internal static string P0043 {
            get {
                return ResourceManager.GetString("P0043", resourceCulture);
            }
        }

        internal static string P0044 {
            get {
                return ResourceManager.GetString("P0044", resourceCulture);
            }
        }

        internal static string P0045 {
            get {
                return ResourceManager.GetString("P0045", resourceCulture);
            }
        }

        internal static string P0046 {
            get {
                return ResourceManager.GetString("P0046", resourceCulture);
            }
        }

        internal static string P0047 {
            get {
                return ResourceManager.GetString("P0047", resourceCulture);
            }
        }

        internal static string P0048 {
            get {
                return ResourceManager.GetString("P0048", resourceCulture);
            }
        }

        internal static string P0049 {
            get {
                return ResourceManager.GetString("P0049", resourceCulture);
            }
        }

        internal static string P004A {
            get {
                return ResourceManager.GetString("P004A", resourceCulture);
            }
        }

        internal static string P004B {
            get {
                return ResourceManager.GetString("P004B", resourceCulture);
            }
        }

        internal static string P004C {
            get {
                return ResourceManager.GetString("P004C", resourceCulture);
            }
        }

        internal static string P004D {
            get {
                return ResourceManager.GetString("P004D", resourceCulture);
            }
        }

        internal static string P004E {
            get {
                return ResourceManager.GetString("P004E", resourceCulture);
            }
        }

        internal static string P004F {
            get {
                return ResourceManager.GetString("P004F", resourceCulture);
            }
        }

        internal static string P0050 {
            get {
                return ResourceManager.GetString("P0050", resourceCulture);
            }
        }

        internal static string P0051 {
            get {
                return ResourceManager.GetString("P0051", resourceCulture);
            }
        }

        internal static string P0052 {
            get {
                return ResourceManager.GetString("P0052", resourceCulture);
            }
        }

        internal static string P0053 {
            get {
                return ResourceManager.GetString("P0053", resourceCulture);
            }
        }

        internal static string P0054 {
            get {
                return ResourceManager.GetString("P0054", resourceCulture);
            }
        }

        internal static string P0055 {
            get {
                return ResourceManager.GetString("P0055", resourceCulture);
            }
        }

        internal static string P0056 {
            get {
                return ResourceManager.GetString("P0056", resourceCulture);
            }
        }

        internal static string P0057 {
            get {
                return ResourceManager.GetString("P0057", resourceCulture);
            }
        }

        internal static string P0058 {
            get {
                return ResourceManager.GetString("P0058", resourceCulture);
            }
        }

        internal static string P0059 {
            get {
                return ResourceManager.GetString("P0059", resourceCulture);
            }
        }

        internal static string P005A {
            get {
                return ResourceManager.GetString("P005A", resourceCulture);
            }
        }

        internal static string P005B {
            get {
                return ResourceManager.GetString("P005B", resourceCulture);
            }
        }

        internal static string P005C {
            get {
                return ResourceManager.GetString("P005C", resourceCulture);
            }
        }

        internal static string P005D {
            get {
                return ResourceManager.GetString("P005D", resourceCulture);
            }
        }

        internal static string P005E {
            get {
                return ResourceManager.GetString("P005E", resourceCulture);
            }
        }

        internal static string P005F {
            get {
                return ResourceManager.GetString("P005F", resourceCulture);
            }
        }

        internal static string P0060 {
            get {
                return ResourceManager.GetString("P0060", resourceCulture);
            }
        }

        internal static string P0061 {
            get {
                return ResourceManager.GetString("P0061", resourceCulture);
            }
        }

        internal static string P0062 {
            get {
                return ResourceManager.GetString("P0062", resourceCulture);
            }
        }

        internal static string P0063 {
            get {
                return ResourceManager.GetString("P0063", resourceCulture);
            }
        }

        internal static string P0064 {
            get {
                return ResourceManager.GetString("P0064", resourceCulture);
            }
        }

        internal static string P0065 {
            get {
                return ResourceManager.GetString("P0065", resourceCulture);
            }
        }

        internal static string P0066 {
            get {
                return ResourceManager.GetString("P0066", resourceCulture);
            }
        }

        internal static string P0067 {
            get {
                return ResourceManager.GetString("P0067", resourceCulture);
            }
        }

        internal static string P0068 {
            get {
                return ResourceManager.GetString("P0068", resourceCulture);
            }
        }

        internal static string P0069 {
            get {
                return ResourceManager.GetString("P0069", resourceCulture);
            }
        }

        internal static string P006A {
            get {
                return ResourceManager.GetString("P006A", resourceCulture);
            }
        }

        internal static string P006B {
            get {
                return ResourceManager.GetString("P006B", resourceCulture);
            }
        }

        internal static string P006C {
            get {
                return ResourceManager.GetString("P006C", resourceCulture);
            }
        }

        internal static string P006D {
            get {
                return ResourceManager.GetString("P006D", resourceCulture);
            }
        }

        internal static string P006E {
            get {
                return ResourceManager.GetString("P006E", resourceCulture);
            }
        }

        internal static string P006F {
            get {
                return ResourceManager.GetString("P006F", resourceCulture);
            }
        }

        internal static string P0070 {
            get {
                return ResourceManager.GetString("P0070", resourceCulture);
            }
        }

        internal static string P0071 {
            get {
                return ResourceManager.GetString("P0071", resourceCulture);
            }
        }

        internal static string P0072 {
            get {
                return ResourceManager.GetString("P0072", resourceCulture);
            }
        }

        internal static string P0073 {
            get {
                return ResourceManager.GetString("P0073", resourceCulture);
            }
        }

        internal static string P0074 {
            get {
                return ResourceManager.GetString("P0074", resourceCulture);
            }
        }

        internal static string P0075 {
            get {
                return ResourceManager.GetString("P0075", resourceCulture);
            }
        }

        internal static string P0076 {
            get {
                return ResourceManager.GetString("P0076", resourceCulture);
            }
        }

        internal static string P0077 {
            get {
                return ResourceManager.GetString("P0077", resourceCulture);
            }
        }

        internal static string P0078 {
            get {
                return ResourceManager.GetString("P0078", resourceCulture);
            }
        }

        internal static string P0079 {
            get {
                return ResourceManager.GetString("P0079", resourceCulture);
            }
        }

        internal static string P007A {
            get {
                return ResourceManager.GetString("P007A", resourceCulture);
            }
        }

        internal static string P007B {
            get {
                return ResourceManager.GetString("P007B", resourceCulture);
            }
        }

        internal static string P007C {
            get {
                return ResourceManager.GetString("P007C", resourceCulture);
            }
        }

        internal static string P007D {
            get {
                return ResourceManager.GetString("P007D", resourceCulture);
            }
        }

        internal static string P007E {
            get {
                return ResourceManager.GetString("P007E", resourceCulture);
            }
        }

        internal static string P007F {
            get {
                return ResourceManager.GetString("P007F", resourceCulture);
            }
        }

        internal static string P0080 {
            get {
                return ResourceManager.GetString("P0080", resourceCulture);
            }
        }

        internal static string P0081 {
            get {
                return ResourceManager.GetString("P0081", resourceCulture);
            }
        }

        internal static string P0082 {
            get {
                return ResourceManager.GetString("P0082", resourceCulture);
            }
        }

        internal static string P0083 {
            get {
                return ResourceManager.GetString("P0083", resourceCulture);
            }
        }

        internal static string P0084 {
            get {
                return ResourceManager.GetString("P0084", resourceCulture);
            }
        }

        internal static string P0085 {
            get {
                return ResourceManager.GetString("P0085", resourceCulture);
            }
        }

        internal static string P0086 {
            get {
                return ResourceManager.GetString("P0086", resourceCulture);
            }
        }

        internal static string P0087 {
            get {
                return ResourceManager.GetString("P0087", resourceCulture);
            }
        }

        internal static string P0088 {
            get {
                return ResourceManager.GetString("P0088", resourceCulture);
            }
        }

        internal static string P0089 {
            get {
                return ResourceManager.GetString("P0089", resourceCulture);
            }
        }

        internal static string P008A {
            get {
                return ResourceManager.GetString("P008A", resourceCulture);
            }
        }

        internal static string P008B {
            get {
                return ResourceManager.GetString("P008B", resourceCulture);
            }
        }

        internal static string P008C {
            get {
                return ResourceManager.GetString("P008C", resourceCulture);
            }
        }

        internal static string P008D {
            get {
                return ResourceManager.GetString("P008D", resourceCulture);
            }
        }

        internal static string P008E {
            get {
                return ResourceManager.GetString("P008E", resourceCulture);
            }
        }

        internal static string P008F {
            get {
                return ResourceManager.GetString("P008F", resourceCulture);
            }
        }

        internal static string P0090 {
            get {
                return ResourceManager.GetString("P0090", resourceCulture);
            }
        }

        internal static string P0091 {
            get {
                return ResourceManager.GetString("P0091", resourceCulture);
            }
        }

        internal static string P0092 {
            get {
                return ResourceManager.GetString("P0092", resourceCulture);
            }
        }

        internal static string P0093 {
            get {
                return ResourceManager.GetString("P0093", resourceCulture);
            }
        }

        internal static string P0094 {
            get {
                return ResourceManager.GetString("P0094", resourceCulture);
            }
        }

        internal static string P0095 {
            get {
                return ResourceManager.GetString("P0095", resourceCulture);
            }
        }

        internal static string P0096 {
            get {
                return ResourceManager.GetString("P0096", resourceCulture);
            }
        }

        internal static string P0097 {
            get {
                return ResourceManager.GetString("P0097", resourceCulture);
            }
        }

        internal static string P0098 {
            get {
                return ResourceManager.GetString("P0098", resourceCulture);
            }
        }

        internal static string P0099 {
            get {
                return ResourceManager.GetString("P0099", resourceCulture);
            }
        }

        internal static string P009A {
            get {
                return ResourceManager.GetString("P009A", resourceCulture);
            }
        }

        internal static string P009B {
            get {
                return ResourceManager.GetString("P009B", resourceCulture);
            }
        }

        internal static string P009C {
            get {
                return ResourceManager.GetString("P009C", resourceCulture);
            }
        }

        internal static string P009D {
            get {
                return ResourceManager.GetString("P009D", resourceCulture);
            }
        }

        internal static string P009E {
            get {
                return ResourceManager.GetString("P009E", resourceCulture);
            }
        }

        internal static string P009F {
            get {
                return ResourceManager.GetString("P009F", resourceCulture);
            }
        }

        internal static string P00A0 {
            get {
                return ResourceManager.GetString("P00A0", resourceCulture);
            }
        }

        internal static string P00A1 {
            get {
                return ResourceManager.GetString("P00A1", resourceCulture);
            }
        }

        internal static string P00A2 {
            get {
                return ResourceManager.GetString("P00A2", resourceCulture);
            }
        }

        internal static string P00A3 {
            get {
                return ResourceManager.GetString("P00A3", resourceCulture);
            }
        }

        internal static string P00A4 {
            get {
                return ResourceManager.GetString("P00A4", resourceCulture);
            }
        }

        internal static string P00A5 {
            get {
                return ResourceManager.GetString("P00A5", resourceCulture);
            }
        }

        internal static string P00A6 {
            get {
                return ResourceManager.GetString("P00A6", resourceCulture);
            }
        }

        internal static string P00A7 {
            get {
                return ResourceManager.GetString("P00A7", resourceCulture);
            }
        }

        internal static string P00A8 {
            get {
                return ResourceManager.GetString("P00A8", resourceCulture);
            }
        }

        internal static string P00A9 {
            get {
                return ResourceManager.GetString("P00A9", resourceCulture);
            }
        }

        internal static string P00AA {
            get {
                return ResourceManager.GetString("P00AA", resourceCulture);
            }
        }

        internal static string P00AB {
            get {
                return ResourceManager.GetString("P00AB", resourceCulture);
            }
        }

        internal static string P00AC {
            get {
                return ResourceManager.GetString("P00AC", resourceCulture);
            }
        }

        internal static string P00AD {
            get {
                return ResourceManager.GetString("P00AD", resourceCulture);
            }
        }

        internal static string P00AE {
            get {
                return ResourceManager.GetString("P00AE", resourceCulture);
            }
        }

        internal static string P00AF {
            get {
                return ResourceManager.GetString("P00AF", resourceCulture);
            }
        }

        internal static string P00B0 {
            get {
                return ResourceManager.GetString("P00B0", resourceCulture);
            }
        }

        internal static string P00B1 {
            get {
                return ResourceManager.GetString("P00B1", resourceCulture);
            }
        }

        internal static string P00B2 {
            get {
                return ResourceManager.GetString("P00B2", resourceCulture);
            }
        }

        internal static string P00B3 {
            get {
                return ResourceManager.GetString("P00B3", resourceCulture);
            }
        }

        internal static string P00B4 {
            get {
                return ResourceManager.GetString("P00B4", resourceCulture);
            }
        }

        internal static string P00B5 {
            get {
                return ResourceManager.GetString("P00B5", resourceCulture);
            }
        }

        internal static string P00B6 {
            get {
                return ResourceManager.GetString("P00B6", resourceCulture);
            }
        }

        internal static string P00B7 {
            get {
                return ResourceManager.GetString("P00B7", resourceCulture);
            }
        }

        internal static string P00B8 {
            get {
                return ResourceManager.GetString("P00B8", resourceCulture);
            }
        }

        internal static string P00B9 {
            get {
                return ResourceManager.GetString("P00B9", resourceCulture);
            }
        }

        internal static string P00BA {
            get {
                return ResourceManager.GetString("P00BA", resourceCulture);
            }
        }

        internal static string P00BB {
            get {
                return ResourceManager.GetString("P00BB", resourceCulture);
            }
        }

        internal static string P00BC {
            get {
                return ResourceManager.GetString("P00BC", resourceCulture);
            }
        }

        internal static string P00BD {
            get {
                return ResourceManager.GetString("P00BD", resourceCulture);
            }
        }

        internal static string P00BE {
            get {
                return ResourceManager.GetString("P00BE", resourceCulture);
            }
        }

        internal static string P00BF {
            get {
                return ResourceManager.GetString("P00BF", resourceCulture);
            }
        }

        internal static string P0100 {
            get {
                return ResourceManager.GetString("P0100", resourceCulture);
            }
        }

        internal static string P0101 {
            get {
                return ResourceManager.GetString("P0101", resourceCulture);
            }
        }

        internal static string P0102 {
            get {
                return ResourceManager.GetString("P0102", resourceCulture);
            }
        }

        internal static string P0103 {
            get {
                return ResourceManager.GetString("P0103", resourceCulture);
            }
        }

        internal static string P0104 {
            get {
                return ResourceManager.GetString("P0104", resourceCulture);
            }
        }

        internal static string P0105 {
            get {
                return ResourceManager.GetString("P0105", resourceCulture);
            }
        }

        internal static string P0106 {
            get {
                return ResourceManager.GetString("P0106", resourceCulture);
            }
        }

        internal static string P0107 {
            get {
                return ResourceManager.GetString("P0107", resourceCulture);
            }
        }

        internal static string P0108 {
            get {
                return ResourceManager.GetString("P0108", resourceCulture);
            }
        }

        internal static string P0109 {
            get {
                return ResourceManager.GetString("P0109", resourceCulture);
            }
        }

        internal static string P010A {
            get {
                return ResourceManager.GetString("P010A", resourceCulture);
            }
        }

        internal static string P010B {
            get {
                return ResourceManager.GetString("P010B", resourceCulture);
            }
        }

        internal static string P010C {
            get {
                return ResourceManager.GetString("P010C", resourceCulture);
            }
        }

        internal static string P010D {
            get {
                return ResourceManager.GetString("P010D", resourceCulture);
            }
        }

        internal static string P010E {
            get {
                return ResourceManager.GetString("P010E", resourceCulture);
            }
        }

        internal static string P010F {
            get {
                return ResourceManager.GetString("P010F", resourceCulture);
            }
        }

        internal static string P0110 {
            get {
                return ResourceManager.GetString("P0110", resourceCulture);
            }
        }

        internal static string P0111 {
            get {
                return ResourceManager.GetString("P0111", resourceCulture);
            }
        }

        internal static string P0112 {
            get {
                return ResourceManager.GetString("P0112", resourceCulture);
            }
        }

        internal static string P0113 {
            get {
                return ResourceManager.GetString("P0113", resourceCulture);
            }
        }

        internal static string P0114 {
            get {
                return ResourceManager.GetString("P0114", resourceCulture);
            }
        }

        internal static string P0115 {
            get {
                return ResourceManager.GetString("P0115", resourceCulture);
            }
        }

        internal static string P0116 {
            get {
                return ResourceManager.GetString("P0116", resourceCulture);
            }
        }

        internal static string P0117 {
            get {
                return ResourceManager.GetString("P0117", resourceCulture);
            }
        }

        internal static string P0118 {
            get {
                return ResourceManager.GetString("P0118", resourceCulture);
            }
        }

        internal static string P0119 {
            get {
                return ResourceManager.GetString("P0119", resourceCulture);
            }
        }

        internal static string P011A {
            get {
                return ResourceManager.GetString("P011A", resourceCulture);
            }
        }

        internal static string P011B {
            get {
                return ResourceManager.GetString("P011B", resourceCulture);
            }
        }

        internal static string P011C {
            get {
                return ResourceManager.GetString("P011C", resourceCulture);
            }
        }

        internal static string P011D {
            get {
                return ResourceManager.GetString("P011D", resourceCulture);
            }
        }

        internal static string P0120 {
            get {
                return ResourceManager.GetString("P0120", resourceCulture);
            }
        }

        internal static string P0121 {
            get {
                return ResourceManager.GetString("P0121", resourceCulture);
            }
        }

        internal static string P0122 {
            get {
                return ResourceManager.GetString("P0122", resourceCulture);
            }
        }

        internal static string P0123 {
            get {
                return ResourceManager.GetString("P0123", resourceCulture);
            }
        }

        internal static string P0124 {
            get {
                return ResourceManager.GetString("P0124", resourceCulture);
            }
        }

        internal static string P0125 {
            get {
                return ResourceManager.GetString("P0125", resourceCulture);
            }
        }

        internal static string P0126 {
            get {
                return ResourceManager.GetString("P0126", resourceCulture);
            }
        }

        internal static string P0127 {
            get {
                return ResourceManager.GetString("P0127", resourceCulture);
            }
        }

        internal static string P0128 {
            get {
                return ResourceManager.GetString("P0128", resourceCulture);
            }
        }

        internal static string P0129 {
            get {
                return ResourceManager.GetString("P0129", resourceCulture);
            }
        }

        internal static string P012A {
            get {
                return ResourceManager.GetString("P012A", resourceCulture);
            }
        }

        internal static string P012B {
            get {
                return ResourceManager.GetString("P012B", resourceCulture);
            }
        }

        internal static string P012C {
            get {
                return ResourceManager.GetString("P012C", resourceCulture);
            }
        }

        internal static string P012D {
            get {
                return ResourceManager.GetString("P012D", resourceCulture);
            }
        }

        internal static string P012E {
            get {
                return ResourceManager.GetString("P012E", resourceCulture);
            }
        }

        internal static string P0130 {
            get {
                return ResourceManager.GetString("P0130", resourceCulture);
            }
        }

        internal static string P0131 {
            get {
                return ResourceManager.GetString("P0131", resourceCulture);
            }
        }

        internal static string P0132 {
            get {
                return ResourceManager.GetString("P0132", resourceCulture);
            }
        }

        internal static string P0133 {
            get {
                return ResourceManager.GetString("P0133", resourceCulture);
            }
        }

        internal static string P0134 {
            get {
                return ResourceManager.GetString("P0134", resourceCulture);
            }
        }

        internal static string P0135 {
            get {
                return ResourceManager.GetString("P0135", resourceCulture);
            }
        }

        internal static string P0136 {
            get {
                return ResourceManager.GetString("P0136", resourceCulture);
            }
        }

        internal static string P0137 {
            get {
                return ResourceManager.GetString("P0137", resourceCulture);
            }
        }

        internal static string P0138 {
            get {
                return ResourceManager.GetString("P0138", resourceCulture);
            }
        }

        internal static string P0139 {
            get {
                return ResourceManager.GetString("P0139", resourceCulture);
            }
        }

        internal static string P013A {
            get {
                return ResourceManager.GetString("P013A", resourceCulture);
            }
        }

        internal static string P013B {
            get {
                return ResourceManager.GetString("P013B", resourceCulture);
            }
        }

        internal static string P013C {
            get {
                return ResourceManager.GetString("P013C", resourceCulture);
            }
        }

        internal static string P013D {
            get {
                return ResourceManager.GetString("P013D", resourceCulture);
            }
        }

        internal static string P013E {
            get {
                return ResourceManager.GetString("P013E", resourceCulture);
            }
        }

        internal static string P013F {
            get {
                return ResourceManager.GetString("P013F", resourceCulture);
            }
        }

        internal static string P0140 {
            get {
                return ResourceManager.GetString("P0140", resourceCulture);
            }
        }

        internal static string P0141 {
            get {
                return ResourceManager.GetString("P0141", resourceCulture);
            }
        }

        internal static string P0142 {
            get {
                return ResourceManager.GetString("P0142", resourceCulture);
            }
        }

        internal static string P0143 {
            get {
                return ResourceManager.GetString("P0143", resourceCulture);
            }
        }

        internal static string P0144 {
            get {
                return ResourceManager.GetString("P0144", resourceCulture);
            }
        }

        internal static string P0145 {
            get {
                return ResourceManager.GetString("P0145", resourceCulture);
            }
        }

        internal static string P0146 {
            get {
                return ResourceManager.GetString("P0146", resourceCulture);
            }
        }

        internal static string P0147 {
            get {
                return ResourceManager.GetString("P0147", resourceCulture);
            }
        }

        internal static string P0148 {
            get {
                return ResourceManager.GetString("P0148", resourceCulture);
            }
        }

        internal static string P0149 {
            get {
                return ResourceManager.GetString("P0149", resourceCulture);
            }
        }

        internal static string P014A {
            get {
                return ResourceManager.GetString("P014A", resourceCulture);
            }
        }

        internal static string P014B {
            get {
                return ResourceManager.GetString("P014B", resourceCulture);
            }
        }

        internal static string P014C {
            get {
                return ResourceManager.GetString("P014C", resourceCulture);
            }
        }

        internal static string P014D {
            get {
                return ResourceManager.GetString("P014D", resourceCulture);
            }
        }

        internal static string P014E {
            get {
                return ResourceManager.GetString("P014E", resourceCulture);
            }
        }

        internal static string P014F {
            get {
                return ResourceManager.GetString("P014F", resourceCulture);
            }
        }

        internal static string P0150 {
            get {
                return ResourceManager.GetString("P0150", resourceCulture);
            }
        }

        internal static string P0151 {
            get {
                return ResourceManager.GetString("P0151", resourceCulture);
            }
        }

        internal static string P0152 {
            get {
                return ResourceManager.GetString("P0152", resourceCulture);
            }
        }

        internal static string P0153 {
            get {
                return ResourceManager.GetString("P0153", resourceCulture);
            }
        }

        internal static string P0154 {
            get {
                return ResourceManager.GetString("P0154", resourceCulture);
            }
        }

        internal static string P0155 {
            get {
                return ResourceManager.GetString("P0155", resourceCulture);
            }
        }

        internal static string P0156 {
            get {
                return ResourceManager.GetString("P0156", resourceCulture);
            }
        }

        internal static string P0157 {
            get {
                return ResourceManager.GetString("P0157", resourceCulture);
            }
        }

        internal static string P0158 {
            get {
                return ResourceManager.GetString("P0158", resourceCulture);
            }
        }

        internal static string P0159 {
            get {
                return ResourceManager.GetString("P0159", resourceCulture);
            }
        }

        internal static string P015A {
            get {
                return ResourceManager.GetString("P015A", resourceCulture);
            }
        }

        internal static string P015B {
            get {
                return ResourceManager.GetString("P015B", resourceCulture);
            }
        }

        internal static string P015C {
            get {
                return ResourceManager.GetString("P015C", resourceCulture);
            }
        }

        internal static string P015D {
            get {
                return ResourceManager.GetString("P015D", resourceCulture);
            }
        }

        internal static string P0160 {
            get {
                return ResourceManager.GetString("P0160", resourceCulture);
            }
        }

        internal static string P0161 {
            get {
                return ResourceManager.GetString("P0161", resourceCulture);
            }
        }

        internal static string P0162 {
            get {
                return ResourceManager.GetString("P0162", resourceCulture);
            }
        }

        internal static string P0163 {
            get {
                return ResourceManager.GetString("P0163", resourceCulture);
            }
        }

        internal static string P0164 {
            get {
                return ResourceManager.GetString("P0164", resourceCulture);
            }
        }

        internal static string P0165 {
            get {
                return ResourceManager.GetString("P0165", resourceCulture);
            }
        }

        internal static string P0166 {
            get {
                return ResourceManager.GetString("P0166", resourceCulture);
            }
        }

        internal static string P0167 {
            get {
                return ResourceManager.GetString("P0167", resourceCulture);
            }
        }

        internal static string P0168 {
            get {
                return ResourceManager.GetString("P0168", resourceCulture);
            }
        }

        internal static string P0169 {
            get {
                return ResourceManager.GetString("P0169", resourceCulture);
            }
        }

        internal static string P0170 {
            get {
                return ResourceManager.GetString("P0170", resourceCulture);
            }
        }

        internal static string P0171 {
            get {
                return ResourceManager.GetString("P0171", resourceCulture);
            }
        }

        internal static string P0172 {
            get {
                return ResourceManager.GetString("P0172", resourceCulture);
            }
        }

        internal static string P0173 {
            get {
                return ResourceManager.GetString("P0173", resourceCulture);
            }
        }

        internal static string P0174 {
            get {
                return ResourceManager.GetString("P0174", resourceCulture);
            }
        }

        internal static string P0175 {
            get {
                return ResourceManager.GetString("P0175", resourceCulture);
            }
        }

        internal static string P0176 {
            get {
                return ResourceManager.GetString("P0176", resourceCulture);
            }
        }

        internal static string P0177 {
            get {
                return ResourceManager.GetString("P0177", resourceCulture);
            }
        }

        internal static string P0178 {
            get {
                return ResourceManager.GetString("P0178", resourceCulture);
            }
        }

        internal static string P0179 {
            get {
                return ResourceManager.GetString("P0179", resourceCulture);
            }
        }

        internal static string P0180 {
            get {
                return ResourceManager.GetString("P0180", resourceCulture);
            }
        }

        internal static string P0181 {
            get {
                return ResourceManager.GetString("P0181", resourceCulture);
            }
        }

        internal static string P0182 {
            get {
                return ResourceManager.GetString("P0182", resourceCulture);
            }
        }

        internal static string P0183 {
            get {
                return ResourceManager.GetString("P0183", resourceCulture);
            }
        }

        internal static string P0184 {
            get {
                return ResourceManager.GetString("P0184", resourceCulture);
            }
        }

        internal static string P0185 {
            get {
                return ResourceManager.GetString("P0185", resourceCulture);
            }
        }

        internal static string P0186 {
            get {
                return ResourceManager.GetString("P0186", resourceCulture);
            }
        }

        internal static string P0187 {
            get {
                return ResourceManager.GetString("P0187", resourceCulture);
            }
        }

        internal static string P0188 {
            get {
                return ResourceManager.GetString("P0188", resourceCulture);
            }
        }

        internal static string P0189 {
            get {
                return ResourceManager.GetString("P0189", resourceCulture);
            }
        }

        internal static string P018A {
            get {
                return ResourceManager.GetString("P018A", resourceCulture);
            }
        }

        internal static string P018B {
            get {
                return ResourceManager.GetString("P018B", resourceCulture);
            }
        }

        internal static string P018C {
            get {
                return ResourceManager.GetString("P018C", resourceCulture);
            }
        }

        internal static string P018D {
            get {
                return ResourceManager.GetString("P018D", resourceCulture);
            }
        }

        internal static string P018E {
            get {
                return ResourceManager.GetString("P018E", resourceCulture);
            }
        }

        internal static string P018F {
            get {
                return ResourceManager.GetString("P018F", resourceCulture);
            }
        }

        internal static string P0190 {
            get {
                return ResourceManager.GetString("P0190", resourceCulture);
            }
        }

        internal static string P0191 {
            get {
                return ResourceManager.GetString("P0191", resourceCulture);
            }
        }

        internal static string P0192 {
            get {
                return ResourceManager.GetString("P0192", resourceCulture);
            }
        }

        internal static string P0193 {
            get {
                return ResourceManager.GetString("P0193", resourceCulture);
            }
        }

        internal static string P0194 {
            get {
                return ResourceManager.GetString("P0194", resourceCulture);
            }
        }

        internal static string P0195 {
            get {
                return ResourceManager.GetString("P0195", resourceCulture);
            }
        }

        internal static string P0196 {
            get {
                return ResourceManager.GetString("P0196", resourceCulture);
            }
        }

        internal static string P0197 {
            get {
                return ResourceManager.GetString("P0197", resourceCulture);
            }
        }

        internal static string P0198 {
            get {
                return ResourceManager.GetString("P0198", resourceCulture);
            }
        }

        internal static string P0199 {
            get {
                return ResourceManager.GetString("P0199", resourceCulture);
            }
        }

        internal static string P0200 {
            get {
                return ResourceManager.GetString("P0200", resourceCulture);
            }
        }

        internal static string P0201 {
            get {
                return ResourceManager.GetString("P0201", resourceCulture);
            }
        }

        internal static string P0202 {
            get {
                return ResourceManager.GetString("P0202", resourceCulture);
            }
        }

        internal static string P0203 {
            get {
                return ResourceManager.GetString("P0203", resourceCulture);
            }
        }

        internal static string P0204 {
            get {
                return ResourceManager.GetString("P0204", resourceCulture);
            }
        }

        internal static string P0205 {
            get {
                return ResourceManager.GetString("P0205", resourceCulture);
            }
        }

        internal static string P0206 {
            get {
                return ResourceManager.GetString("P0206", resourceCulture);
            }
        }

        internal static string P0207 {
            get {
                return ResourceManager.GetString("P0207", resourceCulture);
            }
        }

        internal static string P0208 {
            get {
                return ResourceManager.GetString("P0208", resourceCulture);
            }
        }

        internal static string P0209 {
            get {
                return ResourceManager.GetString("P0209", resourceCulture);
            }
        }

        internal static string P020A {
            get {
                return ResourceManager.GetString("P020A", resourceCulture);
            }
        }

        internal static string P020B {
            get {
                return ResourceManager.GetString("P020B", resourceCulture);
            }
        }
    }
}
