namespace PelteTix.I18N.Resources {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    internal partial class DTCCodes {
        
        internal static string P2461 {
            get {
                return ResourceManager.GetString("P2461", resourceCulture);
            }
        }
        
        internal static string P2462 {
            get {
                return ResourceManager.GetString("P2462", resourceCulture);
            }
        }
        
        internal static string P2463 {
            get {
                return ResourceManager.GetString("P2463", resourceCulture);
            }
        }
        
        internal static string P2464 {
            get {
                return ResourceManager.GetString("P2464", resourceCulture);
            }
        }
        
        internal static string P2465 {
            get {
                return ResourceManager.GetString("P2465", resourceCulture);
            }
        }
        
        internal static string P2466 {
            get {
                return ResourceManager.GetString("P2466", resourceCulture);
            }
        }
        
        internal static string P2467 {
            get {
                return ResourceManager.GetString("P2467", resourceCulture);
            }
        }
        
        internal static string P2468 {
            get {
                return ResourceManager.GetString("P2468", resourceCulture);
            }
        }
        
        internal static string P2469 {
            get {
                return ResourceManager.GetString("P2469", resourceCulture);
            }
        }
        
        internal static string P246A {
            get {
                return ResourceManager.GetString("P246A", resourceCulture);
            }
        }
        
        internal static string P246B {
            get {
                return ResourceManager.GetString("P246B", resourceCulture);
            }
        }
        
        internal static string P246C {
            get {
                return ResourceManager.GetString("P246C", resourceCulture);
            }
        }
        
        internal static string P246D {
            get {
                return ResourceManager.GetString("P246D", resourceCulture);
            }
        }
        
        internal static string P246E {
            get {
                return ResourceManager.GetString("P246E", resourceCulture);
            }
        }
        
        internal static string P246F {
            get {
                return ResourceManager.GetString("P246F", resourceCulture);
            }
        }
        
        internal static string P2470 {
            get {
                return ResourceManager.GetString("P2470", resourceCulture);
            }
        }
        
        internal static string P2471 {
            get {
                return ResourceManager.GetString("P2471", resourceCulture);
            }
        }
        
        internal static string P2472 {
            get {
                return ResourceManager.GetString("P2472", resourceCulture);
            }
        }
        
        internal static string P2473 {
            get {
                return ResourceManager.GetString("P2473", resourceCulture);
            }
        }
        
        internal static string P2474 {
            get {
                return ResourceManager.GetString("P2474", resourceCulture);
            }
        }
        
        internal static string P2475 {
            get {
                return ResourceManager.GetString("P2475", resourceCulture);
            }
        }
        
        internal static string P2476 {
            get {
                return ResourceManager.GetString("P2476", resourceCulture);
            }
        }
        
        internal static string P2477 {
            get {
                return ResourceManager.GetString("P2477", resourceCulture);
            }
        }
        
        internal static string P2478 {
            get {
                return ResourceManager.GetString("P2478", resourceCulture);
            }
        }
        
        internal static string P2479 {
            get {
                return ResourceManager.GetString("P2479", resourceCulture);
            }
        }
        
        internal static string P247A {
            get {
                return ResourceManager.GetString("P247A", resourceCulture);
            }
        }
        
        internal static string P247B {
            get {
                return ResourceManager.GetString("P247B", resourceCulture);
            }
        }
        
        internal static string P247C {
            get {
                return ResourceManager.GetString("P247C", resourceCulture);
            }
        }
        
        internal static string P247D {
            get {
                return ResourceManager.GetString("P247D", resourceCulture);
            }
        }
        
        internal static string P247E {
            get {
                return ResourceManager.GetString("P247E", resourceCulture);
            }
        }
        
        internal static string P247F {
            get {
                return ResourceManager.GetString("P247F", resourceCulture);
            }
        }
        
        internal static string P2480 {
            get {
                return ResourceManager.GetString("P2480", resourceCulture);
            }
        }
        
        internal static string P2481 {
            get {
                return ResourceManager.GetString("P2481", resourceCulture);
            }
        }
        
        internal static string P2482 {
            get {
                return ResourceManager.GetString("P2482", resourceCulture);
            }
        }
        
        internal static string P2483 {
            get {
                return ResourceManager.GetString("P2483", resourceCulture);
            }
        }
        
