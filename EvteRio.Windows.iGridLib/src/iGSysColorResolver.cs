/*
 * Maps Windows system colors to fixed light-scheme RGB values from a static lookup table, for
 * drawing that has to ignore a dark application scheme. ToLightMode first checks that a color is a
 * system color, then looks up its known color in the table. If found, it rebuilds the color from
 * the table's RGB and the input's alpha; otherwise it returns the input unchanged.
 */
using System.Collections.Generic;
using System.Drawing;

namespace EvteRio.Windows.iGridLib
{
    /// <summary>
    /// Resolves system colors to the values they have in the light (classic) Windows color scheme,
    /// used where the output must not follow a dark application scheme (printing).
    /// </summary>
    internal static class iGSysColorResolver
    {
        /// <summary>
        /// Keyed by KnownColor, so a lookup goes through ToKnownColor of the input. Only the system
        /// colors listed here are remapped; any other system color reaches the final return
        /// unchanged.
        /// </summary>
        private static readonly Dictionary<KnownColor, Color> fLightModeColors = new Dictionary<KnownColor, Color>
        {
            { KnownColor.ActiveBorder, Color.FromArgb(180, 180, 180) },
            { KnownColor.ActiveCaption, Color.FromArgb(153, 180, 209) },
            { KnownColor.ActiveCaptionText, Color.FromArgb(0, 0, 0) },
            { KnownColor.AppWorkspace, Color.FromArgb(171, 171, 171) },
            { KnownColor.ButtonFace, Color.FromArgb(240, 240, 240) },
            { KnownColor.ButtonHighlight, Color.FromArgb(255, 255, 255) },
            { KnownColor.ButtonShadow, Color.FromArgb(160, 160, 160) },
            { KnownColor.Control, Color.FromArgb(240, 240, 240) },
            { KnownColor.ControlDark, Color.FromArgb(160, 160, 160) },
            { KnownColor.ControlDarkDark, Color.FromArgb(105, 105, 105) },
            { KnownColor.ControlLight, Color.FromArgb(227, 227, 227) },
            { KnownColor.ControlLightLight, Color.FromArgb(255, 255, 255) },
            { KnownColor.ControlText, Color.FromArgb(0, 0, 0) },
            { KnownColor.Desktop, Color.FromArgb(0, 0, 0) },
            { KnownColor.GradientActiveCaption, Color.FromArgb(185, 209, 234) },
            { KnownColor.GradientInactiveCaption, Color.FromArgb(215, 228, 242) },
            { KnownColor.GrayText, Color.FromArgb(109, 109, 109) },
            { KnownColor.Highlight, Color.FromArgb(0, 120, 215) },
            { KnownColor.HighlightText, Color.FromArgb(255, 255, 255) },
            { KnownColor.HotTrack, Color.FromArgb(0, 102, 204) },
            { KnownColor.InactiveBorder, Color.FromArgb(244, 247, 252) },
            { KnownColor.InactiveCaption, Color.FromArgb(191, 205, 219) },
            { KnownColor.InactiveCaptionText, Color.FromArgb(0, 0, 0) },
            { KnownColor.Info, Color.FromArgb(255, 255, 225) },
            { KnownColor.InfoText, Color.FromArgb(0, 0, 0) },
            { KnownColor.Menu, Color.FromArgb(240, 240, 240) },
            { KnownColor.MenuBar, Color.FromArgb(240, 240, 240) },
            { KnownColor.MenuHighlight, Color.FromArgb(51, 153, 255) },
            { KnownColor.MenuText, Color.FromArgb(0, 0, 0) },
            { KnownColor.ScrollBar, Color.FromArgb(200, 200, 200) },
            { KnownColor.Window, Color.FromArgb(255, 255, 255) },
            { KnownColor.WindowFrame, Color.FromArgb(100, 100, 100) },
            { KnownColor.WindowText, Color.FromArgb(0, 0, 0) }
        };

        /// <summary>
        /// Returns the light-scheme value of a system color; any other color (including
        /// Color.Empty) is returned unchanged.
        /// </summary>
        internal static Color ToLightMode(Color color)
        {
            // IsSystemColor is false for Color.Empty, for non-system named colors such as
            // Color.Red and for plain ARGB colors, so these skip the lookup.
            if (color.IsSystemColor)
            {
                Color lightColor;
                // FromArgb(alpha, baseColor) keeps the input's alpha. A Window color with alpha
                // 255 becomes (255, 255, 255, 255). The result is a plain ARGB color, not a system
                // color, so passing it in again returns it unchanged.
                if (fLightModeColors.TryGetValue(color.ToKnownColor(), out lightColor))
                    return Color.FromArgb(color.A, lightColor);
            }
            // Also reached by system colors that have no entry in the table.
            return color;
        }
    }
}
