using System.ComponentModel;
using System.ComponentModel.Design;

namespace EvteRio.Windows.iGridLib
{
	#region class iGFooterRowCollection

	/// <summary>
	/// Holds no rows itself: every access builds a new iGFooterRow from the grid and an index, so
	/// two lookups of the same row give different objects.
	/// </summary>
	public class iGFooterRowCollection : System.Collections.Generic.IEnumerable<iGFooterRow>
	{
		internal iGrid fGrid;

		/// <summary>
		/// The <see cref="iGrid"/> that the collection belongs to.
		/// </summary>
		[Browsable(false)]
		public iGrid Grid { get { return fGrid; } }

		internal iGFooterRowCollection(iGrid grid)
		{
			fGrid = grid;
		}

		/// <summary>
		/// Adds a new <see cref="iGFooterRow"/>. The new footer row is inserted at the end.
		/// </summary>
		public iGFooterRow Add()
		{
			fGrid.SetFooterRowCount(fGrid.fFooterRowCount + 1);
			// The index is read after the count grows, so it points at the row just appended.
			return new iGFooterRow(fGrid, fGrid.fFooterRowCount - 1);
		}

		/// <summary>
		/// Adds a range of new <see cref="iGFooterRow"/>s. The new footer rows are inserted at the end.
		/// </summary>
		/// <param name="count">Number of new rows to add.</param>
		/// <returns>Index of first row added.</returns>
		public int AddRange(int count)
		{
			// The count is captured before growing so it equals the first new index: with 2 rows,
			// AddRange(3) returns 2 and leaves 5 rows.
			int f = fGrid.fFooterRowCount;
			fGrid.SetFooterRowCount(fGrid.fFooterRowCount + count);
			return f;
		}

		/// <summary>
		/// Removes a footer row from the footer rows at the specified position.
		/// </summary>
		public void RemoveAt(int rowIndex)
		{
			fGrid.RemoveFooterRowRange(rowIndex, 1);
		}

		/// <summary>
		/// Removes a range of footer rows from the <see cref="iGFooterRowCollection"/>.
		/// </summary>
		public void RemoveRange(int rowIndex, int count)
		{
			fGrid.RemoveFooterRowRange(rowIndex, count);
		}

		/// <summary>
		/// Resets the footer rows to the state they were before the first use.
		/// </summary>
		public void Reset()
		{
			fGrid.CreateFooterData();
			fGrid.InvalidateGridAndAdjustScrollBarsIfRedraw();
		}

		/// <summary>
		/// Gets a <see cref="iGFooterRow"/> from the specified y coordinate.
		/// </summary>
		/// <returns>null in case of no row at the specified position</returns>
		public iGFooterRow FromY(int y)
		{
			int row, rowY, rowHeight;
			// Returns null when the coordinate falls on no footer row.
			if (!fGrid.GetFooterRowFromY(y, out row, out rowY, out rowHeight)) return null;
			return new iGFooterRow(fGrid, row);
		}

		/// <summary>
		/// Gets a <see cref="iGFooterRow"/> from the specified y coordinate and the row dimensions.
		/// </summary>
		/// <returns>null in case of no row at the specified position</returns>
		public iGFooterRow FromY(int y, out int rowY, out int rowHeight)
		{
			int row;
			if (!fGrid.GetFooterRowFromY(y, out row, out rowY, out rowHeight)) return null;
			return new iGFooterRow(fGrid, row);

		}

		/// <summary>
		/// Gets or sets the number of footer rows contained within the collection.
		/// </summary>
		public int Count
		{
			get { return fGrid.fFooterRowCount; }
			set
			{
				// This setter never accepts a negative number of footer rows; negative values
				// throw.
				if (value < 0) throw new System.ArgumentOutOfRangeException();
				fGrid.SetFooterRowCount(value);
			}
		}

		/// <summary>
		/// Gets the <see cref="iGFooterRow"/> at the specified index.
		/// </summary>
		public iGFooterRow this[int index] { get { return new iGFooterRow(fGrid, index); } }

		/// <summary>
		/// Returns an enumerator that iterates through the collection.
		/// </summary>
		/// <returns>An <see cref="System.Collections.IEnumerator"/> that represents the collection.</returns>
		public System.Collections.Generic.IEnumerator<iGFooterRow> GetEnumerator()
		{

			// Count is read again on every pass, so each step reflects the grid's current footer
			// row count.
			for (int i = 0; i < Count; i++)
				yield return this[i];
		}

		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}
	}

	#endregion End of class iGFooterRowCollection
}