        internal static string P2484 {
            get {
                return ResourceManager.GetString("P2484", resourceCulture);
            }
        }
        
        internal static string P2485 {
            get {
                return ResourceManager.GetString("P2485", resourceCulture);
            }
        }
        
        internal static string P2486 {
            get {
                return ResourceManager.GetString("P2486", resourceCulture);
            }
        }
        
        internal static string P2487 {
            get {
                return ResourceManager.GetString("P2487", resourceCulture);
            }
        }
        
        internal static string P2488 {
            get {
                return ResourceManager.GetString("P2488", resourceCulture);
            }
        }
        
        internal static string P2489 {
            get {
                return ResourceManager.GetString("P2489", resourceCulture);
            }
        }
        
        internal static string P2500 {
            get {
                return ResourceManager.GetString("P2500", resourceCulture);
            }
        }
        
        internal static string P2501 {
            get {
                return ResourceManager.GetString("P2501", resourceCulture);
            }
        }
        
        internal static string P2502 {
            get {
                return ResourceManager.GetString("P2502", resourceCulture);
            }
        }
        
        internal static string P2503 {
            get {
                return ResourceManager.GetString("P2503", resourceCulture);
            }
        }
        
        internal static string P2504 {
            get {
                return ResourceManager.GetString("P2504", resourceCulture);
            }
        }
        
        internal static string P2505 {
            get {
                return ResourceManager.GetString("P2505", resourceCulture);
            }
        }
        
        internal static string P2506 {
            get {
                return ResourceManager.GetString("P2506", resourceCulture);
            }
        }
        
        internal static string P2507 {
            get {
                return ResourceManager.GetString("P2507", resourceCulture);
            }
        }
        
        internal static string P2508 {
            get {
                return ResourceManager.GetString("P2508", resourceCulture);
            }
        }
        
        internal static string P2509 {
            get {
                return ResourceManager.GetString("P2509", resourceCulture);
            }
        }
        
        internal static string P250A {
            get {
                return ResourceManager.GetString("P250A", resourceCulture);
            }
        }
        
        internal static string P250B {
            get {
                return ResourceManager.GetString("P250B", resourceCulture);
            }
        }
        
        internal static string P250C {
            get {
                return ResourceManager.GetString("P250C", resourceCulture);
            }
        }
        
        internal static string P250D {
            get {
                return ResourceManager.GetString("P250D", resourceCulture);
            }
        }
        
        internal static string P250E {
            get {
                return ResourceManager.GetString("P250E", resourceCulture);
            }
        }
        
        internal static string P250F {
            get {
                return ResourceManager.GetString("P250F", resourceCulture);
            }
        }
        
        internal static string P2510 {
            get {
                return ResourceManager.GetString("P2510", resourceCulture);
            }
        }
        
        internal static string P2511 {
            get {
                return ResourceManager.GetString("P2511", resourceCulture);
            }
        }
        
        internal static string P2512 {
            get {
                return ResourceManager.GetString("P2512", resourceCulture);
            }
        }
        
        internal static string P2513 {
            get {
                return ResourceManager.GetString("P2513", resourceCulture);
            }
        }
        
        internal static string P2514 {
            get {
                return ResourceManager.GetString("P2514", resourceCulture);
            }
        }
        
        internal static string P2515 {
            get {
                return ResourceManager.GetString("P2515", resourceCulture);
            }
        }
        
        internal static string P2516 {
            get {
                return ResourceManager.GetString("P2516", resourceCulture);
            }
        }
        
        internal static string P2517 {
            get {
                return ResourceManager.GetString("P2517", resourceCulture);
            }
        }
        
        internal static string P2518 {
            get {
                return ResourceManager.GetString("P2518", resourceCulture);
            }
        }
        
        internal static string P2519 {
            get {
                return ResourceManager.GetString("P2519", resourceCulture);
            }
        }
        
        internal static string P251A {
            get {
                return ResourceManager.GetString("P251A", resourceCulture);
            }
        }
        
        internal static string P251B {
            get {
                return ResourceManager.GetString("P251B", resourceCulture);
            }
        }
        
        internal static string P251C {
            get {
                return ResourceManager.GetString("P251C", resourceCulture);
            }
        }
        
        internal static string P251E {
            get {
                return ResourceManager.GetString("P251E", resourceCulture);
            }
        }
        
