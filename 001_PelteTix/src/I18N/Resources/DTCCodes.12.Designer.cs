namespace PelteTix.I18N.Resources {
    internal partial class DTCCodes {
        
        internal static string P3402 {
            get {
                return ResourceManager.GetString("P3402", resourceCulture);
            }
        }
        
        internal static string P3403 {
            get {
                return ResourceManager.GetString("P3403", resourceCulture);
            }
        }
        
        internal static string P3404 {
            get {
                return ResourceManager.GetString("P3404", resourceCulture);
            }
        }
        
        internal static string P3405 {
            get {
                return ResourceManager.GetString("P3405", resourceCulture);
            }
        }
        
        internal static string P3406 {
            get {
                return ResourceManager.GetString("P3406", resourceCulture);
            }
        }
        
        internal static string P3407 {
            get {
                return ResourceManager.GetString("P3407", resourceCulture);
            }
        }
        
        internal static string P3408 {
            get {
                return ResourceManager.GetString("P3408", resourceCulture);
            }
        }
        
        internal static string P3409 {
            get {
                return ResourceManager.GetString("P3409", resourceCulture);
            }
        }
        
        internal static string P3410 {
            get {
                return ResourceManager.GetString("P3410", resourceCulture);
            }
        }
        
        internal static string P3411 {
            get {
                return ResourceManager.GetString("P3411", resourceCulture);
            }
        }
        
        internal static string P3412 {
            get {
                return ResourceManager.GetString("P3412", resourceCulture);
            }
        }
        
        internal static string P3413 {
            get {
                return ResourceManager.GetString("P3413", resourceCulture);
            }
        }
        
        internal static string P3414 {
            get {
                return ResourceManager.GetString("P3414", resourceCulture);
            }
        }
        
        internal static string P3415 {
            get {
                return ResourceManager.GetString("P3415", resourceCulture);
            }
        }
        
        internal static string P3416 {
            get {
                return ResourceManager.GetString("P3416", resourceCulture);
            }
        }
        
        internal static string P3417 {
            get {
                return ResourceManager.GetString("P3417", resourceCulture);
            }
        }
        
        internal static string P3418 {
            get {
                return ResourceManager.GetString("P3418", resourceCulture);
            }
        }
        
        internal static string P3419 {
            get {
                return ResourceManager.GetString("P3419", resourceCulture);
            }
        }
        
        internal static string P3420 {
            get {
                return ResourceManager.GetString("P3420", resourceCulture);
            }
        }
        
        internal static string P3421 {
            get {
                return ResourceManager.GetString("P3421", resourceCulture);
            }
        }
        
        internal static string P3422 {
            get {
                return ResourceManager.GetString("P3422", resourceCulture);
            }
        }
        
        internal static string P3423 {
            get {
                return ResourceManager.GetString("P3423", resourceCulture);
            }
        }
        
        internal static string P3424 {
            get {
                return ResourceManager.GetString("P3424", resourceCulture);
            }
        }
        
        internal static string P3425 {
            get {
                return ResourceManager.GetString("P3425", resourceCulture);
            }
        }
        
        internal static string P3426 {
            get {
                return ResourceManager.GetString("P3426", resourceCulture);
            }
        }
        
        internal static string P3427 {
            get {
                return ResourceManager.GetString("P3427", resourceCulture);
            }
        }
        
        internal static string P3428 {
            get {
                return ResourceManager.GetString("P3428", resourceCulture);
            }
        }
        
        internal static string P3429 {
            get {
                return ResourceManager.GetString("P3429", resourceCulture);
            }
        }
        
        internal static string P3430 {
            get {
                return ResourceManager.GetString("P3430", resourceCulture);
            }
        }
        
        internal static string P3431 {
            get {
                return ResourceManager.GetString("P3431", resourceCulture);
            }
        }
        
        internal static string P3432 {
            get {
                return ResourceManager.GetString("P3432", resourceCulture);
            }
        }
        
        internal static string P3433 {
            get {
                return ResourceManager.GetString("P3433", resourceCulture);
            }
        }
        
        internal static string P3434 {
            get {
                return ResourceManager.GetString("P3434", resourceCulture);
            }
        }
        
        internal static string P3435 {
            get {
                return ResourceManager.GetString("P3435", resourceCulture);
            }
        }
        
        internal static string P3436 {
            get {
                return ResourceManager.GetString("P3436", resourceCulture);
            }
        }
        
        internal static string P3437 {
            get {
                return ResourceManager.GetString("P3437", resourceCulture);
            }
        }
        
        internal static string P3438 {
            get {
                return ResourceManager.GetString("P3438", resourceCulture);
            }
        }
        
        internal static string P3439 {
            get {
                return ResourceManager.GetString("P3439", resourceCulture);
            }
        }
        
        internal static string P3440 {
            get {
                return ResourceManager.GetString("P3440", resourceCulture);
            }
        }
        
        internal static string P3441 {
            get {
                return ResourceManager.GetString("P3441", resourceCulture);
            }
        }
        
        internal static string P3442 {
            get {
                return ResourceManager.GetString("P3442", resourceCulture);
            }
        }
        
        internal static string P3443 {
            get {
                return ResourceManager.GetString("P3443", resourceCulture);
            }
        }
        
        internal static string P3444 {
            get {
                return ResourceManager.GetString("P3444", resourceCulture);
            }
        }
        
        internal static string P3445 {
            get {
                return ResourceManager.GetString("P3445", resourceCulture);
            }
        }
        
        internal static string P3446 {
            get {
                return ResourceManager.GetString("P3446", resourceCulture);
            }
        }
        
        internal static string P3447 {
            get {
                return ResourceManager.GetString("P3447", resourceCulture);
            }
        }
        
        internal static string P3448 {
            get {
                return ResourceManager.GetString("P3448", resourceCulture);
            }
        }
        
        internal static string P3449 {
            get {
                return ResourceManager.GetString("P3449", resourceCulture);
            }
        }
        
        internal static string P3450 {
            get {
                return ResourceManager.GetString("P3450", resourceCulture);
            }
        }
        
        internal static string P3451 {
            get {
                return ResourceManager.GetString("P3451", resourceCulture);
            }
        }
        
        internal static string P3452 {
            get {
                return ResourceManager.GetString("P3452", resourceCulture);
            }
        }
        
        internal static string P3453 {
            get {
                return ResourceManager.GetString("P3453", resourceCulture);
            }
        }
        
        internal static string P3454 {
            get {
                return ResourceManager.GetString("P3454", resourceCulture);
            }
        }
        
        internal static string P3455 {
            get {
                return ResourceManager.GetString("P3455", resourceCulture);
            }
        }
        
        internal static string P3456 {
            get {
                return ResourceManager.GetString("P3456", resourceCulture);
            }
        }
        
        internal static string P3457 {
            get {
                return ResourceManager.GetString("P3457", resourceCulture);
            }
        }
        
        internal static string P3458 {
            get {
                return ResourceManager.GetString("P3458", resourceCulture);
            }
        }
        
        internal static string P3459 {
            get {
                return ResourceManager.GetString("P3459", resourceCulture);
            }
        }
        
        internal static string P3460 {
            get {
                return ResourceManager.GetString("P3460", resourceCulture);
            }
        }
        
        internal static string P3461 {
            get {
                return ResourceManager.GetString("P3461", resourceCulture);
            }
        }
        
        internal static string P3462 {
            get {
                return ResourceManager.GetString("P3462", resourceCulture);
            }
        }
        
        internal static string P3463 {
            get {
                return ResourceManager.GetString("P3463", resourceCulture);
            }
        }
        
        internal static string P3464 {
            get {
                return ResourceManager.GetString("P3464", resourceCulture);
            }
        }
        
        internal static string P3465 {
            get {
                return ResourceManager.GetString("P3465", resourceCulture);
            }
        }
        
        internal static string P3466 {
            get {
                return ResourceManager.GetString("P3466", resourceCulture);
            }
        }
        
        internal static string P3467 {
            get {
                return ResourceManager.GetString("P3467", resourceCulture);
            }
        }
        
        internal static string P3468 {
            get {
                return ResourceManager.GetString("P3468", resourceCulture);
            }
        }
        
        internal static string P3469 {
            get {
                return ResourceManager.GetString("P3469", resourceCulture);
            }
        }
        
        internal static string P3470 {
            get {
                return ResourceManager.GetString("P3470", resourceCulture);
            }
        }
        
        internal static string P3471 {
            get {
                return ResourceManager.GetString("P3471", resourceCulture);
            }
        }
        
        internal static string P3472 {
            get {
                return ResourceManager.GetString("P3472", resourceCulture);
            }
        }
        
        internal static string P3473 {
            get {
                return ResourceManager.GetString("P3473", resourceCulture);
            }
        }
        
        internal static string P3474 {
            get {
                return ResourceManager.GetString("P3474", resourceCulture);
            }
        }
        
        internal static string P3475 {
            get {
                return ResourceManager.GetString("P3475", resourceCulture);
            }
        }
        
        internal static string P3476 {
            get {
                return ResourceManager.GetString("P3476", resourceCulture);
            }
        }
        
        internal static string P3477 {
            get {
                return ResourceManager.GetString("P3477", resourceCulture);
            }
        }
        
        internal static string P3478 {
            get {
                return ResourceManager.GetString("P3478", resourceCulture);
            }
        }
        
        internal static string P3479 {
            get {
                return ResourceManager.GetString("P3479", resourceCulture);
            }
        }
        
        internal static string P3480 {
            get {
                return ResourceManager.GetString("P3480", resourceCulture);
            }
        }
        
        internal static string P3481 {
            get {
                return ResourceManager.GetString("P3481", resourceCulture);
            }
        }
        
        internal static string P3482 {
            get {
                return ResourceManager.GetString("P3482", resourceCulture);
            }
        }
        
        internal static string P3483 {
            get {
                return ResourceManager.GetString("P3483", resourceCulture);
            }
        }
        
        internal static string P3484 {
            get {
                return ResourceManager.GetString("P3484", resourceCulture);
            }
        }
        
        internal static string P3485 {
            get {
                return ResourceManager.GetString("P3485", resourceCulture);
            }
        }
        
        internal static string P3486 {
            get {
                return ResourceManager.GetString("P3486", resourceCulture);
            }
        }
        
        internal static string P3487 {
            get {
                return ResourceManager.GetString("P3487", resourceCulture);
            }
        }
        
        internal static string P3488 {
            get {
                return ResourceManager.GetString("P3488", resourceCulture);
            }
        }
        
        internal static string P3489 {
            get {
                return ResourceManager.GetString("P3489", resourceCulture);
            }
        }
        
        internal static string P3490 {
            get {
                return ResourceManager.GetString("P3490", resourceCulture);
            }
        }
        
        internal static string P3491 {
            get {
                return ResourceManager.GetString("P3491", resourceCulture);
            }
        }
        
        internal static string P3492 {
            get {
                return ResourceManager.GetString("P3492", resourceCulture);
            }
        }
        
        internal static string P3493 {
            get {
                return ResourceManager.GetString("P3493", resourceCulture);
            }
        }
        
        internal static string P3494 {
            get {
                return ResourceManager.GetString("P3494", resourceCulture);
            }
        }
        
        internal static string P3495 {
            get {
                return ResourceManager.GetString("P3495", resourceCulture);
            }
        }
        
        internal static string P3496 {
            get {
                return ResourceManager.GetString("P3496", resourceCulture);
            }
        }
        
        internal static string P3497 {
            get {
                return ResourceManager.GetString("P3497", resourceCulture);
            }
        }
        
        internal static string U0001 {
            get {
                return ResourceManager.GetString("U0001", resourceCulture);
            }
        }
        
        internal static string U0002 {
            get {
                return ResourceManager.GetString("U0002", resourceCulture);
            }
        }
        
        internal static string U0003 {
            get {
                return ResourceManager.GetString("U0003", resourceCulture);
            }
        }
        
        internal static string U0004 {
            get {
                return ResourceManager.GetString("U0004", resourceCulture);
            }
        }
        
        internal static string U0005 {
            get {
                return ResourceManager.GetString("U0005", resourceCulture);
            }
        }
        
        internal static string U0006 {
            get {
                return ResourceManager.GetString("U0006", resourceCulture);
            }
        }
        
        internal static string U0007 {
            get {
                return ResourceManager.GetString("U0007", resourceCulture);
            }
        }
        
        internal static string U0008 {
            get {
                return ResourceManager.GetString("U0008", resourceCulture);
            }
        }
        
        internal static string U0009 {
            get {
                return ResourceManager.GetString("U0009", resourceCulture);
            }
        }
        
        internal static string U0010 {
            get {
                return ResourceManager.GetString("U0010", resourceCulture);
            }
        }
        
        internal static string U0011 {
            get {
                return ResourceManager.GetString("U0011", resourceCulture);
            }
        }
        
        internal static string U0012 {
            get {
                return ResourceManager.GetString("U0012", resourceCulture);
            }
        }
        
        internal static string U0013 {
            get {
                return ResourceManager.GetString("U0013", resourceCulture);
            }
        }
        
        internal static string U0014 {
            get {
                return ResourceManager.GetString("U0014", resourceCulture);
            }
        }
        
        internal static string U0015 {
            get {
                return ResourceManager.GetString("U0015", resourceCulture);
            }
        }
        
        internal static string U0016 {
            get {
                return ResourceManager.GetString("U0016", resourceCulture);
            }
        }
        
        internal static string U0017 {
            get {
                return ResourceManager.GetString("U0017", resourceCulture);
            }
        }
        
        internal static string U0018 {
            get {
                return ResourceManager.GetString("U0018", resourceCulture);
            }
        }
        
        internal static string U0019 {
            get {
                return ResourceManager.GetString("U0019", resourceCulture);
            }
        }
        
        internal static string U0020 {
            get {
                return ResourceManager.GetString("U0020", resourceCulture);
            }
        }
        
        internal static string U0021 {
            get {
                return ResourceManager.GetString("U0021", resourceCulture);
            }
        }
        
        internal static string U0022 {
            get {
                return ResourceManager.GetString("U0022", resourceCulture);
            }
        }
        
        internal static string U0023 {
            get {
                return ResourceManager.GetString("U0023", resourceCulture);
            }
        }
        
        internal static string U0024 {
            get {
                return ResourceManager.GetString("U0024", resourceCulture);
            }
        }
        
        internal static string U0025 {
            get {
                return ResourceManager.GetString("U0025", resourceCulture);
            }
        }
        
        internal static string U0026 {
            get {
                return ResourceManager.GetString("U0026", resourceCulture);
            }
        }
        
        internal static string U0027 {
            get {
                return ResourceManager.GetString("U0027", resourceCulture);
            }
        }
        
        internal static string U0028 {
            get {
                return ResourceManager.GetString("U0028", resourceCulture);
            }
        }
        
        internal static string U0029 {
            get {
                return ResourceManager.GetString("U0029", resourceCulture);
            }
        }
        
        internal static string U0030 {
            get {
                return ResourceManager.GetString("U0030", resourceCulture);
            }
        }
        
        internal static string U0031 {
            get {
                return ResourceManager.GetString("U0031", resourceCulture);
            }
        }
        
        internal static string U0032 {
            get {
                return ResourceManager.GetString("U0032", resourceCulture);
            }
        }
        
        internal static string U0033 {
            get {
                return ResourceManager.GetString("U0033", resourceCulture);
            }
        }
        
        internal static string U0034 {
            get {
                return ResourceManager.GetString("U0034", resourceCulture);
            }
        }
        
        internal static string U0035 {
            get {
                return ResourceManager.GetString("U0035", resourceCulture);
            }
        }
        
        internal static string U0036 {
            get {
                return ResourceManager.GetString("U0036", resourceCulture);
            }
        }
        
        internal static string U0037 {
            get {
                return ResourceManager.GetString("U0037", resourceCulture);
            }
        }
        
        internal static string U0038 {
            get {
                return ResourceManager.GetString("U0038", resourceCulture);
            }
        }
        
        internal static string U0039 {
            get {
                return ResourceManager.GetString("U0039", resourceCulture);
            }
        }
        
        internal static string U0040 {
            get {
                return ResourceManager.GetString("U0040", resourceCulture);
            }
        }
        
        internal static string U0041 {
            get {
                return ResourceManager.GetString("U0041", resourceCulture);
            }
        }
        
        internal static string U0042 {
            get {
                return ResourceManager.GetString("U0042", resourceCulture);
            }
        }
        
        internal static string U0043 {
            get {
                return ResourceManager.GetString("U0043", resourceCulture);
            }
        }
        
        internal static string U0044 {
            get {
                return ResourceManager.GetString("U0044", resourceCulture);
            }
        }
        
        internal static string U0045 {
            get {
                return ResourceManager.GetString("U0045", resourceCulture);
            }
        }
        
        internal static string U0046 {
            get {
                return ResourceManager.GetString("U0046", resourceCulture);
            }
        }
        
        internal static string U0047 {
            get {
                return ResourceManager.GetString("U0047", resourceCulture);
            }
        }
        
        internal static string U0048 {
            get {
                return ResourceManager.GetString("U0048", resourceCulture);
            }
        }
        
        internal static string U0049 {
            get {
                return ResourceManager.GetString("U0049", resourceCulture);
            }
        }
        
        internal static string U0050 {
            get {
                return ResourceManager.GetString("U0050", resourceCulture);
            }
        }
        
        internal static string U0051 {
            get {
                return ResourceManager.GetString("U0051", resourceCulture);
            }
        }
        
        internal static string U0052 {
            get {
                return ResourceManager.GetString("U0052", resourceCulture);
            }
        }
        
        internal static string U0053 {
            get {
                return ResourceManager.GetString("U0053", resourceCulture);
            }
        }
        
        internal static string U0054 {
            get {
                return ResourceManager.GetString("U0054", resourceCulture);
            }
        }
        
        internal static string U0055 {
            get {
                return ResourceManager.GetString("U0055", resourceCulture);
            }
        }
        
        internal static string U0056 {
            get {
                return ResourceManager.GetString("U0056", resourceCulture);
            }
        }
        
        internal static string U0057 {
            get {
                return ResourceManager.GetString("U0057", resourceCulture);
            }
        }
        
        internal static string U0058 {
            get {
                return ResourceManager.GetString("U0058", resourceCulture);
            }
        }
        
        internal static string U0059 {
            get {
                return ResourceManager.GetString("U0059", resourceCulture);
            }
        }
        
        internal static string U0060 {
            get {
                return ResourceManager.GetString("U0060", resourceCulture);
            }
        }
        
        internal static string U0061 {
            get {
                return ResourceManager.GetString("U0061", resourceCulture);
            }
        }
        
        internal static string U0062 {
            get {
                return ResourceManager.GetString("U0062", resourceCulture);
            }
        }
        
        internal static string U0063 {
            get {
                return ResourceManager.GetString("U0063", resourceCulture);
            }
        }
        
        internal static string U0064 {
            get {
                return ResourceManager.GetString("U0064", resourceCulture);
            }
        }
        
        internal static string U0065 {
            get {
                return ResourceManager.GetString("U0065", resourceCulture);
            }
        }
        
        internal static string U0066 {
            get {
                return ResourceManager.GetString("U0066", resourceCulture);
            }
        }
        
        internal static string U0067 {
            get {
                return ResourceManager.GetString("U0067", resourceCulture);
            }
        }
        
        internal static string U0068 {
            get {
                return ResourceManager.GetString("U0068", resourceCulture);
            }
        }
        
        internal static string U0069 {
            get {
                return ResourceManager.GetString("U0069", resourceCulture);
            }
        }
        
        internal static string U0070 {
            get {
                return ResourceManager.GetString("U0070", resourceCulture);
            }
        }
        
        internal static string U0071 {
            get {
                return ResourceManager.GetString("U0071", resourceCulture);
            }
        }
        
        internal static string U0072 {
            get {
                return ResourceManager.GetString("U0072", resourceCulture);
            }
        }
        
        internal static string U0073 {
            get {
                return ResourceManager.GetString("U0073", resourceCulture);
            }
        }
        
        internal static string U0074 {
            get {
                return ResourceManager.GetString("U0074", resourceCulture);
            }
        }
        
        internal static string U0100 {
            get {
                return ResourceManager.GetString("U0100", resourceCulture);
            }
        }
        
        internal static string U0101 {
            get {
                return ResourceManager.GetString("U0101", resourceCulture);
            }
        }
        
        internal static string U0102 {
            get {
                return ResourceManager.GetString("U0102", resourceCulture);
            }
        }
        
        internal static string U0103 {
            get {
                return ResourceManager.GetString("U0103", resourceCulture);
            }
        }
        
        internal static string U0104 {
            get {
                return ResourceManager.GetString("U0104", resourceCulture);
            }
        }
        
        internal static string U0105 {
            get {
                return ResourceManager.GetString("U0105", resourceCulture);
            }
        }
        
        internal static string U0106 {
            get {
                return ResourceManager.GetString("U0106", resourceCulture);
            }
        }
        
        internal static string U0107 {
            get {
                return ResourceManager.GetString("U0107", resourceCulture);
            }
        }
        
        internal static string U0108 {
            get {
                return ResourceManager.GetString("U0108", resourceCulture);
            }
        }
        
        internal static string U0109 {
            get {
                return ResourceManager.GetString("U0109", resourceCulture);
            }
        }
        
        internal static string U0110 {
            get {
                return ResourceManager.GetString("U0110", resourceCulture);
            }
        }
        
        internal static string U0111 {
            get {
                return ResourceManager.GetString("U0111", resourceCulture);
            }
        }
        
        internal static string U0112 {
            get {
                return ResourceManager.GetString("U0112", resourceCulture);
            }
        }
        
        internal static string U0113 {
            get {
                return ResourceManager.GetString("U0113", resourceCulture);
            }
        }
        
        internal static string U0114 {
            get {
                return ResourceManager.GetString("U0114", resourceCulture);
            }
        }
        
        internal static string U0115 {
            get {
                return ResourceManager.GetString("U0115", resourceCulture);
            }
        }
        
        internal static string U0120 {
            get {
                return ResourceManager.GetString("U0120", resourceCulture);
            }
        }
        
        internal static string U0121 {
            get {
                return ResourceManager.GetString("U0121", resourceCulture);
            }
        }
        
        internal static string U0122 {
            get {
                return ResourceManager.GetString("U0122", resourceCulture);
            }
        }
        
        internal static string U0123 {
            get {
                return ResourceManager.GetString("U0123", resourceCulture);
            }
        }
        
        internal static string U0124 {
            get {
                return ResourceManager.GetString("U0124", resourceCulture);
            }
        }
        
        internal static string U0125 {
            get {
                return ResourceManager.GetString("U0125", resourceCulture);
            }
        }
        
        internal static string U0126 {
            get {
                return ResourceManager.GetString("U0126", resourceCulture);
            }
        }
        
        internal static string U0127 {
            get {
                return ResourceManager.GetString("U0127", resourceCulture);
            }
        }
        
        internal static string U0128 {
            get {
                return ResourceManager.GetString("U0128", resourceCulture);
            }
        }
        
        internal static string U0129 {
            get {
                return ResourceManager.GetString("U0129", resourceCulture);
            }
        }
        
        internal static string U0130 {
            get {
                return ResourceManager.GetString("U0130", resourceCulture);
            }
        }
        
        internal static string U0131 {
            get {
                return ResourceManager.GetString("U0131", resourceCulture);
            }
        }
        
        internal static string U0132 {
            get {
                return ResourceManager.GetString("U0132", resourceCulture);
            }
        }
        
        internal static string U0140 {
            get {
                return ResourceManager.GetString("U0140", resourceCulture);
            }
        }
        
        internal static string U0141 {
            get {
                return ResourceManager.GetString("U0141", resourceCulture);
            }
        }
        
        internal static string U0142 {
            get {
                return ResourceManager.GetString("U0142", resourceCulture);
            }
        }
        
        internal static string U0143 {
            get {
                return ResourceManager.GetString("U0143", resourceCulture);
            }
        }
        
        internal static string U0144 {
            get {
                return ResourceManager.GetString("U0144", resourceCulture);
            }
        }
        
        internal static string U0145 {
            get {
                return ResourceManager.GetString("U0145", resourceCulture);
            }
        }
        
        internal static string U0146 {
            get {
                return ResourceManager.GetString("U0146", resourceCulture);
            }
        }
        
        internal static string U0147 {
            get {
                return ResourceManager.GetString("U0147", resourceCulture);
            }
        }
        
        internal static string U0148 {
            get {
                return ResourceManager.GetString("U0148", resourceCulture);
            }
        }
        
        internal static string U0149 {
            get {
                return ResourceManager.GetString("U0149", resourceCulture);
            }
        }
        
        internal static string U0150 {
            get {
                return ResourceManager.GetString("U0150", resourceCulture);
            }
        }
        
        internal static string U0151 {
            get {
                return ResourceManager.GetString("U0151", resourceCulture);
            }
        }
        
        internal static string U0152 {
            get {
                return ResourceManager.GetString("U0152", resourceCulture);
            }
        }
        
        internal static string U0153 {
            get {
                return ResourceManager.GetString("U0153", resourceCulture);
            }
        }
        
        internal static string U0154 {
            get {
                return ResourceManager.GetString("U0154", resourceCulture);
            }
        }
        
        internal static string U0155 {
            get {
                return ResourceManager.GetString("U0155", resourceCulture);
            }
        }
        
        internal static string U0156 {
            get {
                return ResourceManager.GetString("U0156", resourceCulture);
            }
        }
        
        internal static string U0157 {
            get {
                return ResourceManager.GetString("U0157", resourceCulture);
            }
        }
        
        internal static string U0158 {
            get {
                return ResourceManager.GetString("U0158", resourceCulture);
            }
        }
        
        internal static string U0159 {
            get {
                return ResourceManager.GetString("U0159", resourceCulture);
            }
        }
        
        internal static string U0160 {
            get {
                return ResourceManager.GetString("U0160", resourceCulture);
            }
        }
        
        internal static string U0161 {
            get {
                return ResourceManager.GetString("U0161", resourceCulture);
            }
        }
        
        internal static string U0162 {
            get {
                return ResourceManager.GetString("U0162", resourceCulture);
            }
        }
        
        internal static string U0163 {
            get {
                return ResourceManager.GetString("U0163", resourceCulture);
            }
        }
        
        internal static string U0164 {
            get {
                return ResourceManager.GetString("U0164", resourceCulture);
            }
        }
        
        internal static string U0165 {
            get {
                return ResourceManager.GetString("U0165", resourceCulture);
            }
        }
        
        internal static string U0166 {
            get {
                return ResourceManager.GetString("U0166", resourceCulture);
            }
        }
        
        internal static string U0167 {
            get {
                return ResourceManager.GetString("U0167", resourceCulture);
            }
        }
        
        internal static string U0168 {
            get {
                return ResourceManager.GetString("U0168", resourceCulture);
            }
        }
        
        internal static string U0169 {
            get {
                return ResourceManager.GetString("U0169", resourceCulture);
            }
        }
        
        internal static string U0170 {
            get {
                return ResourceManager.GetString("U0170", resourceCulture);
            }
        }
        
        internal static string U0171 {
            get {
                return ResourceManager.GetString("U0171", resourceCulture);
            }
        }
        
        internal static string U0172 {
            get {
                return ResourceManager.GetString("U0172", resourceCulture);
            }
        }
        
        internal static string U0173 {
            get {
                return ResourceManager.GetString("U0173", resourceCulture);
            }
        }
        
        internal static string U0174 {
            get {
                return ResourceManager.GetString("U0174", resourceCulture);
            }
        }
        
        internal static string U0175 {
            get {
                return ResourceManager.GetString("U0175", resourceCulture);
            }
        }
        
        internal static string U0176 {
            get {
                return ResourceManager.GetString("U0176", resourceCulture);
            }
        }
        
        internal static string U0177 {
            get {
                return ResourceManager.GetString("U0177", resourceCulture);
            }
        }
        
        internal static string U0178 {
            get {
                return ResourceManager.GetString("U0178", resourceCulture);
            }
        }
        
        internal static string U0179 {
            get {
                return ResourceManager.GetString("U0179", resourceCulture);
            }
        }
        
        internal static string U0180 {
            get {
                return ResourceManager.GetString("U0180", resourceCulture);
            }
        }
        
        internal static string U0181 {
            get {
                return ResourceManager.GetString("U0181", resourceCulture);
            }
        }
        
        internal static string U0182 {
            get {
                return ResourceManager.GetString("U0182", resourceCulture);
            }
        }
        
        internal static string U0183 {
            get {
                return ResourceManager.GetString("U0183", resourceCulture);
            }
        }
        
        internal static string U0184 {
            get {
                return ResourceManager.GetString("U0184", resourceCulture);
            }
        }
        
        internal static string U0185 {
            get {
                return ResourceManager.GetString("U0185", resourceCulture);
            }
        }
        
        internal static string U0186 {
            get {
                return ResourceManager.GetString("U0186", resourceCulture);
            }
        }
        
        internal static string U0187 {
            get {
                return ResourceManager.GetString("U0187", resourceCulture);
            }
        }
        
        internal static string U0188 {
            get {
                return ResourceManager.GetString("U0188", resourceCulture);
            }
        }
        
        internal static string U0189 {
            get {
                return ResourceManager.GetString("U0189", resourceCulture);
            }
        }
        
        internal static string U0190 {
            get {
                return ResourceManager.GetString("U0190", resourceCulture);
            }
        }
        
        internal static string U0191 {
            get {
                return ResourceManager.GetString("U0191", resourceCulture);
            }
        }
        
        internal static string U0192 {
            get {
                return ResourceManager.GetString("U0192", resourceCulture);
            }
        }
        
        internal static string U0193 {
            get {
                return ResourceManager.GetString("U0193", resourceCulture);
            }
        }
        
        internal static string U0194 {
            get {
                return ResourceManager.GetString("U0194", resourceCulture);
            }
        }
        
        internal static string U0195 {
            get {
                return ResourceManager.GetString("U0195", resourceCulture);
            }
        }
        
        internal static string U0196 {
            get {
                return ResourceManager.GetString("U0196", resourceCulture);
            }
        }
        
        internal static string U0197 {
            get {
                return ResourceManager.GetString("U0197", resourceCulture);
            }
        }
        
        internal static string U0198 {
            get {
                return ResourceManager.GetString("U0198", resourceCulture);
            }
        }
        
        internal static string U0199 {
            get {
                return ResourceManager.GetString("U0199", resourceCulture);
            }
        }
        
        internal static string U0200 {
            get {
                return ResourceManager.GetString("U0200", resourceCulture);
            }
        }
        
        internal static string U0201 {
            get {
                return ResourceManager.GetString("U0201", resourceCulture);
            }
        }
        
        internal static string U0202 {
            get {
                return ResourceManager.GetString("U0202", resourceCulture);
            }
        }
        
        internal static string U0203 {
            get {
                return ResourceManager.GetString("U0203", resourceCulture);
            }
        }
        
        internal static string U0204 {
            get {
                return ResourceManager.GetString("U0204", resourceCulture);
            }
        }
        
        internal static string U0205 {
            get {
                return ResourceManager.GetString("U0205", resourceCulture);
            }
        }
        
        internal static string U0206 {
            get {
                return ResourceManager.GetString("U0206", resourceCulture);
            }
        }
        
        internal static string U0207 {
            get {
                return ResourceManager.GetString("U0207", resourceCulture);
            }
        }
        
        internal static string U0208 {
            get {
                return ResourceManager.GetString("U0208", resourceCulture);
            }
        }
        
        internal static string U0209 {
            get {
                return ResourceManager.GetString("U0209", resourceCulture);
            }
        }
        
        internal static string U0210 {
            get {
                return ResourceManager.GetString("U0210", resourceCulture);
            }
        }
        
        internal static string U0211 {
            get {
                return ResourceManager.GetString("U0211", resourceCulture);
            }
        }
        
        internal static string U0212 {
            get {
                return ResourceManager.GetString("U0212", resourceCulture);
            }
        }
        
        internal static string U0213 {
            get {
                return ResourceManager.GetString("U0213", resourceCulture);
            }
        }
        
        internal static string U0214 {
            get {
                return ResourceManager.GetString("U0214", resourceCulture);
            }
        }
        
        internal static string U0215 {
            get {
                return ResourceManager.GetString("U0215", resourceCulture);
            }
        }
        
        internal static string U0216 {
            get {
                return ResourceManager.GetString("U0216", resourceCulture);
            }
        }
        
        internal static string U0217 {
            get {
                return ResourceManager.GetString("U0217", resourceCulture);
            }
        }
        
        internal static string U0218 {
            get {
                return ResourceManager.GetString("U0218", resourceCulture);
            }
        }
        
        internal static string U0219 {
            get {
                return ResourceManager.GetString("U0219", resourceCulture);
            }
        }
        
        internal static string U0220 {
            get {
                return ResourceManager.GetString("U0220", resourceCulture);
            }
        }
        
        internal static string U0221 {
            get {
                return ResourceManager.GetString("U0221", resourceCulture);
            }
        }
        
        internal static string U0222 {
            get {
                return ResourceManager.GetString("U0222", resourceCulture);
            }
        }
        
        internal static string U0223 {
            get {
                return ResourceManager.GetString("U0223", resourceCulture);
            }
        }
        
        internal static string U0224 {
            get {
                return ResourceManager.GetString("U0224", resourceCulture);
            }
        }
        
        internal static string U0225 {
            get {
                return ResourceManager.GetString("U0225", resourceCulture);
            }
        }
        
        internal static string U0226 {
            get {
                return ResourceManager.GetString("U0226", resourceCulture);
            }
        }
    }
}
