using System;
using System.ComponentModel;

namespace EvteRio.Windows.iGridLib
{
	#region class iGSelectedCellsCollection

	/// <summary>
	/// A read-only view of an ordered set of cells kept by the grid (the selected cells or the
	/// merged cells). It is no copy: it always shows the grid's current set.
	/// </summary>
	public class iGSelectedCellsCollection : System.Collections.Generic.IEnumerable<iGCell>
	{
		internal iGrid fGrid;
		private iGInternalOrderedCellCollection fCells;

		internal iGSelectedCellsCollection(iGrid grid, iGInternalOrderedCellCollection cells)
		{
			fGrid = grid;
			fCells = cells;
		}

		/// <summary>
		/// The grid the collection belongs to.
		/// </summary>
		[Browsable(false)]
		public iGrid Grid { get { return fGrid; } }

		/// <summary>
		/// Gets the number of cells in the collection.
		/// </summary>
		public int Count { get { return fCells.Count; } }

		/// <summary>
		/// Gets the cell at the specified position in the collection.
		/// </summary>
		public iGCell this[int index]
		{
			get
			{
				if (index < 0 || index >= fCells.Count)
					throw new ArgumentOutOfRangeException("index");
				iGCellNavigator cell = fCells.GetItem(index);
				return new iGCell(fGrid, cell.RowIndex, cell.ColIndex);
			}
		}

		public System.Collections.Generic.IEnumerator<iGCell> GetEnumerator()
		{
			for (int i = 0; i < fCells.Count; i++)
				yield return this[i];
		}

		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}
	}

	#endregion End of class iGSelectedCellsCollection

	#region class iGSelectedRowsCollection

	/// <summary>
	/// A read-only view of the selected rows of the grid, in row index order. It is no copy: it
	/// always shows the grid's current selection.
	/// </summary>
	public class iGSelectedRowsCollection : System.Collections.Generic.IEnumerable<iGRow>
	{
		internal iGrid fGrid;
		private iGInternalOrderedRowCollection fRows;

		internal iGSelectedRowsCollection(iGrid grid, iGInternalOrderedRowCollection rows)
		{
			fGrid = grid;
			fRows = rows;
		}

		/// <summary>
		/// The grid the collection belongs to.
		/// </summary>
		[Browsable(false)]
		public iGrid Grid { get { return fGrid; } }

		/// <summary>
		/// Gets the number of selected rows.
		/// </summary>
		public int Count { get { return fRows.Count; } }

		/// <summary>
		/// Gets the selected row at the specified position in the collection.
		/// </summary>
		public iGRow this[int index]
		{
			get
			{
				if (index < 0 || index >= fRows.Count)
					throw new ArgumentOutOfRangeException("index");
				return new iGRow(fGrid, fRows.GetItem(index));
			}
		}

		public System.Collections.Generic.IEnumerator<iGRow> GetEnumerator()
		{
			for (int i = 0; i < fRows.Count; i++)
				yield return this[i];
		}

		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}
	}

	#endregion End of class iGSelectedRowsCollection
}
