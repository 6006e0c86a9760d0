using System;
using System.Drawing;
using System.Windows.Forms;

namespace EvteRio.Windows.iGridLib
{
	// Event arguments of the custom draw events and of the dynamic contents and formatting events.
	// Column indexes are those the user sees (the grid's internal index minus 1). The members a
	// handler may change are plain fields; the grid reads them back after raising the event.

	#region Custom drawing of cells, headers and footer cells

	/// <summary>
	/// Lets a handler draw the background or the foreground of a cell.
	/// </summary>
	public class iGCustomDrawCellEventArgs: EventArgs
	{
		public readonly int RowIndex;
		public readonly int ColIndex;
		public readonly Graphics Graphics;
		public readonly Rectangle Bounds;
		public readonly iGControlState State;
		/// <summary>Whether the cell is drawn as selected.</summary>
		public readonly bool Selected;
		/// <summary>Whether the cell is drawn as part of a selected row.</summary>
		public readonly bool RowSelected;
		/// <summary>Whether the grid is drawn for a printer.</summary>
		public readonly bool AdjustForPrinter;

		public iGCustomDrawCellEventArgs(int rowIndex, int colIndex, Graphics g, Rectangle bounds,
			iGControlState state, bool selected, bool rowSelected, bool adjustForPrinter)
		{
			RowIndex = rowIndex;
			ColIndex = colIndex;
			Graphics = g;
			Bounds = bounds;
			State = state;
			Selected = selected;
			RowSelected = rowSelected;
			AdjustForPrinter = adjustForPrinter;
		}
	}

	public delegate void iGCustomDrawCellEventHandler(object sender, iGCustomDrawCellEventArgs e);

	/// <summary>
	/// Lets a handler draw the background or the foreground of a column header.
	/// </summary>
	public class iGCustomDrawColHdrEventArgs: EventArgs
	{
		public readonly int RowIndex;
		public readonly int ColIndex;
		public readonly Graphics Graphics;
		public readonly Rectangle Bounds;
		public readonly iGControlState State;
		/// <summary>Whether the grid is drawn for a printer.</summary>
		public readonly bool AdjustForPrinter;

		public iGCustomDrawColHdrEventArgs(int rowIndex, int colIndex, Graphics g, Rectangle bounds,
			iGControlState state, bool adjustForPrinter)
		{
			RowIndex = rowIndex;
			ColIndex = colIndex;
			Graphics = g;
			Bounds = bounds;
			State = state;
			AdjustForPrinter = adjustForPrinter;
		}
	}

	public delegate void iGCustomDrawColHdrEventHandler(object sender, iGCustomDrawColHdrEventArgs e);

	/// <summary>
	/// Lets a handler draw the background or the foreground of a footer cell.
	/// </summary>
	public class iGCustomDrawFooterCellEventArgs: EventArgs
	{
		public readonly int RowIndex;
		public readonly int ColIndex;
		public readonly Graphics Graphics;
		public readonly Rectangle Bounds;
		public readonly iGControlState State;
		/// <summary>Whether the grid is drawn for a printer.</summary>
		public readonly bool AdjustForPrinter;

		public iGCustomDrawFooterCellEventArgs(int rowIndex, int colIndex, Graphics g, Rectangle bounds,
			iGControlState state, bool adjustForPrinter)
		{
			RowIndex = rowIndex;
			ColIndex = colIndex;
			Graphics = g;
			Bounds = bounds;
			State = state;
			AdjustForPrinter = adjustForPrinter;
		}
	}

	public delegate void iGCustomDrawFooterCellEventHandler(object sender, iGCustomDrawFooterCellEventArgs e);

	/// <summary>
	/// Asks for the width of a custom-drawn cell's contents; Height is the height available.
	/// </summary>
	public class iGCustomDrawCellGetWidthEventArgs: EventArgs
	{
		public readonly int RowIndex;
		public readonly int ColIndex;
		public readonly int Height;
		public int Width;

		public iGCustomDrawCellGetWidthEventArgs(int rowIndex, int colIndex, int height)
		{
			RowIndex = rowIndex;
			ColIndex = colIndex;
			Height = height;
		}
	}

	public delegate void iGCustomDrawCellGetWidthEventHandler(object sender, iGCustomDrawCellGetWidthEventArgs e);

