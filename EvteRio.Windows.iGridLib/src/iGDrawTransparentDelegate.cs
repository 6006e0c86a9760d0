using System.Drawing;

namespace EvteRio.Windows.iGridLib
{
    /// <summary>
    /// Paints a part of the grid (a scroll bar or the size box) at the given point; the grid paints
    /// through it into an off-screen bitmap that it then blends semitransparently.
    /// </summary>
    internal delegate void iGDrawTransparentDelegate(Graphics g, int x, int y, bool drawTransparent);
}
