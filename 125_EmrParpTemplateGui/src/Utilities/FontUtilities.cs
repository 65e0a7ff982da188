/*
 * Gathers font choices: the installed system font families, reordered so names that compare after
 * "z" come first, plus fixed lists of WPF weight, style and stretch values. Each property builds
 * its sequence anew on every read, so callers that enumerate twice get fresh results.
 */
namespace Emr.ParpTemplate.Gui.Utilities
{
    using System;
    using System.Collections.Generic;
    using System.Drawing.Text;
    using System.Windows;

    internal class FontUtilities
    {
        internal static IEnumerable<System.Drawing.FontFamily> Families
        {
            get
            {
                // A new InstalledFontCollection is created on every access, so the list reflects
                // the fonts installed at the time of that read.
                var families = new InstalledFontCollection();
                IList<System.Drawing.FontFamily> sortedFamilies = new List<System.Drawing.FontFamily>();
                // Counts the families placed in the front block; the next such family goes at this
                // index, so they keep their enumeration order among themselves.
                var exceed = 0;

                if (families != null)
                {
                    foreach (var f in families.Families)
                    {
                        if (f != null)
                        {
                            // CompareTo is culture-sensitive. Names ordered after "z" go to the
                            // front block and all others are appended in enumeration order. When
                            // the list is no longer than exceed, the family goes to index 0
                            // without advancing exceed. For example, the first such family met
                            // with an empty list lands at 0 and exceed stays 0, so the next one is
                            // inserted ahead of it.
                            if (f.Name.CompareTo("z") > 0)
                            {
                                if (sortedFamilies.Count > exceed)
                                    sortedFamilies.Insert(exceed++, f);
                                else
                                    sortedFamilies.Insert(0, f);
                            }
                            else
                            {
                                sortedFamilies.Add(f);
                            }
                        }
                    }
                }

                return sortedFamilies;
            }
        }

        internal static IEnumerable<FontWeight> Weights
        {
            get
            {
                // Values are yielded in this fixed order, which is alphabetical by name and not by
                // weight.
                yield return FontWeights.Black;
                yield return FontWeights.Bold;
                yield return FontWeights.ExtraBlack;
                yield return FontWeights.ExtraBold;
                yield return FontWeights.ExtraLight;
                yield return FontWeights.Light;
                yield return FontWeights.Medium;
                yield return FontWeights.Normal;
                yield return FontWeights.SemiBold;
                yield return FontWeights.Thin;
                yield break;
            }
        }

        internal static IEnumerable<FontStyle> Styles
        {
            get
            {
                yield return FontStyles.Italic;
                yield return FontStyles.Normal;
                yield break;
            }
        }

        internal static IEnumerable<FontStretch> Stretches
        {
            get
            {
                // Alphabetical by name, as with the weights, so a list bound to this does not run
                // from narrowest to widest.
                yield return FontStretches.Condensed;
                yield return FontStretches.Expanded;
                yield return FontStretches.ExtraCondensed;
                yield return FontStretches.ExtraExpanded;
                yield return FontStretches.Normal;
                yield return FontStretches.SemiCondensed;
                yield return FontStretches.SemiExpanded;
                yield return FontStretches.UltraCondensed;
                yield return FontStretches.UltraExpanded;
                yield break;
            }
        }
    }
}