	/// <summary>
	/// Asks for the height of a custom-drawn cell's contents; Width is the width available.
	/// </summary>
	public class iGCustomDrawCellGetHeightEventArgs: EventArgs
	{
		public readonly int RowIndex;
		public readonly int ColIndex;
		public readonly int Width;
		public int Height;

		public iGCustomDrawCellGetHeightEventArgs(int rowIndex, int colIndex, int width)
		{
			RowIndex = rowIndex;
			ColIndex = colIndex;
			Width = width;
		}
	}

	public delegate void iGCustomDrawCellGetHeightEventHandler(object sender, iGCustomDrawCellGetHeightEventArgs e);

	/// <summary>
	/// Asks for the width of a custom-drawn column header's contents; Height is the height available.
	/// </summary>
	public class iGCustomDrawColHdrGetWidthEventArgs: EventArgs
	{
		public readonly int RowIndex;
		public readonly int ColIndex;
		public readonly int Height;
		public int Width;

		public iGCustomDrawColHdrGetWidthEventArgs(int rowIndex, int colIndex, int height)
		{
			RowIndex = rowIndex;
			ColIndex = colIndex;
			Height = height;
		}
	}

	public delegate void iGCustomDrawColHdrGetWidthEventHandler(object sender, iGCustomDrawColHdrGetWidthEventArgs e);

	/// <summary>
	/// Asks for the height of a custom-drawn column header's contents; Width is the width available.
	/// </summary>
	public class iGCustomDrawColHdrGetHeightEventArgs: EventArgs
	{
		public readonly int RowIndex;
		public readonly int ColIndex;
		public readonly int Width;
		public int Height;

		public iGCustomDrawColHdrGetHeightEventArgs(int rowIndex, int colIndex, int width)
		{
			RowIndex = rowIndex;
			ColIndex = colIndex;
			Width = width;
		}
	}

	public delegate void iGCustomDrawColHdrGetHeightEventHandler(object sender, iGCustomDrawColHdrGetHeightEventArgs e);

	/// <summary>
	/// Asks for the width of a custom-drawn footer cell's contents; Height is the height available.
	/// </summary>
	public class iGCustomDrawFooterCellGetWidthEventArgs: EventArgs
	{
		public readonly int RowIndex;
		public readonly int ColIndex;
		public readonly int Height;
		public int Width;

		public iGCustomDrawFooterCellGetWidthEventArgs(int rowIndex, int colIndex, int height)
		{
			RowIndex = rowIndex;
			ColIndex = colIndex;
			Height = height;
		}
	}

	public delegate void iGCustomDrawFooterCellGetWidthEventHandler(object sender, iGCustomDrawFooterCellGetWidthEventArgs e);

	/// <summary>
	/// Asks for the height of a custom-drawn footer cell's contents; Width is the width available.
	/// </summary>
	public class iGCustomDrawFooterCellGetHeightEventArgs: EventArgs
	{
		public readonly int RowIndex;
		public readonly int ColIndex;
		public readonly int Width;
		public int Height;

		public iGCustomDrawFooterCellGetHeightEventArgs(int rowIndex, int colIndex, int width)
		{
			RowIndex = rowIndex;
			ColIndex = colIndex;
			Width = width;
		}
	}

	public delegate void iGCustomDrawFooterCellGetHeightEventHandler(object sender, iGCustomDrawFooterCellGetHeightEventArgs e);

	/// <summary>
	/// Lets a handler draw the footer's part of the row header column.
	/// </summary>
	public class iGCustomDrawFooterRowHdrEventArgs: EventArgs
	{
		public readonly Graphics Graphics;
		public readonly Rectangle Bounds;

		public iGCustomDrawFooterRowHdrEventArgs(Graphics g, Rectangle bounds)
		{
			Graphics = g;
			Bounds = bounds;
		}
	}

	public delegate void iGCustomDrawFooterRowHdrEventHandler(object sender, iGCustomDrawFooterRowHdrEventArgs e);

	/// <summary>
	/// Lets a handler draw the background of a cell's ellipsis button or its foreground; clearing
	/// DoDefault stops the grid from drawing that part itself.
	/// </summary>
	public class iGCustomDrawEllipsisButtonEventArgs: EventArgs
	{
		public readonly int RowIndex;
		public readonly int ColIndex;
		public readonly Graphics Graphics;
		public readonly Rectangle Bounds;
		public readonly iGControlState State;
		public bool DoDefault = true;

