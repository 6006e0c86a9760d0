using System;
using System.ComponentModel;

namespace EvteRio.Windows.iGridLib
{
	#region class iGCol

	/// <summary>
	/// Represents a column of the grid. The object holds the grid and the internal column index
	/// only (0 is the row text column); every property reads and writes the grid's column data.
	/// </summary>
	public class iGCol
	{
		internal iGrid fGrid;
		internal int fIndex;

		internal iGCol(iGrid grid, int index)
		{
			fGrid = grid;
			fIndex = index;
		}

		/// <summary>
		/// The grid the column belongs to.
		/// </summary>
		[Browsable(false)]
		public iGrid Grid { get { return fGrid; } }

		/// <summary>
		/// The index of the column; -1 for the row text column.
		/// </summary>
		[Browsable(false)]
		public int Index { get { return fIndex - 1; } }

		/// <summary>
		/// The position of the column in the displayed order. Setting it moves the column.
		/// </summary>
		[Browsable(false)]
		public int Order
		{
			get { return fGrid.GetColOrder(fIndex) - 1; }
			set { fGrid.MoveCols(fGrid.GetColOrder(fIndex), value + 1, 1); }
		}

		/// <summary>
		/// The cells of the column.
		/// </summary>
		[Browsable(false)]
		public iGColCellCollection Cells { get { return new iGColCellCollection(this); } }

		private iGColData Data { get { return fGrid.GetColData(fIndex); } }

		[Description(iGPropGridDescriptions.cColPatternKey)]
		public string Key
		{
			get { return Data.Key; }
			set { fGrid.SetColKey(fIndex, value); }
		}

		/// <summary>
		/// The text of the column header (the value of the header cell in the bottom header row).
		/// </summary>
		[Description(iGPropGridDescriptions.cColPatternText)]
		[TypeConverter(typeof(StringConverter))]
		public object Text
		{
			get { return fGrid.GetColHdrData(0, fIndex).Value; }
			set { fGrid.SetColHdrValueAndInvalidateGrid(0, fIndex, value); }
		}

		/// <summary>
		/// The index of the image displayed in the column header.
		/// </summary>
		[Description(iGPropGridDescriptions.cColPatternImageIndex)]
		public int ImageIndex
		{
			get { return fGrid.GetColHdrData(0, fIndex).ImageIndex; }
			set { fGrid.SetColHdrImageIndexAndInvalidateGrid(0, fIndex, value); }
		}

		[Description(iGPropGridDescriptions.cColPatternWidth)]
		public int Width
		{
			get { return Data.Width; }
			set { fGrid.SetColWidth(fIndex, value); }
		}

		[Description(iGPropGridDescriptions.cColPatternMinWidth)]
		public int MinWidth
		{
			get { return Data.MinWidth; }
			set
			{
				iGColData data = Data;
				iGrid.CheckColWidthMinMaxValues(value, data.MaxWidth);
				data.MinWidth = value;
				int width = data.Width;
				iGrid.AdjustColWidthAfterMinMaxWidthChange(ref width, data.MinWidth, data.MaxWidth);
				data.Width = width;
				fGrid.SetColData(fIndex, data);
			}
		}

		[Description(iGPropGridDescriptions.cColPatternMaxWidth)]
		public int MaxWidth
		{
			get { return Data.MaxWidth; }
			set
			{
				iGColData data = Data;
				iGrid.CheckColWidthMinMaxValues(data.MinWidth, value);
				data.MaxWidth = value;
				int width = data.Width;
				iGrid.AdjustColWidthAfterMinMaxWidthChange(ref width, data.MinWidth, data.MaxWidth);
				data.Width = width;
				fGrid.SetColData(fIndex, data);
			}
		}

		[Description(iGPropGridDescriptions.cColPatternVisible)]
		public bool Visible
		{
			get { return Data.Visible; }
			set
			{
				iGColData data = Data;
				if (data.Visible == value)
					return;
				data.Visible = value;
				fGrid.SetColData(fIndex, data);
			}
		}

		[Description(iGPropGridDescriptions.cColPatternAllowSizing)]
		public bool AllowSizing
		{
			get { return Data.AllowSizing; }
			set { fGrid.SetColAllowSizing(fIndex, value); }
		}

		[Description(iGPropGridDescriptions.cColPatternAllowMoving)]
		public bool AllowMoving
		{
			get { return Data.AllowMoving; }
			set
			{
				iGColData data = Data;
				data.AllowMoving = value;
				fGrid.SetColDataNoWidthNoIsRowTextNoAllowSizingChange(fIndex, data);
			}
		}

		[Description(iGPropGridDescriptions.cColPatternAllowGrouping)]
		public bool AllowGrouping
		{
			get { return Data.AllowGrouping; }
			set
			{
				iGColData data = Data;
				data.AllowGrouping = value;
				fGrid.SetColDataNoWidthNoIsRowTextNoAllowSizingChange(fIndex, data);
			}
		}

		[Description(iGPropGridDescriptions.cColPatternIncludeInSelect)]
		public bool IncludeInSelect
		{
			get { return Data.IncludeInSelect; }
			set
			{
				iGColData data = Data;
				data.IncludeInSelect = value;
				fGrid.SetColDataNoWidthNoIsRowTextNoAllowSizingChange(fIndex, data);
			}
		}

		[Description(iGPropGridDescriptions.cColPatternShowWhenGrouped)]
		public bool ShowWhenGrouped
		{
			get { return Data.ShowWhenGrouped; }
			set
			{
				iGColData data = Data;
				data.ShowWhenGrouped = value;
				// Visibility of a grouped column depends on this flag, so the full setter runs.
				fGrid.SetColData(fIndex, data);
			}
		}