        internal static string P251F {
            get {
                return ResourceManager.GetString("P251F", resourceCulture);
            }
        }
        
        internal static string P2520 {
            get {
                return ResourceManager.GetString("P2520", resourceCulture);
            }
        }
        
        internal static string P2521 {
            get {
                return ResourceManager.GetString("P2521", resourceCulture);
            }
        }
        
        internal static string P2522 {
            get {
                return ResourceManager.GetString("P2522", resourceCulture);
            }
        }
        
        internal static string P2523 {
            get {
                return ResourceManager.GetString("P2523", resourceCulture);
            }
        }
        
        internal static string P2524 {
            get {
                return ResourceManager.GetString("P2524", resourceCulture);
            }
        }
        
        internal static string P2525 {
            get {
                return ResourceManager.GetString("P2525", resourceCulture);
            }
        }
        
        internal static string P2526 {
            get {
                return ResourceManager.GetString("P2526", resourceCulture);
            }
        }
        
        internal static string P2527 {
            get {
                return ResourceManager.GetString("P2527", resourceCulture);
            }
        }
        
        internal static string P2528 {
            get {
                return ResourceManager.GetString("P2528", resourceCulture);
            }
        }
        
        internal static string P2529 {
            get {
                return ResourceManager.GetString("P2529", resourceCulture);
            }
        }
        
        internal static string P252A {
            get {
                return ResourceManager.GetString("P252A", resourceCulture);
            }
        }
        
        internal static string P252B {
            get {
                return ResourceManager.GetString("P252B", resourceCulture);
            }
        }
        
        internal static string P252C {
            get {
                return ResourceManager.GetString("P252C", resourceCulture);
            }
        }
        
        internal static string P252D {
            get {
                return ResourceManager.GetString("P252D", resourceCulture);
            }
        }
        
        internal static string P252E {
            get {
                return ResourceManager.GetString("P252E", resourceCulture);
            }
        }
        
        internal static string P252F {
            get {
                return ResourceManager.GetString("P252F", resourceCulture);
            }
        }
        
        internal static string P2530 {
            get {
                return ResourceManager.GetString("P2530", resourceCulture);
            }
        }
        
        internal static string P2531 {
            get {
                return ResourceManager.GetString("P2531", resourceCulture);
            }
        }
        
        internal static string P2532 {
            get {
                return ResourceManager.GetString("P2532", resourceCulture);
            }
        }
        
        internal static string P2533 {
            get {
                return ResourceManager.GetString("P2533", resourceCulture);
            }
        }
        
        internal static string P2534 {
            get {
                return ResourceManager.GetString("P2534", resourceCulture);
            }
        }
        
        internal static string P2535 {
            get {
                return ResourceManager.GetString("P2535", resourceCulture);
            }
        }
        
        internal static string P2536 {
            get {
                return ResourceManager.GetString("P2536", resourceCulture);
            }
        }
        
        internal static string P2537 {
            get {
                return ResourceManager.GetString("P2537", resourceCulture);
            }
        }
        
        internal static string P2538 {
            get {
                return ResourceManager.GetString("P2538", resourceCulture);
            }
        }
        
        internal static string P2539 {
            get {
                return ResourceManager.GetString("P2539", resourceCulture);
            }
        }
        
        internal static string P253A {
            get {
                return ResourceManager.GetString("P253A", resourceCulture);
            }
        }
        
        internal static string P253B {
            get {
                return ResourceManager.GetString("P253B", resourceCulture);
            }
        }
        
        internal static string P253C {
            get {
                return ResourceManager.GetString("P253C", resourceCulture);
            }
        }
        
        internal static string P253D {
            get {
                return ResourceManager.GetString("P253D", resourceCulture);
            }
        }
        
        internal static string P253E {
            get {
                return ResourceManager.GetString("P253E", resourceCulture);
            }
        }
        
        internal static string P253F {
            get {
                return ResourceManager.GetString("P253F", resourceCulture);
            }
        }
        
        internal static string P2540 {
            get {
                return ResourceManager.GetString("P2540", resourceCulture);
            }
        }
        
        internal static string P2541 {
            get {
                return ResourceManager.GetString("P2541", resourceCulture);
            }
        }
        
        internal static string P2542 {
            get {
                return ResourceManager.GetString("P2542", resourceCulture);
            }
        }
        
