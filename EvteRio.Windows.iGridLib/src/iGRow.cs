using System;
using System.ComponentModel;
using System.Drawing;

namespace EvteRio.Windows.iGridLib
{
	#region class iGRow

	/// <summary>
	/// Represents a row of the grid. The object holds the grid and the row index only; every
	/// property reads and writes the grid's own row data.
	/// </summary>
	public class iGRow
	{
		internal iGrid fGrid;
		internal int fIndex;

		internal iGRow(iGrid grid, int index)
		{
			fGrid = grid;
			fIndex = index;
		}

		/// <summary>
		/// The grid the row belongs to.
		/// </summary>
		[Browsable(false)]
		public iGrid Grid { get { return fGrid; } }

		/// <summary>
		/// The index of the row.
		/// </summary>
		[Browsable(false)]
		public int Index { get { return fIndex; } }

		/// <summary>
		/// The cells of the row.
		/// </summary>
		[Browsable(false)]
		public iGRowCellCollection Cells { get { return new iGRowCellCollection(this); } }

		/// <summary>
		/// The row text cell of the row.
		/// </summary>
		[Description(iGPropGridDescriptions.cRowTextCell)]
		public iGCell RowTextCell
		{
			get
			{
				fGrid.CheckRowIndex(fIndex);
				return new iGCell(fGrid, fIndex, 0);
			}
		}

		[Description(iGPropGridDescriptions.cRowPatternKey)]
		public string Key
		{
			get { return fGrid.GetRowData(fIndex).Key; }
			set { fGrid.SetRowKey(fIndex, value); }
		}

		[Description(iGPropGridDescriptions.cRowPatternHeight)]
		public int Height
		{
			get { return fGrid.GetRowData(fIndex).Height; }
			set { fGrid.SetRowHeight(fIndex, value); }
		}

		[Description(iGPropGridDescriptions.cRowPatternNormalCellHeight)]
		public int NormalCellHeight
		{
			get { return fGrid.GetRowData(fIndex).NormalCellHeight; }
			set
			{
				iGRowData rowData = fGrid.GetRowData(fIndex);
				if (value < 0)
					throw new ArgumentOutOfRangeException("value", "Height cannot be negative");
				rowData.NormalCellHeight = value;
				fGrid.SetRowDataNoVisibleHeightTypeSortableChange(fIndex, rowData);
			}
		}

		[Description(iGPropGridDescriptions.cRowPatternLevel)]
		public int Level
		{
			get { return fGrid.GetRowData(fIndex).Level; }
			set { fGrid.SetRowLevel(fIndex, value); }
		}

		[Description(iGPropGridDescriptions.cRowPatternVisible)]
		public bool Visible
		{
			get { return fGrid.GetRowData(fIndex).Visible; }
			set { fGrid.SetRowVisible(fIndex, value); }
		}

		/// <summary>
		/// Whether all the parents of the row are expanded. Read-only.
		/// </summary>
		[Description(iGPropGridDescriptions.cRowPatternVisibleParentExpanded)]
		public bool VisibleParentExpanded
		{
			get { return fGrid.GetRowData(fIndex).VisibleParentExpanded; }
		}

		[Description(iGPropGridDescriptions.cRowPatternExpanded)]
		public bool Expanded
		{
			get { return fGrid.GetRowData(fIndex).Expanded; }
			set { fGrid.ExpandCollapseRow(fIndex, fGrid.GetRowData(fIndex), value); }
		}

		[Description(iGPropGridDescriptions.cRowPatternTreeButton)]
		public iGTreeButtonState TreeButton
		{
			get { return fGrid.GetRowData(fIndex).TreeButton; }
			set { fGrid.SetRowTreeButton(fIndex, value); }
		}

		[Description(iGPropGridDescriptions.cRowPatternType)]
		public iGRowType Type
		{
			get { return fGrid.GetRowData(fIndex).Type; }
			set { fGrid.SetRowType(fIndex, value); }
		}

