using System;
using System.Drawing;
using System.Windows.Forms;

namespace EvteRio.Windows.iGridLib
{
	/// <summary>
	/// What the mouse is over or acting on: the area, the cell or range of cells (row index and
	/// count, column order and count), its state and bounds, the element control under the
	/// pointer, and in Tag the data of the action in progress (iGSelectCellsData, iGColMoveData,
	/// iGColResizeData, iGResizeRowData or iGAutoScrollData). Empty means the mouse is over
	/// nothing the grid tracks.
	/// </summary>
	internal struct iGMouseEventsData
	{
		public iGMouseArea Area;
		public Point MousePos;
		/// <summary>The pointer position when the button was pressed.</summary>
		public Point MouseDownMousePos;
		public MouseButtons MouseButton;
		public int RowIndex;
		public int RowCount;
		public int ColOrder;
		public int ColCount;
		public iGControlState State;
		public Rectangle CellBounds;
		/// <summary>The mouse is over a column header in the group box.</summary>
		public bool HeaderGroupBox;
		/// <summary>The position of that column header in the group box, or -1.</summary>
		public int GroupBoxColIndex;
		public iGElemControl ElemControl;
		public Rectangle ElemControlBounds;
		public object Tag;
		public bool MouseDownOnAColHdr;
		public bool MouseDownOnTheCurCell;
		public bool IsHeaderExtraCell;
		public bool IsHeaderRowHdr;
		public bool IsFooterExtraCell;
		public bool IsFooterRowHdr;
		private bool fIsNotEmpty;

		public static readonly iGMouseEventsData Empty = new iGMouseEventsData();

		public iGMouseEventsData(int x, int y, MouseButtons mouseButton, iGMouseArea area,
			int rowIndex, int rowCount, int colOrder, int colCount, iGControlState state,
			Rectangle cellBounds, bool headerGroupBox, int groupBoxColIndex,
			iGElemControl elemControl, Rectangle elemControlBounds, object tag)
		{
			Area = area;
			MousePos = new Point(x, y);
			MouseDownMousePos = MousePos;
			MouseButton = mouseButton;
			RowIndex = rowIndex;
			RowCount = rowCount;
			ColOrder = colOrder;
			ColCount = colCount;
			State = state;
			CellBounds = cellBounds;
			HeaderGroupBox = headerGroupBox;
			GroupBoxColIndex = groupBoxColIndex;
			ElemControl = elemControl;
			ElemControlBounds = elemControlBounds;
			Tag = tag;
			MouseDownOnAColHdr = false;
			MouseDownOnTheCurCell = false;
			IsHeaderExtraCell = false;
			IsHeaderRowHdr = false;
			IsFooterExtraCell = false;
			IsFooterRowHdr = false;
			fIsNotEmpty = true;
		}

		public bool IsEmpty
		{
			get { return !fIsNotEmpty; }
		}

		/// <summary>
		/// The mouse is over the footer part of the row header column, which covers the
		/// footerRowCount footer rows.
		/// </summary>
		public static iGMouseEventsData CreateFooterRowHdrData(int footerRowCount, Rectangle bounds, Point mousePos)
		{
			iGMouseEventsData data = new iGMouseEventsData(mousePos.X, mousePos.Y, MouseButtons.None,
				iGMouseArea.Footer, 0, footerRowCount, -1, 0, iGControlState.Normal, bounds, false, -1,
				iGElemControl.None, Rectangle.Empty, null);
			data.IsFooterRowHdr = true;
			return data;
		}

		/// <summary>
		/// The mouse is over the footer cell right of the last column, which covers the
		/// footerRowCount footer rows.
		/// </summary>
		public static iGMouseEventsData CreateFooterExtraCellData(int footerRowCount, Rectangle bounds, Point mousePos)
		{
			iGMouseEventsData data = new iGMouseEventsData(mousePos.X, mousePos.Y, MouseButtons.None,
				iGMouseArea.Footer, 0, footerRowCount, -1, 0, iGControlState.Normal, bounds, false, -1,
				iGElemControl.None, Rectangle.Empty, null);
			data.IsFooterExtraCell = true;
			return data;
		}

		/// <summary>
		/// The mouse is over the header part of the row header column, which covers the
		/// headerRowCount header rows.
		/// </summary>
		public static iGMouseEventsData CreateHeaderRowHdrData(int headerRowCount, Rectangle bounds, Point mousePos)
		{
			iGMouseEventsData data = new iGMouseEventsData(mousePos.X, mousePos.Y, MouseButtons.None,
				iGMouseArea.Header, 0, headerRowCount, -1, 0, iGControlState.Normal, bounds, false, -1,
				iGElemControl.None, Rectangle.Empty, null);
			data.IsHeaderRowHdr = true;
			return data;
		}

		/// <summary>
		/// The mouse is over the header cell right of the last column, which covers the
		/// headerRowCount header rows.
		/// </summary>
		public static iGMouseEventsData CreateHeaderExtraCellData(int headerRowCount, Rectangle bounds, Point mousePos)
		{
			iGMouseEventsData data = new iGMouseEventsData(mousePos.X, mousePos.Y, MouseButtons.None,
				iGMouseArea.Header, 0, headerRowCount, -1, 0, iGControlState.Normal, bounds, false, -1,
				iGElemControl.None, Rectangle.Empty, null);
			data.IsHeaderExtraCell = true;
			return data;
		}
	}
}
