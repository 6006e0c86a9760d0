using System;
using System.ComponentModel;

namespace EvteRio.Windows.iGridLib
{
	#region class iGFooterRow

	/// <summary>
	/// Represents a row of the footer. The object holds the grid and the row index only.
	/// </summary>
	public class iGFooterRow
	{
		internal iGrid fGrid;
		internal int fIndex;

		internal iGFooterRow(iGrid grid, int index)
		{
			fGrid = grid;
			fIndex = index;
		}

		/// <summary>
		/// The grid the footer row belongs to.
		/// </summary>
		[Browsable(false)]
		public iGrid Grid { get { return fGrid; } }

		/// <summary>
		/// The index of the footer row.
		/// </summary>
		[Browsable(false)]
		public int Index { get { return fIndex; } }

		/// <summary>
		/// The cells of the footer row.
		/// </summary>
		[Browsable(false)]
		public iGFooterRowCellCollection Cells { get { return new iGFooterRowCellCollection(this); } }

		/// <summary>
		/// The height of the footer row.
		/// </summary>
		public int Height
		{
			get { return fGrid.GetFooterRowData(fIndex).Height; }
			set { fGrid.SetFooterRowHeight(fIndex, value, true); }
		}

		/// <summary>
		/// Whether the footer row is visible.
		/// </summary>
		public bool Visible
		{
			get { return fGrid.GetFooterRowData(fIndex).Visible; }
			set { fGrid.SetFooterRowVisible(fIndex, value); }
		}

		/// <summary>
		/// Sets the height of the footer row so that the contents of its cells fit.
		/// </summary>
		public void AutoHeight()
		{
			fGrid.CheckFooterRowIndex(fIndex);
			fGrid.AutoHeightFooterRow(fIndex, true);
		}
	}

	#endregion End of class iGFooterRow

	#region class iGFooterRowCellCollection

	/// <summary>
	/// The cells of one <see cref="iGFooterRow"/>, by column index or column key.
	/// </summary>
	public sealed class iGFooterRowCellCollection : System.Collections.Generic.IEnumerable<iGFooterCell>
	{
		private iGrid fGrid;
		private int fRowIndex;

		internal iGFooterRowCellCollection(iGFooterRow row)
		{
			fGrid = row.fGrid;
			fRowIndex = row.fIndex;
		}

		public iGFooterCell this[int colIndex]
		{
			get
			{
				fGrid.CheckFooterCellIndexes(fRowIndex, colIndex + 1);
				return new iGFooterCell(fGrid, fRowIndex, colIndex + 1);
			}
		}

		public iGFooterCell this[string colKey]
		{
			get
			{
				fGrid.CheckFooterRowIndex(fRowIndex);
				return new iGFooterCell(fGrid, fRowIndex, fGrid.ColKeyToIndex(colKey, true));
			}
		}

		/// <summary>
		/// Gets the number of cells in the footer row (the number of columns).
		/// </summary>
		public int Count { get { return fGrid.fColCount - 1; } }

		public System.Collections.Generic.IEnumerator<iGFooterCell> GetEnumerator()
		{
			for (int i = 0; i < Count; i++)
				yield return this[i];
		}

		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}
	}

	#endregion End of class iGFooterRowCellCollection
}
