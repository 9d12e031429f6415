namespace PelteTix.I18N.Resources {
    internal partial class DTCCodes {
        
        internal static string P2040 {
            get {
                return ResourceManager.GetString("P2040", resourceCulture);
            }
        }
        
        internal static string P2041 {
            get {
                return ResourceManager.GetString("P2041", resourceCulture);
            }
        }
        
        internal static string P2042 {
            get {
                return ResourceManager.GetString("P2042", resourceCulture);
            }
        }
        
        internal static string P2043 {
            get {
                return ResourceManager.GetString("P2043", resourceCulture);
            }
        }
        
        internal static string P2044 {
            get {
                return ResourceManager.GetString("P2044", resourceCulture);
            }
        }
        
        internal static string P2045 {
            get {
                return ResourceManager.GetString("P2045", resourceCulture);
            }
        }
        
        internal static string P2046 {
            get {
                return ResourceManager.GetString("P2046", resourceCulture);
            }
        }
        
        internal static string P2047 {
            get {
                return ResourceManager.GetString("P2047", resourceCulture);
            }
        }
        
        internal static string P2048 {
            get {
                return ResourceManager.GetString("P2048", resourceCulture);
            }
        }
        
        internal static string P2049 {
            get {
                return ResourceManager.GetString("P2049", resourceCulture);
            }
        }
        
        internal static string P204A {
            get {
                return ResourceManager.GetString("P204A", resourceCulture);
            }
        }
        
        internal static string P204B {
            get {
                return ResourceManager.GetString("P204B", resourceCulture);
            }
        }
        
        internal static string P204C {
            get {
                return ResourceManager.GetString("P204C", resourceCulture);
            }
        }
        
        internal static string P204D {
            get {
                return ResourceManager.GetString("P204D", resourceCulture);
            }
        }
        
        internal static string P204E {
            get {
                return ResourceManager.GetString("P204E", resourceCulture);
            }
        }
        
        internal static string P204F {
            get {
                return ResourceManager.GetString("P204F", resourceCulture);
            }
        }
        
        internal static string P2050 {
            get {
                return ResourceManager.GetString("P2050", resourceCulture);
            }
        }
        
        internal static string P2051 {
            get {
                return ResourceManager.GetString("P2051", resourceCulture);
            }
        }
        
        internal static string P2052 {
            get {
                return ResourceManager.GetString("P2052", resourceCulture);
            }
        }
        
        internal static string P2053 {
            get {
                return ResourceManager.GetString("P2053", resourceCulture);
            }
        }
        
        internal static string P2054 {
            get {
                return ResourceManager.GetString("P2054", resourceCulture);
            }
        }
        
        internal static string P2055 {
            get {
                return ResourceManager.GetString("P2055", resourceCulture);
            }
        }
        
        internal static string P2056 {
            get {
                return ResourceManager.GetString("P2056", resourceCulture);
            }
        }
        
        internal static string P2057 {
            get {
                return ResourceManager.GetString("P2057", resourceCulture);
            }
        }
        
        internal static string P2058 {
            get {
                return ResourceManager.GetString("P2058", resourceCulture);
            }
        }
        
        internal static string P2059 {
            get {
                return ResourceManager.GetString("P2059", resourceCulture);
            }
        }
        
        internal static string P205A {
            get {
                return ResourceManager.GetString("P205A", resourceCulture);
            }
        }
        
        internal static string P205B {
            get {
                return ResourceManager.GetString("P205B", resourceCulture);
            }
        }
        
        internal static string P205C {
            get {
                return ResourceManager.GetString("P205C", resourceCulture);
            }
        }
        
        internal static string P205D {
            get {
                return ResourceManager.GetString("P205D", resourceCulture);
            }
        }
        
        internal static string P205E {
            get {
                return ResourceManager.GetString("P205E", resourceCulture);
            }
        }
        
        internal static string P205F {
            get {
                return ResourceManager.GetString("P205F", resourceCulture);
            }
        }
        
        internal static string P2060 {
            get {
                return ResourceManager.GetString("P2060", resourceCulture);
            }
        }
        
        internal static string P2061 {
            get {
                return ResourceManager.GetString("P2061", resourceCulture);
            }
        }
        
        internal static string P2062 {
            get {
                return ResourceManager.GetString("P2062", resourceCulture);
            }
        }
        
        internal static string P2063 {
            get {
                return ResourceManager.GetString("P2063", resourceCulture);
            }
        }
        
        internal static string P2064 {
            get {
                return ResourceManager.GetString("P2064", resourceCulture);
            }
        }
        
        internal static string P2065 {
            get {
                return ResourceManager.GetString("P2065", resourceCulture);
            }
        }
        
        internal static string P2066 {
            get {
                return ResourceManager.GetString("P2066", resourceCulture);
            }
        }
        
        internal static string P2067 {
            get {
                return ResourceManager.GetString("P2067", resourceCulture);
            }
        }
        
        internal static string P2068 {
            get {
                return ResourceManager.GetString("P2068", resourceCulture);
            }
        }
        
        internal static string P2069 {
            get {
                return ResourceManager.GetString("P2069", resourceCulture);
            }
        }
        
        internal static string P206A {
            get {
                return ResourceManager.GetString("P206A", resourceCulture);
            }
        }
        
        internal static string P206B {
            get {
                return ResourceManager.GetString("P206B", resourceCulture);
            }
        }
        
        internal static string P206C {
            get {
                return ResourceManager.GetString("P206C", resourceCulture);
            }
        }
        
        internal static string P206D {
            get {
                return ResourceManager.GetString("P206D", resourceCulture);
            }
        }
        
        internal static string P206E {
            get {
                return ResourceManager.GetString("P206E", resourceCulture);
            }
        }
        
        internal static string P206F {
            get {
                return ResourceManager.GetString("P206F", resourceCulture);
            }
        }
        
        internal static string P2070 {
            get {
                return ResourceManager.GetString("P2070", resourceCulture);
            }
        }
        
        internal static string P2071 {
            get {
                return ResourceManager.GetString("P2071", resourceCulture);
            }
        }
        
        internal static string P2072 {
            get {
                return ResourceManager.GetString("P2072", resourceCulture);
            }
        }
        
        internal static string P2073 {
            get {
                return ResourceManager.GetString("P2073", resourceCulture);
            }
        }
        
        internal static string P2074 {
            get {
                return ResourceManager.GetString("P2074", resourceCulture);
            }
        }
        
        internal static string P2075 {
            get {
                return ResourceManager.GetString("P2075", resourceCulture);
            }
        }
        
        internal static string P2076 {
            get {
                return ResourceManager.GetString("P2076", resourceCulture);
            }
        }
        
        internal static string P2077 {
            get {
                return ResourceManager.GetString("P2077", resourceCulture);
            }
        }
        
        internal static string P2078 {
            get {
                return ResourceManager.GetString("P2078", resourceCulture);
            }
        }
        
        internal static string P2079 {
            get {
                return ResourceManager.GetString("P2079", resourceCulture);
            }
        }
        
        internal static string P207A {
            get {
                return ResourceManager.GetString("P207A", resourceCulture);
            }
        }
        
        internal static string P207B {
            get {
                return ResourceManager.GetString("P207B", resourceCulture);
            }
        }
        
        internal static string P207C {
            get {
                return ResourceManager.GetString("P207C", resourceCulture);
            }
        }
        
        internal static string P207D {
            get {
                return ResourceManager.GetString("P207D", resourceCulture);
            }
        }
        
        internal static string P207E {
            get {
                return ResourceManager.GetString("P207E", resourceCulture);
            }
        }
        
        internal static string P207F {
            get {
                return ResourceManager.GetString("P207F", resourceCulture);
            }
        }
        
        internal static string P2080 {
            get {
                return ResourceManager.GetString("P2080", resourceCulture);
            }
        }
        
        internal static string P2081 {
            get {
                return ResourceManager.GetString("P2081", resourceCulture);
            }
        }
        
        internal static string P2082 {
            get {
                return ResourceManager.GetString("P2082", resourceCulture);
            }
        }
        
        internal static string P2083 {
            get {
                return ResourceManager.GetString("P2083", resourceCulture);
            }
        }
        
        internal static string P2084 {
            get {
                return ResourceManager.GetString("P2084", resourceCulture);
            }
        }
        
        internal static string P2085 {
            get {
                return ResourceManager.GetString("P2085", resourceCulture);
            }
        }
        
        internal static string P2086 {
            get {
                return ResourceManager.GetString("P2086", resourceCulture);
            }
        }
        
        internal static string P2087 {
            get {
                return ResourceManager.GetString("P2087", resourceCulture);
            }
        }
        
        internal static string P2088 {
            get {
                return ResourceManager.GetString("P2088", resourceCulture);
            }
        }
        
        internal static string P2089 {
            get {
                return ResourceManager.GetString("P2089", resourceCulture);
            }
        }
        
        internal static string P208A {
            get {
                return ResourceManager.GetString("P208A", resourceCulture);
            }
        }
        
        internal static string P208B {
            get {
                return ResourceManager.GetString("P208B", resourceCulture);
            }
        }
        
        internal static string P208C {
            get {
                return ResourceManager.GetString("P208C", resourceCulture);
            }
        }
        
        internal static string P208D {
            get {
                return ResourceManager.GetString("P208D", resourceCulture);
            }
        }
        
        internal static string P208E {
            get {
                return ResourceManager.GetString("P208E", resourceCulture);
            }
        }
        
        internal static string P208F {
            get {
                return ResourceManager.GetString("P208F", resourceCulture);
            }
        }
        
        internal static string P2090 {
            get {
                return ResourceManager.GetString("P2090", resourceCulture);
            }
        }
        
        internal static string P2091 {
            get {
                return ResourceManager.GetString("P2091", resourceCulture);
            }
        }
        
        internal static string P2092 {
            get {
                return ResourceManager.GetString("P2092", resourceCulture);
            }
        }
        
        internal static string P2093 {
            get {
                return ResourceManager.GetString("P2093", resourceCulture);
            }
        }
        
        internal static string P2094 {
            get {
                return ResourceManager.GetString("P2094", resourceCulture);
            }
        }
        
        internal static string P2095 {
            get {
                return ResourceManager.GetString("P2095", resourceCulture);
            }
        }
        
        internal static string P2096 {
            get {
                return ResourceManager.GetString("P2096", resourceCulture);
            }
        }
        
        internal static string P2097 {
            get {
                return ResourceManager.GetString("P2097", resourceCulture);
            }
        }
        
        internal static string P2098 {
            get {
                return ResourceManager.GetString("P2098", resourceCulture);
            }
        }
        
        internal static string P2099 {
            get {
                return ResourceManager.GetString("P2099", resourceCulture);
            }
        }
        
        internal static string P209A {
            get {
                return ResourceManager.GetString("P209A", resourceCulture);
            }
        }
        
        internal static string P209B {
            get {
                return ResourceManager.GetString("P209B", resourceCulture);
            }
        }
        
        internal static string P209C {
            get {
                return ResourceManager.GetString("P209C", resourceCulture);
            }
        }
        
        internal static string P209D {
            get {
                return ResourceManager.GetString("P209D", resourceCulture);
            }
        }
        
        internal static string P209E {
            get {
                return ResourceManager.GetString("P209E", resourceCulture);
            }
        }
        
        internal static string P209F {
            get {
                return ResourceManager.GetString("P209F", resourceCulture);
            }
        }
        
        internal static string P20A0 {
            get {
                return ResourceManager.GetString("P20A0", resourceCulture);
            }
        }
        
        internal static string P20A1 {
            get {
                return ResourceManager.GetString("P20A1", resourceCulture);
            }
        }
        
        internal static string P20A2 {
            get {
                return ResourceManager.GetString("P20A2", resourceCulture);
            }
        }
        
        internal static string P20A3 {
            get {
                return ResourceManager.GetString("P20A3", resourceCulture);
            }
        }
        
        internal static string P20A4 {
            get {
                return ResourceManager.GetString("P20A4", resourceCulture);
            }
        }
        
        internal static string P20A5 {
            get {
                return ResourceManager.GetString("P20A5", resourceCulture);
            }
        }
        
        internal static string P20A6 {
            get {
                return ResourceManager.GetString("P20A6", resourceCulture);
            }
        }
        
        internal static string P20A7 {
            get {
                return ResourceManager.GetString("P20A7", resourceCulture);
            }
        }
        
        internal static string P20A8 {
            get {
                return ResourceManager.GetString("P20A8", resourceCulture);
            }
        }
        
        internal static string P20A9 {
            get {
                return ResourceManager.GetString("P20A9", resourceCulture);
            }
        }
        
        internal static string P20AA {
            get {
                return ResourceManager.GetString("P20AA", resourceCulture);
            }
        }
        
        internal static string P20AB {
            get {
                return ResourceManager.GetString("P20AB", resourceCulture);
            }
        }
        
        internal static string P20AC {
            get {
                return ResourceManager.GetString("P20AC", resourceCulture);
            }
        }
        
        internal static string P20AD {
            get {
                return ResourceManager.GetString("P20AD", resourceCulture);
            }
        }
        
        internal static string P20AE {
            get {
                return ResourceManager.GetString("P20AE", resourceCulture);
            }
        }
        
        internal static string P20AF {
            get {
                return ResourceManager.GetString("P20AF", resourceCulture);
            }
        }
        
        internal static string P20B0 {
            get {
                return ResourceManager.GetString("P20B0", resourceCulture);
            }
        }
        
        internal static string P20B1 {
            get {
                return ResourceManager.GetString("P20B1", resourceCulture);
            }
        }
        
        internal static string P20B2 {
            get {
                return ResourceManager.GetString("P20B2", resourceCulture);
            }
        }
        
        internal static string P20B3 {
            get {
                return ResourceManager.GetString("P20B3", resourceCulture);
            }
        }
        
        internal static string P20B4 {
            get {
                return ResourceManager.GetString("P20B4", resourceCulture);
            }
        }
        
        internal static string P20B5 {
            get {
                return ResourceManager.GetString("P20B5", resourceCulture);
            }
        }
        
        internal static string P20B6 {
            get {
                return ResourceManager.GetString("P20B6", resourceCulture);
            }
        }
        
        internal static string P20B7 {
            get {
                return ResourceManager.GetString("P20B7", resourceCulture);
            }
        }
        
        internal static string P20B8 {
            get {
                return ResourceManager.GetString("P20B8", resourceCulture);
            }
        }
        
        internal static string P20B9 {
            get {
                return ResourceManager.GetString("P20B9", resourceCulture);
            }
        }
        
        internal static string P20BA {
            get {
                return ResourceManager.GetString("P20BA", resourceCulture);
            }
        }
        
        internal static string P20BB {
            get {
                return ResourceManager.GetString("P20BB", resourceCulture);
            }
        }
        
        internal static string P20BC {
            get {
                return ResourceManager.GetString("P20BC", resourceCulture);
            }
        }
        
        internal static string P20BD {
            get {
                return ResourceManager.GetString("P20BD", resourceCulture);
            }
        }
        
        internal static string P20BE {
            get {
                return ResourceManager.GetString("P20BE", resourceCulture);
            }
        }
        
        internal static string P20BF {
            get {
                return ResourceManager.GetString("P20BF", resourceCulture);
            }
        }
        
        internal static string P20C0 {
            get {
                return ResourceManager.GetString("P20C0", resourceCulture);
            }
        }
        
        internal static string P20C1 {
            get {
                return ResourceManager.GetString("P20C1", resourceCulture);
            }
        }
        
        internal static string P20C2 {
            get {
                return ResourceManager.GetString("P20C2", resourceCulture);
            }
        }
        
        internal static string P20C3 {
            get {
                return ResourceManager.GetString("P20C3", resourceCulture);
            }
        }
        
        internal static string P20C4 {
            get {
                return ResourceManager.GetString("P20C4", resourceCulture);
            }
        }
        
        internal static string P20C5 {
            get {
                return ResourceManager.GetString("P20C5", resourceCulture);
            }
        }
        
        internal static string P20C6 {
            get {
                return ResourceManager.GetString("P20C6", resourceCulture);
            }
        }
        
        internal static string P20C7 {
            get {
                return ResourceManager.GetString("P20C7", resourceCulture);
            }
        }
        
        internal static string P20C8 {
            get {
                return ResourceManager.GetString("P20C8", resourceCulture);
            }
        }
        
        internal static string P20C9 {
            get {
                return ResourceManager.GetString("P20C9", resourceCulture);
            }
        }
        
        internal static string P20CA {
            get {
                return ResourceManager.GetString("P20CA", resourceCulture);
            }
        }
        
        internal static string P20CB {
            get {
                return ResourceManager.GetString("P20CB", resourceCulture);
            }
        }
        
        internal static string P20CC {
            get {
                return ResourceManager.GetString("P20CC", resourceCulture);
            }
        }
        
        internal static string P20CD {
            get {
                return ResourceManager.GetString("P20CD", resourceCulture);
            }
        }
        
        internal static string P20CE {
            get {
                return ResourceManager.GetString("P20CE", resourceCulture);
            }
        }
        
        internal static string P20CF {
            get {
                return ResourceManager.GetString("P20CF", resourceCulture);
            }
        }
        
        internal static string P20D0 {
            get {
                return ResourceManager.GetString("P20D0", resourceCulture);
            }
        }
        
        internal static string P20D1 {
            get {
                return ResourceManager.GetString("P20D1", resourceCulture);
            }
        }
        
        internal static string P20D3 {
            get {
                return ResourceManager.GetString("P20D3", resourceCulture);
            }
        }
        
        internal static string P20D4 {
            get {
                return ResourceManager.GetString("P20D4", resourceCulture);
            }
        }
        
        internal static string P20D6 {
            get {
                return ResourceManager.GetString("P20D6", resourceCulture);
            }
        }
        
        internal static string P20D7 {
            get {
                return ResourceManager.GetString("P20D7", resourceCulture);
            }
        }
        
        internal static string P20D8 {
            get {
                return ResourceManager.GetString("P20D8", resourceCulture);
            }
        }
        
        internal static string P20D9 {
            get {
                return ResourceManager.GetString("P20D9", resourceCulture);
            }
        }
        
        internal static string P20DA {
            get {
                return ResourceManager.GetString("P20DA", resourceCulture);
            }
        }
        
        internal static string P20DB {
            get {
                return ResourceManager.GetString("P20DB", resourceCulture);
            }
        }
        
        internal static string P20DC {
            get {
                return ResourceManager.GetString("P20DC", resourceCulture);
            }
        }
        
        internal static string P20DD {
            get {
                return ResourceManager.GetString("P20DD", resourceCulture);
            }
        }
        
        internal static string P20DE {
            get {
                return ResourceManager.GetString("P20DE", resourceCulture);
            }
        }
        
        internal static string P20DF {
            get {
                return ResourceManager.GetString("P20DF", resourceCulture);
            }
        }
        
        internal static string P20E0 {
            get {
                return ResourceManager.GetString("P20E0", resourceCulture);
            }
        }
        
        internal static string P20E1 {
            get {
                return ResourceManager.GetString("P20E1", resourceCulture);
            }
        }
        
        internal static string P20E2 {
            get {
                return ResourceManager.GetString("P20E2", resourceCulture);
            }
        }
        
        internal static string P20E3 {
            get {
                return ResourceManager.GetString("P20E3", resourceCulture);
            }
        }
        
        internal static string P20E4 {
            get {
                return ResourceManager.GetString("P20E4", resourceCulture);
            }
        }
        
        internal static string P20E5 {
            get {
                return ResourceManager.GetString("P20E5", resourceCulture);
            }
        }
        
        internal static string P20E6 {
            get {
                return ResourceManager.GetString("P20E6", resourceCulture);
            }
        }
        
        internal static string P20E7 {
            get {
                return ResourceManager.GetString("P20E7", resourceCulture);
            }
        }
        
        internal static string P20E8 {
            get {
                return ResourceManager.GetString("P20E8", resourceCulture);
            }
        }
        
        internal static string P20E9 {
            get {
                return ResourceManager.GetString("P20E9", resourceCulture);
            }
        }
        
        internal static string P20EA {
            get {
                return ResourceManager.GetString("P20EA", resourceCulture);
            }
        }
        
        internal static string P20EB {
            get {
                return ResourceManager.GetString("P20EB", resourceCulture);
            }
        }
        
        internal static string P20EC {
            get {
                return ResourceManager.GetString("P20EC", resourceCulture);
            }
        }
        
        internal static string P20ED {
            get {
                return ResourceManager.GetString("P20ED", resourceCulture);
            }
        }
        
        internal static string P20EE {
            get {
                return ResourceManager.GetString("P20EE", resourceCulture);
            }
        }
        
        internal static string P20EF {
            get {
                return ResourceManager.GetString("P20EF", resourceCulture);
            }
        }
        
        internal static string P20F0 {
            get {
                return ResourceManager.GetString("P20F0", resourceCulture);
            }
        }
        
        internal static string P20F1 {
            get {
                return ResourceManager.GetString("P20F1", resourceCulture);
            }
        }
        
        internal static string P20F2 {
            get {
                return ResourceManager.GetString("P20F2", resourceCulture);
            }
        }
        
        internal static string P20F3 {
            get {
                return ResourceManager.GetString("P20F3", resourceCulture);
            }
        }
        
        internal static string P20F4 {
            get {
                return ResourceManager.GetString("P20F4", resourceCulture);
            }
        }
        
        internal static string P20F5 {
            get {
                return ResourceManager.GetString("P20F5", resourceCulture);
            }
        }
        
        internal static string P20F6 {
            get {
                return ResourceManager.GetString("P20F6", resourceCulture);
            }
        }
        
        internal static string P20F7 {
            get {
                return ResourceManager.GetString("P20F7", resourceCulture);
            }
        }
        
        internal static string P2100 {
            get {
                return ResourceManager.GetString("P2100", resourceCulture);
            }
        }
        
        internal static string P2101 {
            get {
                return ResourceManager.GetString("P2101", resourceCulture);
            }
        }
        
        internal static string P2102 {
            get {
                return ResourceManager.GetString("P2102", resourceCulture);
            }
        }
        
        internal static string P2103 {
            get {
                return ResourceManager.GetString("P2103", resourceCulture);
            }
        }
        
        internal static string P2104 {
            get {
                return ResourceManager.GetString("P2104", resourceCulture);
            }
        }
        
        internal static string P2105 {
            get {
                return ResourceManager.GetString("P2105", resourceCulture);
            }
        }
        
        internal static string P2106 {
            get {
                return ResourceManager.GetString("P2106", resourceCulture);
            }
        }
        
        internal static string P2107 {
            get {
                return ResourceManager.GetString("P2107", resourceCulture);
            }
        }
        
        internal static string P2108 {
            get {
                return ResourceManager.GetString("P2108", resourceCulture);
            }
        }
        
        internal static string P2109 {
            get {
                return ResourceManager.GetString("P2109", resourceCulture);
            }
        }
        
        internal static string P210A {
            get {
                return ResourceManager.GetString("P210A", resourceCulture);
            }
        }
        
        internal static string P210B {
            get {
                return ResourceManager.GetString("P210B", resourceCulture);
            }
        }
        
        internal static string P210C {
            get {
                return ResourceManager.GetString("P210C", resourceCulture);
            }
        }
        
        internal static string P210D {
            get {
                return ResourceManager.GetString("P210D", resourceCulture);
            }
        }
        
        internal static string P210E {
            get {
                return ResourceManager.GetString("P210E", resourceCulture);
            }
        }
        
        internal static string P210F {
            get {
                return ResourceManager.GetString("P210F", resourceCulture);
            }
        }
        
        internal static string P2110 {
            get {
                return ResourceManager.GetString("P2110", resourceCulture);
            }
        }
        
        internal static string P2111 {
            get {
                return ResourceManager.GetString("P2111", resourceCulture);
            }
        }
        
        internal static string P2112 {
            get {
                return ResourceManager.GetString("P2112", resourceCulture);
            }
        }
        
        internal static string P2113 {
            get {
                return ResourceManager.GetString("P2113", resourceCulture);
            }
        }
        
        internal static string P2114 {
            get {
                return ResourceManager.GetString("P2114", resourceCulture);
            }
        }
        
        internal static string P2115 {
            get {
                return ResourceManager.GetString("P2115", resourceCulture);
            }
        }
        
        internal static string P2116 {
            get {
                return ResourceManager.GetString("P2116", resourceCulture);
            }
        }
        
        internal static string P2117 {
            get {
                return ResourceManager.GetString("P2117", resourceCulture);
            }
        }
        
        internal static string P2118 {
            get {
                return ResourceManager.GetString("P2118", resourceCulture);
            }
        }
        
        internal static string P2119 {
            get {
                return ResourceManager.GetString("P2119", resourceCulture);
            }
        }
        
        internal static string P2120 {
            get {
                return ResourceManager.GetString("P2120", resourceCulture);
            }
        }
        
        internal static string P2121 {
            get {
                return ResourceManager.GetString("P2121", resourceCulture);
            }
        }
        
        internal static string P2122 {
            get {
                return ResourceManager.GetString("P2122", resourceCulture);
            }
        }
        
        internal static string P2123 {
            get {
                return ResourceManager.GetString("P2123", resourceCulture);
            }
        }
        
        internal static string P2124 {
            get {
                return ResourceManager.GetString("P2124", resourceCulture);
            }
        }
        
        internal static string P2125 {
            get {
                return ResourceManager.GetString("P2125", resourceCulture);
            }
        }
        
        internal static string P2126 {
            get {
                return ResourceManager.GetString("P2126", resourceCulture);
            }
        }
        
        internal static string P2127 {
            get {
                return ResourceManager.GetString("P2127", resourceCulture);
            }
        }
        
        internal static string P2128 {
            get {
                return ResourceManager.GetString("P2128", resourceCulture);
            }
        }
        
        internal static string P2129 {
            get {
                return ResourceManager.GetString("P2129", resourceCulture);
            }
        }
        
        internal static string P212A {
            get {
                return ResourceManager.GetString("P212A", resourceCulture);
            }
        }
        
        internal static string P212B {
            get {
                return ResourceManager.GetString("P212B", resourceCulture);
            }
        }
        
        internal static string P212C {
            get {
                return ResourceManager.GetString("P212C", resourceCulture);
            }
        }
        
        internal static string P212D {
            get {
                return ResourceManager.GetString("P212D", resourceCulture);
            }
        }
        
        internal static string P212E {
            get {
                return ResourceManager.GetString("P212E", resourceCulture);
            }
        }
        
        internal static string P2130 {
            get {
                return ResourceManager.GetString("P2130", resourceCulture);
            }
        }
        
        internal static string P2131 {
            get {
                return ResourceManager.GetString("P2131", resourceCulture);
            }
        }
        
        internal static string P2132 {
            get {
                return ResourceManager.GetString("P2132", resourceCulture);
            }
        }
        
        internal static string P2133 {
            get {
                return ResourceManager.GetString("P2133", resourceCulture);
            }
        }
        
        internal static string P2134 {
            get {
                return ResourceManager.GetString("P2134", resourceCulture);
            }
        }
        
        internal static string P2135 {
            get {
                return ResourceManager.GetString("P2135", resourceCulture);
            }
        }
        
        internal static string P2136 {
            get {
                return ResourceManager.GetString("P2136", resourceCulture);
            }
        }
        
        internal static string P2137 {
            get {
                return ResourceManager.GetString("P2137", resourceCulture);
            }
        }
        
        internal static string P2138 {
            get {
                return ResourceManager.GetString("P2138", resourceCulture);
            }
        }
        
        internal static string P2139 {
            get {
                return ResourceManager.GetString("P2139", resourceCulture);
            }
        }
        
        internal static string P213A {
            get {
                return ResourceManager.GetString("P213A", resourceCulture);
            }
        }
        
        internal static string P213B {
            get {
                return ResourceManager.GetString("P213B", resourceCulture);
            }
        }
        
        internal static string P213C {
            get {
                return ResourceManager.GetString("P213C", resourceCulture);
            }
        }
        
        internal static string P213D {
            get {
                return ResourceManager.GetString("P213D", resourceCulture);
            }
        }
        
        internal static string P213E {
            get {
                return ResourceManager.GetString("P213E", resourceCulture);
            }
        }
        
        internal static string P213F {
            get {
                return ResourceManager.GetString("P213F", resourceCulture);
            }
        }
        
        internal static string P2140 {
            get {
                return ResourceManager.GetString("P2140", resourceCulture);
            }
        }
        
        internal static string P2141 {
            get {
                return ResourceManager.GetString("P2141", resourceCulture);
            }
        }
        
        internal static string P2142 {
            get {
                return ResourceManager.GetString("P2142", resourceCulture);
            }
        }
        
        internal static string P2143 {
            get {
                return ResourceManager.GetString("P2143", resourceCulture);
            }
        }
        
        internal static string P2144 {
            get {
                return ResourceManager.GetString("P2144", resourceCulture);
            }
        }
        
        internal static string P2145 {
            get {
                return ResourceManager.GetString("P2145", resourceCulture);
            }
        }
        
        internal static string P2146 {
            get {
                return ResourceManager.GetString("P2146", resourceCulture);
            }
        }
        
        internal static string P2147 {
            get {
                return ResourceManager.GetString("P2147", resourceCulture);
            }
        }
        
        internal static string P2148 {
            get {
                return ResourceManager.GetString("P2148", resourceCulture);
            }
        }
        
        internal static string P2149 {
            get {
                return ResourceManager.GetString("P2149", resourceCulture);
            }
        }
        
        internal static string P214C {
            get {
                return ResourceManager.GetString("P214C", resourceCulture);
            }
        }
        
        internal static string P214D {
            get {
                return ResourceManager.GetString("P214D", resourceCulture);
            }
        }
        
        internal static string P2150 {
            get {
                return ResourceManager.GetString("P2150", resourceCulture);
            }
        }
        
        internal static string P2151 {
            get {
                return ResourceManager.GetString("P2151", resourceCulture);
            }
        }
        
        internal static string P2152 {
            get {
                return ResourceManager.GetString("P2152", resourceCulture);
            }
        }
        
        internal static string P2153 {
            get {
                return ResourceManager.GetString("P2153", resourceCulture);
            }
        }
        
        internal static string P2154 {
            get {
                return ResourceManager.GetString("P2154", resourceCulture);
            }
        }
        
        internal static string P2155 {
            get {
                return ResourceManager.GetString("P2155", resourceCulture);
            }
        }
        
        internal static string P2156 {
            get {
                return ResourceManager.GetString("P2156", resourceCulture);
            }
        }
        
        internal static string P2157 {
            get {
                return ResourceManager.GetString("P2157", resourceCulture);
            }
        }
        
        internal static string P2158 {
            get {
                return ResourceManager.GetString("P2158", resourceCulture);
            }
        }
        
        internal static string P2159 {
            get {
                return ResourceManager.GetString("P2159", resourceCulture);
            }
        }
        
        internal static string P215A {
            get {
                return ResourceManager.GetString("P215A", resourceCulture);
            }
        }
        
        internal static string P215B {
            get {
                return ResourceManager.GetString("P215B", resourceCulture);
            }
        }
        
        internal static string P215C {
            get {
                return ResourceManager.GetString("P215C", resourceCulture);
            }
        }
        
        internal static string P2160 {
            get {
                return ResourceManager.GetString("P2160", resourceCulture);
            }
        }
        
        internal static string P2161 {
            get {
                return ResourceManager.GetString("P2161", resourceCulture);
            }
        }
        
        internal static string P2162 {
            get {
                return ResourceManager.GetString("P2162", resourceCulture);
            }
        }
        
        internal static string P2163 {
            get {
                return ResourceManager.GetString("P2163", resourceCulture);
            }
        }
        
        internal static string P2164 {
            get {
                return ResourceManager.GetString("P2164", resourceCulture);
            }
        }
        
        internal static string P2164_ {
            get {
                return ResourceManager.GetString("P2164 ", resourceCulture);
            }
        }
        
        internal static string P2165 {
            get {
                return ResourceManager.GetString("P2165", resourceCulture);
            }
        }
        
        internal static string P2166 {
            get {
                return ResourceManager.GetString("P2166", resourceCulture);
            }
        }
        
        internal static string P2167 {
            get {
                return ResourceManager.GetString("P2167", resourceCulture);
            }
        }
        
        internal static string P2168 {
            get {
                return ResourceManager.GetString("P2168", resourceCulture);
            }
        }
        
        internal static string P2169 {
            get {
                return ResourceManager.GetString("P2169", resourceCulture);
            }
        }
        
        internal static string P216A {
            get {
                return ResourceManager.GetString("P216A", resourceCulture);
            }
        }
        
        internal static string P216B {
            get {
                return ResourceManager.GetString("P216B", resourceCulture);
            }
        }
        
        internal static string P216C {
            get {
                return ResourceManager.GetString("P216C", resourceCulture);
            }
        }
        
        internal static string P216D {
            get {
                return ResourceManager.GetString("P216D", resourceCulture);
            }
        }
        
        internal static string P216E {
            get {
                return ResourceManager.GetString("P216E", resourceCulture);
            }
        }
        
        internal static string P216F {
            get {
                return ResourceManager.GetString("P216F", resourceCulture);
            }
        }
        
        internal static string P2170 {
            get {
                return ResourceManager.GetString("P2170", resourceCulture);
            }
        }
        
        internal static string P2171 {
            get {
                return ResourceManager.GetString("P2171", resourceCulture);
            }
        }
        
        internal static string P2172 {
            get {
                return ResourceManager.GetString("P2172", resourceCulture);
            }
        }
    }
}
