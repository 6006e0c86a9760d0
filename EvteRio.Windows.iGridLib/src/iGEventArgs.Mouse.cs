using System;
using System.Drawing;
using System.Windows.Forms;

namespace EvteRio.Windows.iGridLib
{
	// Event arguments of the mouse events of the cells, the column headers, the row headers and
	// the footer cells. Column indexes are those the user sees (the grid's internal index minus 1).
	// A handler clears DoDefault to stop the grid's own processing of the action.

	#region Cells

	/// <summary>
	/// Reports that the mouse pointer entered or left a cell.
	/// </summary>
	public class iGCellMouseEnterLeaveEventArgs: EventArgs
	{
		public readonly int RowIndex;
		public readonly int ColIndex;
		public readonly Rectangle Bounds;

		public iGCellMouseEnterLeaveEventArgs(int rowIndex, int colIndex, Rectangle bounds)
		{
			RowIndex = rowIndex;
			ColIndex = colIndex;
			Bounds = bounds;
		}
	}

	public delegate void iGCellMouseEnterLeaveEventHandler(object sender, iGCellMouseEnterLeaveEventArgs e);

	/// <summary>
	/// Reports a mouse move over a cell.
	/// </summary>
	public class iGCellMouseMoveEventArgs: EventArgs
	{
		public readonly int RowIndex;
		public readonly int ColIndex;
		public readonly MouseButtons Button;
		public readonly Rectangle Bounds;
		public readonly Point MousePos;
		public readonly iGElemControl ElemControl;

		public iGCellMouseMoveEventArgs(int rowIndex, int colIndex, MouseButtons button,
			Rectangle bounds, Point mousePos, iGElemControl elemControl)
		{
			RowIndex = rowIndex;
			ColIndex = colIndex;
			Button = button;
			Bounds = bounds;
			MousePos = mousePos;
			ElemControl = elemControl;
		}
	}

	public delegate void iGCellMouseMoveEventHandler(object sender, iGCellMouseMoveEventArgs e);

	/// <summary>
	/// Reports a mouse button pressed over a cell.
	/// </summary>
	public class iGCellMouseDownEventArgs: EventArgs
	{
		public readonly int RowIndex;
		public readonly int ColIndex;
		public readonly MouseButtons Button;
		public readonly Rectangle Bounds;
		public readonly Point MousePos;
		public readonly Keys ModifierKeys;
		public readonly iGElemControl ElemControl;
		/// <summary>Cleared by a handler to stop the default processing (selection, editing).</summary>
		public bool DoDefault = true;

		public iGCellMouseDownEventArgs(int rowIndex, int colIndex, MouseButtons button,
			Rectangle bounds, Point mousePos, Keys modifierKeys, iGElemControl elemControl)
		{
			RowIndex = rowIndex;
			ColIndex = colIndex;
			Button = button;
			Bounds = bounds;
			MousePos = mousePos;
			ModifierKeys = modifierKeys;
			ElemControl = elemControl;
		}
	}

	public delegate void iGCellMouseDownEventHandler(object sender, iGCellMouseDownEventArgs e);

	/// <summary>
	/// Reports a mouse button released over a cell.
	/// </summary>
	public class iGCellMouseUpEventArgs: EventArgs
	{
		public readonly int RowIndex;
		public readonly int ColIndex;
		public readonly MouseButtons Button;
		public readonly Rectangle Bounds;
		public readonly Point MousePos;
		public readonly Keys ModifierKeys;
		public readonly iGElemControl ElemControl;
		/// <summary>Cleared by a handler to stop the default processing.</summary>
		public bool DoDefault = true;

		public iGCellMouseUpEventArgs(int rowIndex, int colIndex, MouseButtons button,
			Rectangle bounds, Point mousePos, Keys modifierKeys, iGElemControl elemControl)
		{
			RowIndex = rowIndex;
			ColIndex = colIndex;
			Button = button;
			Bounds = bounds;
			MousePos = mousePos;
			ModifierKeys = modifierKeys;
			ElemControl = elemControl;
		}
	}

	public delegate void iGCellMouseUpEventHandler(object sender, iGCellMouseUpEventArgs e);

