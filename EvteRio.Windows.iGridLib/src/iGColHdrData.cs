using System;

namespace EvteRio.Windows.iGridLib
{
	/// <summary>
	/// The stored contents of one column header cell. iGrid.fColHdrs holds one per header cell,
	/// row-major (row * fColCount + colIndex).
	/// </summary>
	/// <remarks>
	/// The merging of header cells is kept in iGrid.fHeaderSpanMap. SpanCols and SpanRows carry a
	/// span only while the data is passed around as a pattern (iGrid.SetColHdrDataAndInvalidateGrid
	/// applies them to the span map).
	/// </remarks>
	internal struct iGColHdrData
	{
		public object Value;
		public object AuxValue;
		public int ImageIndex;
		public iGColHdrStyle Style;
		public int SpanCols;
		public int SpanRows;

		/// <summary>
		/// A 1 x 1 header cell with no aux value and no style. A null value means the column
		/// definition supplied none.
		/// </summary>
		public iGColHdrData(object value, int imageIndex)
		{
			Value = value;
			AuxValue = null;
			ImageIndex = imageIndex;
			Style = null;
			SpanCols = 1;
			SpanRows = 1;
		}
	}

	/// <summary>
	/// The height and visibility of one column header row.
	/// </summary>
	internal struct iGHdrRowData
	{
		public int Height;
		public bool Visible;

		public iGHdrRowData(int height, bool visible)
		{
			Height = height;
			Visible = visible;
		}
	}
}
