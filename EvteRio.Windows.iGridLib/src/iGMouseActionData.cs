using System;
using System.Drawing;

namespace EvteRio.Windows.iGridLib
{
	/// <summary>
	/// The state of a drag selection of cells, kept in iGMouseEventsData.Tag. The start cell is
	/// the one of the mouse data; this holds the end cell and the auto-scroll step.
	/// </summary>
	internal class iGSelectCellsData
	{
		public int EndRowIndex;
		public int EndColOrder;
		public Rectangle EndBounds;
		/// <summary>The cells area; the grid auto-scrolls while the pointer is outside it.</summary>
		public Rectangle CellsAreaBounds;
		public int AutoScrollDX;
		public int AutoScrollDY;
		/// <summary>The scroll bar values the stored bounds were measured with.</summary>
		public int OldHScrollValue;
		public int OldVScrollValue;

		public iGSelectCellsData(int endRowIndex, int endColOrder, Rectangle endBounds, Rectangle cellsAreaBounds,
			int autoScrollDX, int autoScrollDY, int oldHScrollValue, int oldVScrollValue)
		{
			EndRowIndex = endRowIndex;
			EndColOrder = endColOrder;
			EndBounds = endBounds;
			CellsAreaBounds = cellsAreaBounds;
			AutoScrollDX = autoScrollDX;
			AutoScrollDY = autoScrollDY;
			OldHScrollValue = oldHScrollValue;
			OldVScrollValue = oldVScrollValue;
		}
	}

	/// <summary>
	/// The state of a column header drag, kept in iGMouseEventsData.Tag.
	/// </summary>
	internal class iGColMoveData
	{
		/// <summary>The header area as it was when the drag started, the backdrop of every frame.</summary>
		public Bitmap HeaderBitmap;
		/// <summary>The image of the dragged column header.</summary>
		public Bitmap ColHdrBitmap;
		public int ColHdrBitmapYDelta;
		/// <summary>The first and last column orders the columns may be dropped at.</summary>
		public int StartOrder;
		public int EndOrder;
		/// <summary>The header rows where the columns are not inside a merged header cell.</summary>
		public bool[] Rows;
		public bool CanBeGrouped;
		/// <summary>The columns moved: the dragged one and the ones merged with it.</summary>
		public int RealColOrder;
		public int RealColCount;
		public int AutoScrollDX;
		/// <summary>The current drop target: a column order, or a group index when MoveToGroupBox.
		/// -1 means none.</summary>
		public int MoveToOrderOrGroupIndex;
		public bool MoveToGroupBox;
		/// <summary>The columns may be dropped at the current target.</summary>
		public bool CanPlaceTo;

		public iGColMoveData(Bitmap headerBitmap, Bitmap colHdrBitmap, int colHdrBitmapYDelta,
			int startOrder, int endOrder, bool[] rows, bool canBeGrouped, int realColOrder,
			int realColCount, int autoScrollDX)
		{
			HeaderBitmap = headerBitmap;
			ColHdrBitmap = colHdrBitmap;
			ColHdrBitmapYDelta = colHdrBitmapYDelta;
			StartOrder = startOrder;
			EndOrder = endOrder;
			Rows = rows;
			CanBeGrouped = canBeGrouped;
			RealColOrder = realColOrder;
			RealColCount = realColCount;
			AutoScrollDX = autoScrollDX;
			MoveToOrderOrGroupIndex = -1;
			MoveToGroupBox = false;
			CanPlaceTo = false;
		}
	}

	/// <summary>
	/// The state of a column resize, kept by value in iGMouseEventsData.Tag.
	/// </summary>
	internal struct iGColResizeData
	{
		/// <summary>The widths of the resized columns when the resize started (0 for hidden ones).</summary>
		public int[] OldWidths;
		/// <summary>Scrolling left by an immediate resize not yet made up by mouse moves.</summary>
		public int DeltaScrollPos;
		/// <summary>The pointer X of the last move.</summary>
		public int OldX;
		/// <summary>The X of the resize line drawn last.</summary>
		public int LastRight;
		public int VisibleAllowedCount;
		public int MinWidth;
		/// <summary>A negative value means no limit.</summary>
		public int MaxWidth;
		/// <summary>The left edge and the width of the resized columns when the resize started.</summary>
		public int ColsLeft;
		public int ColsWidth;

		public iGColResizeData(int[] oldWidths, int deltaScrollPos, int oldX, int lastRight,
			int visibleAllowedCount, int minWidth, int maxWidth, int colsLeft, int colsWidth)
		{
			OldWidths = oldWidths;
			DeltaScrollPos = deltaScrollPos;
			OldX = oldX;
			LastRight = lastRight;
			VisibleAllowedCount = visibleAllowedCount;
			MinWidth = minWidth;
			MaxWidth = maxWidth;
			ColsLeft = colsLeft;
			ColsWidth = colsWidth;
		}
	}

	/// <summary>
	/// The state of a row resize, kept by value in iGMouseEventsData.Tag.
	/// </summary>
	internal struct iGResizeRowData
	{
		/// <summary>The row height when the button was pressed.</summary>
		public int BaseRowHeight;
		public int NewRowHeight;
		public int BaseVScrollBarValue;
		/// <summary>Negative limits mean no limit.</summary>
		public int MinHeight;
		public int MaxHeight;
		/// <summary>The pointer is over the row header rather than the cells.</summary>
		public bool IsOverRowHdr;

		public iGResizeRowData(int baseRowHeight, int newRowHeight, int baseVScrollBarValue,
			int minHeight, int maxHeight, bool isOverRowHdr)
		{
			BaseRowHeight = baseRowHeight;
			NewRowHeight = newRowHeight;
			BaseVScrollBarValue = baseVScrollBarValue;
			MinHeight = minHeight;
			MaxHeight = maxHeight;
			IsOverRowHdr = isOverRowHdr;
		}
	}

	/// <summary>
	/// The state of auto-scrolling with the middle mouse button, kept by value in
	/// iGMouseEventsData.Tag: the directions the grid can scroll in and the current distance of
	/// the pointer from the center image.
	/// </summary>
	internal struct iGAutoScrollData
	{
		public iGAutoScrollDirections Direction;
		public int DX;
		public int DY;

		public iGAutoScrollData(iGAutoScrollDirections direction)
		{
			Direction = direction;
			DX = 0;
			DY = 0;
		}
	}
}
