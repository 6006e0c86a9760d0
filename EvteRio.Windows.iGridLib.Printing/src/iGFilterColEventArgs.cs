/*
 * Names one grid column, by Grid and ColIndex, for a handler to decide on. PrintCol starts true
 * and stays true unless the handler clears it.
 */
using System;

namespace EvteRio.Windows.iGridLib.Printing
{
  public class iGFilterColEventArgs : EventArgs
  {
    private const bool cDefaultPrintCol = true;

    public readonly iGrid Grid;
    public readonly int ColIndex;
    public bool PrintCol = cDefaultPrintCol;

    public iGFilterColEventArgs(iGrid grid, int colIndex)
    {
      Grid = grid;
      ColIndex = colIndex;
    }
  }
}
