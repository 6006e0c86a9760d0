using System;
using System.ComponentModel;

namespace EvteRio.Windows.iGridLib
{
	#region class iGHdrRow

	/// <summary>
	/// Represents a row of the header. Row 0 is the bottom row with the column captions; the rows
	/// added later are displayed above it.
	/// </summary>
	public class iGHdrRow
	{
		internal iGrid fGrid;
		internal int fIndex;

		internal iGHdrRow(iGrid grid, int index)
		{
			fGrid = grid;
			fIndex = index;
		}

		/// <summary>
		/// The grid the header row belongs to.
		/// </summary>
		[Browsable(false)]
		public iGrid Grid { get { return fGrid; } }

		/// <summary>
		/// The index of the header row.
		/// </summary>
		[Browsable(false)]
		public int Index { get { return fIndex; } }

		/// <summary>
		/// The column header cells of the row.
		/// </summary>
		[Browsable(false)]
		public iGHdrRowCellCollection Cells { get { return new iGHdrRowCellCollection(this); } }

		/// <summary>
		/// The height of the header row.
		/// </summary>
		public int Height
		{
			get { return fGrid.GetHeaderRow(fIndex).Height; }
			set { fGrid.SetHeaderRowHeight(fIndex, value, true); }
		}

		/// <summary>
		/// Whether the header row is visible.
		/// </summary>
		public bool Visible
		{
			get { return fGrid.GetHeaderRow(fIndex).Visible; }
			set { fGrid.SetHeaderRowVisible(fIndex, value); }
		}

		/// <summary>
		/// Sets the height of the header row so that the contents of its cells fit.
		/// </summary>
		public void AutoHeight()
		{
			fGrid.AutoHeightHeaderRow(fIndex, true);
		}
	}

	#endregion End of class iGHdrRow

	#region class iGHdrRowCollection

	/// <summary>
	/// The rows of the header. Use <see cref="iGHeader.Rows"/>. Every access builds a new
	/// <see cref="iGHdrRow"/> from the grid and an index.
	/// </summary>
	public class iGHdrRowCollection : System.Collections.Generic.IEnumerable<iGHdrRow>
	{
		internal iGrid fGrid;

		internal iGHdrRowCollection(iGrid grid)
		{
			fGrid = grid;
		}

		/// <summary>
		/// The grid the collection belongs to.
		/// </summary>
		[Browsable(false)]
		public iGrid Grid { get { return fGrid; } }

		/// <summary>
		/// Gets or sets the number of header rows; at least one row always stays.
		/// </summary>
		public int Count
		{
			get { return fGrid.fHeaderRowCount; }
			set
			{
				if (value < 1)
					throw new ArgumentOutOfRangeException();
				fGrid.SetHeaderRowCount(value);
			}
		}

		/// <summary>
		/// Gets the header row at the specified index.
		/// </summary>
		public iGHdrRow this[int index]
		{
			get
			{
				fGrid.CheckHeaderRowIndex(index);
				return new iGHdrRow(fGrid, index);
			}
		}

		/// <summary>
		/// Adds a new header row (displayed above the existing ones).
		/// </summary>
		public iGHdrRow Add()
		{
			return new iGHdrRow(fGrid, fGrid.AddHeaderRows(1));
		}

		/// <summary>
		/// Adds a new header row of the specified height.
		/// </summary>
		public iGHdrRow Add(int height)
		{
			iGHdrRow row = Add();
			row.Height = height;
			return row;
		}

		public System.Collections.Generic.IEnumerator<iGHdrRow> GetEnumerator()
		{
			for (int i = 0; i < fGrid.fHeaderRowCount; i++)
				yield return new iGHdrRow(fGrid, i);
		}

		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}
	}

	#endregion End of class iGHdrRowCollection
}