		public iGCustomDrawEllipsisButtonEventArgs(int rowIndex, int colIndex, Graphics g, Rectangle bounds,
			iGControlState state)
		{
			RowIndex = rowIndex;
			ColIndex = colIndex;
			Graphics = g;
			Bounds = bounds;
			State = state;
		}
	}

	public delegate void iGCustomDrawEllipsisButtonEventHandler(object sender, iGCustomDrawEllipsisButtonEventArgs e);

	/// <summary>
	/// Lets a handler draw on the grid control itself (its background, or over everything after
	/// the grid has painted).
	/// </summary>
	public class iGCustomDrawControlEventArgs: EventArgs
	{
		public readonly Graphics Graphics;
		public readonly Rectangle ClipRectangle;

		public iGCustomDrawControlEventArgs(Graphics g, Rectangle clipRectangle)
		{
			Graphics = g;
			ClipRectangle = clipRectangle;
		}
	}

	public delegate void iGCustomDrawControlEventHandler(object sender, iGCustomDrawControlEventArgs e);

	/// <summary>
	/// Lets a handler draw the square of a row's level indent at Level; clearing DoDefault stops
	/// the grid from drawing it.
	/// </summary>
	public class iGCustomDrawLevelIndentPartEventArgs: EventArgs
	{
		public readonly int RowIndex;
		public readonly int Level;
		public readonly Graphics Graphics;
		public readonly Rectangle Bounds;
		public bool DoDefault = true;

		public iGCustomDrawLevelIndentPartEventArgs(int rowIndex, int level, Graphics g, Rectangle bounds)
		{
			RowIndex = rowIndex;
			Level = level;
			Graphics = g;
			Bounds = bounds;
		}
	}

	public delegate void iGCustomDrawLevelIndentPartEventHandler(object sender, iGCustomDrawLevelIndentPartEventArgs e);

	#endregion

	#region Row header

	/// <summary>
	/// Lets a handler supply the background color of a row header.
	/// </summary>
	public class iGRowHdrDynamicColorEventArgs: EventArgs
	{
		public readonly int RowIndex;
		public readonly iGControlState State;
		public readonly bool Selected;
		public Color Color;

		public iGRowHdrDynamicColorEventArgs(int rowIndex, iGControlState state, bool selected, Color color)
		{
			RowIndex = rowIndex;
			State = state;
			Selected = selected;
			Color = color;
		}
	}

	public delegate void iGRowHdrDynamicColorEventHandler(object sender, iGRowHdrDynamicColorEventArgs e);

	/// <summary>
	/// Lets a handler draw the background of a row header; clearing DoDefault stops the grid from
	/// drawing it.
	/// </summary>
	public class iGCustomDrawRowHdrBackgroundEventArgs: EventArgs
	{
		public readonly int RowIndex;
		public readonly Graphics Graphics;
		public readonly Rectangle Bounds;
		public readonly iGControlState State;
		public readonly bool Selected;
		public bool DoDefault = true;

		public iGCustomDrawRowHdrBackgroundEventArgs(int rowIndex, Graphics g, Rectangle bounds,
			iGControlState state, bool selected)
		{
			RowIndex = rowIndex;
			Graphics = g;
			Bounds = bounds;
			State = state;
			Selected = selected;
		}
	}

	public delegate void iGCustomDrawRowHdrBackgroundEventHandler(object sender, iGCustomDrawRowHdrBackgroundEventArgs e);

	/// <summary>
	/// Lets a handler draw the glyph and custom areas of a row header; clearing DoDefault stops the
	/// grid from drawing the glyph.
	/// </summary>
	public class iGCustomDrawRowHdrForegroundEventArgs: EventArgs
	{
		public readonly int RowIndex;
		public readonly Graphics Graphics;
		public readonly Rectangle GlyphAreaBounds;
		public readonly Rectangle CustomAreaBounds;
		public readonly iGControlState State;
		public readonly bool Selected;
		public bool DoDefault = true;

