using System;

namespace EvteRio.Windows.iGridLib
{
	/// <summary>
	/// The stored contents of one cell in the cells area. Kept by value in the pages, so a copy
	/// can be changed and written back (or checked) without touching the stored cell.
	/// </summary>
	/// <remarks>
	/// SpanCols and SpanRows are 1 for a cell that is not merged and greater than 1 for the root
	/// of a merged area. A cell covered by a merge stores zero or negative offsets back to its
	/// root (-columns, -rows).
	/// </remarks>
	internal struct iGCellData
	{
		public object Value;
		public object AuxValue;
		public int ImageIndex;
		public iGCellStyle Style;
		public int SpanCols;
		public int SpanRows;

		/// <summary>
		/// A 1 x 1 cell with no aux value and no style.
		/// </summary>
		public iGCellData(object value, int imageIndex)
		{
			Value = value;
			AuxValue = null;
			ImageIndex = imageIndex;
			Style = null;
			SpanCols = 1;
			SpanRows = 1;
		}
	}
}