        internal static string P2543 {
            get {
                return ResourceManager.GetString("P2543", resourceCulture);
            }
        }
        
        internal static string P2544 {
            get {
                return ResourceManager.GetString("P2544", resourceCulture);
            }
        }
        
        internal static string P2545 {
            get {
                return ResourceManager.GetString("P2545", resourceCulture);
            }
        }
        
        internal static string P2546 {
            get {
                return ResourceManager.GetString("P2546", resourceCulture);
            }
        }
        
        internal static string P2547 {
            get {
                return ResourceManager.GetString("P2547", resourceCulture);
            }
        }
        
        internal static string P2548 {
            get {
                return ResourceManager.GetString("P2548", resourceCulture);
            }
        }
        
        internal static string P2549 {
            get {
                return ResourceManager.GetString("P2549", resourceCulture);
            }
        }
        
        internal static string P254A {
            get {
                return ResourceManager.GetString("P254A", resourceCulture);
            }
        }
        
        internal static string P254B {
            get {
                return ResourceManager.GetString("P254B", resourceCulture);
            }
        }
        
        internal static string P254C {
            get {
                return ResourceManager.GetString("P254C", resourceCulture);
            }
        }
        
        internal static string P254D {
            get {
                return ResourceManager.GetString("P254D", resourceCulture);
            }
        }
        
        internal static string P254E {
            get {
                return ResourceManager.GetString("P254E", resourceCulture);
            }
        }
        
        internal static string P254F {
            get {
                return ResourceManager.GetString("P254F", resourceCulture);
            }
        }
        
        internal static string P2550 {
            get {
                return ResourceManager.GetString("P2550", resourceCulture);
            }
        }
        
        internal static string P2551 {
            get {
                return ResourceManager.GetString("P2551", resourceCulture);
            }
        }
        
        internal static string P2552 {
            get {
                return ResourceManager.GetString("P2552", resourceCulture);
            }
        }
        
        internal static string P2553 {
            get {
                return ResourceManager.GetString("P2553", resourceCulture);
            }
        }
        
        internal static string P2554 {
            get {
                return ResourceManager.GetString("P2554", resourceCulture);
            }
        }
        
        internal static string P2555 {
            get {
                return ResourceManager.GetString("P2555", resourceCulture);
            }
        }
        
        internal static string P2556 {
            get {
                return ResourceManager.GetString("P2556", resourceCulture);
            }
        }
        
        internal static string P2557 {
            get {
                return ResourceManager.GetString("P2557", resourceCulture);
            }
        }
        
        internal static string P2558 {
            get {
                return ResourceManager.GetString("P2558", resourceCulture);
            }
        }
        
        internal static string P2559 {
            get {
                return ResourceManager.GetString("P2559", resourceCulture);
            }
        }
        
        internal static string P255A {
            get {
                return ResourceManager.GetString("P255A", resourceCulture);
            }
        }
        
        internal static string P255C {
            get {
                return ResourceManager.GetString("P255C", resourceCulture);
            }
        }
        
        internal static string P255D {
            get {
                return ResourceManager.GetString("P255D", resourceCulture);
            }
        }
        
        internal static string P255E {
            get {
                return ResourceManager.GetString("P255E", resourceCulture);
            }
        }
        
        internal static string P255F {
            get {
                return ResourceManager.GetString("P255F", resourceCulture);
            }
        }
        
        internal static string P2560 {
            get {
                return ResourceManager.GetString("P2560", resourceCulture);
            }
        }
        
        internal static string P2561 {
            get {
                return ResourceManager.GetString("P2561", resourceCulture);
            }
        }
        
        internal static string P2562 {
            get {
                return ResourceManager.GetString("P2562", resourceCulture);
            }
        }
        
        internal static string P2563 {
            get {
                return ResourceManager.GetString("P2563", resourceCulture);
            }
        }
        
        internal static string P2564 {
            get {
                return ResourceManager.GetString("P2564", resourceCulture);
            }
        }
        
        internal static string P2565 {
            get {
                return ResourceManager.GetString("P2565", resourceCulture);
            }
        }
        
        internal static string P2566 {
            get {
                return ResourceManager.GetString("P2566", resourceCulture);
            }
        }
        
        internal static string P2567 {
            get {
                return ResourceManager.GetString("P2567", resourceCulture);
            }
        }
        