		public iGCustomDrawRowHdrForegroundEventArgs(int rowIndex, Graphics g, Rectangle glyphAreaBounds,
			Rectangle customAreaBounds, iGControlState state, bool selected)
		{
			RowIndex = rowIndex;
			Graphics = g;
			GlyphAreaBounds = glyphAreaBounds;
			CustomAreaBounds = customAreaBounds;
			State = state;
			Selected = selected;
		}
	}

	public delegate void iGCustomDrawRowHdrForegroundEventHandler(object sender, iGCustomDrawRowHdrForegroundEventArgs e);

	/// <summary>
	/// Asks for the widths of a row header's glyph and custom areas and whether the level indents
	/// count in the row header width.
	/// </summary>
	public class iGCustomDrawRowHdrGetWidthEventArgs: EventArgs
	{
		public readonly int RowIndex;
		public readonly Graphics Graphics;
		public int GlyphAreaWidth;
		public int CustomAreaWidth;
		public bool IncludeIndents = true;

		public iGCustomDrawRowHdrGetWidthEventArgs(int rowIndex, Graphics g, int glyphAreaWidth)
		{
			RowIndex = rowIndex;
			Graphics = g;
			GlyphAreaWidth = glyphAreaWidth;
		}
	}

	public delegate void iGCustomDrawRowHdrGetWidthEventHandler(object sender, iGCustomDrawRowHdrGetWidthEventArgs e);

	/// <summary>
	/// Asks for the heights of a row header's glyph and custom areas and whether the indents count
	/// in the row header height.
	/// </summary>
	public class iGCustomDrawRowHdrGetHeightEventArgs: EventArgs
	{
		public readonly int RowIndex;
		public readonly Graphics Graphics;
		public int GlyphAreaHeight;
		public int CustomAreaHeight;
		public bool IncludeIndents = true;

		public iGCustomDrawRowHdrGetHeightEventArgs(int rowIndex, Graphics g, int glyphAreaHeight)
		{
			RowIndex = rowIndex;
			Graphics = g;
			GlyphAreaHeight = glyphAreaHeight;
		}
	}

	public delegate void iGCustomDrawRowHdrGetHeightEventHandler(object sender, iGCustomDrawRowHdrGetHeightEventArgs e);

	/// <summary>
	/// Lets a handler move the tree button of a row vertically. ButtonHeight and the place of the
	/// button (PlaceY, PlaceHeight) are given for reference; only ButtonY is read back.
	/// </summary>
	public class iGAdjustTreeButtonLocationEventArgs: EventArgs
	{
		public int ButtonY;
		public readonly int ButtonHeight;
		public readonly int PlaceY;
		public readonly int PlaceHeight;

		public iGAdjustTreeButtonLocationEventArgs(int buttonY, int buttonHeight, int placeY, int placeHeight)
		{
			ButtonY = buttonY;
			ButtonHeight = buttonHeight;
			PlaceY = placeY;
			PlaceHeight = placeHeight;
		}
	}

	public delegate void iGAdjustTreeButtonLocationEventHandler(object sender, iGAdjustTreeButtonLocationEventArgs e);

	#endregion

	#region Dynamic contents and formatting

	/// <summary>
	/// Lets a handler change the text, image and check state a cell is drawn with.
	/// </summary>
	public class iGCellDynamicContentsEventArgs: EventArgs
	{
		public readonly int RowIndex;
		public readonly int ColIndex;
		public string Text;
		public int ImageIndex;
		public CheckState CheckState;

		public iGCellDynamicContentsEventArgs(int rowIndex, int colIndex, string text, int imageIndex,
			CheckState checkState)
		{
			RowIndex = rowIndex;
			ColIndex = colIndex;
			Text = text;
			ImageIndex = imageIndex;
			CheckState = checkState;
		}
	}

	public delegate void iGCellDynamicContentsEventHandler(object sender, iGCellDynamicContentsEventArgs e);

	/// <summary>
	/// Lets a handler change the text and image a footer cell is drawn with. Total is the cell's
	/// current summary total.
	/// </summary>
	public class iGFooterCellDynamicContentsEventArgs: EventArgs
	{
		public readonly int RowIndex;
		public readonly int ColIndex;
		public readonly decimal Total;
		public string Text;
		public int ImageIndex;