	/// <summary>
	/// Reports a click on a cell.
	/// </summary>
	public class iGCellClickEventArgs: EventArgs
	{
		public readonly int RowIndex;
		public readonly int ColIndex;
		public readonly Rectangle Bounds;
		public readonly Keys ModifierKeys;
		public readonly iGElemControl ElemControl;
		/// <summary>Cleared by a handler to stop the default processing (for example toggling a check box).</summary>
		public bool DoDefault = true;

		public iGCellClickEventArgs(int rowIndex, int colIndex, Rectangle bounds, Keys modifierKeys,
			iGElemControl elemControl)
		{
			RowIndex = rowIndex;
			ColIndex = colIndex;
			Bounds = bounds;
			ModifierKeys = modifierKeys;
			ElemControl = elemControl;
		}
	}

	public delegate void iGCellClickEventHandler(object sender, iGCellClickEventArgs e);

	/// <summary>
	/// Reports a double click on a cell.
	/// </summary>
	public class iGCellDoubleClickEventArgs: EventArgs
	{
		public readonly int RowIndex;
		public readonly int ColIndex;
		public readonly Rectangle Bounds;
		public readonly iGElemControl ElemControl;
		/// <summary>Cleared by a handler to stop the default processing (for example starting an edit).</summary>
		public bool DoDefault = true;

		public iGCellDoubleClickEventArgs(int rowIndex, int colIndex, Rectangle bounds, iGElemControl elemControl)
		{
			RowIndex = rowIndex;
			ColIndex = colIndex;
			Bounds = bounds;
			ElemControl = elemControl;
		}
	}

	public delegate void iGCellDoubleClickEventHandler(object sender, iGCellDoubleClickEventArgs e);

	/// <summary>
	/// Reports a click on the ellipsis button of a cell.
	/// </summary>
	public class iGEllipsisButtonClickEventArgs: EventArgs
	{
		public readonly int RowIndex;
		public readonly int ColIndex;

		public iGEllipsisButtonClickEventArgs(int rowIndex, int colIndex)
		{
			RowIndex = rowIndex;
			ColIndex = colIndex;
		}
	}

	public delegate void iGEllipsisButtonClickEventHandler(object sender, iGEllipsisButtonClickEventArgs e);

	/// <summary>
	/// Reports that the user started to drag a cell with the mouse.
	/// </summary>
	public class iGStartDragCellEventArgs: EventArgs
	{
		public readonly int RowIndex;
		public readonly int ColIndex;
		public readonly MouseButtons Button;
		public readonly Point MousePos;
		public readonly Keys ModifierKeys;

		public iGStartDragCellEventArgs(int rowIndex, int colIndex, MouseButtons button, Point mousePos,
			Keys modifierKeys)
		{
			RowIndex = rowIndex;
			ColIndex = colIndex;
			Button = button;
			MousePos = mousePos;
			ModifierKeys = modifierKeys;
		}
	}

	public delegate void iGStartDragCellEventHandler(object sender, iGStartDragCellEventArgs e);

	/// <summary>
	/// Reports the range of cells being selected by dragging the mouse.
	/// </summary>
	public class iGDragSelectRangeChangeEventArgs: EventArgs
	{
		public readonly int StartRowIndex;
		public readonly int StartColIndex;
		public readonly int EndRowIndex;
		public readonly int EndColIndex;

		public iGDragSelectRangeChangeEventArgs(int startRowIndex, int startColIndex, int endRowIndex, int endColIndex)
		{
			StartRowIndex = startRowIndex;
			StartColIndex = startColIndex;
			EndRowIndex = endRowIndex;
			EndColIndex = endColIndex;
		}
	}

	public delegate void iGDragSelectRangeChangeEventHandler(object sender, iGDragSelectRangeChangeEventArgs e);

	/// <summary>
	/// Reports the start or the end of selecting cells by dragging the mouse.
	/// </summary>
	public class iGDragSelectStartEndEventArgs: EventArgs
	{
		public readonly int StartRowIndex;
		public readonly int StartColIndex;
		public readonly int EndRowIndex;
		public readonly int EndColIndex;
		/// <summary>Cleared by a handler to stop the grid from selecting the range.</summary>
		public bool DoDefault = true;

