using System;
using System.Windows.Forms;
using System.Drawing.Design;

namespace EvteRio.Windows.iGridLib
{
	#region class iGHdrRowCellCollection

	/// <summary>
	/// Represents the collection of all <see cref="iGColHdr"/>s for a <see cref="iGHdrRow"/>.
	/// </summary>
	public sealed class iGHdrRowCellCollection : System.Collections.Generic.IEnumerable<iGColHdr>
	{
		private iGHdrRow fHdrRow;
		private iGrid fGrid;

		internal iGHdrRowCellCollection(iGHdrRow row)
		{
			fHdrRow = row;
			// The grid is taken once from the header row; every cell this collection returns
			// belongs to that grid.
			fGrid = fHdrRow.fGrid;
		}


		/// <summary>
		/// Gets the <see cref="iGColHdr"/> object for the specified column index.
		/// </summary>
		/// <param name="colIndex">The index of the column</param>
		/// <returns>The <see cref="iGColHdr"/> object</returns>
		public iGColHdr this[int colIndex]
		{
			get
			{
				// Callers pass a zero-based index, but iGColHdr gets it shifted by one: this[0]
				// addresses column 1.
				colIndex++;
				return new iGColHdr(fGrid, fHdrRow.fIndex, colIndex);
			}
		}


		/// <summary>
		/// Gets the <see cref="iGColHdr"/> object for the specified column key.
		/// </summary>
		/// <param name="colKey">The key of the column</param>
		/// <returns>The <see cref="iGColHdr"/> object</returns>
		public iGColHdr this[string colKey]
		{
			get
			{
				int col = fGrid.ColKeyToIndex(colKey, true);
				// Key lookup already yields the shifted index, so any result below 1 counts as not
				// found.
				if (col < 1) throw new ArgumentException("The specified key was not found");
				return new iGColHdr(fGrid, fHdrRow.fIndex, col);
			}
		}

		/// <summary>
		/// Gets the number of <see cref="iGCol"/>s.
		/// </summary>
		public int Count { get { return fGrid.Cols.Count; } }

		/// <summary>
		/// Returns an enumerator that iterates through the collection.
		/// </summary>
		/// <returns>An <see cref="System.Collections.IEnumerator"/> that represents the collection.</returns>
		public System.Collections.Generic.IEnumerator<iGColHdr> GetEnumerator()
		{

			// Enumeration runs over the grid's column count and goes through the indexer, which
			// applies the shift.
			for (int i = 0; i < Count; i++)
				yield return this[i];
		}

		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}
	}

	#endregion End of class iGHdrRowCellCollection
}