        internal static string P2568 {
            get {
                return ResourceManager.GetString("P2568", resourceCulture);
            }
        }
        
        internal static string P2569 {
            get {
                return ResourceManager.GetString("P2569", resourceCulture);
            }
        }
        
        internal static string P256A {
            get {
                return ResourceManager.GetString("P256A", resourceCulture);
            }
        }
        
        internal static string P256B {
            get {
                return ResourceManager.GetString("P256B", resourceCulture);
            }
        }
        
        internal static string P256C {
            get {
                return ResourceManager.GetString("P256C", resourceCulture);
            }
        }
        
        internal static string P256D {
            get {
                return ResourceManager.GetString("P256D", resourceCulture);
            }
        }
        
        internal static string P256E {
            get {
                return ResourceManager.GetString("P256E", resourceCulture);
            }
        }
        
        internal static string P256F {
            get {
                return ResourceManager.GetString("P256F", resourceCulture);
            }
        }
        
        internal static string P2570 {
            get {
                return ResourceManager.GetString("P2570", resourceCulture);
            }
        }
        
        internal static string P2571 {
            get {
                return ResourceManager.GetString("P2571", resourceCulture);
            }
        }
        
        internal static string P2572 {
            get {
                return ResourceManager.GetString("P2572", resourceCulture);
            }
        }
        
        internal static string P2573 {
            get {
                return ResourceManager.GetString("P2573", resourceCulture);
            }
        }
        
        internal static string P2574 {
            get {
                return ResourceManager.GetString("P2574", resourceCulture);
            }
        }
        
        internal static string P2575 {
            get {
                return ResourceManager.GetString("P2575", resourceCulture);
            }
        }
        
        internal static string P2576 {
            get {
                return ResourceManager.GetString("P2576", resourceCulture);
            }
        }
        
        internal static string P2577 {
            get {
                return ResourceManager.GetString("P2577", resourceCulture);
            }
        }
        
        internal static string P2578 {
            get {
                return ResourceManager.GetString("P2578", resourceCulture);
            }
        }
        
        internal static string P2579 {
            get {
                return ResourceManager.GetString("P2579", resourceCulture);
            }
        }
        
        internal static string P257A {
            get {
                return ResourceManager.GetString("P257A", resourceCulture);
            }
        }
        
        internal static string P257B {
            get {
                return ResourceManager.GetString("P257B", resourceCulture);
            }
        }
        
        internal static string P257C {
            get {
                return ResourceManager.GetString("P257C", resourceCulture);
            }
        }
        
        internal static string P257D {
            get {
                return ResourceManager.GetString("P257D", resourceCulture);
            }
        }
        
        internal static string P257E {
            get {
                return ResourceManager.GetString("P257E", resourceCulture);
            }
        }
        
        internal static string P257F {
            get {
                return ResourceManager.GetString("P257F", resourceCulture);
            }
        }
        
        internal static string P2580 {
            get {
                return ResourceManager.GetString("P2580", resourceCulture);
            }
        }
        
        internal static string P2581 {
            get {
                return ResourceManager.GetString("P2581", resourceCulture);
            }
        }
        
        internal static string P2582 {
            get {
                return ResourceManager.GetString("P2582", resourceCulture);
            }
        }
        
        internal static string P2583 {
            get {
                return ResourceManager.GetString("P2583", resourceCulture);
            }
        }
        
        internal static string P2584 {
            get {
                return ResourceManager.GetString("P2584", resourceCulture);
            }
        }
        
        internal static string P2585 {
            get {
                return ResourceManager.GetString("P2585", resourceCulture);
            }
        }
        
        internal static string P2586 {
            get {
                return ResourceManager.GetString("P2586", resourceCulture);
            }
        }
        
        internal static string P2587 {
            get {
                return ResourceManager.GetString("P2587", resourceCulture);
            }
        }
        
        internal static string P2588 {
            get {
                return ResourceManager.GetString("P2588", resourceCulture);
            }
        }
        
        internal static string P2589 {
            get {
                return ResourceManager.GetString("P2589", resourceCulture);
            }
        }
        
        internal static string P258A {
            get {
                return ResourceManager.GetString("P258A", resourceCulture);
            }
        }
        
        internal static string P258B {
            get {
                return ResourceManager.GetString("P258B", resourceCulture);
            }
        }
        
