/*
 * Names one grid row, by Grid and RowIndex, for a handler to decide on. PrintRow starts true and
 * stays true unless the handler clears it.
 */
using System;

namespace EvteRio.Windows.iGridLib.Printing
{
  public class iGFilterRowEventArgs : EventArgs
  {
    private const bool cDefaultPrintRow = true;

    public readonly iGrid Grid;
    public readonly int RowIndex;
    public bool PrintRow = cDefaultPrintRow;

    public iGFilterRowEventArgs(iGrid grid, int rowIndex)
    {
      Grid = grid;
      RowIndex = rowIndex;
    }
  }
}
