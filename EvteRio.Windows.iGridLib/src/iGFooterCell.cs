using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace EvteRio.Windows.iGridLib
{
	#region class iGFooterCell

	/// <summary>
	/// Represents a cell of the footer. The object holds the grid, the footer row index and the
	/// internal column index only; every property reads and writes the grid's footer data.
	/// </summary>
	public class iGFooterCell
	{
		internal iGrid fGrid;
		internal int fRowIndex;
		internal int fColIndex;

		internal iGFooterCell(iGrid grid, int rowIndex, int colIndex)
		{
			fGrid = grid;
			fRowIndex = rowIndex;
			fColIndex = colIndex;
		}

		/// <summary>
		/// The grid the footer cell belongs to.
		/// </summary>
		[Browsable(false)]
		public iGrid Grid { get { return fGrid; } }

		/// <summary>
		/// The index of the footer row.
		/// </summary>
		[Browsable(false)]
		public int RowIndex { get { return fRowIndex; } }

		/// <summary>
		/// The index of the column the footer cell belongs to.
		/// </summary>
		[Browsable(false)]
		public int ColIndex { get { return fColIndex - 1; } }

		[TypeConverter(typeof(StringConverter))]
		public object Value
		{
			get { return fGrid.GetFooterCellData(fRowIndex, fColIndex).Value; }
			set { fGrid.SetFooterCellValue(fRowIndex, fColIndex, value); }
		}

		[Browsable(false)]
		public object AuxValue
		{
			get { return fGrid.GetFooterCellData(fRowIndex, fColIndex).AuxValue; }
			set { fGrid.SetFooterCellAuxValue(fRowIndex, fColIndex, value); }
		}

		[DefaultValue(-1)]
		public int ImageIndex
		{
			get { return fGrid.GetFooterCellData(fRowIndex, fColIndex).ImageIndex; }
			set { fGrid.SetFooterCellImageIndex(fRowIndex, fColIndex, value); }
		}

		/// <summary>
		/// The summary calculated in the cell for its column.
		/// </summary>
		public iGSummaryType SummaryType
		{
			get { return fGrid.GetFooterCellData(fRowIndex, fColIndex).SummaryType; }
			set { fGrid.SetFooterCellSummaryType(fRowIndex, fColIndex, value); }
		}

		/// <summary>
		/// The last calculated summary value. Read-only.
		/// </summary>
		[Browsable(false)]
		public decimal Total
		{
			get { return fGrid.GetFooterCellData(fRowIndex, fColIndex).Total; }
		}

		public iGFooterCellStyle Style
		{
			get { return fGrid.GetFooterCellData(fRowIndex, fColIndex).Style; }
			set { fGrid.SetFooterCellStyle(fRowIndex, fColIndex, value); }
		}

		[DefaultValue(1)]
		public int SpanCols
		{
			get { return fGrid.Span__PropertySpanColsGet(iGGridSection.Footer, fRowIndex, fColIndex); }
			set
			{
				fGrid.CheckFooterCellIndexes(fRowIndex, fColIndex);
				fGrid.Span__PropertySpanColsSet(iGGridSection.Footer, fRowIndex, fColIndex, value);
			}
		}

		[DefaultValue(1)]
		public int SpanRows
		{
			get { return fGrid.Span__PropertySpanRowsGet(iGGridSection.Footer, fRowIndex, fColIndex); }
			set
			{
				fGrid.CheckFooterCellIndexes(fRowIndex, fColIndex);
				fGrid.Span__PropertySpanRowsSet(iGGridSection.Footer, fRowIndex, fColIndex, value);
			}
		}

		#region Style properties

		// Read when the cell has no style object of its own: every property has its not-set value.
		private static readonly iGFooterCellStyle cEmptyStyle = new iGFooterCellStyle();

		// Each property below reads the footer cell's own style object (no style: the not-set
		// value) and writes into it, creating the style on the first write.

		private iGFooterCellStyle OwnStyle { get { return fGrid.GetFooterCellOwnStyle(fRowIndex, fColIndex); } }

		private iGFooterCellStyle StyleOrEmpty { get { return fGrid.GetFooterCellData(fRowIndex, fColIndex).Style ?? cEmptyStyle; } }

		private void StyleChanged()
		{
			fGrid.AutoHeightFooterRowOnEvent(fRowIndex, iGAutoHeightEvents.OnContentsChange, true);
			fGrid.InvalidateIfRedraw();
		}

		public Color BackColor
		{
			get { return StyleOrEmpty.BackColor; }
			set { OwnStyle.BackColor = value; StyleChanged(); }
		}

		public Color ForeColor
		{
			get { return StyleOrEmpty.ForeColor; }
			set { OwnStyle.ForeColor = value; StyleChanged(); }
		}

		public Font Font
		{
			get { return StyleOrEmpty.Font; }
			set { OwnStyle.Font = value; StyleChanged(); }
		}

		public iGContentAlignment TextAlign
		{
			get { return StyleOrEmpty.TextAlign; }
			set { OwnStyle.TextAlign = value; StyleChanged(); }
		}

		public iGContentAlignment ImageAlign
		{
			get { return StyleOrEmpty.ImageAlign; }
			set { OwnStyle.ImageAlign = value; StyleChanged(); }
		}

		public iGIndent ContentIndent
		{
			get { return StyleOrEmpty.ContentIndent; }
			set { OwnStyle.ContentIndent = value; StyleChanged(); }
		}

		public string FormatString
		{
			get { return StyleOrEmpty.FormatString; }
			set { OwnStyle.FormatString = value; StyleChanged(); }
		}

		public iGCustomDrawFlags CustomDrawFlags
		{
			get { return StyleOrEmpty.CustomDrawFlags; }
			set { OwnStyle.CustomDrawFlags = value; StyleChanged(); }
		}

		#endregion
	}

	#endregion End of class iGFooterCell

	#region class iGFooterCellCollection

	/// <summary>
	/// Gives access to the footer cells by footer row and column. Use <see cref="iGFooter.Cells"/>.
	/// </summary>
	public class iGFooterCellCollection : System.Collections.Generic.IEnumerable<iGFooterCell>
	{
		internal iGrid fGrid;

		internal iGFooterCellCollection(iGrid grid)
		{
			fGrid = grid;
		}

		/// <summary>
		/// The grid the collection belongs to.
		/// </summary>
		[Browsable(false)]
		public iGrid Grid { get { return fGrid; } }

		/// <summary>
		/// Gets the footer cell at the specified footer row and column index.
		/// </summary>
		public iGFooterCell this[int rowIndex, int colIndex]
		{
			get
			{
				fGrid.CheckFooterCellIndexes(rowIndex, colIndex + 1);
				return new iGFooterCell(fGrid, rowIndex, colIndex + 1);
			}
		}

		/// <summary>
		/// Gets the footer cell at the specified footer row and column key.
		/// </summary>
		public iGFooterCell this[int rowIndex, string colKey]
		{
			get
			{
				fGrid.CheckFooterRowIndex(rowIndex);
				return new iGFooterCell(fGrid, rowIndex, fGrid.ColKeyToIndex(colKey, true));
			}
		}

		/// <summary>
		/// Enumerates the footer cells row by row, columns in index order.
		/// </summary>
		public System.Collections.Generic.IEnumerator<iGFooterCell> GetEnumerator()
		{
			for (int r = 0; r < fGrid.fFooterRowCount; r++)
				for (int c = 1; c < fGrid.fColCount; c++)
					yield return new iGFooterCell(fGrid, r, c);
		}

		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}
	}

	#endregion End of class iGFooterCellCollection
}
