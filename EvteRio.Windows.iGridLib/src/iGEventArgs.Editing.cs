using System;
using System.Drawing;
using System.Windows.Forms;

namespace EvteRio.Windows.iGridLib
{
	// Event arguments of cell editing, of the column header drop-down lists and of the text box
	// the grid edits cells with. Column indexes are those the user sees (the grid's internal
	// index minus 1).

	#region Cell editing

	/// <summary>
	/// Raised before a cell enters edit mode. A handler may change the text the editor starts
	/// with, or clear DoDefault to stop the grid from editing the cell (for example to show its
	/// own editor). KeyChar is the character that started the edit, or '\0' if none.
	/// </summary>
	public class iGRequestEditEventArgs: EventArgs
	{
		public readonly int RowIndex;
		public readonly int ColIndex;
		public readonly char KeyChar;
		public string Text;
		public bool DoDefault = true;

		public iGRequestEditEventArgs(int rowIndex, int colIndex, char keyChar, string text)
		{
			RowIndex = rowIndex;
			ColIndex = colIndex;
			KeyChar = keyChar;
			Text = text;
		}
	}

	public delegate void iGRequestEditEventHandler(object sender, iGRequestEditEventArgs e);

	/// <summary>
	/// Raised before the edited text is stored in a cell. NewValue is the text converted to the
	/// cell's value type; Exception is the error of that conversion, or null. A handler may change
	/// NewValue, and sets Result to cancel the edit or to keep the editor open.
	/// </summary>
	public class iGBeforeCommitEditEventArgs: EventArgs
	{
		public readonly int RowIndex;
		public readonly int ColIndex;
		public readonly string NewText;
		public object NewValue;
		public readonly Exception Exception;
		public iGEditResult Result = iGEditResult.Proceed;

		public iGBeforeCommitEditEventArgs(int rowIndex, int colIndex, string newText, object newValue,
			Exception exception)
		{
			RowIndex = rowIndex;
			ColIndex = colIndex;
			NewText = newText;
			NewValue = newValue;
			Exception = exception;
		}
	}

	public delegate void iGBeforeCommitEditEventHandler(object sender, iGBeforeCommitEditEventArgs e);

	/// <summary>
	/// Reports that the edited value has been stored in a cell.
	/// </summary>
	public class iGAfterCommitEditEventArgs: EventArgs
	{
		public readonly int RowIndex;
		public readonly int ColIndex;

		public iGAfterCommitEditEventArgs(int rowIndex, int colIndex)
		{
			RowIndex = rowIndex;
			ColIndex = colIndex;
		}
	}

	public delegate void iGAfterCommitEditEventHandler(object sender, iGAfterCommitEditEventArgs e);

	/// <summary>
	/// Reports that editing a cell was cancelled.
	/// </summary>
	public class iGCancelEditEventArgs: EventArgs
	{
		public readonly int RowIndex;
		public readonly int ColIndex;

		public iGCancelEditEventArgs(int rowIndex, int colIndex)
		{
			RowIndex = rowIndex;
			ColIndex = colIndex;
		}
	}

	public delegate void iGCancelEditEventHandler(object sender, iGCancelEditEventArgs e);

	/// <summary>
	/// Asks for the drop-down control that suggests completions while a cell's text is edited.
	/// Control starts as the control the grid would use; a handler may replace it.
	/// </summary>
	public class iGRequestAutoCompleteControlEventArgs: EventArgs
	{
		public readonly int RowIndex;
		public readonly int ColIndex;
		public IiGDropDownControl Control;

		public iGRequestAutoCompleteControlEventArgs(int rowIndex, int colIndex, IiGDropDownControl control)
		{
			RowIndex = rowIndex;
			ColIndex = colIndex;
			Control = control;
		}
	}

	public delegate void iGRequestAutoCompleteControlEventHandler(object sender, iGRequestAutoCompleteControlEventArgs e);

	#endregion

	#region Column header drop-down lists

	/// <summary>
	/// Raised before the item chosen in a column header's drop-down list is accepted. A handler
	/// sets Result to cancel the choice.
	/// </summary>
	public class iGColHdrComboBeforeCommitEventArgs: EventArgs
	{
		public readonly int RowIndex;
		public readonly int ColIndex;
		public readonly object NewValue;
		public iGEditResult Result = iGEditResult.Proceed;

		public iGColHdrComboBeforeCommitEventArgs(int rowIndex, int colIndex, object newValue)
		{
			RowIndex = rowIndex;
			ColIndex = colIndex;
			NewValue = newValue;
		}
	}

	public delegate void iGColHdrComboBeforeCommitEventHandler(object sender, iGColHdrComboBeforeCommitEventArgs e);

	/// <summary>
	/// Reports the item chosen in a column header's drop-down list.
	/// </summary>
	public class iGColHdrComboAfterCommitEventArgs: EventArgs
	{
		public readonly int RowIndex;
		public readonly int ColIndex;
		public readonly object Value;

