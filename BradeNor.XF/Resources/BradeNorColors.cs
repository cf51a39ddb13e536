/*
 * Defines the brand palette as two dictionaries keyed by resource name: a main set of colors plus
 * an IsLightTheme flag, and a small custom set. Fixed colors come from hex strings, and contrast
 * variants lower white's alpha. Many entries name another key through ReferencedColor.FromBase
 * instead of repeating a hex value.
 */
using DordenorGo.Sdk.XF.Helpers;
using Xamarin.Forms;

namespace BradeNor.XF.Resources
{
    public static class BradeNorColors {
        /// <summary>
        /// Expression-bodied, so each read builds a fresh dictionary, and changing one result does
        /// not affect later reads. Example: ColorPrimaryContrastDisabled is white with its alpha
        /// multiplied by 0.38, so opaque white ends at 0.38 alpha.
        /// </summary>
        public static ColorsDictionary BradeNor => new ColorsDictionary {
            {"ColorPrimary", Color.FromHex("#001E50")},
            {"ColorPrimaryLight", Color.FromHex("#006B90")},
            {"ColorPrimaryDark", Color.FromHex("#001E50")},
            {"ColorPrimaryContrast", Color.FromHex("#FFF")},
            {"ColorPrimaryContrastLight", Color.FromHex("#FFF").MultiplyAlpha(0.7)},
            {"ColorPrimaryContrastDisabled", Color.FromHex("#FFF").MultiplyAlpha(0.38)},
            {"ColorSecondary", Color.FromHex("#FC6A2E")},
            {"ColorSecondaryLight", Color.FromHex("#FBAC6A")},
            {"ColorSecondaryDark", Color.FromHex("#D9521A")},
            {"ColorSecondaryContrast", Color.FromHex("#FFF")},
            {"ColorSecondaryContrastLight", Color.FromHex("#FFF").MultiplyAlpha(0.7)},
            {"ColorSecondaryContrastDisabled", Color.FromHex("#FFF").MultiplyAlpha(0.38)},
            {"ColorTertiary", ReferencedColor.FromBase("ColorSecondary")},
            {"ColorTertiaryContrast", Color.FromHex("#FFF")},
            {"ColorTertiaryContrastDisabled", ReferencedColor.FromBase("ColorTertiaryContrast").MultiplyAlpha(0.38)},
            {"ColorAppBar", ReferencedColor.FromBase("ColorPrimary")},
            {"ColorActiveTabIosBar", ReferencedColor.FromBase("ColorTertiary")},
            {"ColorSplashGradientStart", ReferencedColor.FromBase("ColorPrimaryDark")},
            {"ColorSplashGradientEnd", ReferencedColor.FromBase("ColorPrimary")},
            {"ColorPromoGradientStart", ReferencedColor.FromBase("ColorPrimaryDark")},
            {"ColorPromoGradientEnd", ReferencedColor.FromBase("ColorPrimary")},
            {"ColorPageGradientStart", ReferencedColor.FromBase("ColorPrimaryDark")},
            {"ColorPageGradientEnd", ReferencedColor.FromBase("ColorPrimary")},
            {"ColorSubheaderHighlighted", ReferencedColor.FromBase("ColorPrimary")},
            {"IsLightTheme", false}
        };
        
        /// <summary>
        /// Holds only the favourite-button color, which names ColorSecondary. That key is defined
        /// in the main palette, not in this dictionary.
        /// </summary>
        public static ColorsDictionary BradeNorCustom => new ColorsDictionary {
            {"ColorFavouriteButtonOnAssetCell", ReferencedColor.FromBase("ColorSecondary")}
        };
    }
}