		public iGDragSelectStartEndEventArgs(int startRowIndex, int startColIndex, int endRowIndex, int endColIndex)
		{
			StartRowIndex = startRowIndex;
			StartColIndex = startColIndex;
			EndRowIndex = endRowIndex;
			EndColIndex = endColIndex;
		}
	}

	public delegate void iGDragSelectStartEndEventHandler(object sender, iGDragSelectStartEndEventArgs e);

	#endregion

	#region Column headers

	/// <summary>
	/// Reports that the mouse pointer entered or left a column header.
	/// </summary>
	public class iGColHdrMouseEnterLeaveEventArgs: EventArgs
	{
		public readonly int RowIndex;
		public readonly int ColIndex;
		public readonly iGColHdrKind Kind;
		public readonly Rectangle Bounds;

		public iGColHdrMouseEnterLeaveEventArgs(int rowIndex, int colIndex, iGColHdrKind kind, Rectangle bounds)
		{
			RowIndex = rowIndex;
			ColIndex = colIndex;
			Kind = kind;
			Bounds = bounds;
		}
	}

	public delegate void iGColHdrMouseEnterLeaveEventHandler(object sender, iGColHdrMouseEnterLeaveEventArgs e);

	/// <summary>
	/// Reports a mouse move over a column header.
	/// </summary>
	public class iGColHdrMouseMoveEventArgs: EventArgs
	{
		public readonly int RowIndex;
		public readonly int ColIndex;
		public readonly iGColHdrKind Kind;
		public readonly MouseButtons Button;
		public readonly Rectangle Bounds;
		public readonly Point MousePos;
		public readonly Keys ModifierKeys;
		public readonly iGElemControl ElemControl;

		public iGColHdrMouseMoveEventArgs(int rowIndex, int colIndex, iGColHdrKind kind, MouseButtons button,
			Rectangle bounds, Point mousePos, Keys modifierKeys, iGElemControl elemControl)
		{
			RowIndex = rowIndex;
			ColIndex = colIndex;
			Kind = kind;
			Button = button;
			Bounds = bounds;
			MousePos = mousePos;
			ModifierKeys = modifierKeys;
			ElemControl = elemControl;
		}
	}

	public delegate void iGColHdrMouseMoveEventHandler(object sender, iGColHdrMouseMoveEventArgs e);

	/// <summary>
	/// Reports a mouse button pressed over a column header.
	/// </summary>
	public class iGColHdrMouseDownEventArgs: EventArgs
	{
		public readonly int RowIndex;
		public readonly int ColIndex;
		public readonly iGColHdrKind Kind;
		public readonly MouseButtons Button;
		public readonly Rectangle Bounds;
		public readonly Point MousePos;
		public readonly Keys ModifierKeys;
		public readonly iGElemControl ElemControl;
		/// <summary>Cleared by a handler to stop the default processing (sorting, dragging, resizing).</summary>
		public bool DoDefault = true;

		public iGColHdrMouseDownEventArgs(int rowIndex, int colIndex, iGColHdrKind kind, MouseButtons button,
			Rectangle bounds, Point mousePos, Keys modifierKeys, iGElemControl elemControl)
		{
			RowIndex = rowIndex;
			ColIndex = colIndex;
			Kind = kind;
			Button = button;
			Bounds = bounds;
			MousePos = mousePos;
			ModifierKeys = modifierKeys;
			ElemControl = elemControl;
		}
	}

	public delegate void iGColHdrMouseDownEventHandler(object sender, iGColHdrMouseDownEventArgs e);

	/// <summary>
	/// Reports a mouse button released over a column header.
	/// </summary>
	public class iGColHdrMouseUpEventArgs: EventArgs
	{
		public readonly int RowIndex;
		public readonly int ColIndex;
		public readonly iGColHdrKind Kind;
		public readonly MouseButtons Button;
		public readonly Rectangle Bounds;
		public readonly Point MousePos;
		public readonly Keys ModifierKeys;
		public readonly iGElemControl ElemControl;

