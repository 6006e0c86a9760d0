using System;
using System.Drawing;

namespace EvteRio.Windows.iGridLib
{
    /// <summary>
    /// Color arithmetic used by the renderers.
    /// </summary>
    internal static class iGColorManager
    {
        /// <summary>
        /// Moves a color toward white (positive percent) or black (negative percent). A percent of
        /// 0.25 moves each channel a quarter of the way to 255; -0.25 a quarter of the way to 0.
        /// The alpha channel is kept.
        /// </summary>
        internal static Color LerpToWhiteOrBlack(Color color, float percent)
        {
            if (percent > 1f) percent = 1f;
            if (percent < -1f) percent = -1f;
            int target = percent >= 0 ? 255 : 0;
            float t = Math.Abs(percent);
            return Color.FromArgb(color.A,
                Lerp(color.R, target, t),
                Lerp(color.G, target, t),
                Lerp(color.B, target, t));
        }

        private static int Lerp(int from, int to, float t)
        {
            int value = (int)Math.Round(from + (to - from) * t);
            if (value < 0) return 0;
            if (value > 255) return 255;
            return value;
        }
    }
}
