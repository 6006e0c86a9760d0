using System;
using System.Drawing;

namespace EvteRio.Windows.iGridLib
{
    /// <summary>
    /// The screen resolution and scaling of sizes given for 96 DPI.
    /// </summary>
    internal static class iGDpiManager
    {
        private const float cDefaultDpi = 96f;

        private static float fDpiX;
        private static float fDpiY;

        /// <summary>The horizontal resolution of the screen in dots per inch.</summary>
        internal static float DpiX
        {
            get
            {
                EnsureDpi();
                return fDpiX;
            }
        }

        /// <summary>The vertical resolution of the screen in dots per inch.</summary>
        internal static float DpiY
        {
            get
            {
                EnsureDpi();
                return fDpiY;
            }
        }

        /// <summary>Scales a horizontal size given for 96 DPI to the screen resolution.</summary>
        internal static int DpiScaleX(int value)
        {
            return (int)Math.Round(value * DpiX / cDefaultDpi);
        }

        /// <summary>Scales a vertical size given for 96 DPI to the screen resolution.</summary>
        internal static int DpiScaleY(int value)
        {
            return (int)Math.Round(value * DpiY / cDefaultDpi);
        }

        /// <summary>
        /// The resolution is read once from a screen graphics object; if none can be made, 96 DPI
        /// is assumed.
        /// </summary>
        private static void EnsureDpi()
        {
            if (fDpiX > 0)
                return;
            float dpiX = cDefaultDpi, dpiY = cDefaultDpi;
            try
            {
                using (Graphics g = Graphics.FromHwnd(IntPtr.Zero))
                {
                    dpiX = g.DpiX;
                    dpiY = g.DpiY;
                }
            }
            catch (Exception)
            {
            }
            fDpiY = dpiY > 0 ? dpiY : cDefaultDpi;
            fDpiX = dpiX > 0 ? dpiX : cDefaultDpi;
        }
    }
}