		public iGColHdrMouseUpEventArgs(int rowIndex, int colIndex, iGColHdrKind kind, MouseButtons button,
			Rectangle bounds, Point mousePos, Keys modifierKeys, iGElemControl elemControl)
		{
			RowIndex = rowIndex;
			ColIndex = colIndex;
			Kind = kind;
			Button = button;
			Bounds = bounds;
			MousePos = mousePos;
			ModifierKeys = modifierKeys;
			ElemControl = elemControl;
		}
	}

	public delegate void iGColHdrMouseUpEventHandler(object sender, iGColHdrMouseUpEventArgs e);

	/// <summary>
	/// Reports a click on a column header.
	/// </summary>
	public class iGColHdrClickEventArgs: EventArgs
	{
		public readonly int RowIndex;
		public readonly int ColIndex;
		public readonly iGColHdrKind Kind;
		public readonly Rectangle Bounds;
		public readonly Keys ModifierKeys;
		public readonly iGElemControl ElemControl;
		/// <summary>Cleared by a handler to stop the default processing (sorting by the column).</summary>
		public bool DoDefault = true;

		public iGColHdrClickEventArgs(int rowIndex, int colIndex, iGColHdrKind kind, Rectangle bounds,
			Keys modifierKeys, iGElemControl elemControl)
		{
			RowIndex = rowIndex;
			ColIndex = colIndex;
			Kind = kind;
			Bounds = bounds;
			ModifierKeys = modifierKeys;
			ElemControl = elemControl;
		}
	}

	public delegate void iGColHdrClickEventHandler(object sender, iGColHdrClickEventArgs e);

	/// <summary>
	/// Reports a double click on a column header.
	/// </summary>
	public class iGColHdrDoubleClickEventArgs: EventArgs
	{
		public readonly int RowIndex;
		public readonly int ColIndex;
		public readonly iGColHdrKind Kind;
		public readonly Rectangle Bounds;

		public iGColHdrDoubleClickEventArgs(int rowIndex, int colIndex, iGColHdrKind kind, Rectangle bounds)
		{
			RowIndex = rowIndex;
			ColIndex = colIndex;
			Kind = kind;
			Bounds = bounds;
		}
	}

	public delegate void iGColHdrDoubleClickEventHandler(object sender, iGColHdrDoubleClickEventArgs e);

	/// <summary>
	/// Reports a click on the X button of a column header in the group box.
	/// </summary>
	public class iGColHdrXButtonClickEventArgs: EventArgs
	{
		public readonly int RowIndex;
		public readonly int ColIndex;
		/// <summary>Cleared by a handler to stop the default processing (ungrouping the column).</summary>
		public bool DoDefault = true;

		public iGColHdrXButtonClickEventArgs(int rowIndex, int colIndex)
		{
			RowIndex = rowIndex;
			ColIndex = colIndex;
		}
	}

	public delegate void iGColHdrXButtonClickEventHandler(object sender, iGColHdrXButtonClickEventArgs e);

	/// <summary>
	/// Reports that the user started to drag a column header.
	/// </summary>
	public class iGColHdrStartDragEventArgs: EventArgs
	{
		public readonly int RowIndex;
		public readonly int ColIndex;
		/// <summary>Cleared by a handler to forbid the drag.</summary>
		public bool DoDefault = true;

		public iGColHdrStartDragEventArgs(int rowIndex, int colIndex)
		{
			RowIndex = rowIndex;
			ColIndex = colIndex;
		}
	}

	public delegate void iGColHdrStartDragEventHandler(object sender, iGColHdrStartDragEventArgs e);

	/// <summary>
	/// Reports where a dragged column header is over or was dropped. NewOrder is the column order
	/// the column gets, or its position in the group box when ToGroupBox is true.
	/// </summary>
	public class iGColHdrEndDragEventArgs: EventArgs
	{
		public readonly int RowIndex;
		public readonly int ColIndex;
		public readonly int NewOrder;
		public readonly bool ToGroupBox;
		/// <summary>Cleared by a handler to forbid the move.</summary>
		public bool DoDefault = true;

		public iGColHdrEndDragEventArgs(int rowIndex, int colIndex, int newOrder, bool toGroupBox)
		{
			RowIndex = rowIndex;
			ColIndex = colIndex;
			NewOrder = newOrder;
			ToGroupBox = toGroupBox;
		}
	}

