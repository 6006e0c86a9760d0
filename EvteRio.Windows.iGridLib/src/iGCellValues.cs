using System;

namespace EvteRio.Windows.iGridLib
{
	/// <summary>
	/// Gives quick access to the values of the cells by row and column index. Use the
	/// <see cref="iGrid.CellValues"/> property to access it.
	/// </summary>
	/// <remarks>
	/// Column indexes are the zero based indexes of the Cols collection.
	/// </remarks>
	public class iGCellValues
	{
		private iGrid fGrid;

		internal iGCellValues(iGrid grid)
		{
			fGrid = grid;
		}

		/// <summary>
		/// Gets or sets the value of the cell. Setting it works as setting iGCell.Value.
		/// </summary>
		public object this[int rowIndex, int colIndex]
		{
			get
			{
				return fGrid.GetCellData(rowIndex, colIndex + 1).Value;
			}
			set
			{
				fGrid.SetCellValueAndInvalidateGrid(rowIndex, colIndex + 1, value, false, true, true);
			}
		}
	}
}
