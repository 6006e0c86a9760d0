using System;
using System.Drawing;

namespace EvteRio.Windows.iGridLib
{
	/// <summary>
	/// Points to a cell of the cells area by row index and internal column index. Empty (both -1)
	/// points to no cell.
	/// </summary>
	internal struct iGCellNavigator : IEquatable<iGCellNavigator>
	{
		public int RowIndex;
		public int ColIndex;

		public static readonly iGCellNavigator Empty = new iGCellNavigator(-1, -1);

		public iGCellNavigator(int rowIndex, int colIndex)
		{
			RowIndex = rowIndex;
			ColIndex = colIndex;
		}

		public bool IsEmpty
		{
			get { return RowIndex < 0; }
		}

		public bool Equals(iGCellNavigator other)
		{
			return RowIndex == other.RowIndex && ColIndex == other.ColIndex;
		}

		public override bool Equals(object obj)
		{
			return obj is iGCellNavigator && Equals((iGCellNavigator)obj);
		}

		public override int GetHashCode()
		{
			return (RowIndex * 397) ^ ColIndex;
		}

		public static bool operator ==(iGCellNavigator a, iGCellNavigator b)
		{
			return a.Equals(b);
		}

		public static bool operator !=(iGCellNavigator a, iGCellNavigator b)
		{
			return !a.Equals(b);
		}

		/// <summary>
		/// Orders by row index, then by column index, as the ordered cell collections keep them.
		/// </summary>
		public static int Compare(iGCellNavigator a, iGCellNavigator b)
		{
			if (a.RowIndex != b.RowIndex)
			{
				return a.RowIndex < b.RowIndex ? -1 : 1;
			}
			if (a.ColIndex != b.ColIndex)
			{
				return a.ColIndex < b.ColIndex ? -1 : 1;
			}
			return 0;
		}
	}

	/// <summary>
	/// Points to a column header cell by header row index and internal column index and keeps
	/// its bounds. Empty points to no cell.
	/// </summary>
	internal struct iGColHdrNavigator
	{
		public int RowIndex;
		public int ColIndex;
		public Rectangle Bounds;

		public static readonly iGColHdrNavigator Empty = new iGColHdrNavigator(-1, -1, Rectangle.Empty);

		public iGColHdrNavigator(int rowIndex, int colIndex, Rectangle bounds)
		{
			RowIndex = rowIndex;
			ColIndex = colIndex;
			Bounds = bounds;
		}

		public bool IsEmpty
		{
			get { return RowIndex < 0; }
		}
	}
}
