using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace EvteRio.Windows.iGridLib
{
	#region class iGColHdr

	/// <summary>
	/// Represents a column header cell. The object holds the grid, the header row index and the
	/// internal column index only; every property reads and writes the grid's header data.
	/// </summary>
	public class iGColHdr
	{
		internal iGrid fGrid;
		internal int fRowIndex;
		internal int fColIndex;

		internal iGColHdr(iGrid grid, int rowIndex, int colIndex)
		{
			fGrid = grid;
			fRowIndex = rowIndex;
			fColIndex = colIndex;
		}

		/// <summary>
		/// The grid the header cell belongs to.
		/// </summary>
		[Browsable(false)]
		public iGrid Grid { get { return fGrid; } }

		/// <summary>
		/// The index of the header row (0 is the bottom row with the column captions).
		/// </summary>
		[Browsable(false)]
		public int RowIndex { get { return fRowIndex; } }

		/// <summary>
		/// The index of the column the header cell belongs to.
		/// </summary>
		[Browsable(false)]
		public int ColIndex { get { return fColIndex - 1; } }

		/// <summary>
		/// The column the header cell belongs to.
		/// </summary>
		[Browsable(false)]
		public iGCol Col { get { return new iGCol(fGrid, fColIndex); } }

		/// <summary>
		/// The bounds of the header cell in client coordinates.
		/// </summary>
		[Browsable(false)]
		public Rectangle Bounds
		{
			get
			{
				fGrid.CheckColHdrIndexes(fRowIndex, fColIndex);
				return fGrid.GetColHdrBounds(fRowIndex, fGrid.GetColOrder(fColIndex));
			}
		}

		[Description(iGPropGridDescriptions.cColHdrValue)]
		[TypeConverter(typeof(StringConverter))]
		public object Value
		{
			get { return fGrid.GetColHdrData(fRowIndex, fColIndex).Value; }
			set { fGrid.SetColHdrValueAndInvalidateGrid(fRowIndex, fColIndex, value); }
		}

		[Browsable(false)]
		public object AuxValue
		{
			get { return fGrid.GetColHdrData(fRowIndex, fColIndex).AuxValue; }
			set { fGrid.SetColHdrAuxValueAndInvalidateGrid(fRowIndex, fColIndex, value); }
		}

		[Description(iGPropGridDescriptions.cColHdrImageIndex)]
		[DefaultValue(-1)]
		public int ImageIndex
		{
			get { return fGrid.GetColHdrData(fRowIndex, fColIndex).ImageIndex; }
			set { fGrid.SetColHdrImageIndexAndInvalidateGrid(fRowIndex, fColIndex, value); }
		}

		[Description(iGPropGridDescriptions.cColHdrStyle)]
		public iGColHdrStyle Style
		{
			get { return fGrid.GetColHdrData(fRowIndex, fColIndex).Style; }
			set
			{
				fGrid.SetColHdrStyle(fRowIndex, fColIndex, value);
				fGrid.InvalidateIfRedraw();
			}
		}

		[Description(iGPropGridDescriptions.cColHdrSpanCols)]
		[DefaultValue(1)]
		public int SpanCols
		{
			get { return fGrid.Span__PropertySpanColsGet(iGGridSection.Header, fRowIndex, fColIndex); }
			set
			{
				fGrid.CheckColHdrIndexes(fRowIndex, fColIndex);
				fGrid.Span__PropertySpanColsSet(iGGridSection.Header, fRowIndex, fColIndex, value);
			}
		}

		[Description(iGPropGridDescriptions.cColHdrSpanRows)]
		[DefaultValue(1)]
		public int SpanRows
		{
			get { return fGrid.Span__PropertySpanRowsGet(iGGridSection.Header, fRowIndex, fColIndex); }
			set
			{
				fGrid.CheckColHdrIndexes(fRowIndex, fColIndex);
				fGrid.Span__PropertySpanRowsSet(iGGridSection.Header, fRowIndex, fColIndex, value);
			}
		}

		#region Style properties

		// Read when the cell has no style object of its own: every property has its not-set value.
		private static readonly iGColHdrStyle cEmptyStyle = new iGColHdrStyle();

		// Each property below reads the header cell's own style object (no style: the not-set
		// value) and writes into it, creating the style on the first write.

		private iGColHdrStyle OwnStyle { get { return fGrid.GetColHdrOwnStyle(fRowIndex, fColIndex); } }

		private iGColHdrStyle StyleOrEmpty { get { return fGrid.GetColHdrData(fRowIndex, fColIndex).Style ?? cEmptyStyle; } }

		[Description(iGPropGridDescriptions.cColHdrBackColor)]
		public Color BackColor
		{
			get { return StyleOrEmpty.BackColor; }
			set { OwnStyle.BackColor = value; fGrid.InvalidateIfRedraw(); }
		}

		[Description(iGPropGridDescriptions.cColHdrForeColor)]
		public Color ForeColor
		{
			get { return StyleOrEmpty.ForeColor; }
			set { OwnStyle.ForeColor = value; fGrid.InvalidateIfRedraw(); }
		}

		[Description(iGPropGridDescriptions.cColHdrFont)]
		public Font Font
		{
			get { return StyleOrEmpty.Font; }
			set { OwnStyle.Font = value; fGrid.InvalidateIfRedraw(); }
		}

		[Description(iGPropGridDescriptions.cColHdrTextAlign)]
		public iGContentAlignment TextAlign
		{
			get { return StyleOrEmpty.TextAlign; }
			set { OwnStyle.TextAlign = value; fGrid.InvalidateIfRedraw(); }
		}

		[Description(iGPropGridDescriptions.cColHdrImageAlign)]
		public iGContentAlignment ImageAlign
		{
			get { return StyleOrEmpty.ImageAlign; }
			set { OwnStyle.ImageAlign = value; fGrid.InvalidateIfRedraw(); }
		}

		[Description(iGPropGridDescriptions.cColHdrTextPosToImage)]
		public iGTextPosToImage TextPosToImage
		{
			get { return StyleOrEmpty.TextPosToImage; }
			set { OwnStyle.TextPosToImage = value; fGrid.InvalidateIfRedraw(); }
		}

		[Description(iGPropGridDescriptions.cColHdrTextFormatFlags)]
		public iGStringFormatFlags TextFormatFlags
		{
			get { return StyleOrEmpty.TextFormatFlags; }
			set { OwnStyle.TextFormatFlags = value; fGrid.InvalidateIfRedraw(); }
		}

		[Description(iGPropGridDescriptions.cColHdrContentIndent)]
		public iGIndent ContentIndent
		{
			get { return StyleOrEmpty.ContentIndent; }
			set { OwnStyle.ContentIndent = value; fGrid.InvalidateIfRedraw(); }
		}

		[Description(iGPropGridDescriptions.cColHdrFormatString)]
		public string FormatString
		{
			get { return StyleOrEmpty.FormatString; }
			set { OwnStyle.FormatString = value; fGrid.InvalidateIfRedraw(); }
		}

		[Description(iGPropGridDescriptions.cColHdrImageList)]
		public ImageList ImageList
		{
			get { return StyleOrEmpty.ImageList; }
			set { OwnStyle.ImageList = value; fGrid.InvalidateIfRedraw(); }
		}

		[Description(iGPropGridDescriptions.cColHdrDropDownControl)]
		public IiGDropDownControl DropDownControl
		{
			get { return StyleOrEmpty.DropDownControl; }
			set { OwnStyle.DropDownControl = value; fGrid.InvalidateIfRedraw(); }
		}

		#endregion
	}

	#endregion End of class iGColHdr
}