        internal static string P258C {
            get {
                return ResourceManager.GetString("P258C", resourceCulture);
            }
        }
        
        internal static string P258D {
            get {
                return ResourceManager.GetString("P258D", resourceCulture);
            }
        }
        
        internal static string P258E {
            get {
                return ResourceManager.GetString("P258E", resourceCulture);
            }
        }
        
        internal static string P258F {
            get {
                return ResourceManager.GetString("P258F", resourceCulture);
            }
        }
        
        internal static string P2590 {
            get {
                return ResourceManager.GetString("P2590", resourceCulture);
            }
        }
        
        internal static string P2591 {
            get {
                return ResourceManager.GetString("P2591", resourceCulture);
            }
        }
        
        internal static string P2592 {
            get {
                return ResourceManager.GetString("P2592", resourceCulture);
            }
        }
        
        internal static string P2600 {
            get {
                return ResourceManager.GetString("P2600", resourceCulture);
            }
        }
        
        internal static string P2601 {
            get {
                return ResourceManager.GetString("P2601", resourceCulture);
            }
        }
        
        internal static string P2602 {
            get {
                return ResourceManager.GetString("P2602", resourceCulture);
            }
        }
        
        internal static string P2603 {
            get {
                return ResourceManager.GetString("P2603", resourceCulture);
            }
        }
        
        internal static string P2604 {
            get {
                return ResourceManager.GetString("P2604", resourceCulture);
            }
        }
        
        internal static string P2605 {
            get {
                return ResourceManager.GetString("P2605", resourceCulture);
            }
        }
        
        internal static string P2606 {
            get {
                return ResourceManager.GetString("P2606", resourceCulture);
            }
        }
        
        internal static string P2607 {
            get {
                return ResourceManager.GetString("P2607", resourceCulture);
            }
        }
        
        internal static string P2608 {
            get {
                return ResourceManager.GetString("P2608", resourceCulture);
            }
        }
        
        internal static string P2609 {
            get {
                return ResourceManager.GetString("P2609", resourceCulture);
            }
        }
        
        internal static string P260A {
            get {
                return ResourceManager.GetString("P260A", resourceCulture);
            }
        }
        
        internal static string P260B {
            get {
                return ResourceManager.GetString("P260B", resourceCulture);
            }
        }
        
        internal static string P260C {
            get {
                return ResourceManager.GetString("P260C", resourceCulture);
            }
        }
        
        internal static string P260D {
            get {
                return ResourceManager.GetString("P260D", resourceCulture);
            }
        }
        
        internal static string P260E {
            get {
                return ResourceManager.GetString("P260E", resourceCulture);
            }
        }
        
        internal static string P260F {
            get {
                return ResourceManager.GetString("P260F", resourceCulture);
            }
        }
        
        internal static string P2610 {
            get {
                return ResourceManager.GetString("P2610", resourceCulture);
            }
        }
        
        internal static string P2611 {
            get {
                return ResourceManager.GetString("P2611", resourceCulture);
            }
        }
        
        internal static string P2612 {
            get {
                return ResourceManager.GetString("P2612", resourceCulture);
            }
        }
        
        internal static string P2613 {
            get {
                return ResourceManager.GetString("P2613", resourceCulture);
            }
        }
        
        internal static string P2614 {
            get {
                return ResourceManager.GetString("P2614", resourceCulture);
            }
        }
        
        internal static string P2615 {
            get {
                return ResourceManager.GetString("P2615", resourceCulture);
            }
        }
        
        internal static string P2616 {
            get {
                return ResourceManager.GetString("P2616", resourceCulture);
            }
        }
        
        internal static string P2617 {
            get {
                return ResourceManager.GetString("P2617", resourceCulture);
            }
        }
        
        internal static string P2618 {
            get {
                return ResourceManager.GetString("P2618", resourceCulture);
            }
        }
        
        internal static string P2619 {
            get {
                return ResourceManager.GetString("P2619", resourceCulture);
            }
        }
        
        internal static string P261A {
            get {
                return ResourceManager.GetString("P261A", resourceCulture);
            }
        }
        
        internal static string P261B {
            get {
                return ResourceManager.GetString("P261B", resourceCulture);
            }
        }
        
        internal static string P261C {
            get {
                return ResourceManager.GetString("P261C", resourceCulture);
            }
        }
        
