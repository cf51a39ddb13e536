// Stand-in for the maker's colour helpers and theme resources (DordenorGo.Sdk.XF.Helpers, DordenorGo.Sdk.XF.Resources):
// palettes merge in order, later keys winning; every ReferencedColor then takes its colour from the merged palette.
using System.Collections.Generic;
using System.Linq;
using Xamarin.Forms;

namespace DordenorGo.Sdk.XF.Helpers
{
    /// <summary>Palette keyed by resource name; values are Color, ReferencedColor or bool.</summary>
    public class ColorsDictionary : Dictionary<string, object>
    {
    }

    /// <summary>The colour of another key, its alpha multiplied after that key is resolved.</summary>
    public class ReferencedColor
    {
        readonly string baseKey;
        readonly double alpha;

        ReferencedColor(string baseKey, double alpha)
        {
            this.baseKey = baseKey;
            this.alpha = alpha;
        }

        public static ReferencedColor FromBase(string baseKey) => new ReferencedColor(baseKey, 1);

        public ReferencedColor MultiplyAlpha(double alpha) => new ReferencedColor(baseKey, this.alpha * alpha);

        internal Color Resolve(ColorsDictionary palette)
        {
            var value = palette[baseKey];
            return (value is ReferencedColor reference ? reference.Resolve(palette) : (Color)value).MultiplyAlpha(alpha);
        }
    }

    public class ColorsHelper
    {
        /// <summary>The last merged palette, on which IgoColorsHelper lays its colours.</summary>
        internal static ColorsDictionary Merged { get; private set; } = new ColorsDictionary();

        public ColorsDictionary GetColorsDictionary(ColorsDictionary theme, params ColorsDictionary[] overrides) =>
            Merged = Merge(overrides.Prepend(theme));

        internal static ColorsDictionary Merge(IEnumerable<ColorsDictionary> palettes)
        {
            var merged = new ColorsDictionary();
            foreach (var palette in palettes)
                foreach (var (key, value) in palette)
                    merged[key] = value;
            return merged;
        }
    }

    public class IgoColorsHelper
    {
        public IgoColorsHelper(ColorsDictionary colors)
        {
            var palette = ColorsHelper.Merge(new[] { ColorsHelper.Merged, colors });
            CurrentColorsDictionary = new ColorsDictionary();
            foreach (var (key, value) in palette)
                CurrentColorsDictionary[key] = value is ReferencedColor reference ? reference.Resolve(palette) : value;
        }

        /// <summary>The resolved palette: Color and bool values only.</summary>
        public static ColorsDictionary CurrentColorsDictionary { get; private set; }
    }
}

namespace DordenorGo.Sdk.XF.Resources
{
    public class AppTheme : ResourceDictionary
    {
        public AppTheme(Helpers.ColorsDictionary colors)
        {
            foreach (var (key, value) in colors)
                Add(key, value);
        }
    }

    public class DordenorGoStyle : ResourceDictionary
    {
        public DordenorGoStyle(params ResourceDictionary[] mergedResources)
        {
            foreach (var resources in mergedResources)
                MergedDictionaries.Add(resources);
            this["FontRegular"] = "sans-serif";
            this["AppLogoHeight"] = 24.0;
        }
    }
}

namespace DordenorGo.Sdk.XF.Resources.Colors
{
    using DordenorGo.Sdk.XF.Helpers;

    public static class ThemeColors
    {
        /// <summary>The light theme's keys that a brand palette leaves to it.</summary>
        public static ColorsDictionary LightTheme => new ColorsDictionary {
            {"ColorText", Color.FromHex("#000")},
            {"ColorTextDisabled", ReferencedColor.FromBase("ColorText").MultiplyAlpha(0.38)}
        };
    }
}
