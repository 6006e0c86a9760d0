using System;

namespace EvteRio.Windows.iGridLib
{
	/// <summary>
	/// The stored contents of one footer cell. iGrid.fFooterCells holds one per footer cell,
	/// row-major (row * fColCount + colIndex).
	/// </summary>
	internal struct iGFooterCellData
	{
		public object Value;
		public object AuxValue;
		public int ImageIndex;
		public iGFooterCellStyle Style;
		public iGSummaryType SummaryType;
		/// <summary>The last summary value calculated for the cell.</summary>
		public decimal Total;

		/// <summary>
		/// A footer cell with no value, no image (-1), no style and no summary.
		/// </summary>
		internal static iGFooterCellData DefaultFactory()
		{
			iGFooterCellData data = new iGFooterCellData();
			data.ImageIndex = -1;
			data.SummaryType = iGSummaryType.None;
			return data;
		}

		/// <summary>
		/// An array of count default footer cells.
		/// </summary>
		internal static iGFooterCellData[] DefaultArrayFactory(int count)
		{
			iGFooterCellData[] array = new iGFooterCellData[count];
			iGFooterCellData data = DefaultFactory();
			for (int i = 0; i < count; i++)
			{
				array[i] = data;
			}
			return array;
		}
	}

	/// <summary>
	/// The height and visibility of one footer row.
	/// </summary>
	internal struct iGFooterRowData
	{
		public int Height;
		public bool Visible;

		public iGFooterRowData(int height, bool visible)
		{
			Height = height;
			Visible = visible;
		}
	}
}
