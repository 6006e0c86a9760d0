/*
 * Caches Windows visual-style theme handles by theme class and color mode, and uses them to draw
 * themed backgrounds, measure the checkbox glyph and build border pens from the list view border
 * color. Handles open lazily on first request and are kept in a static two-dimensional array. When
 * the user changes visual style or color settings, the open handles are closed, the cached
 * checkbox size is reset and the pens are rebuilt, so later requests reopen handles against the
 * new theme.
 */
namespace EvteRio.Windows.iGridLib
{
    using System;
    using System.Drawing;
    using Microsoft.Win32;

    internal class iGOSThemeManager
    {
        /// <summary>
        /// Indexed as [theme class, color mode] by casting the enum values, so both enums must
        /// number their members from zero without gaps. IntPtr.Zero marks a slot that is not open
        /// yet or was closed after a preference change.
        /// </summary>
        private static readonly IntPtr[,] ThemeData;
        private static readonly int fThemeClassCount;
        private static readonly int fColorModeCount;
        /// <summary>
        /// Size.Empty means not measured yet. GetCheckBoxSize fills it, and the preference handler
        /// clears it.
        /// </summary>
        private static Size fCheckBoxSize = Size.Empty;
        public static Pen BorderPenOuter;
        public static Pen BorderPenInner;

        static iGOSThemeManager()
        {
            // The array dimensions come from the enum member counts, so a new ThemeClasses member
            // grows the cache automatically as long as its value continues the zero-based
            // sequence.
            fThemeClassCount = Enum.GetValues(typeof(ThemeClasses)).Length;
            fColorModeCount = Enum.GetValues(typeof(iGColorMode)).Length;
            ThemeData = new IntPtr[fThemeClassCount, fColorModeCount];

            SystemEvents.UserPreferenceChanged += SystemEvents_UserPreferenceChanged;

            SetBorderPens();
        }

        private static void SystemEvents_UserPreferenceChanged(object sender, UserPreferenceChangedEventArgs e)
        {
            // Only visual style and color changes invalidate the cache. Other preference
            // categories leave the handles, size and pens as they are.
            if (e.Category is UserPreferenceCategory.VisualStyle or UserPreferenceCategory.Color)
            {
                lock (ThemeData)
                {
                    for (int i = 0; i < fThemeClassCount; i++)
                    {
                        for (int j = 0; j < fColorModeCount; j++)
                        {
                            if (ThemeData[i, j] != IntPtr.Zero)
                            {
                                iGNativeMethods.CloseThemeData(ThemeData[i, j]);
                                // Zeroing the slot makes GetThemeData reopen it on its next call
                                // instead of returning a closed handle.
                                ThemeData[i, j] = IntPtr.Zero;
                            }
                        }
                    }
                }

                fCheckBoxSize = Size.Empty;

                // This runs after the handles are cleared, so the border color is read from
                // freshly opened theme data.
                SetBorderPens();
            }
        }

        private static IntPtr GetThemeData(ThemeClasses themeClass, iGColorMode colorMode)
        {
            try
            {
                if (ThemeData[ (int)themeClass, (int)colorMode ] == IntPtr.Zero)
                {
                    string themeClassName = themeClass.ToString();
                    string themeClassList;
                    if (colorMode == iGColorMode.Dark)
                    {
                        // For button this yields
                        // "DarkMode_Explorer::button;Explorer::button;button". OpenThemeData tries
                        // the names in order, so the dark variant wins when it exists.
                        themeClassList = @"DarkMode_Explorer::" + themeClassName + @";Explorer::" + themeClassName + @";" + themeClassName;
                    }
                    else
                    {
                        themeClassList = @"Explorer::" + themeClassName + @";" + themeClassName;
                    }

                    // If opening fails, the slot stays zero and the next call tries again.
                    ThemeData[ (int)themeClass, (int)colorMode ] = iGNativeMethods.OpenThemeData(IntPtr.Zero, themeClassList);
                }

                return ThemeData[ (int)themeClass, (int)colorMode ];
            }
            catch
            {
                // Any exception becomes IntPtr.Zero, so callers see the same result as a failed
                // open.
                return IntPtr.Zero;
            }
        }

        public static bool DrawBackground(Graphics graphics, ThemeClasses themeClass, int themePart, int themeState, int x, int y, int width, int height, iGColorMode colorMode)
        {
            // The Graphics cannot be used while its HDC is held. The finally block releases the
            // HDC on every path, including failures.
            IntPtr hdc = graphics.GetHdc();
            try
            {
                var bounds = new iGNativeMethods.iGRECT(x, y, width, height);

                // DrawThemeBackground returns an HRESULT, where a non-negative value means
                // success. The same rectangle serves as both the drawing bounds and the clip.
                return 0 <= iGNativeMethods.DrawThemeBackground(GetThemeData(themeClass, colorMode), hdc, themePart, themeState, ref bounds, ref bounds);
            }
            catch
            {
                return false;
            }
            finally
            {
                graphics.ReleaseHdc(hdc);
            }
        }