		[Description(iGPropGridDescriptions.cRowPatternSortable)]
		public bool Sortable
		{
			get { return fGrid.GetRowData(fIndex).Sortable; }
			set { fGrid.SetRowSortable(fIndex, value); }
		}

		[Description(iGPropGridDescriptions.cRowPatternSelectable)]
		public bool Selectable
		{
			get { return fGrid.GetRowData(fIndex).Selectable; }
			set { fGrid.SetRowSelectable(fIndex, value); }
		}

		/// <summary>
		/// Whether the row is selected.
		/// </summary>
		[Browsable(false)]
		public bool Selected
		{
			get { return fGrid.GetRowSelected(fIndex); }
			set { fGrid.SetRowSelected(fIndex, value); }
		}

		/// <summary>
		/// The style of all the cells of the row. When none is set and
		/// <see cref="iGrid.CreateRowCellStyleDynamically"/> is true, one is created on read.
		/// </summary>
		[Description(iGPropGridDescriptions.cRowPatternCellStyle)]
		public iGCellStyle CellStyle
		{
			get
			{
				iGCellStyle style = fGrid.GetRowData(fIndex).CellStyle;
				if (style == null && fGrid.CreateRowCellStyleDynamically)
				{
					style = new iGCellStyle();
					fGrid.SetRowCellStyle(fIndex, style);
				}
				return style;
			}
			set { fGrid.SetRowCellStyle(fIndex, value); }
		}

		/// <summary>
		/// Any user data associated with the row.
		/// </summary>
		[Browsable(false)]
		public object Tag
		{
			get { return fGrid.GetRowData(fIndex).Tag; }
			set
			{
				iGRowData rowData = fGrid.GetRowData(fIndex);
				rowData.Tag = value;
				fGrid.SetRowDataNoVisibleHeightTypeSortableChange(fIndex, rowData);
			}
		}

		/// <summary>
		/// Sets the row height so that the contents of all its cells fit.
		/// </summary>
		public void AutoHeight()
		{
			fGrid.AutoHeightRow(fIndex);
		}

		/// <summary>
		/// Scrolls the grid vertically so that the row is visible.
		/// </summary>
		public void EnsureVisible()
		{
			fGrid.CheckRowIndex(fIndex);
			fGrid.EnsureVisibleRow(fIndex);
		}
	}

	#endregion End of class iGRow

	#region class iGRowCellCollection

	/// <summary>
	/// The cells of one <see cref="iGRow"/>, by column index or column key.
	/// </summary>
	public sealed class iGRowCellCollection : System.Collections.Generic.IEnumerable<iGCell>
	{
		private iGrid fGrid;
		private int fRowIndex;

		internal iGRowCellCollection(iGRow row)
		{
			fGrid = row.fGrid;
			fRowIndex = row.fIndex;
		}

		/// <summary>
		/// Gets the cell of the row in the specified column.
		/// </summary>
		public iGCell this[int colIndex]
		{
			get
			{
				fGrid.CheckCellIndexes(fRowIndex, colIndex + 1);
				return new iGCell(fGrid, fRowIndex, colIndex + 1);
			}
		}

		/// <summary>
		/// Gets the cell of the row in the column with the specified key.
		/// </summary>
		public iGCell this[string colKey]
		{
			get
			{
				fGrid.CheckRowIndex(fRowIndex);
				return new iGCell(fGrid, fRowIndex, fGrid.ColKeyToIndex(colKey, true));
			}
		}

		/// <summary>
		/// Gets the number of cells in the row (the number of columns).
		/// </summary>
		public int Count { get { return fGrid.fColCount - 1; } }

		public System.Collections.Generic.IEnumerator<iGCell> GetEnumerator()
		{
			for (int i = 0; i < Count; i++)
				yield return this[i];
		}

		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}
	}

	#endregion End of class iGRowCellCollection
}