        internal static string P261D {
            get {
                return ResourceManager.GetString("P261D", resourceCulture);
            }
        }
        
        internal static string P2620 {
            get {
                return ResourceManager.GetString("P2620", resourceCulture);
            }
        }
        
        internal static string P2621 {
            get {
                return ResourceManager.GetString("P2621", resourceCulture);
            }
        }
        
        internal static string P2622 {
            get {
                return ResourceManager.GetString("P2622", resourceCulture);
            }
        }
        
        internal static string P2623 {
            get {
                return ResourceManager.GetString("P2623", resourceCulture);
            }
        }
        
        internal static string P2624 {
            get {
                return ResourceManager.GetString("P2624", resourceCulture);
            }
        }
        
        internal static string P2625 {
            get {
                return ResourceManager.GetString("P2625", resourceCulture);
            }
        }
        
        internal static string P2626 {
            get {
                return ResourceManager.GetString("P2626", resourceCulture);
            }
        }
        
        internal static string P2627 {
            get {
                return ResourceManager.GetString("P2627", resourceCulture);
            }
        }
        
        internal static string P2628 {
            get {
                return ResourceManager.GetString("P2628", resourceCulture);
            }
        }
        
        internal static string P2629 {
            get {
                return ResourceManager.GetString("P2629", resourceCulture);
            }
        }
        
        internal static string P2630 {
            get {
                return ResourceManager.GetString("P2630", resourceCulture);
            }
        }
        
        internal static string P2631 {
            get {
                return ResourceManager.GetString("P2631", resourceCulture);
            }
        }
        
        internal static string P2632 {
            get {
                return ResourceManager.GetString("P2632", resourceCulture);
            }
        }
        
        internal static string P2633 {
            get {
                return ResourceManager.GetString("P2633", resourceCulture);
            }
        }
        
        internal static string P2634 {
            get {
                return ResourceManager.GetString("P2634", resourceCulture);
            }
        }
        
        internal static string P2635 {
            get {
                return ResourceManager.GetString("P2635", resourceCulture);
            }
        }
        
        internal static string P2636 {
            get {
                return ResourceManager.GetString("P2636", resourceCulture);
            }
        }
        
        internal static string P2637 {
            get {
                return ResourceManager.GetString("P2637", resourceCulture);
            }
        }
        
        internal static string P2638 {
            get {
                return ResourceManager.GetString("P2638", resourceCulture);
            }
        }
        
        internal static string P2639 {
            get {
                return ResourceManager.GetString("P2639", resourceCulture);
            }
        }
        
        internal static string P2640 {
            get {
                return ResourceManager.GetString("P2640", resourceCulture);
            }
        }
        
        internal static string P2641 {
            get {
                return ResourceManager.GetString("P2641", resourceCulture);
            }
        }
        
        internal static string P2642 {
            get {
                return ResourceManager.GetString("P2642", resourceCulture);
            }
        }
        
        internal static string P2643 {
            get {
                return ResourceManager.GetString("P2643", resourceCulture);
            }
        }
        
        internal static string P2644 {
            get {
                return ResourceManager.GetString("P2644", resourceCulture);
            }
        }
        
        internal static string P2645 {
            get {
                return ResourceManager.GetString("P2645", resourceCulture);
            }
        }
        
        internal static string P2646 {
            get {
                return ResourceManager.GetString("P2646", resourceCulture);
            }
        }
        
        internal static string P2647 {
            get {
                return ResourceManager.GetString("P2647", resourceCulture);
            }
        }
        
        internal static string P2648 {
            get {
                return ResourceManager.GetString("P2648", resourceCulture);
            }
        }
        
        internal static string P2649 {
            get {
                return ResourceManager.GetString("P2649", resourceCulture);
            }
        }
        
        internal static string P264A {
            get {
                return ResourceManager.GetString("P264A", resourceCulture);
            }
        }
        
        internal static string P264B {
            get {
                return ResourceManager.GetString("P264B", resourceCulture);
            }
        }
        
        internal static string P264C {
            get {
                return ResourceManager.GetString("P264C", resourceCulture);
            }
        }
        
        internal static string P264D {
            get {
                return ResourceManager.GetString("P264D", resourceCulture);
            }
        }
        
        internal static string P264E {
            get {
                return ResourceManager.GetString("P264E", resourceCulture);
            }
        }
        
