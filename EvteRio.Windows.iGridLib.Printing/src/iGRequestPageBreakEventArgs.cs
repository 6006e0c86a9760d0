/*
 * Names one grid row, by Grid and RowIndex, with PrintRowOnNextPage starting false so that it
 * reads true only if a handler sets it.
 */
using System;

namespace EvteRio.Windows.iGridLib.Printing
{
  public class iGRequestPageBreakEventArgs : EventArgs
  {
    private const bool cDefaultPrintRowOnNextPage = false;

    public bool PrintRowOnNextPage;
    public readonly iGrid Grid;
    public readonly int RowIndex;

    public iGRequestPageBreakEventArgs(iGrid grid, int rowIndex)
    {
      Grid = grid;
      RowIndex = rowIndex;
      PrintRowOnNextPage = cDefaultPrintRowOnNextPage;
    }
  }
}
