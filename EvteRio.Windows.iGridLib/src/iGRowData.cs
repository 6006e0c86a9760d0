using System;

namespace EvteRio.Windows.iGridLib
{
	/// <summary>
	/// The stored properties of one row. Kept by value in the pages: callers read a copy, change
	/// it and write it back with iGPage.SetRowData.
	/// </summary>
	/// <remarks>
	/// A row is shown only when Visible, VisibleParentExpanded (every parent row is expanded) and
	/// VisibleFiltered (the filter lets it through) are all true.
	/// </remarks>
	internal struct iGRowData
	{
		public string Key;
		public int Height;
		public int NormalCellHeight;
		public int Level;
		public bool Visible;
		public bool VisibleParentExpanded;
		public bool VisibleFiltered;
		public bool Expanded;
		public iGTreeButtonState TreeButton;
		public iGRowType Type;
		public bool Sortable;
		public bool Selectable;
		public iGCellStyle CellStyle;
		public object Tag;
		/// <summary>
		/// Set for automatic group rows only: the group value, its text, the item count and the
		/// summary values of the group.
		/// </summary>
		public iGGroupInfo GroupInfo;
	}
}
