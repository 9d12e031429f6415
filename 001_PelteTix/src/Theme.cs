/*
 * Holds the app's look as static readonly values: opaque colours parsed from hex strings, font
 * families and sizes, spacings, Thickness paddings built from those spacings, and settings for
 * each kind of button. Many fields copy an earlier one, such as Primary, Accent, a font size or a
 * spacing, so changing a base value carries into every field set from it. The fields are set once,
 * in declaration order, before the class is first used, so a field that reads another must stay
 * below it.
 */
using Xamarin.Forms;

namespace PelteTix
{
    /// <summary>
    /// The brand's colours, fonts, sizes, spacings and paddings, read by the styles in App and by
    /// pages through x:Static.
    /// </summary>
    public static class Theme
    {
        // colours
        public static readonly Color Primary = Color.FromHex("#17324D");
        public static readonly Color PrimaryLight = Color.FromHex("#2E5A84");
        public static readonly Color PrimaryContrast = Color.White;
        public static readonly Color Accent = Color.FromHex("#E8731A");
        public static readonly Color AccentContrast = Color.White;
        public static readonly Color Success = Color.FromHex("#2E9E52");
        public static readonly Color SuccessContrast = Color.White;
        public static readonly Color Warning = Color.FromHex("#F2B01E");
        /// <summary>
        /// This is the only contrast colour that is dark rather than white, the same #202020 as
        /// PrimaryText, so text drawn on the light yellow Warning is dark.
        /// </summary>
        public static readonly Color WarningContrast = Color.FromHex("#202020");
        public static readonly Color Error = Color.FromHex("#D23A3A");
        public static readonly Color ErrorContrast = Color.White;
        public static readonly Color PrimaryText = Color.FromHex("#202020");
        public static readonly Color SecondaryText = Color.FromHex("#7A7A7A");
        public static readonly Color DefaultIconColor = Color.FromHex("#5A5A5A");
        public static readonly Color DividerColor = Color.FromHex("#DDDDDD");
        public static readonly Color PageBackgroundColor = Color.White;
        public static readonly Color CardBackgroundColor = Color.White;
        public static readonly Color DashboardBackgroundColor = Color.FromHex("#EEF1F4");
        public static readonly Color DarkBackgroundColor = Color.FromHex("#0E1F30");
        /// <summary>
        /// Copies Primary's value when the class initialises and does not follow later changes;
        /// placed above Primary, it would read the default Color instead.
        /// </summary>
        public static readonly Color LoadingPageBackgroundColor = Primary;
        /// <summary>
        /// Holds the same value as DashboardBackgroundColor but is a separate field, so either can
        /// change without touching the other.
        /// </summary>
        public static readonly Color WorkingBrandBackgroundColor = Color.FromHex("#EEF1F4");
        public static readonly Color LocationRouteColor = Accent;
        public static readonly Color NavigatorPrimaryRouteColor = Color.FromHex("#2A7DE1");
        public static readonly Color NavigatorSecondaryRouteColor = Color.FromHex("#9BB8DA");
        public static readonly Color NavigatorTraveledRouteColor = Color.FromHex("#9A9A9A");
        /// <summary>
        /// The parts 232, 115, 26 are Accent's #E8731A in decimal. An alpha of 60 out of 255 makes
        /// the fill about 24% opaque, so the map shows through the place while PlaceStrokeColor
        /// draws its edge in solid Accent.
        /// </summary>
        public static readonly Color PlaceFillColor = Color.FromRgba(232, 115, 26, 60);
        public static readonly Color PlaceStrokeColor = Accent;
        public static readonly int LocationRouteWidth = 6;
        public static readonly double PlaceStrokeWidth = 2;

        // fonts
        public static readonly string BaseFontFamily = "sans-serif";
        public static readonly string LightFontFamily = "sans-serif-light";
        /// <summary>
        /// Holds the medium-weight family. The navigation bar title and the primary and secondary
        /// buttons take their font from it.
        /// </summary>
        public static readonly string BoldFontFamily = "sans-serif-medium";
        public static readonly double MiniFont = 10;
        public static readonly double SmallFont = 12;
        public static readonly double NormalFont = 14;
        public static readonly double MediumFont = 16;
        public static readonly double LargeFont = 20;
        public static readonly double VeryLargeFont = 26;
        public static readonly string NavigationBarTitleFontFamily = BoldFontFamily;
        /// <summary>
        /// Follows LargeFont (20), so resizing LargeFont also resizes the title.
        /// </summary>
        public static readonly double NavigationBarTitleFontSize = LargeFont;

