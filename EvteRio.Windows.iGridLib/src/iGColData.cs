using System;

namespace EvteRio.Windows.iGridLib
{
	/// <summary>
	/// The stored properties of one column, indexed by column index in iGrid.fColDatas. Kept by
	/// value: callers read a copy, change it and pass it to iGrid.SetColData.
	/// </summary>
	internal struct iGColData
	{
		public string Key;
		public int Width;
		/// <summary>A negative value means no limit.</summary>
		public int MinWidth;
		/// <summary>A negative value means no limit.</summary>
		public int MaxWidth;
		public bool Visible;
		public bool AllowSizing;
		public bool AllowMoving;
		public bool AllowGrouping;
		public bool IncludeInSelect;
		public bool ShowWhenGrouped;
		/// <summary>
		/// When true, the grid asks the CustomGroupValue event for the value a cell is grouped by.
		/// </summary>
		public bool CustomGrouping;
		public iGSummaryType GroupSummaryType;
		/// <summary>The sort type used when the column is sorted without an explicit one.</summary>
		public iGSortType SortType;
		/// <summary>The order the column is sorted in first when its header is clicked.</summary>
		public iGSortOrder SortOrder;
		public iGCellStyle CellStyle;
		public iGColHdrStyle ColHdrStyle;
	}
}
