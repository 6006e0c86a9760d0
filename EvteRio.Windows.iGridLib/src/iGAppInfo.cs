using System;
using System.Reflection;
using System.Windows.Forms;

namespace EvteRio.Windows.iGridLib
{
    /// <summary>
    /// Information about the application that hosts the grid.
    /// </summary>
    internal static class iGAppInfo
    {
        private static bool fColorModePropertyResolved;
        private static PropertyInfo fIsDarkModeEnabledProperty;

        /// <summary>
        /// The color mode the application renders its Windows Forms controls in. Windows Forms
        /// versions that support a dark mode report it through Application.IsDarkModeEnabled;
        /// where there is no such property, or it is off, the application uses the normal
        /// system colors.
        /// </summary>
        internal static iGColorMode ColorMode
        {
            get
            {
                if (!fColorModePropertyResolved)
                {
                    fIsDarkModeEnabledProperty = typeof(Application).GetProperty("IsDarkModeEnabled",
                        BindingFlags.Public | BindingFlags.Static);
                    fColorModePropertyResolved = true;
                }
                if (fIsDarkModeEnabledProperty != null && fIsDarkModeEnabledProperty.PropertyType == typeof(bool))
                {
                    if ((bool)fIsDarkModeEnabledProperty.GetValue(null, null))
                        return iGColorMode.Dark;
                }
                return iGColorMode.Normal;
            }
        }
    }
}