		public iGFooterCellDynamicContentsEventArgs(int rowIndex, int colIndex, decimal total, string text,
			int imageIndex)
		{
			RowIndex = rowIndex;
			ColIndex = colIndex;
			Total = total;
			Text = text;
			ImageIndex = imageIndex;
		}
	}

	public delegate void iGFooterCellDynamicContentsEventHandler(object sender, iGFooterCellDynamicContentsEventArgs e);

	/// <summary>
	/// Lets a handler change the colors and the font a cell is drawn with.
	/// </summary>
	public class iGCellDynamicFormattingEventArgs: EventArgs
	{
		public readonly int RowIndex;
		public readonly int ColIndex;
		public readonly bool Selected;
		public readonly bool RowSelected;
		public Color BackColor;
		public Color ForeColor;
		public Font Font;

		public iGCellDynamicFormattingEventArgs(int rowIndex, int colIndex, bool selected, bool rowSelected,
			Color backColor, Color foreColor, Font font)
		{
			RowIndex = rowIndex;
			ColIndex = colIndex;
			Selected = selected;
			RowSelected = rowSelected;
			BackColor = backColor;
			ForeColor = foreColor;
			Font = font;
		}
	}

	public delegate void iGCellDynamicFormattingEventHandler(object sender, iGCellDynamicFormattingEventArgs e);

	/// <summary>
	/// Lets a handler change the colors and the font a column header is drawn with.
	/// </summary>
	public class iGColHdrDynamicFormattingEventArgs: EventArgs
	{
		public readonly int RowIndex;
		public readonly int ColIndex;
		public readonly iGControlState State;
		public Color BackColor;
		public Color ForeColor;
		public Font Font;

		public iGColHdrDynamicFormattingEventArgs(int rowIndex, int colIndex, iGControlState state,
			Color backColor, Color foreColor, Font font)
		{
			RowIndex = rowIndex;
			ColIndex = colIndex;
			State = state;
			BackColor = backColor;
			ForeColor = foreColor;
			Font = font;
		}
	}

	public delegate void iGColHdrDynamicFormattingEventHandler(object sender, iGColHdrDynamicFormattingEventArgs e);

	/// <summary>
	/// Lets a handler change the colors and the font a footer cell is drawn with.
	/// </summary>
	public class iGFooterCellDynamicFormattingEventArgs: EventArgs
	{
		public readonly int RowIndex;
		public readonly int ColIndex;
		public Color BackColor;
		public Color ForeColor;
		public Font Font;

		public iGFooterCellDynamicFormattingEventArgs(int rowIndex, int colIndex, Color backColor,
			Color foreColor, Font font)
		{
			RowIndex = rowIndex;
			ColIndex = colIndex;
			BackColor = backColor;
			ForeColor = foreColor;
			Font = font;
		}
	}

	public delegate void iGFooterCellDynamicFormattingEventHandler(object sender, iGFooterCellDynamicFormattingEventArgs e);

	/// <summary>
	/// Lets a handler replace the string format a cell's text is drawn with.
	/// </summary>
	public class iGCellDynamicStringFormatEventArgs: EventArgs
	{
		public readonly int RowIndex;
		public readonly int ColIndex;
		public StringFormat StringFormat;

		public iGCellDynamicStringFormatEventArgs(int rowIndex, int colIndex, StringFormat stringFormat)
		{
			RowIndex = rowIndex;
			ColIndex = colIndex;
			StringFormat = stringFormat;
		}
	}

	public delegate void iGCellDynamicStringFormatEventHandler(object sender, iGCellDynamicStringFormatEventArgs e);

	/// <summary>
	/// Lets a handler replace the string format a footer cell's text is drawn with.
	/// </summary>
	public class iGFooterCellDynamicStringFormatEventArgs: EventArgs
	{
		public readonly int RowIndex;
		public readonly int ColIndex;
		public StringFormat StringFormat;

		public iGFooterCellDynamicStringFormatEventArgs(int rowIndex, int colIndex, StringFormat stringFormat)
		{
			RowIndex = rowIndex;
			ColIndex = colIndex;
			StringFormat = stringFormat;
		}
	}

	public delegate void iGFooterCellDynamicStringFormatEventHandler(object sender, iGFooterCellDynamicStringFormatEventArgs e);

	#endregion
}