        // spacings
        public static readonly double MinimumSpacing = 2;
        public static readonly double SmallSpacing = 5;
        public static readonly double StandardSpacing = 10;
        public static readonly double MediumSpacing = 15;
        public static readonly double LargeSpacing = 25;
        /// <summary>
        /// Sits between MediumSpacing (15) and LargeSpacing (25). It and MinimumSpacing are the
        /// only spacings that no padding below is built from.
        /// </summary>
        public static readonly double StandardFormSpacing = 20;

        // paddings
        public static readonly Thickness SmallPadding = new Thickness(SmallSpacing);
        /// <summary>
        /// A single-value Thickness puts the spacing on all four sides, so StandardPadding is 10 on
        /// the left, top, right and bottom.
        /// </summary>
        public static readonly Thickness StandardPadding = new Thickness(StandardSpacing);
        public static readonly Thickness MediumPadding = new Thickness(MediumSpacing);
        public static readonly Thickness LargePadding = new Thickness(LargeSpacing);
        /// <summary>
        /// The two-value Thickness takes horizontal then vertical, so this padding is 5 on the left
        /// and right and 0 above and below. The vertical paddings below swap the order.
        /// </summary>
        public static readonly Thickness SmallHorizontalPadding = new Thickness(SmallSpacing, 0);
        public static readonly Thickness StandardHorizontalPadding = new Thickness(StandardSpacing, 0);
        public static readonly Thickness MediumHorizontalPadding = new Thickness(MediumSpacing, 0);
        public static readonly Thickness LargeHorizontalPadding = new Thickness(LargeSpacing, 0);
        public static readonly Thickness SmallVerticalPadding = new Thickness(0, SmallSpacing);
        public static readonly Thickness StandardVerticalPadding = new Thickness(0, StandardSpacing);
        public static readonly Thickness MediumVerticalPadding = new Thickness(0, MediumSpacing);
        /// <summary>
        /// The four-value Thickness is left, top, right, bottom, so each Top, Bottom, Left or Right
        /// padding puts its spacing on one side only; for example, SmallTopPadding is 0, 5, 0, 0.
        /// </summary>
        public static readonly Thickness SmallTopPadding = new Thickness(0, SmallSpacing, 0, 0);
        public static readonly Thickness StandardTopPadding = new Thickness(0, StandardSpacing, 0, 0);
        public static readonly Thickness MediumTopPadding = new Thickness(0, MediumSpacing, 0, 0);
        public static readonly Thickness LargeTopPadding = new Thickness(0, LargeSpacing, 0, 0);
        public static readonly Thickness SmallBottomPadding = new Thickness(0, 0, 0, SmallSpacing);
        public static readonly Thickness StandardBottomPadding = new Thickness(0, 0, 0, StandardSpacing);
        public static readonly Thickness MediumBottomPadding = new Thickness(0, 0, 0, MediumSpacing);
        public static readonly Thickness LargeBottomPadding = new Thickness(0, 0, 0, LargeSpacing);
        public static readonly Thickness StandardLeftPadding = new Thickness(StandardSpacing, 0, 0, 0);
        public static readonly Thickness MediumLeftPadding = new Thickness(MediumSpacing, 0, 0, 0);
        public static readonly Thickness SmallRightPadding = new Thickness(0, 0, SmallSpacing, 0);
        public static readonly Thickness StandardRightPadding = new Thickness(0, 0, StandardSpacing, 0);
        public static readonly Thickness MediumRightPadding = new Thickness(0, 0, MediumSpacing, 0);
        /// <summary>
        /// Cell paddings pair a wider horizontal spacing with a narrower vertical one.
        /// SmallCellPadding is 10 left and right and 5 top and bottom; StandardCellPadding is 15
        /// and 10.
        /// </summary>
        public static readonly Thickness SmallCellPadding = new Thickness(StandardSpacing, SmallSpacing);
        public static readonly Thickness StandardCellPadding = new Thickness(MediumSpacing, StandardSpacing);
        /// <summary>
        /// Only the left side is larger: 15 on the left and 5 on the top, right and bottom.
        /// </summary>
        public static readonly Thickness AndroidSwitchCellPadding = new Thickness(MediumSpacing, SmallSpacing, SmallSpacing, SmallSpacing);