	public delegate void iGColHdrEndDragEventHandler(object sender, iGColHdrEndDragEventArgs e);

	/// <summary>
	/// Reports a double click on the divider at the right of a column header.
	/// </summary>
	public class iGColDividerDoubleClickEventArgs: EventArgs
	{
		public readonly int RowIndex;
		public readonly int ColIndex;
		/// <summary>Cleared by a handler to stop the column from being sized to its contents.</summary>
		public bool DoDefault = true;

		public iGColDividerDoubleClickEventArgs(int rowIndex, int colIndex)
		{
			RowIndex = rowIndex;
			ColIndex = colIndex;
		}
	}

	public delegate void iGColDividerDoubleClickEventHandler(object sender, iGColDividerDoubleClickEventArgs e);

	/// <summary>
	/// Reports the width of a column while the user resizes it.
	/// </summary>
	public class iGColWidthEventArgs: EventArgs
	{
		public readonly int RowIndex;
		public readonly int ColIndex;
		public readonly int Width;

		public iGColWidthEventArgs(int rowIndex, int colIndex, int width)
		{
			RowIndex = rowIndex;
			ColIndex = colIndex;
			Width = width;
		}
	}

	public delegate void iGColWidthEventHandler(object sender, iGColWidthEventArgs e);

	#endregion

	#region Row headers

	/// <summary>
	/// Reports that the mouse pointer entered or left a row header.
	/// </summary>
	public class iGRowHdrMouseEnterLeaveEventArgs: EventArgs
	{
		public readonly int RowIndex;
		public readonly Rectangle Bounds;

		public iGRowHdrMouseEnterLeaveEventArgs(int rowIndex, Rectangle bounds)
		{
			RowIndex = rowIndex;
			Bounds = bounds;
		}
	}

	public delegate void iGRowHdrMouseEnterLeaveEventHandler(object sender, iGRowHdrMouseEnterLeaveEventArgs e);

	/// <summary>
	/// Reports a mouse move over a row header.
	/// </summary>
	public class iGRowHdrMouseMoveEventArgs: EventArgs
	{
		public readonly int RowIndex;
		public readonly MouseButtons Button;
		public readonly Rectangle Bounds;
		public readonly Point MousePos;

		public iGRowHdrMouseMoveEventArgs(int rowIndex, MouseButtons button, Rectangle bounds, Point mousePos)
		{
			RowIndex = rowIndex;
			Button = button;
			Bounds = bounds;
			MousePos = mousePos;
		}
	}

	public delegate void iGRowHdrMouseMoveEventHandler(object sender, iGRowHdrMouseMoveEventArgs e);

	/// <summary>
	/// Reports a mouse button pressed over a row header.
	/// </summary>
	public class iGRowHdrMouseDownEventArgs: EventArgs
	{
		public readonly int RowIndex;
		public readonly MouseButtons Button;
		public readonly Rectangle Bounds;
		public readonly Point MousePos;
		public readonly Keys ModifierKeys;
		/// <summary>Cleared by a handler to stop the default processing (selecting the row).</summary>
		public bool DoDefault = true;

		public iGRowHdrMouseDownEventArgs(int rowIndex, MouseButtons button, Rectangle bounds, Point mousePos,
			Keys modifierKeys)
		{
			RowIndex = rowIndex;
			Button = button;
			Bounds = bounds;
			MousePos = mousePos;
			ModifierKeys = modifierKeys;
		}
	}

	public delegate void iGRowHdrMouseDownEventHandler(object sender, iGRowHdrMouseDownEventArgs e);

	/// <summary>
	/// Reports a mouse button released over a row header.
	/// </summary>
	public class iGRowHdrMouseUpEventArgs: EventArgs
	{
		public readonly int RowIndex;
		public readonly MouseButtons Button;
		public readonly Rectangle Bounds;
		public readonly Point MousePos;
		public readonly Keys ModifierKeys;
		/// <summary>Cleared by a handler to stop the default processing.</summary>
		public bool DoDefault = true;

		public iGRowHdrMouseUpEventArgs(int rowIndex, MouseButtons button, Rectangle bounds, Point mousePos,
			Keys modifierKeys)
		{
			RowIndex = rowIndex;
			Button = button;
			Bounds = bounds;
			MousePos = mousePos;
			ModifierKeys = modifierKeys;
		}
	}