        internal static string P2650 {
            get {
                return ResourceManager.GetString("P2650", resourceCulture);
            }
        }
        
        internal static string P2651 {
            get {
                return ResourceManager.GetString("P2651", resourceCulture);
            }
        }
        
        internal static string P2652 {
            get {
                return ResourceManager.GetString("P2652", resourceCulture);
            }
        }
        
        internal static string P2653 {
            get {
                return ResourceManager.GetString("P2653", resourceCulture);
            }
        }
        
        internal static string P2654 {
            get {
                return ResourceManager.GetString("P2654", resourceCulture);
            }
        }
        
        internal static string P2655 {
            get {
                return ResourceManager.GetString("P2655", resourceCulture);
            }
        }
        
        internal static string P2656 {
            get {
                return ResourceManager.GetString("P2656", resourceCulture);
            }
        }
        
        internal static string P2657 {
            get {
                return ResourceManager.GetString("P2657", resourceCulture);
            }
        }
        
        internal static string P2658 {
            get {
                return ResourceManager.GetString("P2658", resourceCulture);
            }
        }
        
        internal static string P2659 {
            get {
                return ResourceManager.GetString("P2659", resourceCulture);
            }
        }
        
        internal static string P265A {
            get {
                return ResourceManager.GetString("P265A", resourceCulture);
            }
        }
        
        internal static string P265B {
            get {
                return ResourceManager.GetString("P265B", resourceCulture);
            }
        }
        
        internal static string P265C {
            get {
                return ResourceManager.GetString("P265C", resourceCulture);
            }
        }
        
        internal static string P265D {
            get {
                return ResourceManager.GetString("P265D", resourceCulture);
            }
        }
        
        internal static string P265E {
            get {
                return ResourceManager.GetString("P265E", resourceCulture);
            }
        }
        
        internal static string P2660 {
            get {
                return ResourceManager.GetString("P2660", resourceCulture);
            }
        }
        
        internal static string P2661 {
            get {
                return ResourceManager.GetString("P2661", resourceCulture);
            }
        }
        
        internal static string P2662 {
            get {
                return ResourceManager.GetString("P2662", resourceCulture);
            }
        }
        
        internal static string P2663 {
            get {
                return ResourceManager.GetString("P2663", resourceCulture);
            }
        }
        
        internal static string P2664 {
            get {
                return ResourceManager.GetString("P2664", resourceCulture);
            }
        }
        
        internal static string P2665 {
            get {
                return ResourceManager.GetString("P2665", resourceCulture);
            }
        }
        
        internal static string P2666 {
            get {
                return ResourceManager.GetString("P2666", resourceCulture);
            }
        }
        
        internal static string P2667 {
            get {
                return ResourceManager.GetString("P2667", resourceCulture);
            }
        }
        
        internal static string P2668 {
            get {
                return ResourceManager.GetString("P2668", resourceCulture);
            }
        }
        
        internal static string P2669 {
            get {
                return ResourceManager.GetString("P2669", resourceCulture);
            }
        }
        
        internal static string P266A {
            get {
                return ResourceManager.GetString("P266A", resourceCulture);
            }
        }
        
        internal static string P266B {
            get {
                return ResourceManager.GetString("P266B", resourceCulture);
            }
        }
        
        internal static string P266C {
            get {
                return ResourceManager.GetString("P266C", resourceCulture);
            }
        }
        
        internal static string P266D {
            get {
                return ResourceManager.GetString("P266D", resourceCulture);
            }
        }
        
        internal static string P266E {
            get {
                return ResourceManager.GetString("P266E", resourceCulture);
            }
        }
        
        internal static string P2670 {
            get {
                return ResourceManager.GetString("P2670", resourceCulture);
            }
        }
        
        internal static string P2671 {
            get {
                return ResourceManager.GetString("P2671", resourceCulture);
            }
        }
        
        internal static string P2672 {
            get {
                return ResourceManager.GetString("P2672", resourceCulture);
            }
        }
        
        internal static string P2673 {
            get {
                return ResourceManager.GetString("P2673", resourceCulture);
            }
        }
        
        internal static string P2674 {
            get {
                return ResourceManager.GetString("P2674", resourceCulture);
            }
        }
        
        internal static string P2675 {
            get {
                return ResourceManager.GetString("P2675", resourceCulture);
            }
        }
    }
}
