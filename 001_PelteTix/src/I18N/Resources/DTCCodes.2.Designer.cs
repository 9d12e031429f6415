namespace PelteTix.I18N.Resources {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    internal partial class DTCCodes {
        
        internal static string P020C {
            get {
                return ResourceManager.GetString("P020C", resourceCulture);
            }
        }
        
        internal static string P020D {
            get {
                return ResourceManager.GetString("P020D", resourceCulture);
            }
        }
        
        internal static string P020E {
            get {
                return ResourceManager.GetString("P020E", resourceCulture);
            }
        }
        
        internal static string P020F {
            get {
                return ResourceManager.GetString("P020F", resourceCulture);
            }
        }
        
        internal static string P0210 {
            get {
                return ResourceManager.GetString("P0210", resourceCulture);
            }
        }
        
        internal static string P0211 {
            get {
                return ResourceManager.GetString("P0211", resourceCulture);
            }
        }
        
        internal static string P0212 {
            get {
                return ResourceManager.GetString("P0212", resourceCulture);
            }
        }
        
        internal static string P0213 {
            get {
                return ResourceManager.GetString("P0213", resourceCulture);
            }
        }
        
        internal static string P0214 {
            get {
                return ResourceManager.GetString("P0214", resourceCulture);
            }
        }
        
        internal static string P0215 {
            get {
                return ResourceManager.GetString("P0215", resourceCulture);
            }
        }
        
        internal static string P0216 {
            get {
                return ResourceManager.GetString("P0216", resourceCulture);
            }
        }
        
        internal static string P0217 {
            get {
                return ResourceManager.GetString("P0217", resourceCulture);
            }
        }
        
        internal static string P0218 {
            get {
                return ResourceManager.GetString("P0218", resourceCulture);
            }
        }
        
        internal static string P0219 {
            get {
                return ResourceManager.GetString("P0219", resourceCulture);
            }
        }
        
        internal static string P021A {
            get {
                return ResourceManager.GetString("P021A", resourceCulture);
            }
        }
        
        internal static string P021B {
            get {
                return ResourceManager.GetString("P021B", resourceCulture);
            }
        }
        
        internal static string P021C {
            get {
                return ResourceManager.GetString("P021C", resourceCulture);
            }
        }
        
        internal static string P021D {
            get {
                return ResourceManager.GetString("P021D", resourceCulture);
            }
        }
        
        internal static string P021E {
            get {
                return ResourceManager.GetString("P021E", resourceCulture);
            }
        }
        
        internal static string P021F {
            get {
                return ResourceManager.GetString("P021F", resourceCulture);
            }
        }
        
        internal static string P0220 {
            get {
                return ResourceManager.GetString("P0220", resourceCulture);
            }
        }
        
        internal static string P0221 {
            get {
                return ResourceManager.GetString("P0221", resourceCulture);
            }
        }
        
        internal static string P0222 {
            get {
                return ResourceManager.GetString("P0222", resourceCulture);
            }
        }
        
        internal static string P0223 {
            get {
                return ResourceManager.GetString("P0223", resourceCulture);
            }
        }
        
        internal static string P0224 {
            get {
                return ResourceManager.GetString("P0224", resourceCulture);
            }
        }
        
        internal static string P0225 {
            get {
                return ResourceManager.GetString("P0225", resourceCulture);
            }
        }
        
        internal static string P0226 {
            get {
                return ResourceManager.GetString("P0226", resourceCulture);
            }
        }
        
        internal static string P0227 {
            get {
                return ResourceManager.GetString("P0227", resourceCulture);
            }
        }
        
        internal static string P0228 {
            get {
                return ResourceManager.GetString("P0228", resourceCulture);
            }
        }
        
        internal static string P0229 {
            get {
                return ResourceManager.GetString("P0229", resourceCulture);
            }
        }
        
        internal static string P022A {
            get {
                return ResourceManager.GetString("P022A", resourceCulture);
            }
        }
        
        internal static string P022B {
            get {
                return ResourceManager.GetString("P022B", resourceCulture);
            }
        }
        
        internal static string P022C {
            get {
                return ResourceManager.GetString("P022C", resourceCulture);
            }
        }
        
        internal static string P022D {
            get {
                return ResourceManager.GetString("P022D", resourceCulture);
            }
        }
        
        internal static string P022E {
            get {
                return ResourceManager.GetString("P022E", resourceCulture);
            }
        }
        
        internal static string P022F {
            get {
                return ResourceManager.GetString("P022F", resourceCulture);
            }
        }
        
        internal static string P0230 {
            get {
                return ResourceManager.GetString("P0230", resourceCulture);
            }
        }
        
        internal static string P0231 {
            get {
                return ResourceManager.GetString("P0231", resourceCulture);
            }
        }
        
        internal static string P0232 {
            get {
                return ResourceManager.GetString("P0232", resourceCulture);
            }
        }
        
        internal static string P0233 {
            get {
                return ResourceManager.GetString("P0233", resourceCulture);
            }
        }
        
        internal static string P0234 {
            get {
                return ResourceManager.GetString("P0234", resourceCulture);
            }
        }
        
        internal static string P0235 {
            get {
                return ResourceManager.GetString("P0235", resourceCulture);
            }
        }
        
        internal static string P0236 {
            get {
                return ResourceManager.GetString("P0236", resourceCulture);
            }
        }
        
        internal static string P0237 {
            get {
                return ResourceManager.GetString("P0237", resourceCulture);
            }
        }
        
        internal static string P0238 {
            get {
                return ResourceManager.GetString("P0238", resourceCulture);
            }
        }
        
        internal static string P0239 {
            get {
                return ResourceManager.GetString("P0239", resourceCulture);
            }
        }
        
        internal static string P023A {
            get {
                return ResourceManager.GetString("P023A", resourceCulture);
            }
        }
        
        internal static string P023B {
            get {
                return ResourceManager.GetString("P023B", resourceCulture);
            }
        }
        
        internal static string P023C {
            get {
                return ResourceManager.GetString("P023C", resourceCulture);
            }
        }
        
        internal static string P023D {
            get {
                return ResourceManager.GetString("P023D", resourceCulture);
            }
        }
        
        internal static string P023E {
            get {
                return ResourceManager.GetString("P023E", resourceCulture);
            }
        }
        
        internal static string P023F {
            get {
                return ResourceManager.GetString("P023F", resourceCulture);
            }
        }
        
        internal static string P0240 {
            get {
                return ResourceManager.GetString("P0240", resourceCulture);
            }
        }
        
        internal static string P0241 {
            get {
                return ResourceManager.GetString("P0241", resourceCulture);
            }
        }
        
        internal static string P0242 {
            get {
                return ResourceManager.GetString("P0242", resourceCulture);
            }
        }
        
        internal static string P0243 {
            get {
                return ResourceManager.GetString("P0243", resourceCulture);
            }
        }
        
        internal static string P0244 {
            get {
                return ResourceManager.GetString("P0244", resourceCulture);
            }
        }
        
        internal static string P0245 {
            get {
                return ResourceManager.GetString("P0245", resourceCulture);
            }
        }
        
        internal static string P0246 {
            get {
                return ResourceManager.GetString("P0246", resourceCulture);
            }
        }
        
        internal static string P0247 {
            get {
                return ResourceManager.GetString("P0247", resourceCulture);
            }
        }
        
        internal static string P0248 {
            get {
                return ResourceManager.GetString("P0248", resourceCulture);
            }
        }
        
        internal static string P0249 {
            get {
                return ResourceManager.GetString("P0249", resourceCulture);
            }
        }
        
        internal static string P024A {
            get {
                return ResourceManager.GetString("P024A", resourceCulture);
            }
        }
        
        internal static string P024B {
            get {
                return ResourceManager.GetString("P024B", resourceCulture);
            }
        }
        
        internal static string P024C {
            get {
                return ResourceManager.GetString("P024C", resourceCulture);
            }
        }
        
        internal static string P024D {
            get {
                return ResourceManager.GetString("P024D", resourceCulture);
            }
        }
        
        internal static string P024E {
            get {
                return ResourceManager.GetString("P024E", resourceCulture);
            }
        }
        
        internal static string P024F {
            get {
                return ResourceManager.GetString("P024F", resourceCulture);
            }
        }
        
        internal static string P0250 {
            get {
                return ResourceManager.GetString("P0250", resourceCulture);
            }
        }
        
        internal static string P0251 {
            get {
                return ResourceManager.GetString("P0251", resourceCulture);
            }
        }
        
        internal static string P0252 {
            get {
                return ResourceManager.GetString("P0252", resourceCulture);
            }
        }
        
        internal static string P0253 {
            get {
                return ResourceManager.GetString("P0253", resourceCulture);
            }
        }
        
        internal static string P0254 {
            get {
                return ResourceManager.GetString("P0254", resourceCulture);
            }
        }
        
        internal static string P0255 {
            get {
                return ResourceManager.GetString("P0255", resourceCulture);
            }
        }
        
        internal static string P0256 {
            get {
                return ResourceManager.GetString("P0256", resourceCulture);
            }
        }
        
        internal static string P0257 {
            get {
                return ResourceManager.GetString("P0257", resourceCulture);
            }
        }
        
        internal static string P0258 {
            get {
                return ResourceManager.GetString("P0258", resourceCulture);
            }
        }
        
        internal static string P0259 {
            get {
                return ResourceManager.GetString("P0259", resourceCulture);
            }
        }
        
        internal static string P025A {
            get {
                return ResourceManager.GetString("P025A", resourceCulture);
            }
        }
        
        internal static string P025B {
            get {
                return ResourceManager.GetString("P025B", resourceCulture);
            }
        }
        
        internal static string P025C {
            get {
                return ResourceManager.GetString("P025C", resourceCulture);
            }
        }
        
        internal static string P025D {
            get {
                return ResourceManager.GetString("P025D", resourceCulture);
            }
        }
        
        internal static string P0260 {
            get {
                return ResourceManager.GetString("P0260", resourceCulture);
            }
        }
        
        internal static string P0261 {
            get {
                return ResourceManager.GetString("P0261", resourceCulture);
            }
        }
        
        internal static string P0262 {
            get {
                return ResourceManager.GetString("P0262", resourceCulture);
            }
        }
        
        internal static string P0263 {
            get {
                return ResourceManager.GetString("P0263", resourceCulture);
            }
        }
        
        internal static string P0264 {
            get {
                return ResourceManager.GetString("P0264", resourceCulture);
            }
        }
        
        internal static string P0265 {
            get {
                return ResourceManager.GetString("P0265", resourceCulture);
            }
        }
        
        internal static string P0266 {
            get {
                return ResourceManager.GetString("P0266", resourceCulture);
            }
        }
        
        internal static string P0267 {
            get {
                return ResourceManager.GetString("P0267", resourceCulture);
            }
        }
        
        internal static string P0268 {
            get {
                return ResourceManager.GetString("P0268", resourceCulture);
            }
        }
        
        internal static string P0269 {
            get {
                return ResourceManager.GetString("P0269", resourceCulture);
            }
        }
        
        internal static string P0270 {
            get {
                return ResourceManager.GetString("P0270", resourceCulture);
            }
        }
        
        internal static string P0271 {
            get {
                return ResourceManager.GetString("P0271", resourceCulture);
            }
        }
        
        internal static string P0272 {
            get {
                return ResourceManager.GetString("P0272", resourceCulture);
            }
        }
        
        internal static string P0273 {
            get {
                return ResourceManager.GetString("P0273", resourceCulture);
            }
        }
        
        internal static string P0274 {
            get {
                return ResourceManager.GetString("P0274", resourceCulture);
            }
        }
        
        internal static string P0275 {
            get {
                return ResourceManager.GetString("P0275", resourceCulture);
            }
        }
        
        internal static string P0276 {
            get {
                return ResourceManager.GetString("P0276", resourceCulture);
            }
        }
        
        internal static string P0277 {
            get {
                return ResourceManager.GetString("P0277", resourceCulture);
            }
        }
        
        internal static string P0278 {
            get {
                return ResourceManager.GetString("P0278", resourceCulture);
            }
        }
        
        internal static string P0279 {
            get {
                return ResourceManager.GetString("P0279", resourceCulture);
            }
        }
        
        internal static string P0280 {
            get {
                return ResourceManager.GetString("P0280", resourceCulture);
            }
        }
        
        internal static string P0281 {
            get {
                return ResourceManager.GetString("P0281", resourceCulture);
            }
        }
        
        internal static string P0282 {
            get {
                return ResourceManager.GetString("P0282", resourceCulture);
            }
        }
        
        internal static string P0283 {
            get {
                return ResourceManager.GetString("P0283", resourceCulture);
            }
        }
        
        internal static string P0284 {
            get {
                return ResourceManager.GetString("P0284", resourceCulture);
            }
        }
        
        internal static string P0285 {
            get {
                return ResourceManager.GetString("P0285", resourceCulture);
            }
        }
        
        internal static string P0286 {
            get {
                return ResourceManager.GetString("P0286", resourceCulture);
            }
        }
        
        internal static string P0287 {
            get {
                return ResourceManager.GetString("P0287", resourceCulture);
            }
        }
        
        internal static string P0288 {
            get {
                return ResourceManager.GetString("P0288", resourceCulture);
            }
        }
        
        internal static string P0289 {
            get {
                return ResourceManager.GetString("P0289", resourceCulture);
            }
        }
        
        internal static string P0290 {
            get {
                return ResourceManager.GetString("P0290", resourceCulture);
            }
        }
        
        internal static string P0291 {
            get {
                return ResourceManager.GetString("P0291", resourceCulture);
            }
        }
        
        internal static string P0292 {
            get {
                return ResourceManager.GetString("P0292", resourceCulture);
            }
        }
        
        internal static string P0293 {
            get {
                return ResourceManager.GetString("P0293", resourceCulture);
            }
        }
        
        internal static string P0294 {
            get {
                return ResourceManager.GetString("P0294", resourceCulture);
            }
        }
        
        internal static string P0295 {
            get {
                return ResourceManager.GetString("P0295", resourceCulture);
            }
        }
        
        internal static string P0296 {
            get {
                return ResourceManager.GetString("P0296", resourceCulture);
            }
        }
        
        internal static string P0297 {
            get {
                return ResourceManager.GetString("P0297", resourceCulture);
            }
        }
        
        internal static string P0298 {
            get {
                return ResourceManager.GetString("P0298", resourceCulture);
            }
        }
        
        internal static string P0299 {
            get {
                return ResourceManager.GetString("P0299", resourceCulture);
            }
        }
        
        internal static string P029A {
            get {
                return ResourceManager.GetString("P029A", resourceCulture);
            }
        }
        
        internal static string P029B {
            get {
                return ResourceManager.GetString("P029B", resourceCulture);
            }
        }
        
        internal static string P029C {
            get {
                return ResourceManager.GetString("P029C", resourceCulture);
            }
        }
        
        internal static string P029D {
            get {
                return ResourceManager.GetString("P029D", resourceCulture);
            }
        }
        
        internal static string P029E {
            get {
                return ResourceManager.GetString("P029E", resourceCulture);
            }
        }
        
        internal static string P029F {
            get {
                return ResourceManager.GetString("P029F", resourceCulture);
            }
        }
        
        internal static string P02A0 {
            get {
                return ResourceManager.GetString("P02A0", resourceCulture);
            }
        }
        
        internal static string P02A1 {
            get {
                return ResourceManager.GetString("P02A1", resourceCulture);
            }
        }
        
        internal static string P02A2 {
            get {
                return ResourceManager.GetString("P02A2", resourceCulture);
            }
        }
        
        internal static string P02A3 {
            get {
                return ResourceManager.GetString("P02A3", resourceCulture);
            }
        }
        
        internal static string P02A4 {
            get {
                return ResourceManager.GetString("P02A4", resourceCulture);
            }
        }
        
        internal static string P02A5 {
            get {
                return ResourceManager.GetString("P02A5", resourceCulture);
            }
        }
        
        internal static string P02A6 {
            get {
                return ResourceManager.GetString("P02A6", resourceCulture);
            }
        }
        
        internal static string P02A7 {
            get {
                return ResourceManager.GetString("P02A7", resourceCulture);
            }
        }
        
        internal static string P02A8 {
            get {
                return ResourceManager.GetString("P02A8", resourceCulture);
            }
        }
        
        internal static string P02A9 {
            get {
                return ResourceManager.GetString("P02A9", resourceCulture);
            }
        }
        
        internal static string P02AA {
            get {
                return ResourceManager.GetString("P02AA", resourceCulture);
            }
        }
        
        internal static string P02AB {
            get {
                return ResourceManager.GetString("P02AB", resourceCulture);
            }
        }
        
        internal static string P02AC {
            get {
                return ResourceManager.GetString("P02AC", resourceCulture);
            }
        }
        
        internal static string P02AD {
            get {
                return ResourceManager.GetString("P02AD", resourceCulture);
            }
        }
        
        internal static string P02AE {
            get {
                return ResourceManager.GetString("P02AE", resourceCulture);
            }
        }
        
        internal static string P02AF {
            get {
                return ResourceManager.GetString("P02AF", resourceCulture);
            }
        }
        
        internal static string P02B0 {
            get {
                return ResourceManager.GetString("P02B0", resourceCulture);
            }
        }
        
        internal static string P02B1 {
            get {
                return ResourceManager.GetString("P02B1", resourceCulture);
            }
        }
        
        internal static string P02B2 {
            get {
                return ResourceManager.GetString("P02B2", resourceCulture);
            }
        }
        
        internal static string P02B3 {
            get {
                return ResourceManager.GetString("P02B3", resourceCulture);
            }
        }
        
        internal static string P02B4 {
            get {
                return ResourceManager.GetString("P02B4", resourceCulture);
            }
        }
        
        internal static string P02B5 {
            get {
                return ResourceManager.GetString("P02B5", resourceCulture);
            }
        }
        
        internal static string P02B6 {
            get {
                return ResourceManager.GetString("P02B6", resourceCulture);
            }
        }
        
        internal static string P02B7 {
            get {
                return ResourceManager.GetString("P02B7", resourceCulture);
            }
        }
        
        internal static string P02B8 {
            get {
                return ResourceManager.GetString("P02B8", resourceCulture);
            }
        }
        
        internal static string P02B9 {
            get {
                return ResourceManager.GetString("P02B9", resourceCulture);
            }
        }
        
        internal static string P02BA {
            get {
                return ResourceManager.GetString("P02BA", resourceCulture);
            }
        }
        
        internal static string P02BB {
            get {
                return ResourceManager.GetString("P02BB", resourceCulture);
            }
        }
        
        internal static string P02BC {
            get {
                return ResourceManager.GetString("P02BC", resourceCulture);
            }
        }
        
        internal static string P02BD {
            get {
                return ResourceManager.GetString("P02BD", resourceCulture);
            }
        }
        
        internal static string P02BE {
            get {
                return ResourceManager.GetString("P02BE", resourceCulture);
            }
        }
        
        internal static string P02BF {
            get {
                return ResourceManager.GetString("P02BF", resourceCulture);
            }
        }
        
        internal static string P02C0 {
            get {
                return ResourceManager.GetString("P02C0", resourceCulture);
            }
        }
        
        internal static string P02C1 {
            get {
                return ResourceManager.GetString("P02C1", resourceCulture);
            }
        }
        
        internal static string P02C2 {
            get {
                return ResourceManager.GetString("P02C2", resourceCulture);
            }
        }
        
        internal static string P02C3 {
            get {
                return ResourceManager.GetString("P02C3", resourceCulture);
            }
        }
        
        internal static string P02C4 {
            get {
                return ResourceManager.GetString("P02C4", resourceCulture);
            }
        }
        
        internal static string P02C5 {
            get {
                return ResourceManager.GetString("P02C5", resourceCulture);
            }
        }
        
        internal static string P02C6 {
            get {
                return ResourceManager.GetString("P02C6", resourceCulture);
            }
        }
        
        internal static string P02C7 {
            get {
                return ResourceManager.GetString("P02C7", resourceCulture);
            }
        }
        
        internal static string P02C8 {
            get {
                return ResourceManager.GetString("P02C8", resourceCulture);
            }
        }
        
        internal static string P02C9 {
            get {
                return ResourceManager.GetString("P02C9", resourceCulture);
            }
        }
        
        internal static string P02CA {
            get {
                return ResourceManager.GetString("P02CA", resourceCulture);
            }
        }
        
        internal static string P02CB {
            get {
                return ResourceManager.GetString("P02CB", resourceCulture);
            }
        }
        
        internal static string P02CC {
            get {
                return ResourceManager.GetString("P02CC", resourceCulture);
            }
        }
        
        internal static string P02CD {
            get {
                return ResourceManager.GetString("P02CD", resourceCulture);
            }
        }
        
        internal static string P02CE {
            get {
                return ResourceManager.GetString("P02CE", resourceCulture);
            }
        }
        
        internal static string P02CF {
            get {
                return ResourceManager.GetString("P02CF", resourceCulture);
            }
        }
        
        internal static string P02D0 {
            get {
                return ResourceManager.GetString("P02D0", resourceCulture);
            }
        }
        
        internal static string P02D1 {
            get {
                return ResourceManager.GetString("P02D1", resourceCulture);
            }
        }
        
        internal static string P02D2 {
            get {
                return ResourceManager.GetString("P02D2", resourceCulture);
            }
        }
        
        internal static string P02D3 {
            get {
                return ResourceManager.GetString("P02D3", resourceCulture);
            }
        }
        
        internal static string P02D4 {
            get {
                return ResourceManager.GetString("P02D4", resourceCulture);
            }
        }
        
        internal static string P02D5 {
            get {
                return ResourceManager.GetString("P02D5", resourceCulture);
            }
        }
        
        internal static string P02D6 {
            get {
                return ResourceManager.GetString("P02D6", resourceCulture);
            }
        }
        
        internal static string P02D7 {
            get {
                return ResourceManager.GetString("P02D7", resourceCulture);
            }
        }
        
        internal static string P02D8 {
            get {
                return ResourceManager.GetString("P02D8", resourceCulture);
            }
        }
        
        internal static string P02D9 {
            get {
                return ResourceManager.GetString("P02D9", resourceCulture);
            }
        }
        
        internal static string P02DA {
            get {
                return ResourceManager.GetString("P02DA", resourceCulture);
            }
        }
        
        internal static string P02DB {
            get {
                return ResourceManager.GetString("P02DB", resourceCulture);
            }
        }
        
        internal static string P02DC {
            get {
                return ResourceManager.GetString("P02DC", resourceCulture);
            }
        }
        
        internal static string P02DD {
            get {
                return ResourceManager.GetString("P02DD", resourceCulture);
            }
        }
        
        internal static string P02DE {
            get {
                return ResourceManager.GetString("P02DE", resourceCulture);
            }
        }
        
        internal static string P02DF {
            get {
                return ResourceManager.GetString("P02DF", resourceCulture);
            }
        }
        
        internal static string P02E0 {
            get {
                return ResourceManager.GetString("P02E0", resourceCulture);
            }
        }
        
        internal static string P02E1 {
            get {
                return ResourceManager.GetString("P02E1", resourceCulture);
            }
        }
        
        internal static string P02E2 {
            get {
                return ResourceManager.GetString("P02E2", resourceCulture);
            }
        }
        
        internal static string P02E3 {
            get {
                return ResourceManager.GetString("P02E3", resourceCulture);
            }
        }
        
        internal static string P02E4 {
            get {
                return ResourceManager.GetString("P02E4", resourceCulture);
            }
        }
        
        internal static string P02E5 {
            get {
                return ResourceManager.GetString("P02E5", resourceCulture);
            }
        }
        
        internal static string P02E6 {
            get {
                return ResourceManager.GetString("P02E6", resourceCulture);
            }
        }
        
        internal static string P02E7 {
            get {
                return ResourceManager.GetString("P02E7", resourceCulture);
            }
        }
        
        internal static string P02E8 {
            get {
                return ResourceManager.GetString("P02E8", resourceCulture);
            }
        }
        
        internal static string P02E9 {
            get {
                return ResourceManager.GetString("P02E9", resourceCulture);
            }
        }
        
        internal static string P02EA {
            get {
                return ResourceManager.GetString("P02EA", resourceCulture);
            }
        }
        
        internal static string P02EB {
            get {
                return ResourceManager.GetString("P02EB", resourceCulture);
            }
        }
        
        internal static string P02EC {
            get {
                return ResourceManager.GetString("P02EC", resourceCulture);
            }
        }
        
        internal static string P02ED {
            get {
                return ResourceManager.GetString("P02ED", resourceCulture);
            }
        }
        
        internal static string P02EE {
            get {
                return ResourceManager.GetString("P02EE", resourceCulture);
            }
        }
        
        internal static string P02EF {
            get {
                return ResourceManager.GetString("P02EF", resourceCulture);
            }
        }
        
        internal static string P02F0 {
            get {
                return ResourceManager.GetString("P02F0", resourceCulture);
            }
        }
        
        internal static string P02F1 {
            get {
                return ResourceManager.GetString("P02F1", resourceCulture);
            }
        }
        
        internal static string P02F2 {
            get {
                return ResourceManager.GetString("P02F2", resourceCulture);
            }
        }
        
        internal static string P02F3 {
            get {
                return ResourceManager.GetString("P02F3", resourceCulture);
            }
        }
        
        internal static string P02F4 {
            get {
                return ResourceManager.GetString("P02F4", resourceCulture);
            }
        }
        
        internal static string P02F5 {
            get {
                return ResourceManager.GetString("P02F5", resourceCulture);
            }
        }
        
        internal static string P02F6 {
            get {
                return ResourceManager.GetString("P02F6", resourceCulture);
            }
        }
        
        internal static string P02F7 {
            get {
                return ResourceManager.GetString("P02F7", resourceCulture);
            }
        }
        
        internal static string P02F8 {
            get {
                return ResourceManager.GetString("P02F8", resourceCulture);
            }
        }
        
        internal static string P02F9 {
            get {
                return ResourceManager.GetString("P02F9", resourceCulture);
            }
        }
        
        internal static string P02FA {
            get {
                return ResourceManager.GetString("P02FA", resourceCulture);
            }
        }
        
        internal static string P0300 {
            get {
                return ResourceManager.GetString("P0300", resourceCulture);
            }
        }
        
        internal static string P0301 {
            get {
                return ResourceManager.GetString("P0301", resourceCulture);
            }
        }
        
        internal static string P0302 {
            get {
                return ResourceManager.GetString("P0302", resourceCulture);
            }
        }
        
        internal static string P0303 {
            get {
                return ResourceManager.GetString("P0303", resourceCulture);
            }
        }
        
        internal static string P0304 {
            get {
                return ResourceManager.GetString("P0304", resourceCulture);
            }
        }
        
        internal static string P0305 {
            get {
                return ResourceManager.GetString("P0305", resourceCulture);
            }
        }
        
        internal static string P0306 {
            get {
                return ResourceManager.GetString("P0306", resourceCulture);
            }
        }
        
        internal static string P0307 {
            get {
                return ResourceManager.GetString("P0307", resourceCulture);
            }
        }
        
        internal static string P0308 {
            get {
                return ResourceManager.GetString("P0308", resourceCulture);
            }
        }
        
        internal static string P0309 {
            get {
                return ResourceManager.GetString("P0309", resourceCulture);
            }
        }
        
        internal static string P0310 {
            get {
                return ResourceManager.GetString("P0310", resourceCulture);
            }
        }
        
        internal static string P0311 {
            get {
                return ResourceManager.GetString("P0311", resourceCulture);
            }
        }
        
        internal static string P0312 {
            get {
                return ResourceManager.GetString("P0312", resourceCulture);
            }
        }
        
        internal static string P0313 {
            get {
                return ResourceManager.GetString("P0313", resourceCulture);
            }
        }
        
        internal static string P0314 {
            get {
                return ResourceManager.GetString("P0314", resourceCulture);
            }
        }
        
        internal static string P0315 {
            get {
                return ResourceManager.GetString("P0315", resourceCulture);
            }
        }
        
        internal static string P0316 {
            get {
                return ResourceManager.GetString("P0316", resourceCulture);
            }
        }
        
        internal static string P0317 {
            get {
                return ResourceManager.GetString("P0317", resourceCulture);
            }
        }
        
        internal static string P0318 {
            get {
                return ResourceManager.GetString("P0318", resourceCulture);
            }
        }
        
        internal static string P0319 {
            get {
                return ResourceManager.GetString("P0319", resourceCulture);
            }
        }
        
        internal static string P0320 {
            get {
                return ResourceManager.GetString("P0320", resourceCulture);
            }
        }
        
        internal static string P0321 {
            get {
                return ResourceManager.GetString("P0321", resourceCulture);
            }
        }
        
        internal static string P0322 {
            get {
                return ResourceManager.GetString("P0322", resourceCulture);
            }
        }
        
        internal static string P0323 {
            get {
                return ResourceManager.GetString("P0323", resourceCulture);
            }
        }
        
        internal static string P0324 {
            get {
                return ResourceManager.GetString("P0324", resourceCulture);
            }
        }
        
        internal static string P0325 {
            get {
                return ResourceManager.GetString("P0325", resourceCulture);
            }
        }
        
        internal static string P0326 {
            get {
                return ResourceManager.GetString("P0326", resourceCulture);
            }
        }
        
        internal static string P0327 {
            get {
                return ResourceManager.GetString("P0327", resourceCulture);
            }
        }
        
        internal static string P0328 {
            get {
                return ResourceManager.GetString("P0328", resourceCulture);
            }
        }
        
        internal static string P0329 {
            get {
                return ResourceManager.GetString("P0329", resourceCulture);
            }
        }
        
        internal static string P032A {
            get {
                return ResourceManager.GetString("P032A", resourceCulture);
            }
        }
        
        internal static string P032B {
            get {
                return ResourceManager.GetString("P032B", resourceCulture);
            }
        }
        
        internal static string P032C {
            get {
                return ResourceManager.GetString("P032C", resourceCulture);
            }
        }
        
        internal static string P032D {
            get {
                return ResourceManager.GetString("P032D", resourceCulture);
            }
        }
        
        internal static string P032E {
            get {
                return ResourceManager.GetString("P032E", resourceCulture);
            }
        }

        internal static string P0330 {
            get {
                return ResourceManager.GetString("P0330", resourceCulture);
            }
        }

        internal static string P0331 {
            get {
                return ResourceManager.GetString("P0331", resourceCulture);
            }
        }

        internal static string P0332 {
            get {
                return ResourceManager.GetString("P0332", resourceCulture);
            }
        }

        internal static string P0333 {
            get {
                return ResourceManager.GetString("P0333", resourceCulture);
            }
        }

        internal static string P0334 {
            get {
                return ResourceManager.GetString("P0334", resourceCulture);
            }
        }

        internal static string P0335 {
            get {
                return ResourceManager.GetString("P0335", resourceCulture);
            }
        }

        internal static string P0336 {
            get {
                return ResourceManager.GetString("P0336", resourceCulture);
            }
        }

        internal static string P0337 {
            get {
                return ResourceManager.GetString("P0337", resourceCulture);
            }
        }

        internal static string P0338 {
            get {
                return ResourceManager.GetString("P0338", resourceCulture);
            }
        }

        internal static string P0339 {
            get {
                return ResourceManager.GetString("P0339", resourceCulture);
            }
        }

        internal static string P033A {
            get {
                return ResourceManager.GetString("P033A", resourceCulture);
            }
        }

        internal static string P033B {
            get {
                return ResourceManager.GetString("P033B", resourceCulture);
            }
        }

        internal static string P033C {
            get {
                return ResourceManager.GetString("P033C", resourceCulture);
            }
        }

        internal static string P033D {
            get {
                return ResourceManager.GetString("P033D", resourceCulture);
            }
        }

        internal static string P033E {
            get {
                return ResourceManager.GetString("P033E", resourceCulture);
            }
        }

        internal static string P0340 {
            get {
                return ResourceManager.GetString("P0340", resourceCulture);
            }
        }

        internal static string P0341 {
            get {
                return ResourceManager.GetString("P0341", resourceCulture);
            }
        }

        internal static string P0342 {
            get {
                return ResourceManager.GetString("P0342", resourceCulture);
            }
        }

        internal static string P0343 {
            get {
                return ResourceManager.GetString("P0343", resourceCulture);
            }
        }

        internal static string P0344 {
            get {
                return ResourceManager.GetString("P0344", resourceCulture);
            }
        }

        internal static string P0345 {
            get {
                return ResourceManager.GetString("P0345", resourceCulture);
            }
        }

        internal static string P0346 {
            get {
                return ResourceManager.GetString("P0346", resourceCulture);
            }
        }

        internal static string P0347 {
            get {
                return ResourceManager.GetString("P0347", resourceCulture);
            }
        }

        internal static string P0348 {
            get {
                return ResourceManager.GetString("P0348", resourceCulture);
            }
        }

        internal static string P0349 {
            get {
                return ResourceManager.GetString("P0349", resourceCulture);
            }
        }

        internal static string P0350 {
            get {
                return ResourceManager.GetString("P0350", resourceCulture);
            }
        }

        internal static string P0351 {
            get {
                return ResourceManager.GetString("P0351", resourceCulture);
            }
        }

        internal static string P0352 {
            get {
                return ResourceManager.GetString("P0352", resourceCulture);
            }
        }

        internal static string P0353 {
            get {
                return ResourceManager.GetString("P0353", resourceCulture);
            }
        }
    }
}