        // buttons
        public static readonly double PrimaryButtonDisabledOpacity = 0.5;
        /// <summary>
        /// A corner radius of 24 is half of this 48 height, so the button's ends are fully rounded.
        /// The secondary and tertiary buttons keep the same pair.
        /// </summary>
        public static readonly double PrimaryButtonHeight = 48;
        public static readonly double PrimaryButtonFontSize = MediumFont;
        public static readonly string PrimaryButtonFontFamily = BoldFontFamily;
        public static readonly int PrimaryButtonCornerRadius = 24;
        /// <summary>
        /// With a border width of 0 the primary button draws no outline, so
        /// PrimaryButtonBorderColor shows only once this width is raised.
        /// </summary>
        public static readonly double PrimaryButtonBorderWidth = 0;
        public static readonly Color PrimaryButtonBorderColor = Accent;
        public static readonly Color PrimaryButtonBackgroundColor = Accent;
        /// <summary>
        /// Changing Accent at initialisation restyles, together, the primary, secondary and link
        /// buttons, the category filter text, the location route and the place outline.
        /// </summary>
        public static readonly Color PrimaryButtonTextColor = AccentContrast;

        public static readonly double SecondaryButtonDisabledOpacity = 0.5;
        public static readonly double SecondaryButtonHeight = 48;
        public static readonly double SecondaryButtonFontSize = MediumFont;
        public static readonly string SecondaryButtonFontFamily = BoldFontFamily;
        public static readonly int SecondaryButtonCornerRadius = 24;
        /// <summary>
        /// The secondary button is an outline: a 2-wide Accent border and Accent text over a
        /// transparent background.
        /// </summary>
        public static readonly double SecondaryButtonBorderWidth = 2;
        public static readonly Color SecondaryButtonBorderColor = Accent;
        public static readonly Color SecondaryButtonBackgroundColor = Color.Transparent;
        public static readonly Color SecondaryButtonTextColor = Accent;

        public static readonly double TertiaryButtonDisabledOpacity = 0.5;
        public static readonly double TertiaryButtonHeight = 48;
        public static readonly double TertiaryButtonFontSize = MediumFont;
        public static readonly string TertiaryButtonFontFamily = BaseFontFamily;
        public static readonly int TertiaryButtonCornerRadius = 24;
        public static readonly double TertiaryButtonBorderWidth = 1;
        /// <summary>
        /// White outline and text on a transparent background read over a dark surface such as
        /// Primary or DarkBackgroundColor, not over the white page background.
        /// </summary>
        public static readonly Color TertiaryButtonBorderColor = PrimaryContrast;
        public static readonly Color TertiaryButtonBackgroundColor = Color.Transparent;
        public static readonly Color TertiaryButtonTextColor = PrimaryContrast;

        public static readonly double LinkButtonDisabledOpacity = 0.5;
        /// <summary>
        /// At 40 this button is shorter than the others. With no corner radius, border or
        /// background, only its Accent text shows.
        /// </summary>
        public static readonly double LinkButtonHeight = 40;
        public static readonly double LinkButtonFontSize = NormalFont;
        public static readonly string LinkButtonFontFamily = BaseFontFamily;
        public static readonly int LinkButtonCornerRadius = 0;
        public static readonly double LinkButtonBorderWidth = 0;
        public static readonly Color LinkButtonBorderColor = Color.Transparent;
        public static readonly Color LinkButtonBackgroundColor = Color.Transparent;
        public static readonly Color LinkButtonTextColor = Accent;

        public static readonly double SegmentedButtonHeight = 32;
        public static readonly double SegmentedButtonFontSize = SmallFont;
        public static readonly string SegmentedButtonFontFamily = BaseFontFamily;
        /// <summary>
        /// 16 is half the 32 height, which gives the segmented button rounded ends. The category
        /// filter buttons below use the same 32 and 16.
        /// </summary>
        public static readonly int SegmentedButtonCornerRadius = 16;
        public static readonly double SegmentedButtonBorderWidth = 1;
        public static readonly Color SegmentedButtonBackgroundColor = Color.White;
        public static readonly Color SegmentedButtonTextColor = Primary;

        public static readonly double CategoryFilterButtonHeight = 32;
        public static readonly double CategoryFilterButtonFontSize = SmallFont;
        public static readonly string CategoryFilterButtonFontFamily = BaseFontFamily;
        public static readonly int CategoryFilterButtonCornerRadius = 16;
        public static readonly double CategoryFilterButtonBorderWidth = 1;
        public static readonly Color CategoryFilterButtonBackgroundColor = Color.White;
        /// <summary>
        /// Accent text on white, where the segmented buttons use Primary text on white.
        /// </summary>
        public static readonly Color CategoryFilterButtonTextColor = Accent;
    }
}
