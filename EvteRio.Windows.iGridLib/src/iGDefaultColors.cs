/*
 * Supplies the grid's built-in default colors. Light-mode values come from SystemColors, so they
 * follow the user's Windows settings, while dark-mode values are fixed RGB grays.
 * GetCommonThemeColor maps a theme token and a color mode to one of the paired light/dark fields.
 * The control, header and sort-info fields are not reached through that method.
 */
using System.Drawing;

namespace EvteRio.Windows.iGridLib {
	internal class iGDefaultColors {
		internal static readonly Color cControlsBackColor = SystemColors.Control;
		internal static readonly Color cControlsForeColor = SystemColors.ControlText;
		internal static readonly Color cControlsForeColorDisabled =  SystemColors.GrayText;
		
		internal static readonly Color cHeadersBackColor = Color.Empty;
		internal static readonly Color cSortInfoColor = SystemColors.GrayText;

		internal static readonly Color cStrongGridLineColorLightMode = SystemColors.ControlDark;
		internal static readonly Color cRegularGridLineColorLightMode = SystemColors.ControlLight;

		/// <summary>
		/// Strong lines (105) are brighter than regular lines (72) in dark mode.
		/// </summary>
		internal static readonly Color cStrongGridLineColorDarkMode = Color.FromArgb(105, 105, 105);
		internal static readonly Color cRegularGridLineColorDarkMode = Color.FromArgb(72, 72, 72);

		// Selection
		internal static readonly Color cSelectionBackColorLightMode = SystemColors.Highlight;
		internal static readonly Color cSelectionForeColorLightMode = SystemColors.HighlightText;
		internal static readonly Color cSelectionBackColorNoFocusLightMode = SystemColors.Control;
		internal static readonly Color cSelectionForeColorNoFocusLightMode = SystemColors.ControlText;
		/// <summary>
		/// In dark mode, focused and unfocused selections share the same foreground (240); only the
		/// background changes, from 80 to 51.
		/// </summary>
		internal static readonly Color cSelectionBackColorDarkMode = Color.FromArgb(80, 80, 80);
		internal static readonly Color cSelectionForeColorDarkMode = Color.FromArgb(240, 240, 240);
		internal static readonly Color cSelectionBackColorNoFocusDarkMode = Color.FromArgb(51, 51, 51);
		internal static readonly Color cSelectionForeColorNoFocusDarkMode = Color.FromArgb(240, 240, 240);

		/// <summary>
		/// Every value of colorMode other than Light takes the dark branch, so StrongGridLine with
		/// a non-Light mode returns the 105 gray.
		/// </summary>
		internal static Color GetCommonThemeColor(iGThemeToken token, iGColorMode colorMode)
		{
			switch (token)
			{
				case iGThemeToken.StrongGridLine:
					return (colorMode == iGColorMode.Light) ? cStrongGridLineColorLightMode : cStrongGridLineColorDarkMode;
				case iGThemeToken.RegularGridLine:
					return (colorMode == iGColorMode.Light) ? cRegularGridLineColorLightMode : cRegularGridLineColorDarkMode;
				case iGThemeToken.SelectionBackground:
					return (colorMode == iGColorMode.Light) ? cSelectionBackColorLightMode : cSelectionBackColorDarkMode;
				case iGThemeToken.SelectionForeground:
					return (colorMode == iGColorMode.Light) ? cSelectionForeColorLightMode : cSelectionForeColorDarkMode;
				case iGThemeToken.SelectionBackgroundNoFocus:
					return (colorMode == iGColorMode.Light) ? cSelectionBackColorNoFocusLightMode : cSelectionBackColorNoFocusDarkMode;
				case iGThemeToken.SelectionForegroundNoFocus:
					return (colorMode == iGColorMode.Light) ? cSelectionForeColorNoFocusLightMode : cSelectionForeColorNoFocusDarkMode;
			}
			// Tokens without a case return Color.Empty rather than throwing.
			return Color.Empty;
		}
	}
}
