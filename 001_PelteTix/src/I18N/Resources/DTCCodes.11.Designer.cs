namespace PelteTix.I18N.Resources {
    internal partial class DTCCodes {
        
        internal static string P2676 {
            get {
                return ResourceManager.GetString("P2676", resourceCulture);
            }
        }
        
        internal static string P2677 {
            get {
                return ResourceManager.GetString("P2677", resourceCulture);
            }
        }
        
        internal static string P2678 {
            get {
                return ResourceManager.GetString("P2678", resourceCulture);
            }
        }
        
        internal static string P2679 {
            get {
                return ResourceManager.GetString("P2679", resourceCulture);
            }
        }
        
        internal static string P267A {
            get {
                return ResourceManager.GetString("P267A", resourceCulture);
            }
        }
        
        internal static string P267B {
            get {
                return ResourceManager.GetString("P267B", resourceCulture);
            }
        }
        
        internal static string P267C {
            get {
                return ResourceManager.GetString("P267C", resourceCulture);
            }
        }
        
        internal static string P267D {
            get {
                return ResourceManager.GetString("P267D", resourceCulture);
            }
        }
        
        internal static string P267E {
            get {
                return ResourceManager.GetString("P267E", resourceCulture);
            }
        }
        
        internal static string P2680 {
            get {
                return ResourceManager.GetString("P2680", resourceCulture);
            }
        }
        
        internal static string P2681 {
            get {
                return ResourceManager.GetString("P2681", resourceCulture);
            }
        }
        
        internal static string P2682 {
            get {
                return ResourceManager.GetString("P2682", resourceCulture);
            }
        }
        
        internal static string P2683 {
            get {
                return ResourceManager.GetString("P2683", resourceCulture);
            }
        }
        
        internal static string P2684 {
            get {
                return ResourceManager.GetString("P2684", resourceCulture);
            }
        }
        
        internal static string P2685 {
            get {
                return ResourceManager.GetString("P2685", resourceCulture);
            }
        }
        
        internal static string P2686 {
            get {
                return ResourceManager.GetString("P2686", resourceCulture);
            }
        }
        
        internal static string P2687 {
            get {
                return ResourceManager.GetString("P2687", resourceCulture);
            }
        }
        
        internal static string P2688 {
            get {
                return ResourceManager.GetString("P2688", resourceCulture);
            }
        }
        
        internal static string P2689 {
            get {
                return ResourceManager.GetString("P2689", resourceCulture);
            }
        }
        
        internal static string P268A {
            get {
                return ResourceManager.GetString("P268A", resourceCulture);
            }
        }
        
        internal static string P268B {
            get {
                return ResourceManager.GetString("P268B", resourceCulture);
            }
        }
        
        internal static string P268C {
            get {
                return ResourceManager.GetString("P268C", resourceCulture);
            }
        }
        
        internal static string P268D {
            get {
                return ResourceManager.GetString("P268D", resourceCulture);
            }
        }
        
        internal static string P268E {
            get {
                return ResourceManager.GetString("P268E", resourceCulture);
            }
        }
        
        internal static string P268F {
            get {
                return ResourceManager.GetString("P268F", resourceCulture);
            }
        }
        
        internal static string P2690 {
            get {
                return ResourceManager.GetString("P2690", resourceCulture);
            }
        }
        
        internal static string P2691 {
            get {
                return ResourceManager.GetString("P2691", resourceCulture);
            }
        }
        
        internal static string P2692 {
            get {
                return ResourceManager.GetString("P2692", resourceCulture);
            }
        }
        
        internal static string P2693 {
            get {
                return ResourceManager.GetString("P2693", resourceCulture);
            }
        }
        
        internal static string P2694 {
            get {
                return ResourceManager.GetString("P2694", resourceCulture);
            }
        }
        
        internal static string P2695 {
            get {
                return ResourceManager.GetString("P2695", resourceCulture);
            }
        }
        
        internal static string P2696 {
            get {
                return ResourceManager.GetString("P2696", resourceCulture);
            }
        }
        
        internal static string P2697 {
            get {
                return ResourceManager.GetString("P2697", resourceCulture);
            }
        }
        
        internal static string P2698 {
            get {
                return ResourceManager.GetString("P2698", resourceCulture);
            }
        }
        
        internal static string P2699 {
            get {
                return ResourceManager.GetString("P2699", resourceCulture);
            }
        }
        
        internal static string P269A {
            get {
                return ResourceManager.GetString("P269A", resourceCulture);
            }
        }
        
        internal static string P269B {
            get {
                return ResourceManager.GetString("P269B", resourceCulture);
            }
        }
        
        internal static string P269C {
            get {
                return ResourceManager.GetString("P269C", resourceCulture);
            }
        }
        
        internal static string P269D {
            get {
                return ResourceManager.GetString("P269D", resourceCulture);
            }
        }
        
        internal static string P269E {
            get {
                return ResourceManager.GetString("P269E", resourceCulture);
            }
        }
        
        internal static string P269F {
            get {
                return ResourceManager.GetString("P269F", resourceCulture);
            }
        }
        
        internal static string P26A0 {
            get {
                return ResourceManager.GetString("P26A0", resourceCulture);
            }
        }
        
        internal static string P26A1 {
            get {
                return ResourceManager.GetString("P26A1", resourceCulture);
            }
        }
        
        internal static string P26A2 {
            get {
                return ResourceManager.GetString("P26A2", resourceCulture);
            }
        }
        
        internal static string P2700 {
            get {
                return ResourceManager.GetString("P2700", resourceCulture);
            }
        }
        
        internal static string P2701 {
            get {
                return ResourceManager.GetString("P2701", resourceCulture);
            }
        }
        
        internal static string P2702 {
            get {
                return ResourceManager.GetString("P2702", resourceCulture);
            }
        }
        
        internal static string P2703 {
            get {
                return ResourceManager.GetString("P2703", resourceCulture);
            }
        }
        
        internal static string P2704 {
            get {
                return ResourceManager.GetString("P2704", resourceCulture);
            }
        }
        
        internal static string P2705 {
            get {
                return ResourceManager.GetString("P2705", resourceCulture);
            }
        }
        
        internal static string P2706 {
            get {
                return ResourceManager.GetString("P2706", resourceCulture);
            }
        }
        
        internal static string P2707 {
            get {
                return ResourceManager.GetString("P2707", resourceCulture);
            }
        }
        
        internal static string P2708 {
            get {
                return ResourceManager.GetString("P2708", resourceCulture);
            }
        }
        
        internal static string P2709 {
            get {
                return ResourceManager.GetString("P2709", resourceCulture);
            }
        }
        
        internal static string P2710 {
            get {
                return ResourceManager.GetString("P2710", resourceCulture);
            }
        }
        
        internal static string P2711 {
            get {
                return ResourceManager.GetString("P2711", resourceCulture);
            }
        }
        
        internal static string P2712 {
            get {
                return ResourceManager.GetString("P2712", resourceCulture);
            }
        }
        
        internal static string P2713 {
            get {
                return ResourceManager.GetString("P2713", resourceCulture);
            }
        }
        
        internal static string P2714 {
            get {
                return ResourceManager.GetString("P2714", resourceCulture);
            }
        }
        
        internal static string P2715 {
            get {
                return ResourceManager.GetString("P2715", resourceCulture);
            }
        }
        
        internal static string P2716 {
            get {
                return ResourceManager.GetString("P2716", resourceCulture);
            }
        }
        
        internal static string P2717 {
            get {
                return ResourceManager.GetString("P2717", resourceCulture);
            }
        }
        
        internal static string P2718 {
            get {
                return ResourceManager.GetString("P2718", resourceCulture);
            }
        }
        
        internal static string P2719 {
            get {
                return ResourceManager.GetString("P2719", resourceCulture);
            }
        }
        
        internal static string P2720 {
            get {
                return ResourceManager.GetString("P2720", resourceCulture);
            }
        }
        
        internal static string P2721 {
            get {
                return ResourceManager.GetString("P2721", resourceCulture);
            }
        }
        
        internal static string P2722 {
            get {
                return ResourceManager.GetString("P2722", resourceCulture);
            }
        }
        
        internal static string P2723 {
            get {
                return ResourceManager.GetString("P2723", resourceCulture);
            }
        }
        
        internal static string P2724 {
            get {
                return ResourceManager.GetString("P2724", resourceCulture);
            }
        }
        
        internal static string P2725 {
            get {
                return ResourceManager.GetString("P2725", resourceCulture);
            }
        }
        
        internal static string P2726 {
            get {
                return ResourceManager.GetString("P2726", resourceCulture);
            }
        }
        
        internal static string P2727 {
            get {
                return ResourceManager.GetString("P2727", resourceCulture);
            }
        }
        
        internal static string P2728 {
            get {
                return ResourceManager.GetString("P2728", resourceCulture);
            }
        }
        
        internal static string P2729 {
            get {
                return ResourceManager.GetString("P2729", resourceCulture);
            }
        }
        
        internal static string P2730 {
            get {
                return ResourceManager.GetString("P2730", resourceCulture);
            }
        }
        
        internal static string P2731 {
            get {
                return ResourceManager.GetString("P2731", resourceCulture);
            }
        }
        
        internal static string P2732 {
            get {
                return ResourceManager.GetString("P2732", resourceCulture);
            }
        }
        
        internal static string P2733 {
            get {
                return ResourceManager.GetString("P2733", resourceCulture);
            }
        }
        
        internal static string P2734 {
            get {
                return ResourceManager.GetString("P2734", resourceCulture);
            }
        }
        
        internal static string P2735 {
            get {
                return ResourceManager.GetString("P2735", resourceCulture);
            }
        }
        
        internal static string P2736 {
            get {
                return ResourceManager.GetString("P2736", resourceCulture);
            }
        }
        
        internal static string P2737 {
            get {
                return ResourceManager.GetString("P2737", resourceCulture);
            }
        }
        
        internal static string P2738 {
            get {
                return ResourceManager.GetString("P2738", resourceCulture);
            }
        }
        
        internal static string P2739 {
            get {
                return ResourceManager.GetString("P2739", resourceCulture);
            }
        }
        
        internal static string P273A {
            get {
                return ResourceManager.GetString("P273A", resourceCulture);
            }
        }
        
        internal static string P273B {
            get {
                return ResourceManager.GetString("P273B", resourceCulture);
            }
        }
        
        internal static string P2740 {
            get {
                return ResourceManager.GetString("P2740", resourceCulture);
            }
        }
        
        internal static string P2741 {
            get {
                return ResourceManager.GetString("P2741", resourceCulture);
            }
        }
        
        internal static string P2742 {
            get {
                return ResourceManager.GetString("P2742", resourceCulture);
            }
        }
        
        internal static string P2743 {
            get {
                return ResourceManager.GetString("P2743", resourceCulture);
            }
        }
        
        internal static string P2744 {
            get {
                return ResourceManager.GetString("P2744", resourceCulture);
            }
        }
        
        internal static string P2745 {
            get {
                return ResourceManager.GetString("P2745", resourceCulture);
            }
        }
        
        internal static string P2746 {
            get {
                return ResourceManager.GetString("P2746", resourceCulture);
            }
        }
        
        internal static string P2747 {
            get {
                return ResourceManager.GetString("P2747", resourceCulture);
            }
        }
        
        internal static string P2748 {
            get {
                return ResourceManager.GetString("P2748", resourceCulture);
            }
        }
        
        internal static string P2749 {
            get {
                return ResourceManager.GetString("P2749", resourceCulture);
            }
        }
        
        internal static string P2750 {
            get {
                return ResourceManager.GetString("P2750", resourceCulture);
            }
        }
        
        internal static string P2751 {
            get {
                return ResourceManager.GetString("P2751", resourceCulture);
            }
        }
        
        internal static string P2752 {
            get {
                return ResourceManager.GetString("P2752", resourceCulture);
            }
        }
        
        internal static string P2753 {
            get {
                return ResourceManager.GetString("P2753", resourceCulture);
            }
        }
        
        internal static string P2754 {
            get {
                return ResourceManager.GetString("P2754", resourceCulture);
            }
        }
        
        internal static string P2755 {
            get {
                return ResourceManager.GetString("P2755", resourceCulture);
            }
        }
        
        internal static string P2756 {
            get {
                return ResourceManager.GetString("P2756", resourceCulture);
            }
        }
        
        internal static string P2757 {
            get {
                return ResourceManager.GetString("P2757", resourceCulture);
            }
        }
        
        internal static string P2758 {
            get {
                return ResourceManager.GetString("P2758", resourceCulture);
            }
        }
        
        internal static string P2759 {
            get {
                return ResourceManager.GetString("P2759", resourceCulture);
            }
        }
        
        internal static string P2760 {
            get {
                return ResourceManager.GetString("P2760", resourceCulture);
            }
        }
        
        internal static string P2761 {
            get {
                return ResourceManager.GetString("P2761", resourceCulture);
            }
        }
        
        internal static string P2762 {
            get {
                return ResourceManager.GetString("P2762", resourceCulture);
            }
        }
        
        internal static string P2763 {
            get {
                return ResourceManager.GetString("P2763", resourceCulture);
            }
        }
        
        internal static string P2764 {
            get {
                return ResourceManager.GetString("P2764", resourceCulture);
            }
        }
        
        internal static string P2765 {
            get {
                return ResourceManager.GetString("P2765", resourceCulture);
            }
        }
        
        internal static string P2766 {
            get {
                return ResourceManager.GetString("P2766", resourceCulture);
            }
        }
        
        internal static string P2767 {
            get {
                return ResourceManager.GetString("P2767", resourceCulture);
            }
        }
        
        internal static string P2768 {
            get {
                return ResourceManager.GetString("P2768", resourceCulture);
            }
        }
        
        internal static string P2769 {
            get {
                return ResourceManager.GetString("P2769", resourceCulture);
            }
        }
        
        internal static string P2770 {
            get {
                return ResourceManager.GetString("P2770", resourceCulture);
            }
        }
        
        internal static string P2771 {
            get {
                return ResourceManager.GetString("P2771", resourceCulture);
            }
        }
        
        internal static string P2772 {
            get {
                return ResourceManager.GetString("P2772", resourceCulture);
            }
        }
        
        internal static string P2773 {
            get {
                return ResourceManager.GetString("P2773", resourceCulture);
            }
        }
        
        internal static string P2774 {
            get {
                return ResourceManager.GetString("P2774", resourceCulture);
            }
        }
        
        internal static string P2775 {
            get {
                return ResourceManager.GetString("P2775", resourceCulture);
            }
        }
        
        internal static string P2776 {
            get {
                return ResourceManager.GetString("P2776", resourceCulture);
            }
        }
        
        internal static string P2777 {
            get {
                return ResourceManager.GetString("P2777", resourceCulture);
            }
        }
        
        internal static string P2778 {
            get {
                return ResourceManager.GetString("P2778", resourceCulture);
            }
        }
        
        internal static string P2779 {
            get {
                return ResourceManager.GetString("P2779", resourceCulture);
            }
        }
        
        internal static string P2780 {
            get {
                return ResourceManager.GetString("P2780", resourceCulture);
            }
        }
        
        internal static string P2781 {
            get {
                return ResourceManager.GetString("P2781", resourceCulture);
            }
        }
        
        internal static string P2782 {
            get {
                return ResourceManager.GetString("P2782", resourceCulture);
            }
        }
        
        internal static string P2783 {
            get {
                return ResourceManager.GetString("P2783", resourceCulture);
            }
        }
        
        internal static string P2784 {
            get {
                return ResourceManager.GetString("P2784", resourceCulture);
            }
        }
        
        internal static string P2785 {
            get {
                return ResourceManager.GetString("P2785", resourceCulture);
            }
        }
        
        internal static string P2786 {
            get {
                return ResourceManager.GetString("P2786", resourceCulture);
            }
        }
        
        internal static string P2787 {
            get {
                return ResourceManager.GetString("P2787", resourceCulture);
            }
        }
        
        internal static string P2788 {
            get {
                return ResourceManager.GetString("P2788", resourceCulture);
            }
        }
        
        internal static string P2789 {
            get {
                return ResourceManager.GetString("P2789", resourceCulture);
            }
        }
        
        internal static string P278A {
            get {
                return ResourceManager.GetString("P278A", resourceCulture);
            }
        }
        
        internal static string P278B {
            get {
                return ResourceManager.GetString("P278B", resourceCulture);
            }
        }
        
        internal static string P278C {
            get {
                return ResourceManager.GetString("P278C", resourceCulture);
            }
        }
        
        internal static string P278D {
            get {
                return ResourceManager.GetString("P278D", resourceCulture);
            }
        }
        
        internal static string P278E {
            get {
                return ResourceManager.GetString("P278E", resourceCulture);
            }
        }
        
        internal static string P278F {
            get {
                return ResourceManager.GetString("P278F", resourceCulture);
            }
        }
        
        internal static string P2790 {
            get {
                return ResourceManager.GetString("P2790", resourceCulture);
            }
        }
        
        internal static string P2791 {
            get {
                return ResourceManager.GetString("P2791", resourceCulture);
            }
        }
        
        internal static string P2792 {
            get {
                return ResourceManager.GetString("P2792", resourceCulture);
            }
        }
        
        internal static string P2793 {
            get {
                return ResourceManager.GetString("P2793", resourceCulture);
            }
        }
        
        internal static string P2794 {
            get {
                return ResourceManager.GetString("P2794", resourceCulture);
            }
        }
        
        internal static string P2795 {
            get {
                return ResourceManager.GetString("P2795", resourceCulture);
            }
        }
        
        internal static string P2796 {
            get {
                return ResourceManager.GetString("P2796", resourceCulture);
            }
        }
        
        internal static string P2797 {
            get {
                return ResourceManager.GetString("P2797", resourceCulture);
            }
        }
        
        internal static string P2798 {
            get {
                return ResourceManager.GetString("P2798", resourceCulture);
            }
        }
        
        internal static string P2799 {
            get {
                return ResourceManager.GetString("P2799", resourceCulture);
            }
        }
        
        internal static string P279A {
            get {
                return ResourceManager.GetString("P279A", resourceCulture);
            }
        }
        
        internal static string P279B {
            get {
                return ResourceManager.GetString("P279B", resourceCulture);
            }
        }
        
        internal static string P279C {
            get {
                return ResourceManager.GetString("P279C", resourceCulture);
            }
        }
        
        internal static string P279D {
            get {
                return ResourceManager.GetString("P279D", resourceCulture);
            }
        }
        
        internal static string P279E {
            get {
                return ResourceManager.GetString("P279E", resourceCulture);
            }
        }
        
        internal static string P279F {
            get {
                return ResourceManager.GetString("P279F", resourceCulture);
            }
        }
        
        internal static string P27A0 {
            get {
                return ResourceManager.GetString("P27A0", resourceCulture);
            }
        }
        
        internal static string P2800 {
            get {
                return ResourceManager.GetString("P2800", resourceCulture);
            }
        }
        
        internal static string P2801 {
            get {
                return ResourceManager.GetString("P2801", resourceCulture);
            }
        }
        
        internal static string P2802 {
            get {
                return ResourceManager.GetString("P2802", resourceCulture);
            }
        }
        
        internal static string P2803 {
            get {
                return ResourceManager.GetString("P2803", resourceCulture);
            }
        }
        
        internal static string P2804 {
            get {
                return ResourceManager.GetString("P2804", resourceCulture);
            }
        }
        
        internal static string P2805 {
            get {
                return ResourceManager.GetString("P2805", resourceCulture);
            }
        }
        
        internal static string P2806 {
            get {
                return ResourceManager.GetString("P2806", resourceCulture);
            }
        }
        
        internal static string P2807 {
            get {
                return ResourceManager.GetString("P2807", resourceCulture);
            }
        }
        
        internal static string P2808 {
            get {
                return ResourceManager.GetString("P2808", resourceCulture);
            }
        }
        
        internal static string P2809 {
            get {
                return ResourceManager.GetString("P2809", resourceCulture);
            }
        }
        
        internal static string P280A {
            get {
                return ResourceManager.GetString("P280A", resourceCulture);
            }
        }
        
        internal static string P280B {
            get {
                return ResourceManager.GetString("P280B", resourceCulture);
            }
        }
        
        internal static string P2810 {
            get {
                return ResourceManager.GetString("P2810", resourceCulture);
            }
        }
        
        internal static string P2811 {
            get {
                return ResourceManager.GetString("P2811", resourceCulture);
            }
        }
        
        internal static string P2812 {
            get {
                return ResourceManager.GetString("P2812", resourceCulture);
            }
        }
        
        internal static string P2813 {
            get {
                return ResourceManager.GetString("P2813", resourceCulture);
            }
        }
        
        internal static string P2814 {
            get {
                return ResourceManager.GetString("P2814", resourceCulture);
            }
        }
        
        internal static string P2815 {
            get {
                return ResourceManager.GetString("P2815", resourceCulture);
            }
        }
        
        internal static string P2816 {
            get {
                return ResourceManager.GetString("P2816", resourceCulture);
            }
        }
        
        internal static string P2817 {
            get {
                return ResourceManager.GetString("P2817", resourceCulture);
            }
        }
        
        internal static string P2818 {
            get {
                return ResourceManager.GetString("P2818", resourceCulture);
            }
        }
        
        internal static string P2819 {
            get {
                return ResourceManager.GetString("P2819", resourceCulture);
            }
        }
        
        internal static string P281A {
            get {
                return ResourceManager.GetString("P281A", resourceCulture);
            }
        }
        
        internal static string P281B {
            get {
                return ResourceManager.GetString("P281B", resourceCulture);
            }
        }
        
        internal static string P281C {
            get {
                return ResourceManager.GetString("P281C", resourceCulture);
            }
        }
        
        internal static string P281D {
            get {
                return ResourceManager.GetString("P281D", resourceCulture);
            }
        }
        
        internal static string P281E {
            get {
                return ResourceManager.GetString("P281E", resourceCulture);
            }
        }
        
        internal static string P281F {
            get {
                return ResourceManager.GetString("P281F", resourceCulture);
            }
        }
        
        internal static string P2820 {
            get {
                return ResourceManager.GetString("P2820", resourceCulture);
            }
        }
        
        internal static string P2821 {
            get {
                return ResourceManager.GetString("P2821", resourceCulture);
            }
        }
        
        internal static string P2822 {
            get {
                return ResourceManager.GetString("P2822", resourceCulture);
            }
        }
        
        internal static string P2823 {
            get {
                return ResourceManager.GetString("P2823", resourceCulture);
            }
        }
        
        internal static string P2824 {
            get {
                return ResourceManager.GetString("P2824", resourceCulture);
            }
        }
        
        internal static string P2825 {
            get {
                return ResourceManager.GetString("P2825", resourceCulture);
            }
        }
        
        internal static string P2826 {
            get {
                return ResourceManager.GetString("P2826", resourceCulture);
            }
        }
        
        internal static string P2827 {
            get {
                return ResourceManager.GetString("P2827", resourceCulture);
            }
        }
        
        internal static string P2828 {
            get {
                return ResourceManager.GetString("P2828", resourceCulture);
            }
        }
        
        internal static string P2829 {
            get {
                return ResourceManager.GetString("P2829", resourceCulture);
            }
        }
        
        internal static string P282A {
            get {
                return ResourceManager.GetString("P282A", resourceCulture);
            }
        }
        
        internal static string P282B {
            get {
                return ResourceManager.GetString("P282B", resourceCulture);
            }
        }
        
        internal static string P282C {
            get {
                return ResourceManager.GetString("P282C", resourceCulture);
            }
        }
        
        internal static string P282D {
            get {
                return ResourceManager.GetString("P282D", resourceCulture);
            }
        }
        
        internal static string P282E {
            get {
                return ResourceManager.GetString("P282E", resourceCulture);
            }
        }
        
        internal static string P282F {
            get {
                return ResourceManager.GetString("P282F", resourceCulture);
            }
        }
        
        internal static string P2830 {
            get {
                return ResourceManager.GetString("P2830", resourceCulture);
            }
        }
        
        internal static string P2831 {
            get {
                return ResourceManager.GetString("P2831", resourceCulture);
            }
        }
        
        internal static string P2832 {
            get {
                return ResourceManager.GetString("P2832", resourceCulture);
            }
        }
        
        internal static string P2833 {
            get {
                return ResourceManager.GetString("P2833", resourceCulture);
            }
        }
        
        internal static string P2834 {
            get {
                return ResourceManager.GetString("P2834", resourceCulture);
            }
        }
        
        internal static string P2835 {
            get {
                return ResourceManager.GetString("P2835", resourceCulture);
            }
        }
        
        internal static string P2836 {
            get {
                return ResourceManager.GetString("P2836", resourceCulture);
            }
        }
        
        internal static string P2837 {
            get {
                return ResourceManager.GetString("P2837", resourceCulture);
            }
        }
        
        internal static string P2838 {
            get {
                return ResourceManager.GetString("P2838", resourceCulture);
            }
        }
        
        internal static string P2839 {
            get {
                return ResourceManager.GetString("P2839", resourceCulture);
            }
        }
        
        internal static string P283A {
            get {
                return ResourceManager.GetString("P283A", resourceCulture);
            }
        }
        
        internal static string P283B {
            get {
                return ResourceManager.GetString("P283B", resourceCulture);
            }
        }
        
        internal static string P283C {
            get {
                return ResourceManager.GetString("P283C", resourceCulture);
            }
        }
        
        internal static string P283D {
            get {
                return ResourceManager.GetString("P283D", resourceCulture);
            }
        }
        
        internal static string P283E {
            get {
                return ResourceManager.GetString("P283E", resourceCulture);
            }
        }
        
        internal static string P283F {
            get {
                return ResourceManager.GetString("P283F", resourceCulture);
            }
        }
        
        internal static string P2840 {
            get {
                return ResourceManager.GetString("P2840", resourceCulture);
            }
        }
        
        internal static string P2841 {
            get {
                return ResourceManager.GetString("P2841", resourceCulture);
            }
        }
        
        internal static string P2842 {
            get {
                return ResourceManager.GetString("P2842", resourceCulture);
            }
        }
        
        internal static string P2843 {
            get {
                return ResourceManager.GetString("P2843", resourceCulture);
            }
        }
        
        internal static string P2844 {
            get {
                return ResourceManager.GetString("P2844", resourceCulture);
            }
        }
        
        internal static string P2845 {
            get {
                return ResourceManager.GetString("P2845", resourceCulture);
            }
        }
        
        internal static string P2846 {
            get {
                return ResourceManager.GetString("P2846", resourceCulture);
            }
        }
        
        internal static string P2847 {
            get {
                return ResourceManager.GetString("P2847", resourceCulture);
            }
        }
        
        internal static string P2848 {
            get {
                return ResourceManager.GetString("P2848", resourceCulture);
            }
        }
        
        internal static string P2849 {
            get {
                return ResourceManager.GetString("P2849", resourceCulture);
            }
        }
        
        internal static string P284A {
            get {
                return ResourceManager.GetString("P284A", resourceCulture);
            }
        }
        
        internal static string P284B {
            get {
                return ResourceManager.GetString("P284B", resourceCulture);
            }
        }
        
        internal static string P284C {
            get {
                return ResourceManager.GetString("P284C", resourceCulture);
            }
        }
        
        internal static string P284D {
            get {
                return ResourceManager.GetString("P284D", resourceCulture);
            }
        }
        
        internal static string P284E {
            get {
                return ResourceManager.GetString("P284E", resourceCulture);
            }
        }
        
        internal static string P284F {
            get {
                return ResourceManager.GetString("P284F", resourceCulture);
            }
        }
        
        internal static string P2850 {
            get {
                return ResourceManager.GetString("P2850", resourceCulture);
            }
        }
        
        internal static string P2851 {
            get {
                return ResourceManager.GetString("P2851", resourceCulture);
            }
        }
        
        internal static string P2852 {
            get {
                return ResourceManager.GetString("P2852", resourceCulture);
            }
        }
        
        internal static string P2853 {
            get {
                return ResourceManager.GetString("P2853", resourceCulture);
            }
        }
        
        internal static string P2854 {
            get {
                return ResourceManager.GetString("P2854", resourceCulture);
            }
        }
        
        internal static string P2855 {
            get {
                return ResourceManager.GetString("P2855", resourceCulture);
            }
        }
        
        internal static string P2856 {
            get {
                return ResourceManager.GetString("P2856", resourceCulture);
            }
        }
        
        internal static string P2857 {
            get {
                return ResourceManager.GetString("P2857", resourceCulture);
            }
        }
        
        internal static string P2858 {
            get {
                return ResourceManager.GetString("P2858", resourceCulture);
            }
        }
        
        internal static string P2859 {
            get {
                return ResourceManager.GetString("P2859", resourceCulture);
            }
        }
        
        internal static string P285A {
            get {
                return ResourceManager.GetString("P285A", resourceCulture);
            }
        }
        
        internal static string P2A00 {
            get {
                return ResourceManager.GetString("P2A00", resourceCulture);
            }
        }
        
        internal static string P2A01 {
            get {
                return ResourceManager.GetString("P2A01", resourceCulture);
            }
        }
        
        internal static string P2A02 {
            get {
                return ResourceManager.GetString("P2A02", resourceCulture);
            }
        }
        
        internal static string P2A03 {
            get {
                return ResourceManager.GetString("P2A03", resourceCulture);
            }
        }
        
        internal static string P2A04 {
            get {
                return ResourceManager.GetString("P2A04", resourceCulture);
            }
        }
        
        internal static string P2A05 {
            get {
                return ResourceManager.GetString("P2A05", resourceCulture);
            }
        }
        
        internal static string P2A06 {
            get {
                return ResourceManager.GetString("P2A06", resourceCulture);
            }
        }
        
        internal static string P2A07 {
            get {
                return ResourceManager.GetString("P2A07", resourceCulture);
            }
        }
        
        internal static string P2A08 {
            get {
                return ResourceManager.GetString("P2A08", resourceCulture);
            }
        }
        
        internal static string P2A09 {
            get {
                return ResourceManager.GetString("P2A09", resourceCulture);
            }
        }
        
        internal static string P2A10 {
            get {
                return ResourceManager.GetString("P2A10", resourceCulture);
            }
        }
        
        internal static string P2A11 {
            get {
                return ResourceManager.GetString("P2A11", resourceCulture);
            }
        }
        
        internal static string P2BA7 {
            get {
                return ResourceManager.GetString("P2BA7", resourceCulture);
            }
        }
        
        internal static string P2BA8 {
            get {
                return ResourceManager.GetString("P2BA8", resourceCulture);
            }
        }
        
        internal static string P2BA9 {
            get {
                return ResourceManager.GetString("P2BA9", resourceCulture);
            }
        }
        
        internal static string P2BAA {
            get {
                return ResourceManager.GetString("P2BAA", resourceCulture);
            }
        }
        
        internal static string P2BAB {
            get {
                return ResourceManager.GetString("P2BAB", resourceCulture);
            }
        }
        
        internal static string P2BAC {
            get {
                return ResourceManager.GetString("P2BAC", resourceCulture);
            }
        }
        
        internal static string P2BAD {
            get {
                return ResourceManager.GetString("P2BAD", resourceCulture);
            }
        }
        
        internal static string P2BAE {
            get {
                return ResourceManager.GetString("P2BAE", resourceCulture);
            }
        }
        
        internal static string P3000 {
            get {
                return ResourceManager.GetString("P3000", resourceCulture);
            }
        }
        
        internal static string P3001 {
            get {
                return ResourceManager.GetString("P3001", resourceCulture);
            }
        }
        
        internal static string P3002 {
            get {
                return ResourceManager.GetString("P3002", resourceCulture);
            }
        }
        
        internal static string P3003 {
            get {
                return ResourceManager.GetString("P3003", resourceCulture);
            }
        }
        
        internal static string P3007 {
            get {
                return ResourceManager.GetString("P3007", resourceCulture);
            }
        }
        
        internal static string P3008 {
            get {
                return ResourceManager.GetString("P3008", resourceCulture);
            }
        }
        
        internal static string P3009 {
            get {
                return ResourceManager.GetString("P3009", resourceCulture);
            }
        }
        
        internal static string P3010 {
            get {
                return ResourceManager.GetString("P3010", resourceCulture);
            }
        }
        
        internal static string P3013 {
            get {
                return ResourceManager.GetString("P3013", resourceCulture);
            }
        }
        
        internal static string P3014 {
            get {
                return ResourceManager.GetString("P3014", resourceCulture);
            }
        }
        
        internal static string P3019 {
            get {
                return ResourceManager.GetString("P3019", resourceCulture);
            }
        }
        
        internal static string P3020 {
            get {
                return ResourceManager.GetString("P3020", resourceCulture);
            }
        }
        
        internal static string P3021 {
            get {
                return ResourceManager.GetString("P3021", resourceCulture);
            }
        }
        
        internal static string P3022 {
            get {
                return ResourceManager.GetString("P3022", resourceCulture);
            }
        }
        
        internal static string P3023 {
            get {
                return ResourceManager.GetString("P3023", resourceCulture);
            }
        }
        
        internal static string P3024 {
            get {
                return ResourceManager.GetString("P3024", resourceCulture);
            }
        }
        
        internal static string P3025 {
            get {
                return ResourceManager.GetString("P3025", resourceCulture);
            }
        }
        
        internal static string P3400 {
            get {
                return ResourceManager.GetString("P3400", resourceCulture);
            }
        }
        
        internal static string P3401 {
            get {
                return ResourceManager.GetString("P3401", resourceCulture);
            }
        }
    }
}
