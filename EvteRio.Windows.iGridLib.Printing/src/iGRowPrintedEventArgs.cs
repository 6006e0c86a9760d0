/*
 * Reports a grid row, by Grid and RowIndex, together with the page number recorded for it; every
 * field is read-only.
 */
using System;

namespace EvteRio.Windows.iGridLib.Printing
{
  public class iGRowPrintedEventArgs : EventArgs
  {
    public readonly iGrid Grid;
    public readonly int RowIndex;
    public readonly int PageNumber;

    public iGRowPrintedEventArgs(iGrid grid, int rowIndex, int pageNumber)
    {
      Grid = grid;
      RowIndex = rowIndex;
      PageNumber = pageNumber;
    }
  }
}