        public static Size GetCheckBoxSize()
        {
            if (fCheckBoxSize.IsEmpty)
            {
                var rect = new iGNativeMethods.iGRECT(Rectangle.Empty);
                // The checkbox is always measured with the Light button theme in the
                // checked-normal state at its true size. The result is written straight into the
                // cache, so an empty result is measured again on the next call.
                iGNativeMethods.GetThemePartSize(GetThemeData(ThemeClasses.button, iGColorMode.Light), IntPtr.Zero, (int)BUTTON_PART.CHECKBOX, (int)BUTTON_CHECK_STATE.CHECKEDNORMAL, ref rect, iGNativeMethods.iGTHEME_SIZE.TS_TRUE, out fCheckBoxSize);
            }

            return fCheckBoxSize;
        }

        private static void SetBorderPens()
        {
            // The old pens are disposed before being replaced. On the first call from the static
            // constructor, both are still null.
            if (BorderPenOuter != null)
                BorderPenOuter.Dispose();
            if (BorderPenInner != null)
                BorderPenInner.Dispose();

            int qColor;
            // ColorTranslator.FromWin32 reads the returned value as a COLORREF in 0x00BBGGRR
            // order.
            iGNativeMethods.GetThemeColor(GetThemeData(ThemeClasses.listview, iGAppInfo.ColorMode), 0, 0, (int)ColorProperty.BorderColor, out qColor);
            BorderPenOuter = new Pen(ColorTranslator.FromWin32(qColor));
            // The inner pen follows the system window color, not the theme.
            BorderPenInner = new Pen(SystemColors.Window);
        }

        #region VisualStyles

        public enum BUTTON_CHECK_STATE
        {
            UNCHECKEDNORMAL    = 1,
            UNCHECKEDHOT       = 2,
            UNCHECKEDPRESSED   = 3,
            UNCHECKEDDISABLED  = 4,
            CHECKEDNORMAL      = 5,
            CHECKEDHOT         = 6,
            CHECKEDPRESSED     = 7,
            CHECKEDDISABLED    = 8,
            MIXEDNORMAL        = 9,
            MIXEDHOT           = 10,
            MIXEDPRESSED       = 11,
            MIXEDDISABLED      = 12
        }

        public enum BUTTON_PART
        {
            PUSHBUTTON    = 1,
            RADIOBUTTON   = 2,
            CHECKBOX      = 3,
            GROUPBOX      = 4
        }

        /// <summary>
        /// These are property IDs for GetThemeColor.
        /// </summary>
        private enum ColorProperty
        {
            BorderColor   = 3801,
            FillColor     = 3802
        }

        public enum PUSHBUTTON_STATE
        {
            NORMAL        = 1,
            HOT           = 2,
            PRESSED       = 3,
            DISABLED      = 4,
            DEFAULTED     = 5
        }

        public enum SCROLLBAR_ARROWBTN_STATE
        {
            UPNORMAL      =  1,
            UPHOT         =  2,
            UPPRESSED     =  3,
            UPDISABLED    =  4,
            DOWNNORMAL    =  5,
            DOWNHOT       =  6,
            DOWNPRESSED   =  7,
            DOWNDISABLED  =  8,
            LEFTNORMAL    =  9,
            LEFTHOT       = 10,
            LEFTPRESSED   = 11,
            LEFTDISABLED  = 12,
            RIGHTNORMAL   = 13,
            RIGHTHOT      = 14,
            RIGHTPRESSED  = 15,
            RIGHTDISABLED = 16,
            UPHOVER       = 17,
            DOWNHOVER     = 18,
            LEFTHOVER     = 19,
            RIGHTHOVER    = 20
        }

        public enum SCROLLBAR_PART
        {
            ARROWBTN      = 1,
            THUMBBTNHORZ  = 2,
            THUMBBTNVERT  = 3,
            LOWERTRACKHORZ= 4,
            UPPERTRACKHORZ= 5,
            LOWERTRACKVERT= 6,
            UPPERTRACKVERT= 7,
            GRIPPERHORZ   = 8,
            GRIPPERVERT   = 9,
            SIZEBOX       = 10
        }

        public enum SCROLLBAR_PART_STATE
        {
            NORMAL        = 1,
            HOT           = 2,
            PRESSED       = 3,
            DISABLED      = 4,
            HOVER         = 5
        }

        public enum SCROLLBAR_SIZEBOX_STATE
        {
            RIGHTALIGN    = 1,
            LEFTALIGN     = 2
        }

        /// <summary>
        /// The member names are passed verbatim through ToString as the theme class names, so
        /// renaming a member changes which class is opened. The values also serve as the first
        /// array index.
        /// </summary>
        public enum ThemeClasses
        {
            button        = 0,
            scrollbar     = 1,
            listview      = 2
        }

        #endregion
    }
}
