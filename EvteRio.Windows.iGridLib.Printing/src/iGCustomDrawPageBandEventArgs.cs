/*
 * Passes a page band's drawing surface, rectangle, page number and page count to a handler, with
 * DoDefault starting true and staying true unless the handler sets it false.
 */
using System;
using System.Drawing;

namespace EvteRio.Windows.iGridLib.Printing
{
  public class iGCustomDrawPageBandEventArgs : EventArgs
  {
    public readonly Graphics Graphics;
    public readonly Rectangle Bounds;
    public readonly int PageNumber;
    public readonly int PageCount;
    public bool DoDefault;
    
    public iGCustomDrawPageBandEventArgs(Graphics graphics, Rectangle bounds, int pageNumber, 
      int pageCount)
    {
      Graphics = graphics;
      Bounds = bounds;
      PageNumber = pageNumber;
      PageCount = pageCount;
      DoDefault = true;
    }
  }
}
