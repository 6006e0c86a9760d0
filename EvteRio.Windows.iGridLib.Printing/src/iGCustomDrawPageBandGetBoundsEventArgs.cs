/*
 * Gives a handler a page band's drawing surface, page number and page count. Bounds is the only
 * writable field, so the handler can replace the rectangle it was given.
 */
using System;
using System.Drawing;

namespace EvteRio.Windows.iGridLib.Printing
{
  public class iGCustomDrawPageBandGetBoundsEventArgs : EventArgs
  {
    public readonly Graphics Graphics;
    public Rectangle Bounds;
    public readonly int PageNumber;
    public readonly int PageCount;

    public iGCustomDrawPageBandGetBoundsEventArgs(Graphics graphics, Rectangle bounds, int pageNumber,
                                                  int pageCount)
    {
      Graphics = graphics;
      Bounds = bounds;
      PageNumber = pageNumber;
      PageCount = pageCount;
    }
  }
}