		public iGColHdrComboAfterCommitEventArgs(int rowIndex, int colIndex, object value)
		{
			RowIndex = rowIndex;
			ColIndex = colIndex;
			Value = value;
		}
	}

	public delegate void iGColHdrComboAfterCommitEventHandler(object sender, iGColHdrComboAfterCommitEventArgs e);

	/// <summary>
	/// Reports that a column header's drop-down list was closed without a choice.
	/// </summary>
	public class iGColHdrComboCancelEventArgs: EventArgs
	{
		public readonly int RowIndex;
		public readonly int ColIndex;

		public iGColHdrComboCancelEventArgs(int rowIndex, int colIndex)
		{
			RowIndex = rowIndex;
			ColIndex = colIndex;
		}
	}

	public delegate void iGColHdrComboCancelEventHandler(object sender, iGColHdrComboCancelEventArgs e);

	#endregion

	#region Text box editor

	/// <summary>
	/// An event of the text box that edits a cell, given with the cell it edits.
	/// </summary>
	public class iGTextBoxEventArgs: EventArgs
	{
		public readonly int RowIndex;
		public readonly int ColIndex;

		public iGTextBoxEventArgs(int rowIndex, int colIndex)
		{
			RowIndex = rowIndex;
			ColIndex = colIndex;
		}
	}

	public delegate void iGTextBoxEventHandler(object sender, iGTextBoxEventArgs e);

	/// <summary>
	/// Lets a handler filter a character before it is put into the edited text: setting Char to
	/// '\0' drops it, another value replaces it.
	/// </summary>
	public class iGTextBoxFilterCharEventArgs: iGTextBoxEventArgs
	{
		public char Char;

		public iGTextBoxFilterCharEventArgs(int rowIndex, int colIndex, char c)
			: base(rowIndex, colIndex)
		{
			Char = c;
		}
	}

	public delegate void iGTextBoxFilterCharEventHandler(object sender, iGTextBoxFilterCharEventArgs e);

	/// <summary>
	/// A key pressed in the edit text box; a handler sets Handled to keep the text box from
	/// processing it.
	/// </summary>
	public class iGTextBoxKeyDownEventArgs: iGTextBoxEventArgs
	{
		public readonly Keys KeyData;
		public bool Handled;

		public iGTextBoxKeyDownEventArgs(int rowIndex, int colIndex, Keys keyData)
			: base(rowIndex, colIndex)
		{
			KeyData = keyData;
		}
	}

	public delegate void iGTextBoxKeyDownEventHandler(object sender, iGTextBoxKeyDownEventArgs e);

	/// <summary>
	/// A key released in the edit text box; a handler sets Handled to keep the text box from
	/// processing it.
	/// </summary>
	public class iGTextBoxKeyUpEventArgs: iGTextBoxEventArgs
	{
		public readonly Keys KeyData;
		public bool Handled;

		public iGTextBoxKeyUpEventArgs(int rowIndex, int colIndex, Keys keyData)
			: base(rowIndex, colIndex)
		{
			KeyData = keyData;
		}
	}

	public delegate void iGTextBoxKeyUpEventHandler(object sender, iGTextBoxKeyUpEventArgs e);

	/// <summary>
	/// A character typed in the edit text box; a handler sets Handled to keep the text box from
	/// inserting it.
	/// </summary>
	public class iGTextBoxKeyPressEventArgs: iGTextBoxEventArgs
	{
		public readonly char KeyChar;
		public bool Handled;

		public iGTextBoxKeyPressEventArgs(int rowIndex, int colIndex, char keyChar)
			: base(rowIndex, colIndex)
		{
			KeyChar = keyChar;
		}
	}

	public delegate void iGTextBoxKeyPressEventHandler(object sender, iGTextBoxKeyPressEventArgs e);

	/// <summary>
	/// A mouse action in the edit text box.
	/// </summary>
	public class iGTextBoxMouseEventArgs: iGTextBoxEventArgs
	{
		public readonly MouseButtons Button;
		public readonly int Clicks;
		public readonly Point Location;
		public readonly int Delta;

		public iGTextBoxMouseEventArgs(int rowIndex, int colIndex, MouseButtons button, int clicks,
			Point location, int delta)
			: base(rowIndex, colIndex)
		{
			Button = button;
			Clicks = clicks;
			Location = location;
			Delta = delta;
		}
	}

	public delegate void iGTextBoxMouseEventHandler(object sender, iGTextBoxMouseEventArgs e);

	/// <summary>
	/// Reports that the text in the edit text box changed.
	/// </summary>
	public class iGTextBoxTextChangedEventArgs: iGTextBoxEventArgs
	{
		public readonly string Text;

		public iGTextBoxTextChangedEventArgs(int rowIndex, int colIndex, string text)
			: base(rowIndex, colIndex)
		{
			Text = text;
		}
	}

	public delegate void iGTextBoxTextChangedEventHandler(object sender, iGTextBoxTextChangedEventArgs e);

	#endregion
}
