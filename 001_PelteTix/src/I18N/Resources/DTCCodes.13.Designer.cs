namespace PelteTix.I18N.Resources {
    internal partial class DTCCodes {
        
        internal static string U0227 {
            get {
                return ResourceManager.GetString("U0227", resourceCulture);
            }
        }
        
        internal static string U0228 {
            get {
                return ResourceManager.GetString("U0228", resourceCulture);
            }
        }
        
        internal static string U0229 {
            get {
                return ResourceManager.GetString("U0229", resourceCulture);
            }
        }
        
        internal static string U0230 {
            get {
                return ResourceManager.GetString("U0230", resourceCulture);
            }
        }
        
        internal static string U0231 {
            get {
                return ResourceManager.GetString("U0231", resourceCulture);
            }
        }
        
        internal static string U0232 {
            get {
                return ResourceManager.GetString("U0232", resourceCulture);
            }
        }
        
        internal static string U0233 {
            get {
                return ResourceManager.GetString("U0233", resourceCulture);
            }
        }
        
        internal static string U0234 {
            get {
                return ResourceManager.GetString("U0234", resourceCulture);
            }
        }
        
        internal static string U0235 {
            get {
                return ResourceManager.GetString("U0235", resourceCulture);
            }
        }
        
        internal static string U0293 {
            get {
                return ResourceManager.GetString("U0293", resourceCulture);
            }
        }
        
        internal static string U0300 {
            get {
                return ResourceManager.GetString("U0300", resourceCulture);
            }
        }
        
        internal static string U0301 {
            get {
                return ResourceManager.GetString("U0301", resourceCulture);
            }
        }
        
        internal static string U0302 {
            get {
                return ResourceManager.GetString("U0302", resourceCulture);
            }
        }
        
        internal static string U0303 {
            get {
                return ResourceManager.GetString("U0303", resourceCulture);
            }
        }
        
        internal static string U0304 {
            get {
                return ResourceManager.GetString("U0304", resourceCulture);
            }
        }
        
        internal static string U0305 {
            get {
                return ResourceManager.GetString("U0305", resourceCulture);
            }
        }
        
        internal static string U0306 {
            get {
                return ResourceManager.GetString("U0306", resourceCulture);
            }
        }
        
        internal static string U0307 {
            get {
                return ResourceManager.GetString("U0307", resourceCulture);
            }
        }
        
        internal static string U0308 {
            get {
                return ResourceManager.GetString("U0308", resourceCulture);
            }
        }
        
        internal static string U0309 {
            get {
                return ResourceManager.GetString("U0309", resourceCulture);
            }
        }
        
        internal static string U0310 {
            get {
                return ResourceManager.GetString("U0310", resourceCulture);
            }
        }
        
        internal static string U0311 {
            get {
                return ResourceManager.GetString("U0311", resourceCulture);
            }
        }
        
        internal static string U0312 {
            get {
                return ResourceManager.GetString("U0312", resourceCulture);
            }
        }
        
        internal static string U0313 {
            get {
                return ResourceManager.GetString("U0313", resourceCulture);
            }
        }
        
        internal static string U0314 {
            get {
                return ResourceManager.GetString("U0314", resourceCulture);
            }
        }
        
        internal static string U0315 {
            get {
                return ResourceManager.GetString("U0315", resourceCulture);
            }
        }
        
        internal static string U0316 {
            get {
                return ResourceManager.GetString("U0316", resourceCulture);
            }
        }
        
        internal static string U0317 {
            get {
                return ResourceManager.GetString("U0317", resourceCulture);
            }
        }
        
        internal static string U0318 {
            get {
                return ResourceManager.GetString("U0318", resourceCulture);
            }
        }
        
        internal static string U0319 {
            get {
                return ResourceManager.GetString("U0319", resourceCulture);
            }
        }
        
        internal static string U0320 {
            get {
                return ResourceManager.GetString("U0320", resourceCulture);
            }
        }
        
        internal static string U0321 {
            get {
                return ResourceManager.GetString("U0321", resourceCulture);
            }
        }
        
        internal static string U0322 {
            get {
                return ResourceManager.GetString("U0322", resourceCulture);
            }
        }
        
        internal static string U0323 {
            get {
                return ResourceManager.GetString("U0323", resourceCulture);
            }
        }
        
        internal static string U0324 {
            get {
                return ResourceManager.GetString("U0324", resourceCulture);
            }
        }
        
        internal static string U0325 {
            get {
                return ResourceManager.GetString("U0325", resourceCulture);
            }
        }
        
        internal static string U0326 {
            get {
                return ResourceManager.GetString("U0326", resourceCulture);
            }
        }
        
        internal static string U0327 {
            get {
                return ResourceManager.GetString("U0327", resourceCulture);
            }
        }
        
        internal static string U0328 {
            get {
                return ResourceManager.GetString("U0328", resourceCulture);
            }
        }
        
        internal static string U0329 {
            get {
                return ResourceManager.GetString("U0329", resourceCulture);
            }
        }
        
        internal static string U0330 {
            get {
                return ResourceManager.GetString("U0330", resourceCulture);
            }
        }
        
        internal static string U0331 {
            get {
                return ResourceManager.GetString("U0331", resourceCulture);
            }
        }
        
        internal static string U0332 {
            get {
                return ResourceManager.GetString("U0332", resourceCulture);
            }
        }
        
        internal static string U0400 {
            get {
                return ResourceManager.GetString("U0400", resourceCulture);
            }
        }
        
        internal static string U0401 {
            get {
                return ResourceManager.GetString("U0401", resourceCulture);
            }
        }
        
        internal static string U0402 {
            get {
                return ResourceManager.GetString("U0402", resourceCulture);
            }
        }
        
        internal static string U0403 {
            get {
                return ResourceManager.GetString("U0403", resourceCulture);
            }
        }
        
        internal static string U0404 {
            get {
                return ResourceManager.GetString("U0404", resourceCulture);
            }
        }
        
        internal static string U0405 {
            get {
                return ResourceManager.GetString("U0405", resourceCulture);
            }
        }
        
        internal static string U0406 {
            get {
                return ResourceManager.GetString("U0406", resourceCulture);
            }
        }
        
        internal static string U0407 {
            get {
                return ResourceManager.GetString("U0407", resourceCulture);
            }
        }
        
        internal static string U0408 {
            get {
                return ResourceManager.GetString("U0408", resourceCulture);
            }
        }
        
        internal static string U0409 {
            get {
                return ResourceManager.GetString("U0409", resourceCulture);
            }
        }
        
        internal static string U0410 {
            get {
                return ResourceManager.GetString("U0410", resourceCulture);
            }
        }
        
        internal static string U0411 {
            get {
                return ResourceManager.GetString("U0411", resourceCulture);
            }
        }
        
        internal static string U0412 {
            get {
                return ResourceManager.GetString("U0412", resourceCulture);
            }
        }
        
        internal static string U0413 {
            get {
                return ResourceManager.GetString("U0413", resourceCulture);
            }
        }
        
        internal static string U0414 {
            get {
                return ResourceManager.GetString("U0414", resourceCulture);
            }
        }
        
        internal static string U0415 {
            get {
                return ResourceManager.GetString("U0415", resourceCulture);
            }
        }
        
        internal static string U0416 {
            get {
                return ResourceManager.GetString("U0416", resourceCulture);
            }
        }
        
        internal static string U0417 {
            get {
                return ResourceManager.GetString("U0417", resourceCulture);
            }
        }
        
        internal static string U0418 {
            get {
                return ResourceManager.GetString("U0418", resourceCulture);
            }
        }
        
        internal static string U0419 {
            get {
                return ResourceManager.GetString("U0419", resourceCulture);
            }
        }
        
        internal static string U0420 {
            get {
                return ResourceManager.GetString("U0420", resourceCulture);
            }
        }
        
        internal static string U0421 {
            get {
                return ResourceManager.GetString("U0421", resourceCulture);
            }
        }
        
        internal static string U0422 {
            get {
                return ResourceManager.GetString("U0422", resourceCulture);
            }
        }
        
        internal static string U0423 {
            get {
                return ResourceManager.GetString("U0423", resourceCulture);
            }
        }
        
        internal static string U0424 {
            get {
                return ResourceManager.GetString("U0424", resourceCulture);
            }
        }
        
        internal static string U0425 {
            get {
                return ResourceManager.GetString("U0425", resourceCulture);
            }
        }
        
        internal static string U0426 {
            get {
                return ResourceManager.GetString("U0426", resourceCulture);
            }
        }
        
        internal static string U0427 {
            get {
                return ResourceManager.GetString("U0427", resourceCulture);
            }
        }
        
        internal static string U0428 {
            get {
                return ResourceManager.GetString("U0428", resourceCulture);
            }
        }
        
        internal static string U0429 {
            get {
                return ResourceManager.GetString("U0429", resourceCulture);
            }
        }
        
        internal static string U0430 {
            get {
                return ResourceManager.GetString("U0430", resourceCulture);
            }
        }
        
        internal static string U0431 {
            get {
                return ResourceManager.GetString("U0431", resourceCulture);
            }
        }
        
        internal static string U0433 {
            get {
                return ResourceManager.GetString("U0433", resourceCulture);
            }
        }
        
        internal static string U3000 {
            get {
                return ResourceManager.GetString("U3000", resourceCulture);
            }
        }
        
        internal static string U3001 {
            get {
                return ResourceManager.GetString("U3001", resourceCulture);
            }
        }
        
        internal static string U3002 {
            get {
                return ResourceManager.GetString("U3002", resourceCulture);
            }
        }
        
        internal static string U3003 {
            get {
                return ResourceManager.GetString("U3003", resourceCulture);
            }
        }
        
        internal static string U3004 {
            get {
                return ResourceManager.GetString("U3004", resourceCulture);
            }
        }
        
        internal static string U3005 {
            get {
                return ResourceManager.GetString("U3005", resourceCulture);
            }
        }
        
        internal static string U3006 {
            get {
                return ResourceManager.GetString("U3006", resourceCulture);
            }
        }
        
        internal static string U3007 {
            get {
                return ResourceManager.GetString("U3007", resourceCulture);
            }
        }
        
        internal static string U3008 {
            get {
                return ResourceManager.GetString("U3008", resourceCulture);
            }
        }
        
        internal static string U3009 {
            get {
                return ResourceManager.GetString("U3009", resourceCulture);
            }
        }
        
        internal static string U300A {
            get {
                return ResourceManager.GetString("U300A", resourceCulture);
            }
        }
        
        internal static string U300B {
            get {
                return ResourceManager.GetString("U300B", resourceCulture);
            }
        }
        
        internal static string U300C {
            get {
                return ResourceManager.GetString("U300C", resourceCulture);
            }
        }
        
        internal static string U300D {
            get {
                return ResourceManager.GetString("U300D", resourceCulture);
            }
        }
        
        internal static string U300E {
            get {
                return ResourceManager.GetString("U300E", resourceCulture);
            }
        }
        
        internal static string U300F {
            get {
                return ResourceManager.GetString("U300F", resourceCulture);
            }
        }
        
        internal static string U3010 {
            get {
                return ResourceManager.GetString("U3010", resourceCulture);
            }
        }
        
        internal static string U3011 {
            get {
                return ResourceManager.GetString("U3011", resourceCulture);
            }
        }
        
        internal static string Unknown {
            get {
                return ResourceManager.GetString("Unknown", resourceCulture);
            }
        }
    }
}
