using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace EvteRio.Windows.iGridLib
{
	#region class iGCell

	/// <summary>
	/// Represents a cell of the grid. The object holds the grid and the cell coordinates only;
	/// every property reads and writes the grid's own data.
	/// </summary>
	/// <remarks>
	/// The column index kept inside is the internal one (0 is the row text column), so the public
	/// <see cref="ColIndex"/> is one less.
	/// </remarks>
	public class iGCell
	{
		internal iGrid fGrid;
		internal int fRowIndex;
		internal int fColIndex;

		internal iGCell(iGrid grid, int rowIndex, int colIndex)
		{
			fGrid = grid;
			fRowIndex = rowIndex;
			fColIndex = colIndex;
		}

		#region Position

		/// <summary>
		/// The grid the cell belongs to.
		/// </summary>
		[Browsable(false)]
		public iGrid Grid { get { return fGrid; } }

		/// <summary>
		/// The index of the row the cell belongs to.
		/// </summary>
		[Browsable(false)]
		public int RowIndex { get { return fRowIndex; } }

		/// <summary>
		/// The index of the column the cell belongs to; -1 for a row text cell.
		/// </summary>
		[Browsable(false)]
		public int ColIndex { get { return fColIndex - 1; } }

		/// <summary>
		/// The row the cell belongs to.
		/// </summary>
		[Description(iGPropGridDescriptions.cCellRow)]
		public iGRow Row { get { return new iGRow(fGrid, fRowIndex); } }

		/// <summary>
		/// The column the cell belongs to.
		/// </summary>
		[Description(iGPropGridDescriptions.cCellCol)]
		public iGCol Col { get { return new iGCol(fGrid, fColIndex); } }

		/// <summary>
		/// Whether this is the row text cell of its row.
		/// </summary>
		[Browsable(false)]
		public bool IsRowText { get { return fColIndex == 0; } }

		/// <summary>
		/// Gets the bounds of the cell in client coordinates; with includeLevel the level indent of
		/// the row is included for a cell in the tree column.
		/// </summary>
		public Rectangle GetBounds(bool includeLevel)
		{
			fGrid.CheckCellIndexes(fRowIndex, fColIndex);
			return fGrid.GetCellBounds(fRowIndex, fGrid.GetColOrder(fColIndex), includeLevel);
		}

		/// <summary>
		/// Scrolls the grid so that the cell is visible.
		/// </summary>
		public void EnsureVisible()
		{
			fGrid.CheckCellIndexes(fRowIndex, fColIndex);
			fGrid.EnsureVisibleCell(fRowIndex, fColIndex);
		}

		#endregion

		#region Data

		/// <summary>
		/// The value of the cell.
		/// </summary>
		[Description(iGPropGridDescriptions.cCellValue)]
		[TypeConverter(typeof(StringConverter))]
		public object Value
		{
			get { return fGrid.GetCellData(fRowIndex, fColIndex).Value; }
			set
			{
				// The row may move when the grid stays sorted; the cell follows it.
				fRowIndex = fGrid.SetCellValueAndInvalidateGrid(fRowIndex, fColIndex, value, false, true, true);
			}
		}

		/// <summary>
		/// An additional value of the cell (the drop-down list item for a drop-down cell).
		/// </summary>
		[Browsable(false)]
		public object AuxValue
		{
			get { return fGrid.GetCellData(fRowIndex, fColIndex).AuxValue; }
			set { fRowIndex = fGrid.SetCellAuxValueAndInvalidateGrid(fRowIndex, fColIndex, value, false); }
		}

		/// <summary>
		/// The index of the image displayed in the cell; -1 for none.
		/// </summary>
		[Description(iGPropGridDescriptions.cCellImageIndex)]
		[DefaultValue(-1)]
		public int ImageIndex
		{
			get { return fGrid.GetCellData(fRowIndex, fColIndex).ImageIndex; }
			set { fRowIndex = fGrid.SetCellImageIndexAndInvalidateGrid(fRowIndex, fColIndex, value, false); }
		}

		/// <summary>
		/// The style object of the cell; null when the cell has none.
		/// </summary>
		[Description(iGPropGridDescriptions.cCellStyle)]
		public iGCellStyle Style
		{
			get { return fGrid.GetCellData(fRowIndex, fColIndex).Style; }
			set { fRowIndex = fGrid.SetCellStyleAndInvalidateGrid(fRowIndex, fColIndex, value, false); }
		}

		/// <summary>
		/// The text displayed in the cell.
		/// </summary>
		[Browsable(false)]
		public string Text
		{
			get
			{
				fGrid.CheckCellIndexes(fRowIndex, fColIndex);
				return fGrid.GetCellText(fRowIndex, fColIndex);
			}
		}

		/// <summary>
		/// The number of columns the cell spans.
		/// </summary>
		[Description(iGPropGridDescriptions.cCellSpanCols)]
		[DefaultValue(1)]
		public int SpanCols
		{
			get { return fGrid.GetCellDataPublicSpanProps(fRowIndex, fColIndex).SpanCols; }
			set { fGrid.SetCellSpanCols(fRowIndex, fColIndex, value); }
		}

		/// <summary>
		/// The number of rows the cell spans.
		/// </summary>
		[Description(iGPropGridDescriptions.cCellSpanRows)]
		[DefaultValue(1)]
		public int SpanRows
		{
			get { return fGrid.GetCellDataPublicSpanProps(fRowIndex, fColIndex).SpanRows; }
			set { fGrid.SetCellSpanRows(fRowIndex, fColIndex, value); }
		}

		/// <summary>
		/// Whether the cell is selected.
		/// </summary>
		[Browsable(false)]
		public bool Selected
		{
			get { return fGrid.GetCellSelected(fRowIndex, fColIndex); }
			set { fGrid.SetCellSelectedAndInvalidateGrid(fRowIndex, fColIndex, value); }
		}

		#endregion

		#region Style properties

		// Read when the cell has no style object of its own: every property has its not-set value.
		private static readonly iGCellStyle cEmptyStyle = new iGCellStyle();

		// Each property below reads the cell's own style object (no style: the not-set value) and
		// writes into it, creating the style on the first write.

		private iGCellStyle OwnStyle { get { return fGrid.GetCellOwnStyle(fRowIndex, fColIndex); } }

		private iGCellStyle StyleOrEmpty { get { return fGrid.GetCellData(fRowIndex, fColIndex).Style ?? cEmptyStyle; } }

		[Description(iGPropGridDescriptions.cCellBackColor)]
		public Color BackColor
		{
			get { return StyleOrEmpty.BackColor; }
			set { OwnStyle.BackColor = value; fGrid.InvalidateIfRedraw(); }
		}

		[Description(iGPropGridDescriptions.cCellForeColor)]
		public Color ForeColor
		{
			get { return StyleOrEmpty.ForeColor; }
			set { OwnStyle.ForeColor = value; fGrid.InvalidateIfRedraw(); }
		}

		[Description(iGPropGridDescriptions.cCellFont)]
		public Font Font
		{
			get { return StyleOrEmpty.Font; }
			set { OwnStyle.Font = value; fGrid.InvalidateIfRedraw(); }
		}

		[Description(iGPropGridDescriptions.cCellTextAlign)]
		public iGContentAlignment TextAlign
		{
			get { return StyleOrEmpty.TextAlign; }
			set { OwnStyle.TextAlign = value; fGrid.InvalidateIfRedraw(); }
		}

		[Description(iGPropGridDescriptions.cCellImageAlign)]
		public iGContentAlignment ImageAlign
		{
			get { return StyleOrEmpty.ImageAlign; }
			set { OwnStyle.ImageAlign = value; fGrid.InvalidateIfRedraw(); }
		}

		[Description(iGPropGridDescriptions.cCellTextPosToImage)]
		public iGTextPosToImage TextPosToImage
		{
			get { return StyleOrEmpty.TextPosToImage; }
			set { OwnStyle.TextPosToImage = value; fGrid.InvalidateIfRedraw(); }
		}

		[Description(iGPropGridDescriptions.cCellTextFormatFlags)]
		public iGStringFormatFlags TextFormatFlags
		{
			get { return StyleOrEmpty.TextFormatFlags; }
			set { OwnStyle.TextFormatFlags = value; fGrid.InvalidateIfRedraw(); }
		}

		[Description(iGPropGridDescriptions.cCellContentIndent)]
		public iGIndent ContentIndent
		{
			get { return StyleOrEmpty.ContentIndent; }
			set { OwnStyle.ContentIndent = value; fGrid.InvalidateIfRedraw(); }
		}

		[Description(iGPropGridDescriptions.cCellFormatString)]
		public string FormatString
		{
			get { return StyleOrEmpty.FormatString; }
			set { OwnStyle.FormatString = value; fGrid.InvalidateIfRedraw(); }
		}

		[Browsable(false)]
		public IFormatProvider FormatProvider
		{
			get { return StyleOrEmpty.FormatProvider; }
			set { OwnStyle.FormatProvider = value; fGrid.InvalidateIfRedraw(); }
		}

		[Description(iGPropGridDescriptions.cCellImageList)]
		public ImageList ImageList
		{
			get { return StyleOrEmpty.ImageList; }
			set { OwnStyle.ImageList = value; fGrid.InvalidateIfRedraw(); }
		}

		[Description(iGPropGridDescriptions.cCellType)]
		public iGCellType Type
		{
			get { return StyleOrEmpty.Type; }
			set { OwnStyle.Type = value; fGrid.InvalidateIfRedraw(); }
		}

		[Description(iGPropGridDescriptions.cCellTypeFlags)]
		public iGCellTypeFlags TypeFlags
		{
			get { return StyleOrEmpty.TypeFlags; }
			set { OwnStyle.TypeFlags = value; fGrid.InvalidateIfRedraw(); }
		}

		[Description(iGPropGridDescriptions.cCellValueType)]
		public Type ValueType
		{
			get { return StyleOrEmpty.ValueType; }
			set { OwnStyle.ValueType = value; fGrid.InvalidateIfRedraw(); }
		}

		[Description(iGPropGridDescriptions.cCellDropDownControl)]
		public IiGDropDownControl DropDownControl
		{
			get { return StyleOrEmpty.DropDownControl; }
			set { OwnStyle.DropDownControl = value; fGrid.InvalidateIfRedraw(); }
		}

		[Description(iGPropGridDescriptions.cCellSelectable)]
		public iGBool Selectable
		{
			get { return StyleOrEmpty.Selectable; }
			set { OwnStyle.Selectable = value; fGrid.InvalidateIfRedraw(); }
		}

		[Description(iGPropGridDescriptions.cCellReadOnly)]
		public iGBool ReadOnly
		{
			get { return StyleOrEmpty.ReadOnly; }
			set { OwnStyle.ReadOnly = value; fGrid.InvalidateIfRedraw(); }
		}

		[Description(iGPropGridDescriptions.cCellEnabled)]
		public iGBool Enabled
		{
			get { return StyleOrEmpty.Enabled; }
			set { OwnStyle.Enabled = value; fGrid.InvalidateIfRedraw(); }
		}

		#endregion
	}

	#endregion End of class iGCell

	#region class iGCellCollection

	/// <summary>
	/// Gives access to the cells of the grid by row and column. Use <see cref="iGrid.Cells"/>.
	/// Every access builds a new <see cref="iGCell"/>.
	/// </summary>
	public class iGCellCollection : System.Collections.Generic.IEnumerable<iGCell>
	{
		internal iGrid fGrid;

		internal iGCellCollection(iGrid grid)
		{
			fGrid = grid;
		}

		/// <summary>
		/// The grid the collection belongs to.
		/// </summary>
		[Browsable(false)]
		public iGrid Grid { get { return fGrid; } }

		/// <summary>
		/// Gets the cell at the specified row and column index.
		/// </summary>
		public iGCell this[int rowIndex, int colIndex]
		{
			get
			{
				fGrid.CheckCellIndexes(rowIndex, colIndex + 1);
				return new iGCell(fGrid, rowIndex, colIndex + 1);
			}
		}

		/// <summary>
		/// Gets the cell at the specified row index and column key.
		/// </summary>
		public iGCell this[int rowIndex, string colKey]
		{
			get
			{
				fGrid.CheckRowIndex(rowIndex);
				return new iGCell(fGrid, rowIndex, fGrid.ColKeyToIndex(colKey, true));
			}
		}

		/// <summary>
		/// Gets the cell at the specified row key and column index.
		/// </summary>
		public iGCell this[string rowKey, int colIndex]
		{
			get
			{
				fGrid.CheckColIndex(colIndex + 1);
				return new iGCell(fGrid, fGrid.RowKeyToIndex(rowKey, true), colIndex + 1);
			}
		}

		/// <summary>
		/// Gets the cell at the specified row key and column key.
		/// </summary>
		public iGCell this[string rowKey, string colKey]
		{
			get { return new iGCell(fGrid, fGrid.RowKeyToIndex(rowKey, true), fGrid.ColKeyToIndex(colKey, true)); }
		}

		/// <summary>
		/// Enumerates all the normal cells row by row, columns in index order.
		/// </summary>
		public System.Collections.Generic.IEnumerator<iGCell> GetEnumerator()
		{
			for (int r = 0; r < fGrid.fRowCount; r++)
				for (int c = 1; c < fGrid.fColCount; c++)
					yield return new iGCell(fGrid, r, c);
		}

		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}
	}

	#endregion End of class iGCellCollection
}