	public delegate void iGRowHdrMouseUpEventHandler(object sender, iGRowHdrMouseUpEventArgs e);

	/// <summary>
	/// Reports a click on a row header.
	/// </summary>
	public class iGRowHdrClickEventArgs: EventArgs
	{
		public readonly int RowIndex;
		public readonly Rectangle Bounds;
		public readonly Keys ModifierKeys;

		public iGRowHdrClickEventArgs(int rowIndex, Rectangle bounds, Keys modifierKeys)
		{
			RowIndex = rowIndex;
			Bounds = bounds;
			ModifierKeys = modifierKeys;
		}
	}

	public delegate void iGRowHdrClickEventHandler(object sender, iGRowHdrClickEventArgs e);

	/// <summary>
	/// Reports a double click on a row header.
	/// </summary>
	public class iGRowHdrDoubleClickEventArgs: EventArgs
	{
		public readonly int RowIndex;
		public readonly Rectangle Bounds;

		public iGRowHdrDoubleClickEventArgs(int rowIndex, Rectangle bounds)
		{
			RowIndex = rowIndex;
			Bounds = bounds;
		}
	}

	public delegate void iGRowHdrDoubleClickEventHandler(object sender, iGRowHdrDoubleClickEventArgs e);

	/// <summary>
	/// Asks whether and within which limits the user may resize a row. A negative MinHeight or
	/// MaxHeight means no limit.
	/// </summary>
	public class iGRequestRowResizeEventArgs: EventArgs
	{
		public readonly int RowIndex;
		public bool AllowResizing = true;
		public int MinHeight = -1;
		public int MaxHeight = -1;

		public iGRequestRowResizeEventArgs(int rowIndex)
		{
			RowIndex = rowIndex;
		}
	}

	public delegate void iGRequestRowResizeEventHandler(object sender, iGRequestRowResizeEventArgs e);

	/// <summary>
	/// Reports the height of a row while the user resizes it.
	/// </summary>
	public class iGRowHeightEventArgs: EventArgs
	{
		public readonly int RowIndex;
		public readonly int Height;

		public iGRowHeightEventArgs(int rowIndex, int height)
		{
			RowIndex = rowIndex;
			Height = height;
		}
	}

	public delegate void iGRowHeightEventHandler(object sender, iGRowHeightEventArgs e);

	/// <summary>
	/// Reports a double click on the divider below a row header.
	/// </summary>
	public class iGRowDividerDoubleClickEventArgs: EventArgs
	{
		public readonly int RowIndex;
		/// <summary>Cleared by a handler to stop the row from being sized to its contents.</summary>
		public bool DoDefault = true;

		public iGRowDividerDoubleClickEventArgs(int rowIndex)
		{
			RowIndex = rowIndex;
		}
	}

	public delegate void iGRowDividerDoubleClickEventHandler(object sender, iGRowDividerDoubleClickEventArgs e);

	#endregion

	#region Footer cells

	/// <summary>
	/// Reports that the mouse pointer entered or left a footer cell.
	/// </summary>
	public class iGFooterCellMouseEnterLeaveEventArgs: EventArgs
	{
		public readonly int RowIndex;
		public readonly int ColIndex;
		public readonly iGFooterCellKind Kind;
		public readonly Rectangle Bounds;

		public iGFooterCellMouseEnterLeaveEventArgs(int rowIndex, int colIndex, iGFooterCellKind kind, Rectangle bounds)
		{
			RowIndex = rowIndex;
			ColIndex = colIndex;
			Kind = kind;
			Bounds = bounds;
		}
	}

	public delegate void iGFooterCellMouseEnterLeaveEventHandler(object sender, iGFooterCellMouseEnterLeaveEventArgs e);

	/// <summary>
	/// Reports a mouse move over a footer cell.
	/// </summary>
	public class iGFooterCellMouseMoveEventArgs: EventArgs
	{
		public readonly int RowIndex;
		public readonly int ColIndex;
		public readonly iGFooterCellKind Kind;
		public readonly MouseButtons Button;
		public readonly Rectangle Bounds;
		public readonly Point MousePos;
		public readonly Keys ModifierKeys;

