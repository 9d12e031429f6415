using Xamarin.Forms;

namespace PelteTix.Effects
{
    /// <summary>
    /// Adds the device's safe-area insets, on the chosen sides, to the element's margin; the
    /// platform effect registered under this name does it, and where none is (as on Android, whose
    /// window already stops at the bars) the element keeps its margin.
    /// </summary>
    public class SafeAreaMarginEffect : RoutingEffect
    {
        public SafeAreaMarginEffect() : base("PelteTix.SafeAreaMarginEffect") { }

        public bool Top { get; set; } = true;
        public bool Left { get; set; } = true;
        public bool Right { get; set; } = true;
        public bool Bottom { get; set; } = true;
        /// <summary>Whether the top inset applies on systems older than the safe-area API.</summary>
        public bool LegacyTop { get; set; } = true;
        /// <summary>Whether the top inset (the status bar) applies on Android too.</summary>
        public bool AndroidTop { get; set; }
    }

    /// <summary>As SafeAreaMarginEffect, for the layout's padding.</summary>
    public class SafeAreaPaddingEffect : RoutingEffect
    {
        public SafeAreaPaddingEffect() : base("PelteTix.SafeAreaPaddingEffect") { }

        public bool Top { get; set; } = true;
        public bool Left { get; set; } = true;
        public bool Right { get; set; } = true;
        public bool Bottom { get; set; } = true;
        public bool AndroidTop { get; set; }
    }

    /// <summary>Stops a scroll view bouncing past its ends, where the platform has an effect for it.</summary>
    public class ScrollViewNoBounceEffect : RoutingEffect
    {
        public ScrollViewNoBounceEffect() : base("PelteTix.ScrollViewNoBounceEffect") { }
    }
}
