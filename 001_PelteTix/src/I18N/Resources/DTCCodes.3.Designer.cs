namespace PelteTix.I18N.Resources {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    internal partial class DTCCodes {

        internal static string P0354 {
            get {
                return ResourceManager.GetString("P0354", resourceCulture);
            }
        }

        internal static string P0355 {
            get {
                return ResourceManager.GetString("P0355", resourceCulture);
            }
        }

        internal static string P0356 {
            get {
                return ResourceManager.GetString("P0356", resourceCulture);
            }
        }

        internal static string P0357 {
            get {
                return ResourceManager.GetString("P0357", resourceCulture);
            }
        }

        internal static string P0358 {
            get {
                return ResourceManager.GetString("P0358", resourceCulture);
            }
        }

        internal static string P0359 {
            get {
                return ResourceManager.GetString("P0359", resourceCulture);
            }
        }

        internal static string P0360 {
            get {
                return ResourceManager.GetString("P0360", resourceCulture);
            }
        }

        internal static string P0361 {
            get {
                return ResourceManager.GetString("P0361", resourceCulture);
            }
        }

        internal static string P0362 {
            get {
                return ResourceManager.GetString("P0362", resourceCulture);
            }
        }

        internal static string P0363 {
            get {
                return ResourceManager.GetString("P0363", resourceCulture);
            }
        }

        internal static string P0365 {
            get {
                return ResourceManager.GetString("P0365", resourceCulture);
            }
        }

        internal static string P0366 {
            get {
                return ResourceManager.GetString("P0366", resourceCulture);
            }
        }

        internal static string P0367 {
            get {
                return ResourceManager.GetString("P0367", resourceCulture);
            }
        }

        internal static string P0368 {
            get {
                return ResourceManager.GetString("P0368", resourceCulture);
            }
        }

        internal static string P0369 {
            get {
                return ResourceManager.GetString("P0369", resourceCulture);
            }
        }

        internal static string P0370 {
            get {
                return ResourceManager.GetString("P0370", resourceCulture);
            }
        }

        internal static string P0371 {
            get {
                return ResourceManager.GetString("P0371", resourceCulture);
            }
        }

        internal static string P0372 {
            get {
                return ResourceManager.GetString("P0372", resourceCulture);
            }
        }

        internal static string P0373 {
            get {
                return ResourceManager.GetString("P0373", resourceCulture);
            }
        }

        internal static string P0374 {
            get {
                return ResourceManager.GetString("P0374", resourceCulture);
            }
        }

        internal static string P0375 {
            get {
                return ResourceManager.GetString("P0375", resourceCulture);
            }
        }

        internal static string P0376 {
            get {
                return ResourceManager.GetString("P0376", resourceCulture);
            }
        }

        internal static string P0377 {
            get {
                return ResourceManager.GetString("P0377", resourceCulture);
            }
        }

        internal static string P0378 {
            get {
                return ResourceManager.GetString("P0378", resourceCulture);
            }
        }

        internal static string P0379 {
            get {
                return ResourceManager.GetString("P0379", resourceCulture);
            }
        }

        internal static string P037D {
            get {
                return ResourceManager.GetString("P037D", resourceCulture);
            }
        }

        internal static string P037E {
            get {
                return ResourceManager.GetString("P037E", resourceCulture);
            }
        }

        internal static string P037F {
            get {
                return ResourceManager.GetString("P037F", resourceCulture);
            }
        }

        internal static string P0380 {
            get {
                return ResourceManager.GetString("P0380", resourceCulture);
            }
        }

        internal static string P0381 {
            get {
                return ResourceManager.GetString("P0381", resourceCulture);
            }
        }

        internal static string P0382 {
            get {
                return ResourceManager.GetString("P0382", resourceCulture);
            }
        }

        internal static string P0383 {
            get {
                return ResourceManager.GetString("P0383", resourceCulture);
            }
        }

        internal static string P0384 {
            get {
                return ResourceManager.GetString("P0384", resourceCulture);
            }
        }

        internal static string P0385 {
            get {
                return ResourceManager.GetString("P0385", resourceCulture);
            }
        }

        internal static string P0386 {
            get {
                return ResourceManager.GetString("P0386", resourceCulture);
            }
        }

        internal static string P0387 {
            get {
                return ResourceManager.GetString("P0387", resourceCulture);
            }
        }

        internal static string P0388 {
            get {
                return ResourceManager.GetString("P0388", resourceCulture);
            }
        }

        internal static string P0389 {
            get {
                return ResourceManager.GetString("P0389", resourceCulture);
            }
        }

        internal static string P0390 {
            get {
                return ResourceManager.GetString("P0390", resourceCulture);
            }
        }

        internal static string P0391 {
            get {
                return ResourceManager.GetString("P0391", resourceCulture);
            }
        }

        internal static string P0392 {
            get {
                return ResourceManager.GetString("P0392", resourceCulture);
            }
        }

        internal static string P0393 {
            get {
                return ResourceManager.GetString("P0393", resourceCulture);
            }
        }

        internal static string P0394 {
            get {
                return ResourceManager.GetString("P0394", resourceCulture);
            }
        }

        internal static string P0400 {
            get {
                return ResourceManager.GetString("P0400", resourceCulture);
            }
        }

        internal static string P0401 {
            get {
                return ResourceManager.GetString("P0401", resourceCulture);
            }
        }

        internal static string P0402 {
            get {
                return ResourceManager.GetString("P0402", resourceCulture);
            }
        }

        internal static string P0403 {
            get {
                return ResourceManager.GetString("P0403", resourceCulture);
            }
        }

        internal static string P0404 {
            get {
                return ResourceManager.GetString("P0404", resourceCulture);
            }
        }

        internal static string P0405 {
            get {
                return ResourceManager.GetString("P0405", resourceCulture);
            }
        }

        internal static string P0406 {
            get {
                return ResourceManager.GetString("P0406", resourceCulture);
            }
        }

        internal static string P0407 {
            get {
                return ResourceManager.GetString("P0407", resourceCulture);
            }
        }

        internal static string P0408 {
            get {
                return ResourceManager.GetString("P0408", resourceCulture);
            }
        }

        internal static string P0409 {
            get {
                return ResourceManager.GetString("P0409", resourceCulture);
            }
        }

        internal static string P040A {
            get {
                return ResourceManager.GetString("P040A", resourceCulture);
            }
        }

        internal static string P040B {
            get {
                return ResourceManager.GetString("P040B", resourceCulture);
            }
        }

        internal static string P040C {
            get {
                return ResourceManager.GetString("P040C", resourceCulture);
            }
        }

        internal static string P040D {
            get {
                return ResourceManager.GetString("P040D", resourceCulture);
            }
        }

        internal static string P040E {
            get {
                return ResourceManager.GetString("P040E", resourceCulture);
            }
        }

        internal static string P040F {
            get {
                return ResourceManager.GetString("P040F", resourceCulture);
            }
        }

        internal static string P0410 {
            get {
                return ResourceManager.GetString("P0410", resourceCulture);
            }
        }

        internal static string P0411 {
            get {
                return ResourceManager.GetString("P0411", resourceCulture);
            }
        }

        internal static string P0412 {
            get {
                return ResourceManager.GetString("P0412", resourceCulture);
            }
        }

        internal static string P0413 {
            get {
                return ResourceManager.GetString("P0413", resourceCulture);
            }
        }

        internal static string P0414 {
            get {
                return ResourceManager.GetString("P0414", resourceCulture);
            }
        }

        internal static string P0415 {
            get {
                return ResourceManager.GetString("P0415", resourceCulture);
            }
        }

        internal static string P0416 {
            get {
                return ResourceManager.GetString("P0416", resourceCulture);
            }
        }

        internal static string P0417 {
            get {
                return ResourceManager.GetString("P0417", resourceCulture);
            }
        }

        internal static string P0418 {
            get {
                return ResourceManager.GetString("P0418", resourceCulture);
            }
        }

        internal static string P0419 {
            get {
                return ResourceManager.GetString("P0419", resourceCulture);
            }
        }

        internal static string P041A {
            get {
                return ResourceManager.GetString("P041A", resourceCulture);
            }
        }

        internal static string P041B {
            get {
                return ResourceManager.GetString("P041B", resourceCulture);
            }
        }

        internal static string P041C {
            get {
                return ResourceManager.GetString("P041C", resourceCulture);
            }
        }

        internal static string P041D {
            get {
                return ResourceManager.GetString("P041D", resourceCulture);
            }
        }

        internal static string P041E {
            get {
                return ResourceManager.GetString("P041E", resourceCulture);
            }
        }

        internal static string P041F {
            get {
                return ResourceManager.GetString("P041F", resourceCulture);
            }
        }

        internal static string P0420 {
            get {
                return ResourceManager.GetString("P0420", resourceCulture);
            }
        }

        internal static string P0421 {
            get {
                return ResourceManager.GetString("P0421", resourceCulture);
            }
        }

        internal static string P0422 {
            get {
                return ResourceManager.GetString("P0422", resourceCulture);
            }
        }

        internal static string P0423 {
            get {
                return ResourceManager.GetString("P0423", resourceCulture);
            }
        }

        internal static string P0424 {
            get {
                return ResourceManager.GetString("P0424", resourceCulture);
            }
        }

        internal static string P0425 {
            get {
                return ResourceManager.GetString("P0425", resourceCulture);
            }
        }

        internal static string P0426 {
            get {
                return ResourceManager.GetString("P0426", resourceCulture);
            }
        }

        internal static string P0427 {
            get {
                return ResourceManager.GetString("P0427", resourceCulture);
            }
        }

        internal static string P0428 {
            get {
                return ResourceManager.GetString("P0428", resourceCulture);
            }
        }

        internal static string P0429 {
            get {
                return ResourceManager.GetString("P0429", resourceCulture);
            }
        }

        internal static string P042A {
            get {
                return ResourceManager.GetString("P042A", resourceCulture);
            }
        }

        internal static string P042B {
            get {
                return ResourceManager.GetString("P042B", resourceCulture);
            }
        }

        internal static string P042C {
            get {
                return ResourceManager.GetString("P042C", resourceCulture);
            }
        }

        internal static string P042D {
            get {
                return ResourceManager.GetString("P042D", resourceCulture);
            }
        }

        internal static string P042E {
            get {
                return ResourceManager.GetString("P042E", resourceCulture);
            }
        }

        internal static string P042F {
            get {
                return ResourceManager.GetString("P042F", resourceCulture);
            }
        }

        internal static string P0430 {
            get {
                return ResourceManager.GetString("P0430", resourceCulture);
            }
        }

        internal static string P0431 {
            get {
                return ResourceManager.GetString("P0431", resourceCulture);
            }
        }

        internal static string P0432 {
            get {
                return ResourceManager.GetString("P0432", resourceCulture);
            }
        }

        internal static string P0433 {
            get {
                return ResourceManager.GetString("P0433", resourceCulture);
            }
        }

        internal static string P0434 {
            get {
                return ResourceManager.GetString("P0434", resourceCulture);
            }
        }

        internal static string P0435 {
            get {
                return ResourceManager.GetString("P0435", resourceCulture);
            }
        }

        internal static string P0436 {
            get {
                return ResourceManager.GetString("P0436", resourceCulture);
            }
        }

        internal static string P0437 {
            get {
                return ResourceManager.GetString("P0437", resourceCulture);
            }
        }

        internal static string P0438 {
            get {
                return ResourceManager.GetString("P0438", resourceCulture);
            }
        }

        internal static string P0439 {
            get {
                return ResourceManager.GetString("P0439", resourceCulture);
            }
        }

        internal static string P043A {
            get {
                return ResourceManager.GetString("P043A", resourceCulture);
            }
        }

        internal static string P043B {
            get {
                return ResourceManager.GetString("P043B", resourceCulture);
            }
        }

        internal static string P043C {
            get {
                return ResourceManager.GetString("P043C", resourceCulture);
            }
        }

        internal static string P043D {
            get {
                return ResourceManager.GetString("P043D", resourceCulture);
            }
        }

        internal static string P043E {
            get {
                return ResourceManager.GetString("P043E", resourceCulture);
            }
        }

        internal static string P043F {
            get {
                return ResourceManager.GetString("P043F", resourceCulture);
            }
        }

        internal static string P0440 {
            get {
                return ResourceManager.GetString("P0440", resourceCulture);
            }
        }

        internal static string P0441 {
            get {
                return ResourceManager.GetString("P0441", resourceCulture);
            }
        }

        internal static string P0442 {
            get {
                return ResourceManager.GetString("P0442", resourceCulture);
            }
        }

        internal static string P0443 {
            get {
                return ResourceManager.GetString("P0443", resourceCulture);
            }
        }

        internal static string P0444 {
            get {
                return ResourceManager.GetString("P0444", resourceCulture);
            }
        }

        internal static string P0445 {
            get {
                return ResourceManager.GetString("P0445", resourceCulture);
            }
        }

        internal static string P0446 {
            get {
                return ResourceManager.GetString("P0446", resourceCulture);
            }
        }

        internal static string P0447 {
            get {
                return ResourceManager.GetString("P0447", resourceCulture);
            }
        }

        internal static string P0448 {
            get {
                return ResourceManager.GetString("P0448", resourceCulture);
            }
        }

        internal static string P0449 {
            get {
                return ResourceManager.GetString("P0449", resourceCulture);
            }
        }

        internal static string P044A {
            get {
                return ResourceManager.GetString("P044A", resourceCulture);
            }
        }

        internal static string P044B {
            get {
                return ResourceManager.GetString("P044B", resourceCulture);
            }
        }

        internal static string P044C {
            get {
                return ResourceManager.GetString("P044C", resourceCulture);
            }
        }

        internal static string P044D {
            get {
                return ResourceManager.GetString("P044D", resourceCulture);
            }
        }

        internal static string P044E {
            get {
                return ResourceManager.GetString("P044E", resourceCulture);
            }
        }

        internal static string P044F {
            get {
                return ResourceManager.GetString("P044F", resourceCulture);
            }
        }

        internal static string P0450 {
            get {
                return ResourceManager.GetString("P0450", resourceCulture);
            }
        }

        internal static string P0452 {
            get {
                return ResourceManager.GetString("P0452", resourceCulture);
            }
        }

        internal static string P0453 {
            get {
                return ResourceManager.GetString("P0453", resourceCulture);
            }
        }

        internal static string P0454 {
            get {
                return ResourceManager.GetString("P0454", resourceCulture);
            }
        }

        internal static string P0455 {
            get {
                return ResourceManager.GetString("P0455", resourceCulture);
            }
        }

        internal static string P0456 {
            get {
                return ResourceManager.GetString("P0456", resourceCulture);
            }
        }

        internal static string P0457 {
            get {
                return ResourceManager.GetString("P0457", resourceCulture);
            }
        }

        internal static string P0458 {
            get {
                return ResourceManager.GetString("P0458", resourceCulture);
            }
        }

        internal static string P0459 {
            get {
                return ResourceManager.GetString("P0459", resourceCulture);
            }
        }

        internal static string P045A {
            get {
                return ResourceManager.GetString("P045A", resourceCulture);
            }
        }

        internal static string P045B {
            get {
                return ResourceManager.GetString("P045B", resourceCulture);
            }
        }

        internal static string P045C {
            get {
                return ResourceManager.GetString("P045C", resourceCulture);
            }
        }

        internal static string P045D {
            get {
                return ResourceManager.GetString("P045D", resourceCulture);
            }
        }

        internal static string P045E {
            get {
                return ResourceManager.GetString("P045E", resourceCulture);
            }
        }

        internal static string P045F {
            get {
                return ResourceManager.GetString("P045F", resourceCulture);
            }
        }

        internal static string P0451 {
            get {
                return ResourceManager.GetString("P0451", resourceCulture);
            }
        }

        internal static string P0460 {
            get {
                return ResourceManager.GetString("P0460", resourceCulture);
            }
        }

        internal static string P0461 {
            get {
                return ResourceManager.GetString("P0461", resourceCulture);
            }
        }

        internal static string P0462 {
            get {
                return ResourceManager.GetString("P0462", resourceCulture);
            }
        }

        internal static string P0463 {
            get {
                return ResourceManager.GetString("P0463", resourceCulture);
            }
        }

        internal static string P0464 {
            get {
                return ResourceManager.GetString("P0464", resourceCulture);
            }
        }

        internal static string P0465 {
            get {
                return ResourceManager.GetString("P0465", resourceCulture);
            }
        }

        internal static string P0466 {
            get {
                return ResourceManager.GetString("P0466", resourceCulture);
            }
        }

        internal static string P0467 {
            get {
                return ResourceManager.GetString("P0467", resourceCulture);
            }
        }

        internal static string P0468 {
            get {
                return ResourceManager.GetString("P0468", resourceCulture);
            }
        }

        internal static string P0469 {
            get {
                return ResourceManager.GetString("P0469", resourceCulture);
            }
        }

        internal static string P046A {
            get {
                return ResourceManager.GetString("P046A", resourceCulture);
            }
        }

        internal static string P046B {
            get {
                return ResourceManager.GetString("P046B", resourceCulture);
            }
        }

        internal static string P046C {
            get {
                return ResourceManager.GetString("P046C", resourceCulture);
            }
        }

        internal static string P046D {
            get {
                return ResourceManager.GetString("P046D", resourceCulture);
            }
        }

        internal static string P046E {
            get {
                return ResourceManager.GetString("P046E", resourceCulture);
            }
        }

        internal static string P046F {
            get {
                return ResourceManager.GetString("P046F", resourceCulture);
            }
        }

        internal static string P0470 {
            get {
                return ResourceManager.GetString("P0470", resourceCulture);
            }
        }

        internal static string P0471 {
            get {
                return ResourceManager.GetString("P0471", resourceCulture);
            }
        }

        internal static string P0472 {
            get {
                return ResourceManager.GetString("P0472", resourceCulture);
            }
        }

        internal static string P0473 {
            get {
                return ResourceManager.GetString("P0473", resourceCulture);
            }
        }

        internal static string P0474 {
            get {
                return ResourceManager.GetString("P0474", resourceCulture);
            }
        }

        internal static string P0475 {
            get {
                return ResourceManager.GetString("P0475", resourceCulture);
            }
        }

        internal static string P0476 {
            get {
                return ResourceManager.GetString("P0476", resourceCulture);
            }
        }

        internal static string P0477 {
            get {
                return ResourceManager.GetString("P0477", resourceCulture);
            }
        }

        internal static string P0478 {
            get {
                return ResourceManager.GetString("P0478", resourceCulture);
            }
        }

        internal static string P0479 {
            get {
                return ResourceManager.GetString("P0479", resourceCulture);
            }
        }

        internal static string P047A {
            get {
                return ResourceManager.GetString("P047A", resourceCulture);
            }
        }

        internal static string P047B {
            get {
                return ResourceManager.GetString("P047B", resourceCulture);
            }
        }

        internal static string P047C {
            get {
                return ResourceManager.GetString("P047C", resourceCulture);
            }
        }

        internal static string P047D {
            get {
                return ResourceManager.GetString("P047D", resourceCulture);
            }
        }

        internal static string P047E {
            get {
                return ResourceManager.GetString("P047E", resourceCulture);
            }
        }

        internal static string P047F {
            get {
                return ResourceManager.GetString("P047F", resourceCulture);
            }
        }

        internal static string P0480 {
            get {
                return ResourceManager.GetString("P0480", resourceCulture);
            }
        }

        internal static string P0481 {
            get {
                return ResourceManager.GetString("P0481", resourceCulture);
            }
        }

        internal static string P0482 {
            get {
                return ResourceManager.GetString("P0482", resourceCulture);
            }
        }

        internal static string P0483 {
            get {
                return ResourceManager.GetString("P0483", resourceCulture);
            }
        }

        internal static string P0484 {
            get {
                return ResourceManager.GetString("P0484", resourceCulture);
            }
        }

        internal static string P0485 {
            get {
                return ResourceManager.GetString("P0485", resourceCulture);
            }
        }

        internal static string P0486 {
            get {
                return ResourceManager.GetString("P0486", resourceCulture);
            }
        }

        internal static string P0487 {
            get {
                return ResourceManager.GetString("P0487", resourceCulture);
            }
        }

        internal static string P0488 {
            get {
                return ResourceManager.GetString("P0488", resourceCulture);
            }
        }

        internal static string P0489 {
            get {
                return ResourceManager.GetString("P0489", resourceCulture);
            }
        }

        internal static string P048A {
            get {
                return ResourceManager.GetString("P048A", resourceCulture);
            }
        }

        internal static string P048B {
            get {
                return ResourceManager.GetString("P048B", resourceCulture);
            }
        }

        internal static string P048C {
            get {
                return ResourceManager.GetString("P048C", resourceCulture);
            }
        }

        internal static string P048D {
            get {
                return ResourceManager.GetString("P048D", resourceCulture);
            }
        }

        internal static string P048E {
            get {
                return ResourceManager.GetString("P048E", resourceCulture);
            }
        }

        internal static string P048F {
            get {
                return ResourceManager.GetString("P048F", resourceCulture);
            }
        }

        internal static string P0490 {
            get {
                return ResourceManager.GetString("P0490", resourceCulture);
            }
        }

        internal static string P0491 {
            get {
                return ResourceManager.GetString("P0491", resourceCulture);
            }
        }

        internal static string P0492 {
            get {
                return ResourceManager.GetString("P0492", resourceCulture);
            }
        }

        internal static string P0493 {
            get {
                return ResourceManager.GetString("P0493", resourceCulture);
            }
        }

        internal static string P0494 {
            get {
                return ResourceManager.GetString("P0494", resourceCulture);
            }
        }

        internal static string P0495 {
            get {
                return ResourceManager.GetString("P0495", resourceCulture);
            }
        }

        internal static string P0496 {
            get {
                return ResourceManager.GetString("P0496", resourceCulture);
            }
        }

        internal static string P0497 {
            get {
                return ResourceManager.GetString("P0497", resourceCulture);
            }
        }

        internal static string P0498 {
            get {
                return ResourceManager.GetString("P0498", resourceCulture);
            }
        }

        internal static string P0499 {
            get {
                return ResourceManager.GetString("P0499", resourceCulture);
            }
        }

        internal static string P049A {
            get {
                return ResourceManager.GetString("P049A", resourceCulture);
            }
        }

        internal static string P049B {
            get {
                return ResourceManager.GetString("P049B", resourceCulture);
            }
        }

        internal static string P049C {
            get {
                return ResourceManager.GetString("P049C", resourceCulture);
            }
        }

        internal static string P049D {
            get {
                return ResourceManager.GetString("P049D", resourceCulture);
            }
        }

        internal static string P049E {
            get {
                return ResourceManager.GetString("P049E", resourceCulture);
            }
        }

        internal static string P049F {
            get {
                return ResourceManager.GetString("P049F", resourceCulture);
            }
        }

        internal static string P04AA {
            get {
                return ResourceManager.GetString("P04AA", resourceCulture);
            }
        }

        internal static string P0500 {
            get {
                return ResourceManager.GetString("P0500", resourceCulture);
            }
        }

        internal static string P0501 {
            get {
                return ResourceManager.GetString("P0501", resourceCulture);
            }
        }

        internal static string P0502 {
            get {
                return ResourceManager.GetString("P0502", resourceCulture);
            }
        }

        internal static string P0503 {
            get {
                return ResourceManager.GetString("P0503", resourceCulture);
            }
        }

        internal static string P0504 {
            get {
                return ResourceManager.GetString("P0504", resourceCulture);
            }
        }

        internal static string P0505 {
            get {
                return ResourceManager.GetString("P0505", resourceCulture);
            }
        }

        internal static string P0506 {
            get {
                return ResourceManager.GetString("P0506", resourceCulture);
            }
        }

        internal static string P0507 {
            get {
                return ResourceManager.GetString("P0507", resourceCulture);
            }
        }

        internal static string P0508 {
            get {
                return ResourceManager.GetString("P0508", resourceCulture);
            }
        }

        internal static string P0509 {
            get {
                return ResourceManager.GetString("P0509", resourceCulture);
            }
        }

        internal static string P050A {
            get {
                return ResourceManager.GetString("P050A", resourceCulture);
            }
        }

        internal static string P050B {
            get {
                return ResourceManager.GetString("P050B", resourceCulture);
            }
        }

        internal static string P050C {
            get {
                return ResourceManager.GetString("P050C", resourceCulture);
            }
        }

        internal static string P050D {
            get {
                return ResourceManager.GetString("P050D", resourceCulture);
            }
        }

        internal static string P050E {
            get {
                return ResourceManager.GetString("P050E", resourceCulture);
            }
        }

        internal static string P050F {
            get {
                return ResourceManager.GetString("P050F", resourceCulture);
            }
        }

        internal static string P0510 {
            get {
                return ResourceManager.GetString("P0510", resourceCulture);
            }
        }

        internal static string P0511 {
            get {
                return ResourceManager.GetString("P0511", resourceCulture);
            }
        }

        internal static string P0512 {
            get {
                return ResourceManager.GetString("P0512", resourceCulture);
            }
        }

        internal static string P0513 {
            get {
                return ResourceManager.GetString("P0513", resourceCulture);
            }
        }

        internal static string P0514 {
            get {
                return ResourceManager.GetString("P0514", resourceCulture);
            }
        }

        internal static string P0515 {
            get {
                return ResourceManager.GetString("P0515", resourceCulture);
            }
        }

        internal static string P0516 {
            get {
                return ResourceManager.GetString("P0516", resourceCulture);
            }
        }

        internal static string P0517 {
            get {
                return ResourceManager.GetString("P0517", resourceCulture);
            }
        }

        internal static string P0518 {
            get {
                return ResourceManager.GetString("P0518", resourceCulture);
            }
        }

        internal static string P0519 {
            get {
                return ResourceManager.GetString("P0519", resourceCulture);
            }
        }

        internal static string P051A {
            get {
                return ResourceManager.GetString("P051A", resourceCulture);
            }
        }

        internal static string P051B {
            get {
                return ResourceManager.GetString("P051B", resourceCulture);
            }
        }

        internal static string P051C {
            get {
                return ResourceManager.GetString("P051C", resourceCulture);
            }
        }

        internal static string P051D {
            get {
                return ResourceManager.GetString("P051D", resourceCulture);
            }
        }

        internal static string P051E {
            get {
                return ResourceManager.GetString("P051E", resourceCulture);
            }
        }

        internal static string P051F {
            get {
                return ResourceManager.GetString("P051F", resourceCulture);
            }
        }

        internal static string P0520 {
            get {
                return ResourceManager.GetString("P0520", resourceCulture);
            }
        }

        internal static string P0521 {
            get {
                return ResourceManager.GetString("P0521", resourceCulture);
            }
        }

        internal static string P0522 {
            get {
                return ResourceManager.GetString("P0522", resourceCulture);
            }
        }

        internal static string P0523 {
            get {
                return ResourceManager.GetString("P0523", resourceCulture);
            }
        }

        internal static string P0524 {
            get {
                return ResourceManager.GetString("P0524", resourceCulture);
            }
        }

        internal static string P0525 {
            get {
                return ResourceManager.GetString("P0525", resourceCulture);
            }
        }

        internal static string P0526 {
            get {
                return ResourceManager.GetString("P0526", resourceCulture);
            }
        }

        internal static string P0527 {
            get {
                return ResourceManager.GetString("P0527", resourceCulture);
            }
        }

        internal static string P0528 {
            get {
                return ResourceManager.GetString("P0528", resourceCulture);
            }
        }

        internal static string P0529 {
            get {
                return ResourceManager.GetString("P0529", resourceCulture);
            }
        }

        internal static string P052A {
            get {
                return ResourceManager.GetString("P052A", resourceCulture);
            }
        }

        internal static string P052B {
            get {
                return ResourceManager.GetString("P052B", resourceCulture);
            }
        }

        internal static string P052C {
            get {
                return ResourceManager.GetString("P052C", resourceCulture);
            }
        }

        internal static string P052D {
            get {
                return ResourceManager.GetString("P052D", resourceCulture);
            }
        }

        internal static string P052E {
            get {
                return ResourceManager.GetString("P052E", resourceCulture);
            }
        }

        internal static string P0530 {
            get {
                return ResourceManager.GetString("P0530", resourceCulture);
            }
        }

        internal static string P0531 {
            get {
                return ResourceManager.GetString("P0531", resourceCulture);
            }
        }

        internal static string P0532 {
            get {
                return ResourceManager.GetString("P0532", resourceCulture);
            }
        }

        internal static string P0533 {
            get {
                return ResourceManager.GetString("P0533", resourceCulture);
            }
        }

        internal static string P0534 {
            get {
                return ResourceManager.GetString("P0534", resourceCulture);
            }
        }

        internal static string P0535 {
            get {
                return ResourceManager.GetString("P0535", resourceCulture);
            }
        }

        internal static string P0536 {
            get {
                return ResourceManager.GetString("P0536", resourceCulture);
            }
        }

        internal static string P0537 {
            get {
                return ResourceManager.GetString("P0537", resourceCulture);
            }
        }

        internal static string P0538 {
            get {
                return ResourceManager.GetString("P0538", resourceCulture);
            }
        }

        internal static string P0539 {
            get {
                return ResourceManager.GetString("P0539", resourceCulture);
            }
        }

        internal static string P053A {
            get {
                return ResourceManager.GetString("P053A", resourceCulture);
            }
        }

        internal static string P053B {
            get {
                return ResourceManager.GetString("P053B", resourceCulture);
            }
        }

        internal static string P053C {
            get {
                return ResourceManager.GetString("P053C", resourceCulture);
            }
        }

        internal static string P0540 {
            get {
                return ResourceManager.GetString("P0540", resourceCulture);
            }
        }

        internal static string P0541 {
            get {
                return ResourceManager.GetString("P0541", resourceCulture);
            }
        }

        internal static string P0542 {
            get {
                return ResourceManager.GetString("P0542", resourceCulture);
            }
        }

        internal static string P0543 {
            get {
                return ResourceManager.GetString("P0543", resourceCulture);
            }
        }

        internal static string P0544 {
            get {
                return ResourceManager.GetString("P0544", resourceCulture);
            }
        }

        internal static string P0545 {
            get {
                return ResourceManager.GetString("P0545", resourceCulture);
            }
        }

        internal static string P0546 {
            get {
                return ResourceManager.GetString("P0546", resourceCulture);
            }
        }

        internal static string P0547 {
            get {
                return ResourceManager.GetString("P0547", resourceCulture);
            }
        }

        internal static string P0548 {
            get {
                return ResourceManager.GetString("P0548", resourceCulture);
            }
        }

        internal static string P0549 {
            get {
                return ResourceManager.GetString("P0549", resourceCulture);
            }
        }

        internal static string P054A {
            get {
                return ResourceManager.GetString("P054A", resourceCulture);
            }
        }

        internal static string P054B {
            get {
                return ResourceManager.GetString("P054B", resourceCulture);
            }
        }

        internal static string P054C {
            get {
                return ResourceManager.GetString("P054C", resourceCulture);
            }
        }

        internal static string P054D {
            get {
                return ResourceManager.GetString("P054D", resourceCulture);
            }
        }

        internal static string P0550 {
            get {
                return ResourceManager.GetString("P0550", resourceCulture);
            }
        }

        internal static string P0551 {
            get {
                return ResourceManager.GetString("P0551", resourceCulture);
            }
        }

        internal static string P0552 {
            get {
                return ResourceManager.GetString("P0552", resourceCulture);
            }
        }

        internal static string P0553 {
            get {
                return ResourceManager.GetString("P0553", resourceCulture);
            }
        }

        internal static string P0554 {
            get {
                return ResourceManager.GetString("P0554", resourceCulture);
            }
        }

        internal static string P0555 {
            get {
                return ResourceManager.GetString("P0555", resourceCulture);
            }
        }

        internal static string P0556 {
            get {
                return ResourceManager.GetString("P0556", resourceCulture);
            }
        }

        internal static string P0557 {
            get {
                return ResourceManager.GetString("P0557", resourceCulture);
            }
        }

        internal static string P0558 {
            get {
                return ResourceManager.GetString("P0558", resourceCulture);
            }
        }
    }
}
