/*
 * Reads a grid cell's value by row index and column key, typed as T, falling back to default(T)
 * for null or DBNull.
 */
using System;
using EvteRio.Windows.iGridLib;

namespace iGridDemo {
  public static class iGridExtensions {
    public static T CellValueAs<T>(this iGrid grid, int rowIndex, string columnKey) {
      object value = grid.Cells[rowIndex, columnKey].Value;
      // The cast throws InvalidCastException when the stored value isn't a T, e.g. a boxed int
      // read as long.
      return (value != null && value != DBNull.Value) ? (T) value : default(T);
    }
  }
}