		[Description(iGPropGridDescriptions.cColPatternCustomGrouping)]
		public bool CustomGrouping
		{
			get { return Data.CustomGrouping; }
			set
			{
				iGColData data = Data;
				data.CustomGrouping = value;
				fGrid.SetColDataNoWidthNoIsRowTextNoAllowSizingChange(fIndex, data);
			}
		}

		[Description(iGPropGridDescriptions.cColPatternGroupSummaryType)]
		public iGSummaryType GroupSummaryType
		{
			get { return Data.GroupSummaryType; }
			set
			{
				iGColData data = Data;
				data.GroupSummaryType = value;
				fGrid.SetColDataNoWidthNoIsRowTextNoAllowSizingChange(fIndex, data);
			}
		}

		/// <summary>
		/// The type of the sorting applied when the grid is sorted by this column.
		/// </summary>
		[Description(iGPropGridDescriptions.cColPatternSortType)]
		public iGSortType SortType
		{
			get { return Data.SortType; }
			set
			{
				iGColData data = Data;
				data.SortType = value;
				fGrid.SetColDataNoWidthNoIsRowTextNoAllowSizingChange(fIndex, data);
			}
		}

		/// <summary>
		/// The order applied when the user sorts the grid by this column for the first time.
		/// </summary>
		[Description(iGPropGridDescriptions.cColPatternSortOrder)]
		public iGSortOrder SortOrder
		{
			get { return Data.SortOrder; }
			set
			{
				iGColData data = Data;
				data.SortOrder = value;
				fGrid.SetColDataNoWidthNoIsRowTextNoAllowSizingChange(fIndex, data);
			}
		}

		/// <summary>
		/// The position of the column in the sort criteria; -1 when the grid is not sorted by it.
		/// </summary>
		[Browsable(false)]
		public int SortIndex
		{
			get
			{
				fGrid.CheckColIndex(fIndex);
				return fGrid.SortObject.fParams[fIndex].SortIndex;
			}
		}

		/// <summary>
		/// The position of the column in the group criteria; -1 when the grid is not grouped by it.
		/// </summary>
		[Browsable(false)]
		public int GroupIndex
		{
			get
			{
				fGrid.CheckColIndex(fIndex);
				return fGrid.GroupObject.fParams[fIndex].SortIndex;
			}
		}

		[Description(iGPropGridDescriptions.cColPatternCellStyle)]
		public iGCellStyle CellStyle
		{
			get { return Data.CellStyle; }
			set { fGrid.SetColCellStyle(fIndex, value); }
		}

		[Description(iGPropGridDescriptions.cColPatternColHdrStyle)]
		public iGColHdrStyle ColHdrStyle
		{
			get { return Data.ColHdrStyle; }
			set { fGrid.SetColColHdrStyle(fIndex, value); }
		}

		[Description(iGPropGridDescriptions.cColPatternDefaultCellValue)]
		[TypeConverter(typeof(StringConverter))]
		public object DefaultCellValue
		{
			get { return fGrid.GetDefaultCell(fIndex).Value; }
			set { fGrid.SetDefaultCellValue(fIndex, value); }
		}

		[Description(iGPropGridDescriptions.cColPatternDefaultCellImageIndex)]
		public int DefaultCellImageIndex
		{
			get { return fGrid.GetDefaultCell(fIndex).ImageIndex; }
			set { fGrid.SetDefaultCellImageIndex(fIndex, value); }
		}

		/// <summary>
		/// Applies all the settings of the specified pattern to the column. Write-only.
		/// </summary>
		[Browsable(false)]
		public iGColPattern Pattern
		{
			set { fGrid.SetColPattern(fIndex, value); }
		}

		/// <summary>
		/// Sets the width of the column so that the contents of its cells fit.
		/// </summary>
		public void AutoWidth()
		{
			fGrid.AutoWidthCol(fIndex, false, 0, fGrid.fRowCount, true, iGRowTextKinds.All);
		}

	}

	#endregion End of class iGCol

	#region class iGColCellCollection

	/// <summary>
	/// The cells of one <see cref="iGCol"/>, by row index or row key.
	/// </summary>
	public sealed class iGColCellCollection : System.Collections.Generic.IEnumerable<iGCell>
	{
		private iGrid fGrid;
		private int fColIndex;

		internal iGColCellCollection(iGCol col)
		{
			fGrid = col.fGrid;
			fColIndex = col.fIndex;
		}

		/// <summary>
		/// Gets the cell of the column in the specified row.
		/// </summary>
		public iGCell this[int rowIndex]
		{
			get
			{
				fGrid.CheckCellIndexes(rowIndex, fColIndex);
				return new iGCell(fGrid, rowIndex, fColIndex);
			}
		}

		/// <summary>
		/// Gets the cell of the column in the row with the specified key.
		/// </summary>
		public iGCell this[string rowKey]
		{
			get { return new iGCell(fGrid, fGrid.RowKeyToIndex(rowKey, true), fColIndex); }
		}

		/// <summary>
		/// Gets the number of cells in the column (the number of rows).
		/// </summary>
		public int Count { get { return fGrid.fRowCount; } }

		public System.Collections.Generic.IEnumerator<iGCell> GetEnumerator()
		{
			for (int i = 0; i < Count; i++)
				yield return new iGCell(fGrid, i, fColIndex);
		}

		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}
	}

	#endregion End of class iGColCellCollection
}