		public iGFooterCellMouseMoveEventArgs(int rowIndex, int colIndex, iGFooterCellKind kind, MouseButtons button,
			Rectangle bounds, Point mousePos, Keys modifierKeys)
		{
			RowIndex = rowIndex;
			ColIndex = colIndex;
			Kind = kind;
			Button = button;
			Bounds = bounds;
			MousePos = mousePos;
			ModifierKeys = modifierKeys;
		}
	}

	public delegate void iGFooterCellMouseMoveEventHandler(object sender, iGFooterCellMouseMoveEventArgs e);

	/// <summary>
	/// Reports a mouse button pressed over a footer cell.
	/// </summary>
	public class iGFooterCellMouseDownEventArgs: EventArgs
	{
		public readonly int RowIndex;
		public readonly int ColIndex;
		public readonly iGFooterCellKind Kind;
		public readonly MouseButtons Button;
		public readonly Rectangle Bounds;
		public readonly Point MousePos;
		public readonly Keys ModifierKeys;

		public iGFooterCellMouseDownEventArgs(int rowIndex, int colIndex, iGFooterCellKind kind, MouseButtons button,
			Rectangle bounds, Point mousePos, Keys modifierKeys)
		{
			RowIndex = rowIndex;
			ColIndex = colIndex;
			Kind = kind;
			Button = button;
			Bounds = bounds;
			MousePos = mousePos;
			ModifierKeys = modifierKeys;
		}
	}

	public delegate void iGFooterCellMouseDownEventHandler(object sender, iGFooterCellMouseDownEventArgs e);

	/// <summary>
	/// Reports a mouse button released over a footer cell.
	/// </summary>
	public class iGFooterCellMouseUpEventArgs: EventArgs
	{
		public readonly int RowIndex;
		public readonly int ColIndex;
		public readonly iGFooterCellKind Kind;
		public readonly MouseButtons Button;
		public readonly Rectangle Bounds;
		public readonly Point MousePos;
		public readonly Keys ModifierKeys;

		public iGFooterCellMouseUpEventArgs(int rowIndex, int colIndex, iGFooterCellKind kind, MouseButtons button,
			Rectangle bounds, Point mousePos, Keys modifierKeys)
		{
			RowIndex = rowIndex;
			ColIndex = colIndex;
			Kind = kind;
			Button = button;
			Bounds = bounds;
			MousePos = mousePos;
			ModifierKeys = modifierKeys;
		}
	}

	public delegate void iGFooterCellMouseUpEventHandler(object sender, iGFooterCellMouseUpEventArgs e);

	/// <summary>
	/// Reports a click on a footer cell.
	/// </summary>
	public class iGFooterCellClickEventArgs: EventArgs
	{
		public readonly int RowIndex;
		public readonly int ColIndex;
		public readonly iGFooterCellKind Kind;
		public readonly Rectangle Bounds;
		public readonly Keys ModifierKeys;

		public iGFooterCellClickEventArgs(int rowIndex, int colIndex, iGFooterCellKind kind, Rectangle bounds,
			Keys modifierKeys)
		{
			RowIndex = rowIndex;
			ColIndex = colIndex;
			Kind = kind;
			Bounds = bounds;
			ModifierKeys = modifierKeys;
		}
	}

	public delegate void iGFooterCellClickEventHandler(object sender, iGFooterCellClickEventArgs e);

	/// <summary>
	/// Reports a double click on a footer cell.
	/// </summary>
	public class iGFooterCellDoubleClickEventArgs: EventArgs
	{
		public readonly int RowIndex;
		public readonly int ColIndex;
		public readonly iGFooterCellKind Kind;
		public readonly Rectangle Bounds;

		public iGFooterCellDoubleClickEventArgs(int rowIndex, int colIndex, iGFooterCellKind kind, Rectangle bounds)
		{
			RowIndex = rowIndex;
			ColIndex = colIndex;
			Kind = kind;
			Bounds = bounds;
		}
	}

	public delegate void iGFooterCellDoubleClickEventHandler(object sender, iGFooterCellDoubleClickEventArgs e);

	#endregion
}
