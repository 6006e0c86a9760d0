using System;
using System.Windows.Forms;

namespace EvteRio.Windows.iGridLib
{
    /// <summary>
    /// Chooses the grid's own painter for a part of the grid (cells, column headers, row headers,
    /// scroll bars): the themed painter when theme styles are wanted and available, otherwise the
    /// plain painter of the chosen appearance.
    /// </summary>
    internal class iGControlPaintStyle : IDisposable
    {
        private bool fUseXPStyles = true;
        private iGControlPaintAppearance fAppearance = iGControlPaintAppearance.Style3D;

        private iGControlPaintPlain fPlain3D;
        private iGControlPaintPlain fPlainFlat;
        private iGControlPaintThemed fThemed;

        // Whether the operating system themes can be used; null until first asked and after a
        // theme change.
        private static bool? fThemesAvailable;

        /// <summary>Whether the theme painter is wanted (the grid's render style is System).</summary>
        internal bool UseXPStyles
        {
            get { return fUseXPStyles; }
            set { fUseXPStyles = value; }
        }

        /// <summary>The look of the plain painter.</summary>
        internal iGControlPaintAppearance Appearance
        {
            get { return fAppearance; }
            set { fAppearance = value; }
        }

        /// <summary>
        /// Whether painting goes through the operating system theme: the theme is wanted and the
        /// application is rendered with visual styles on Windows.
        /// </summary>
        internal bool RenderWithXPStyles
        {
            get { return fUseXPStyles && AreThemesAvailable(); }
        }

        /// <summary>The painter to draw with.</summary>
        internal IiGControlPaint ControlPaint
        {
            get
            {
                if (RenderWithXPStyles)
                {
                    if (fThemed == null)
                        fThemed = new iGControlPaintThemed();
                    return fThemed;
                }
                if (fAppearance == iGControlPaintAppearance.StyleFlat)
                {
                    if (fPlainFlat == null)
                        fPlainFlat = new iGControlPaintPlain(iGControlPaintAppearance.StyleFlat);
                    return fPlainFlat;
                }
                if (fPlain3D == null)
                    fPlain3D = new iGControlPaintPlain(iGControlPaintAppearance.Style3D);
                return fPlain3D;
            }
        }

        private static bool AreThemesAvailable()
        {
            if (!fThemesAvailable.HasValue)
            {
                // Themes are the Windows uxtheme; elsewhere (Mono on Linux) there are none.
                fThemesAvailable = Environment.OSVersion.Platform == PlatformID.Win32NT &&
                    Application.RenderWithVisualStyles;
            }
            return fThemesAvailable.Value;
        }

        /// <summary>The visual style of the system changed: theme availability is checked again.</summary>
        internal void OnThemeChange()
        {
            fThemesAvailable = null;
        }

        /// <summary>System colors or metrics changed: the painters reread them.</summary>
        internal void OnSettingChange()
        {
            if (fPlain3D != null)
                fPlain3D.OnSettingChange();
            if (fPlainFlat != null)
                fPlainFlat.OnSettingChange();
            if (fThemed != null)
                fThemed.OnSettingChange();
        }

        public void Dispose()
        {
            fPlain3D = null;
            fPlainFlat = null;
            fThemed = null;
        }
    }
}
