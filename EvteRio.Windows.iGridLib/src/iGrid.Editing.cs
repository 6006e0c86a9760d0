using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace EvteRio.Windows.iGridLib
{
	/// <summary>
	/// Cell editing: the text editor (the grid's own text box or a custom iGCellEditorBase), the
	/// drop-down window of combo cells and column headers, auto-complete, check box toggling, and
	/// the events around them.
	/// </summary>
	/// <remarks>
	/// Column indexes inside the grid are one higher than the public ones (internal column 0 is the
	/// row text column); the events get the public index.
	/// </remarks>
	public partial class iGrid
	{
		#region Fields

		// the grid's own text box editor, made on first use
		private iGTextBoxCellEditor fGridTextEditor;
		// the text editor (fCellEditor) is shown over fEditCell
		private bool fTextEditActive;
		// the drop-down control of the cell being edited, or null
		private IiGDropDownControl fEditDropDownControl;
		// the list the typed text is completed from, or null
		private iGDropDownList fEditAutoCompleteList;
		// the open drop-down was opened by typing (auto-complete), not by the user
		private bool fEditDropDownByTyping;
		// the text the editor started with
		private string fEditStartText;
		// a commit or cancel is running
		private bool fEndingEdit;
		// the grid itself changes the editor's text
		private bool fSettingEditorText;
		// the last key in the editor removed text, so auto-complete does not complete it again
		private bool fEditLastKeyDeleted;
		// the column header whose drop-down is open
		private int fColHdrDropDownRowIndex = -1;
		private int fColHdrDropDownColIndex = -1;
		private IiGDropDownControl fColHdrDropDownControl;

		#endregion

		#region Events

		/// <summary>Occurs when the grid demands to quit custom editing immediately.</summary>
		[Category("Editing")]
		[Description(iGPropGridDescriptions.cQuitCustomEdit)]
		public event EventHandler QuitCustomEdit;

		/// <summary>Occurs when a character is typed into the cell text editor; the character can be changed or suppressed.</summary>
		[Category("Editing")]
		public event iGTextBoxFilterCharEventHandler TextBoxFilterChar;

		[Category("Editing")]
		public event iGTextBoxKeyDownEventHandler TextBoxKeyDown;

		[Category("Editing")]
		public event iGTextBoxKeyPressEventHandler TextBoxKeyPress;

		[Category("Editing")]
		public event iGTextBoxKeyUpEventHandler TextBoxKeyUp;

		[Category("Editing")]
		public event iGTextBoxTextChangedEventHandler TextBoxTextChanged;

		[Category("Editing")]
		public event iGTextBoxMouseEventHandler TextBoxMouseDown;

		[Category("Editing")]
		public event iGTextBoxMouseEventHandler TextBoxMouseUp;

		[Category("Editing")]
		public event iGTextBoxMouseEventHandler TextBoxMouseMove;

		[Category("Editing")]
		public event iGTextBoxMouseEventHandler TextBoxMouseClick;

		[Category("Editing")]
		public event iGTextBoxMouseEventHandler TextBoxMouseDoubleClick;

		[Category("Editing")]
		public event iGTextBoxEventHandler TextBoxMouseEnter;

		[Category("Editing")]
		public event iGTextBoxEventHandler TextBoxMouseHover;

		[Category("Editing")]
		public event iGTextBoxEventHandler TextBoxMouseLeave;

		#endregion

		#region Public methods

		/// <summary>
		/// Starts editing the current cell as if the user pressed Enter on it.
		/// </summary>
		public bool RequestEditCurCell()
		{
			return RequestEditCurCell('\r');
		}

		/// <summary>
		/// Starts editing the current cell. A printable <paramref name="keyChar"/> replaces the cell
		/// text as if the user typed it; '\0' and '\r' edit the current text.
		/// </summary>
		public bool RequestEditCurCell(char keyChar)
		{
			if (fCurCell.IsEmpty)
				return false;
			iGRowData rowData = GetRowDataInternal(fCurCell.RowIndex);
			return RequestEditCellCore(fCurCell.RowIndex, fCurCell.ColIndex, keyChar, false,
				GetRequestEditDoDefault(rowData.Type), iGEditType.Manual);
		}

		/// <summary>
		/// Commits the edit of the current cell (or the selection in an open column header
		/// drop-down). Returns false if the edit stays open because the new value was refused.
		/// </summary>
		public bool CommitEditCurCell()
		{
			if (fColHdrDropDownActive)
				return CommitColHdrDropDown();
			return CommitEditInternal(true);
		}

		/// <summary>
		/// Cancels the edit of the current cell (or closes an open column header drop-down) without
		/// changing the value.
		/// </summary>
		public void CancelEditCurCell()
		{
			if (fColHdrDropDownActive)
			{
				CancelColHdrDropDown();
				return;
			}
			if (fEditCell.IsEmpty || fEndingEdit)
				return;
			int rowIndex = fEditCell.RowIndex;
			int colIndex = fEditCell.ColIndex;
			EndEditCore();
			DoCancelEdit(rowIndex, colIndex);
		}

		/// <summary>
		/// Opens the drop-down of a column header cell.
		/// </summary>
		public bool RequestEditColHdr(int rowIndex, int colIndex)
		{
			CheckColHdrIndexes(rowIndex, colIndex + 1);
			return RequestEditColHdrInternal(rowIndex, colIndex + 1, Rectangle.Empty);
		}

		#endregion

		#region State

		/// <summary>A cell is being edited (text editor, drop-down or both).</summary>
		internal bool IsEditing
		{
			get { return !fEditCell.IsEmpty; }
		}

		internal bool IsGridInTextEdit()
		{
			return !fEditCell.IsEmpty && fTextEditActive;
		}

		internal bool IsCellInTextEdit(int rowIndex, int colIndex)
		{
			return IsGridInTextEdit() && fEditCell.RowIndex == rowIndex && fEditCell.ColIndex == colIndex;
		}

		internal bool IsAnyDropDownActive()
		{
			return fDropDownManager != null && fDropDownManager.IsDropDownFormVisible;
		}

		/// <summary>A drop-down of a cell (not of a column header) is open.</summary>
		internal bool IsCellDropDownActive()
		{
			return IsAnyDropDownActive() && !fColHdrDropDownActive;
		}

		internal bool CanEditCellWithDropDown(iGCellDrawType drawType, IiGDropDownControl dropDownControl)
		{
			return dropDownControl != null && drawType != iGCellDrawType.Check;
		}

		internal bool CanEditCellWithDropDown(iGCellStyle cellStyle, iGCellStyle rowStyle, iGCellStyle colStyle)
		{
			return CanEditCellWithDropDown(GetPropFromStyles_DrawType(cellStyle, rowStyle, colStyle),
				GetPropFromStyles_DropDownControl(cellStyle, rowStyle, colStyle));
		}

		internal bool CanEditCellWithDropDown(int rowIndex, int colIndex)
		{
			iGCellStyle cellStyle = GetCellDataInternal(rowIndex, colIndex).Style;
			iGCellStyle rowStyle = GetRowDataInternal(rowIndex).CellStyle;
			iGCellStyle colStyle = fColDatas[colIndex].CellStyle;
			return CanEditCellWithDropDown(cellStyle, rowStyle, colStyle);
		}

		/// <summary>
		/// The default of RequestEdit's DoDefault for a row: only data rows are edited unless a
		/// handler allows it (group and add-new rows are not).
		/// </summary>
		internal bool GetRequestEditDoDefault(iGRowType rowType)
		{
			return rowType == iGRowType.Normal;
		}

		/// <summary>
		/// Whether the cell's row is the current row, whether the cell is the current cell, and
		/// whether it is read-only or disabled.
		/// </summary>
		internal void GetCellCurrentAndReadOnlyStatuses(int rowIndex, int colIndex,
			iGCellStyle cellStyle, iGCellStyle rowStyle, iGCellStyle colStyle,
			out bool isCurRow, out bool isCurCell, out bool isReadOnly)
		{
			isCurRow = !fCurCell.IsEmpty && fCurCell.RowIndex == rowIndex;
			isCurCell = isCurRow && fCurCell.ColIndex == colIndex;
			isReadOnly = IsCellReadOnlyOrDisabled(cellStyle, rowStyle, colStyle);
		}

		internal bool IsCellReadOnlyOrDisabled(iGCellStyle cellStyle, iGCellStyle rowStyle, iGCellStyle colStyle)
		{
			return fReadOnly || GetPropFromStyles_ReadOnly(cellStyle, rowStyle, colStyle)
				|| !GetPropFromStyles_Enabled(cellStyle, rowStyle, colStyle);
		}

		/// <summary>
		/// The check state a check cell shows for its value: a CheckState as it is, a bool, a
		/// number (0 is unchecked, 2 is indeterminate in a three-state cell) or a text
		/// "True"/"False"; no value is indeterminate in a three-state cell; anything else is unchecked.
		/// </summary>
		internal CheckState GetCheckStateFromObjectValue(object value, iGCellDrawTypeFlags cellTypeFlags)
		{
			if (value == null || value is DBNull)
				return (cellTypeFlags & iGCellDrawTypeFlags.ThreeState) != 0 ? CheckState.Indeterminate : CheckState.Unchecked;
			if (value is CheckState)
				return (CheckState)value;
			if (value is bool)
				return (bool)value ? CheckState.Checked : CheckState.Unchecked;
			string text = value as string;
			if (text != null)
			{
				bool parsed;
				if (bool.TryParse(text.Trim(), out parsed))
					return parsed ? CheckState.Checked : CheckState.Unchecked;
				// a text that names a CheckState ("Checked", "Indeterminate") is that state
				foreach (CheckState state in Enum.GetValues(typeof(CheckState)))
					if (string.Equals(text.Trim(), state.ToString(), StringComparison.OrdinalIgnoreCase))
						return state;
				return CheckState.Unchecked;
			}
			if (value is IConvertible && !(value is DateTime) && !(value is char))
			{
				try
				{
					double number = Convert.ToDouble(value, CultureInfo.InvariantCulture);
					if (number == 0)
						return CheckState.Unchecked;
					// a three-state cell reads a number as a CheckState: 2 is indeterminate
					if (number == (int)CheckState.Indeterminate && (cellTypeFlags & iGCellDrawTypeFlags.ThreeState) != 0)
						return CheckState.Indeterminate;
					return CheckState.Checked;
				}
				catch (FormatException)
				{
				}
				catch (InvalidCastException)
				{
				}
			}
			return CheckState.Unchecked;
		}

		#endregion

		#region Starting an edit

		/// <summary>
		/// Starts editing the current cell for a typed character or an editing key (Enter gives
		/// '\r', F2 and F4 give '\0'; F4 opens the drop-down).
		/// </summary>
		internal bool StartEditCellOnKeyPress(char keyChar, Keys keyCode, iGCellStyle cellStyle,
			iGCellStyle rowStyle, iGCellStyle colStyle, bool doDefault)
		{
			if (fCurCell.IsEmpty || IsCellReadOnlyOrDisabled(cellStyle, rowStyle, colStyle))
				return false;
			return RequestEditCellCore(fCurCell.RowIndex, fCurCell.ColIndex, keyChar, keyCode == Keys.F4,
				doDefault, iGEditType.Manual);
		}

		/// <summary>
		/// Starts editing the cell under the mouse when its combo button is pressed: the drop-down
		/// opens at once.
		/// </summary>
		internal bool StartEditCellOnMouseDown(Keys modifierKeys, bool doDefault)
		{
			if (fMouseData.IsEmpty || fMouseData.Area != iGMouseArea.Cells)
				return false;
			int rowIndex = fMouseData.RowIndex;
			int colIndex = fColIdxFromOrd[fMouseData.ColOrder];
			// a press on the combo button of the cell whose drop-down is open only closes it
			if (fEditCell.RowIndex == rowIndex && fEditCell.ColIndex == colIndex && IsCellDropDownActive())
				return false;
			return RequestEditCellCore(rowIndex, colIndex, '\0', true, doDefault, iGEditType.Automatic);
		}

		/// <summary>
		/// Starts editing a cell (a click on the current cell, or a single click in single-click
		/// mode). Check cells toggle their value instead.
		/// </summary>
		internal bool RequestEditCellInternal(int rowIndex, int colIndex, char keyChar, bool showDropDown, bool doDefault)
		{
			iGEditType editType = iGEditType.Manual;
			if (!fMouseData.IsEmpty && fMouseData.Area == iGMouseArea.Cells && !fMouseData.MouseDownOnTheCurCell)
				editType = iGEditType.SingleClick;
			return RequestEditCellCore(rowIndex, colIndex, keyChar, showDropDown, doDefault, editType);
		}

		private bool RequestEditCellCore(int rowIndex, int colIndex, char keyChar, bool showDropDown,
			bool doDefault, iGEditType editType)
		{
			if (fEndingEdit || !Enabled)
				return false;

			if (!fEditCell.IsEmpty)
			{
				if (fEditCell.RowIndex == rowIndex && fEditCell.ColIndex == colIndex)
				{
					// already edited: the drop-down is opened if asked for
					if (showDropDown && fEditDropDownControl != null && !IsCellDropDownActive())
						ShowEditDropDown(fEditDropDownControl, !fTextEditActive);
					return true;
				}
				if (!CommitEditCurCell())
					return false;
			}
			if (fColHdrDropDownActive)
				CancelColHdrDropDown();

			iGCellData cellData = GetCellDataInternal(rowIndex, colIndex);
			iGCellStyle rowStyle = GetRowDataInternal(rowIndex).CellStyle;
			iGCellStyle colStyle = fColDatas[colIndex].CellStyle;
			if (IsCellReadOnlyOrDisabled(cellData.Style, rowStyle, colStyle))
				return false;

			iGCellDrawType drawType = GetPropFromStyles_DrawType(cellData.Style, rowStyle, colStyle);
			iGCellDrawTypeFlags typeFlags = GetPropFromStyles_DrawTypeFlags(cellData.Style, rowStyle, colStyle);
			// a check box is toggled by a click, Space or code, not by other keys
			if (drawType == iGCellDrawType.Check && keyChar != '\0' && keyChar != ' ')
				return false;

			// a character typed into a text cell becomes the text; the filter may change or drop it
			bool typed = keyChar >= ' ' && drawType != iGCellDrawType.Check;
			string text;
			if (typed && (typeFlags & iGCellDrawTypeFlags.NoTextEdit) == 0)
			{
				char c = keyChar;
				DoTextBoxFilterChar(rowIndex, colIndex, ref c, false);
				text = c == '\0' ? string.Empty : c.ToString();
			}
			else
			{
				text = GetCellTextInternal(rowIndex, colIndex);
			}

			iGRequestEditEventArgs e = new iGRequestEditEventArgs(rowIndex, colIndex - 1, keyChar, text);
			e.DoDefault = doDefault;
			if (RequestEdit != null)
				RequestEdit(this, e);
			if (!e.DoDefault)
				return false;
			// a handler may have changed the grid
			if (rowIndex >= fRowCount || colIndex >= fColCount || !fEditCell.IsEmpty)
				return false;

			cellData = GetCellDataInternal(rowIndex, colIndex);
			rowStyle = GetRowDataInternal(rowIndex).CellStyle;
			colStyle = fColDatas[colIndex].CellStyle;
			drawType = GetPropFromStyles_DrawType(cellData.Style, rowStyle, colStyle);
			typeFlags = GetPropFromStyles_DrawTypeFlags(cellData.Style, rowStyle, colStyle);
			IiGDropDownControl dropDownControl = GetPropFromStyles_DropDownControl(cellData.Style, rowStyle, colStyle);

			if (drawType == iGCellDrawType.Check)
			{
				ToggleCheckCell(rowIndex, colIndex, cellData, rowStyle, colStyle, typeFlags);
				return true;
			}

			bool textEditable = (typeFlags & iGCellDrawTypeFlags.NoTextEdit) == 0;
			bool withDropDown = CanEditCellWithDropDown(drawType, dropDownControl);
			if (!textEditable && !withDropDown)
				return false;

			EnsureVisibleCell(rowIndex, colIndex);
			if (!fEditCell.IsEmpty)
				return false;

			fEditCell = new iGCellNavigator(rowIndex, colIndex);
			fEditType = editType;
			fEditDropDownControl = withDropDown ? dropDownControl : null;
			fEditAutoCompleteList = null;

			if (textEditable)
			{
				ShowTextEditor(rowIndex, colIndex, cellData, rowStyle, colStyle, typeFlags, e.Text, typed);
				if (withDropDown && showDropDown)
					ShowEditDropDown(dropDownControl, false);
				else if (typed)
					UpdateAutoComplete();
			}
			else
			{
				ShowEditDropDown(dropDownControl, true);
				// a typed character starts the list's own search
				iGDropDownList list = dropDownControl as iGDropDownList;
				if (typed && list != null && IsCellDropDownActive())
				{
					list.SetSearch(keyChar.ToString(), list.SearchAsType.DropDownMode);
					fDropDownManager.UpdateBounds();
				}
			}
			if (fRedraw)
				Invalidate();
			return true;
		}

		/// <summary>
		/// Switches a check cell to its next state (unchecked, checked, then indeterminate in a
		/// three-state cell, unchecked) and commits it through BeforeCommitEdit and
		/// AfterCommitEdit. The new value keeps the type of the old one (or the style's ValueType).
		/// </summary>
		private void ToggleCheckCell(int rowIndex, int colIndex, iGCellData cellData, iGCellStyle rowStyle,
			iGCellStyle colStyle, iGCellDrawTypeFlags typeFlags)
		{
			bool threeState = (typeFlags & iGCellDrawTypeFlags.ThreeState) != 0;
			CheckState state;
			switch (GetCheckStateFromObjectValue(cellData.Value, typeFlags))
			{
				case CheckState.Unchecked:
					state = CheckState.Checked;
					break;
				case CheckState.Checked:
					state = threeState ? CheckState.Indeterminate : CheckState.Unchecked;
					break;
				default:
					state = CheckState.Unchecked;
					break;
			}
			Type valueType = cellData.Value != null && !(cellData.Value is DBNull) ? cellData.Value.GetType()
				: GetPropFromStyles_ValueType(cellData.Style, rowStyle, colStyle);
			object newValue;
			if (valueType == typeof(CheckState))
				newValue = state;
			else if (state == CheckState.Indeterminate && (valueType == null || valueType == typeof(bool) || valueType == typeof(string)))
				newValue = null;
			else if (valueType == null || valueType == typeof(bool))
				newValue = state == CheckState.Checked;
			else if (valueType == typeof(string))
				newValue = (state == CheckState.Checked).ToString();
			else
			{
				try
				{
					newValue = Convert.ChangeType((int)state, valueType, CultureInfo.InvariantCulture);
				}
				catch (Exception)
				{
					newValue = state == CheckState.Checked;
				}
			}
			CommitValue(rowIndex, colIndex, newValue == null ? string.Empty : newValue.ToString(), newValue, null, false);
		}

		#endregion

		#region Text editor

		private void ShowTextEditor(int rowIndex, int colIndex, iGCellData cellData, iGCellStyle rowStyle,
			iGCellStyle colStyle, iGCellDrawTypeFlags typeFlags, string text, bool typed)
		{
			iGCellEditorBase editor = GetPropFromStyles_CustomEditor(cellData.Style, rowStyle, colStyle);
			if (editor == null)
			{
				if (fGridTextEditor == null)
					fGridTextEditor = new iGTextBoxCellEditor();
				editor = fGridTextEditor;
			}
			Control control = editor.EditControl;
			fCellEditor = editor;
			fCellEditControl = control;

			Color backColor, foreColor;
			Font font;
			GetUniCellFormattingNoSelected(iGGridSection.Cells, rowIndex, colIndex, cellData.Style, rowStyle, colStyle,
				iGControlState.Normal, false, false, false, false, out backColor, out foreColor, out font);
			control.Font = font != null ? font : Font;
			// a text box cannot be transparent: a see-through cell colour gives way to the grid's
			if (backColor.IsEmpty || backColor.A < 255)
				backColor = BackColor.A == 255 ? BackColor : SystemColors.Window;
			control.BackColor = backColor;
			control.ForeColor = foreColor.IsEmpty ? SystemColors.WindowText : foreColor;
			control.RightToLeft = RightToLeft;

			TextBox textBox = control as TextBox;
			if (textBox != null)
			{
				if ((typeFlags & iGCellDrawTypeFlags.Password) != 0)
				{
					if (fPasswordCharEffective == '\0')
						SetPasswordCharEffective();
					textBox.PasswordChar = fPasswordCharEffective;
				}
				else
				{
					textBox.PasswordChar = '\0';
				}
				int maxLength = GetPropFromStyles_MaxInputLength(cellData.Style, rowStyle, colStyle);
				textBox.MaxLength = maxLength > 0 ? maxLength : 32767;
				textBox.TextAlign = GetHorizontalAlignment(GetPropFromStyles_TextAlign(cellData.Style, rowStyle, colStyle));
			}

			if (control.Parent != this)
				Controls.Add(control);
			AttachEditControlHandlers(control);

			fSettingEditorText = true;
			try
			{
				control.Text = text == null ? string.Empty : text;
			}
			finally
			{
				fSettingEditorText = false;
			}
			fEditStartText = control.Text;
			fEditLastKeyDeleted = false;

			PositionTextEditor();
			control.Visible = true;
			control.BringToFront();
			fTextEditActive = true;
			control.Focus();

			int length = control.Text.Length;
			if (typed)
			{
				editor.SelectionStart = length;
				editor.SelectionLength = 0;
			}
			else
			{
				editor.SelectionStart = 0;
				editor.SelectionLength = length;
			}

			PrepareAutoComplete(rowIndex, colIndex);
		}

		/// <summary>Places the editor over the text area of the edited cell.</summary>
		private void PositionTextEditor()
		{
			Rectangle textBounds = GetCellImageAndTextAreaBounds(fEditCell.RowIndex, fEditCell.ColIndex, true);
			Rectangle suggestedBounds = GetCellImageAndTextAreaBounds(fEditCell.RowIndex, fEditCell.ColIndex, false);
			fCellEditor.SetBounds(textBounds, suggestedBounds);
		}

		private static HorizontalAlignment GetHorizontalAlignment(iGContentAlignment align)
		{
			ContentAlignment a = (ContentAlignment)align;
			if ((a & (ContentAlignment.TopCenter | ContentAlignment.MiddleCenter | ContentAlignment.BottomCenter)) != 0)
				return HorizontalAlignment.Center;
			if ((a & (ContentAlignment.TopRight | ContentAlignment.MiddleRight | ContentAlignment.BottomRight)) != 0)
				return HorizontalAlignment.Right;
			return HorizontalAlignment.Left;
		}

		private void HideTextEditor()
		{
			if (!fTextEditActive)
				return;
			fTextEditActive = false;
			Control control = fCellEditControl;
			fCellEditor = null;
			fCellEditControl = null;
			if (control == null)
				return;
			DetachEditControlHandlers(control);
			// the keyboard goes back to the grid only if the editor had it
			if (control.ContainsFocus)
				Focus();
			control.Visible = false;
		}

		private void AttachEditControlHandlers(Control control)
		{
			control.PreviewKeyDown += EditControl_PreviewKeyDown;
			control.KeyDown += EditControl_KeyDown;
			control.KeyPress += EditControl_KeyPress;
			control.KeyUp += EditControl_KeyUp;
			control.TextChanged += EditControl_TextChanged;
			control.Leave += EditControl_Leave;
			control.MouseDown += EditControl_MouseDown;
			control.MouseUp += EditControl_MouseUp;
			control.MouseMove += EditControl_MouseMove;
			control.MouseClick += EditControl_MouseClick;
			control.MouseDoubleClick += EditControl_MouseDoubleClick;
			control.MouseEnter += EditControl_MouseEnter;
			control.MouseHover += EditControl_MouseHover;
			control.MouseLeave += EditControl_MouseLeave;
		}

		private void DetachEditControlHandlers(Control control)
		{
			control.PreviewKeyDown -= EditControl_PreviewKeyDown;
			control.KeyDown -= EditControl_KeyDown;
			control.KeyPress -= EditControl_KeyPress;
			control.KeyUp -= EditControl_KeyUp;
			control.TextChanged -= EditControl_TextChanged;
			control.Leave -= EditControl_Leave;
			control.MouseDown -= EditControl_MouseDown;
			control.MouseUp -= EditControl_MouseUp;
			control.MouseMove -= EditControl_MouseMove;
			control.MouseClick -= EditControl_MouseClick;
			control.MouseDoubleClick -= EditControl_MouseDoubleClick;
			control.MouseEnter -= EditControl_MouseEnter;
			control.MouseHover -= EditControl_MouseHover;
			control.MouseLeave -= EditControl_MouseLeave;
		}

		private void EditControl_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
		{
			// Enter, Escape and Tab end the edit rather than reaching the form's buttons
			switch (e.KeyCode)
			{
				case Keys.Enter:
				case Keys.Escape:
				case Keys.Tab:
					e.IsInputKey = true;
					break;
			}
		}

		private void EditControl_KeyDown(object sender, KeyEventArgs e)
		{
			if (fEditCell.IsEmpty)
				return;
			DoTextBoxKeyDown(e);
			if (e.Handled || fEditCell.IsEmpty)
				return;
			fEditLastKeyDeleted = e.KeyCode == Keys.Back || e.KeyCode == Keys.Delete;
			bool ownTextBox = fCellEditor == fGridTextEditor;
			bool dropDownShown = IsCellDropDownActive();
			iGDropDownList shownList = dropDownShown ? fDropDownManager.DropDownControl as iGDropDownList : null;
			switch (e.KeyCode)
			{
				case Keys.Enter:
					e.Handled = e.SuppressKeyPress = true;
					CommitEditCurCell();
					break;
				case Keys.Escape:
					e.Handled = e.SuppressKeyPress = true;
					// the first Escape closes an open list, the next cancels the edit
					if (dropDownShown)
						fDropDownManager.Hide();
					else
						CancelEditCurCell();
					break;
				case Keys.Tab:
					e.Handled = e.SuppressKeyPress = true;
					if (CommitEditInternal(false))
						ProcessKeyDown(Keys.Tab, e.Shift, e.Control, e.Alt);
					break;
				case Keys.F4:
					e.Handled = true;
					ToggleEditDropDown();
					break;
				case Keys.Up:
				case Keys.Down:
					if (e.Alt)
					{
						e.Handled = true;
						ToggleEditDropDown();
					}
					else if (shownList != null)
					{
						// the arrows walk the open list while the text keeps the focus
						e.Handled = true;
						shownList.MoveSelection(e.KeyCode == Keys.Down ? 1 : -1);
					}
					else if (ownTextBox && !dropDownShown)
					{
						// the arrows leave the cell as they do in the grid
						e.Handled = true;
						Keys keyCode = e.KeyCode;
						if (CommitEditInternal(false))
							ProcessKeyDown(keyCode, e.Shift, e.Control, e.Alt);
					}
					break;
				case Keys.PageUp:
				case Keys.PageDown:
					if (ownTextBox && !dropDownShown)
					{
						e.Handled = true;
						Keys keyCode = e.KeyCode;
						if (CommitEditInternal(false))
							ProcessKeyDown(keyCode, e.Shift, e.Control, e.Alt);
					}
					break;
			}
		}

		private void EditControl_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (fEditCell.IsEmpty)
				return;
			// Enter and Escape were handled in KeyDown; their characters would only beep
			if (e.KeyChar == '\r' || e.KeyChar == (char)27 || e.KeyChar == '\t')
			{
				e.Handled = true;
				return;
			}
			DoTextBoxKeyPress(e);
			if (e.Handled || char.IsControl(e.KeyChar))
				return;
			char keyChar = e.KeyChar;
			if (DoTextBoxFilterChar(fEditCell.RowIndex, fEditCell.ColIndex, ref keyChar, true))
			{
				if (keyChar == '\0')
					e.Handled = true;
				else
					e.KeyChar = keyChar;
			}
		}

		private void EditControl_KeyUp(object sender, KeyEventArgs e)
		{
			if (!fEditCell.IsEmpty)
				DoTextBoxKeyUp(e);
		}

		private void EditControl_TextChanged(object sender, EventArgs e)
		{
			if (fSettingEditorText || fEditCell.IsEmpty || !fTextEditActive)
				return;
			DoTextBoxTextChanged();
			UpdateAutoComplete();
		}

		/// <summary>Leaving the editor commits the edit.</summary>
		private void EditControl_Leave(object sender, EventArgs e)
		{
			if (fEndingEdit || !IsGridInTextEdit())
				return;
			// while the list is open the focus may be on its way to it: decide once it has settled
			if (IsCellDropDownActive() && IsHandleCreated)
			{
				BeginInvoke(new MethodInvoker(CommitIfEditorLeft));
				return;
			}
			CommitOnLeave();
		}

		private void CommitIfEditorLeft()
		{
			if (fEndingEdit || !IsGridInTextEdit() || fCellEditControl.ContainsFocus)
				return;
			if (fDropDownManager != null && fDropDownManager.ContainsFocus)
				return;
			CommitOnLeave();
		}

		private void CommitOnLeave()
		{
			Control control = fCellEditControl;
			// a refused value keeps the editor open and brings the keyboard back to it
			if (!CommitEditInternal(false) && IsGridInTextEdit() && control != null)
				control.Focus();
		}

		private void EditControl_MouseDown(object sender, MouseEventArgs e)
		{
			if (!fEditCell.IsEmpty && TextBoxMouseDown != null)
				TextBoxMouseDown(this, CreateTextBoxMouseEventArgs(e));
		}

		private void EditControl_MouseUp(object sender, MouseEventArgs e)
		{
			if (!fEditCell.IsEmpty && TextBoxMouseUp != null)
				TextBoxMouseUp(this, CreateTextBoxMouseEventArgs(e));
		}

		private void EditControl_MouseMove(object sender, MouseEventArgs e)
		{
			if (!fEditCell.IsEmpty && TextBoxMouseMove != null)
				TextBoxMouseMove(this, CreateTextBoxMouseEventArgs(e));
		}

		private void EditControl_MouseClick(object sender, MouseEventArgs e)
		{
			if (!fEditCell.IsEmpty && TextBoxMouseClick != null)
				TextBoxMouseClick(this, CreateTextBoxMouseEventArgs(e));
		}

		private void EditControl_MouseDoubleClick(object sender, MouseEventArgs e)
		{
			if (!fEditCell.IsEmpty && TextBoxMouseDoubleClick != null)
				TextBoxMouseDoubleClick(this, CreateTextBoxMouseEventArgs(e));
		}

		private void EditControl_MouseEnter(object sender, EventArgs e)
		{
			if (!fEditCell.IsEmpty && TextBoxMouseEnter != null)
				TextBoxMouseEnter(this, CreateTextBoxEventArgs());
		}

		private void EditControl_MouseHover(object sender, EventArgs e)
		{
			if (!fEditCell.IsEmpty && TextBoxMouseHover != null)
				TextBoxMouseHover(this, CreateTextBoxEventArgs());
		}

		private void EditControl_MouseLeave(object sender, EventArgs e)
		{
			if (!fEditCell.IsEmpty && TextBoxMouseLeave != null)
				TextBoxMouseLeave(this, CreateTextBoxEventArgs());
		}

		/// <summary>
		/// Raises TextBoxFilterChar for a character typed into the editor: a handler can replace
		/// it or suppress it ('\0'). When the grid puts the character into the editor itself
		/// (<paramref name="fromEditControl"/> false) the maximum input length is applied here.
		/// Returns true when the character was changed or suppressed.
		/// </summary>
		internal bool DoTextBoxFilterChar(int rowIndex, int colIndex, ref char keyChar, bool fromEditControl)
		{
			char original = keyChar;
			if (TextBoxFilterChar != null)
			{
				iGTextBoxFilterCharEventArgs e = new iGTextBoxFilterCharEventArgs(rowIndex, colIndex - 1, keyChar);
				TextBoxFilterChar(this, e);
				keyChar = e.Char;
			}
			if (!fromEditControl && keyChar != '\0' && fCellEditControl != null)
			{
				iGCellStyle cellStyle = GetCellDataInternal(rowIndex, colIndex).Style;
				iGCellStyle rowStyle = GetRowDataInternal(rowIndex).CellStyle;
				int maxLength = GetPropFromStyles_MaxInputLength(cellStyle, rowStyle, fColDatas[colIndex].CellStyle);
				string text = fCellEditControl.Text;
				if (maxLength > 0 && text != null && text.Length >= maxLength)
					keyChar = '\0';
			}
			return keyChar != original;
		}

		#endregion

		#region Auto-complete

		/// <summary>
		/// Finds the list the typed text is completed from: the cell's drop-down list, or the
		/// control a RequestAutoCompleteControl handler gives.
		/// </summary>
		private void PrepareAutoComplete(int rowIndex, int colIndex)
		{
			IiGDropDownControl control = fEditDropDownControl;
			if (RequestAutoCompleteControl != null)
			{
				iGRequestAutoCompleteControlEventArgs e = new iGRequestAutoCompleteControlEventArgs(rowIndex, colIndex - 1, control);
				RequestAutoCompleteControl(this, e);
				control = e.Control;
			}
			fEditAutoCompleteList = control as iGDropDownList;
		}

		/// <summary>
		/// Shows the auto-complete list for the text typed so far (Seek: the whole list with the
		/// first match selected, and the text completed; Filter: the matching items only). A list
		/// that the user opened is searched with its DropDownMode, one that typing opened with its
		/// AutoCompleteMode. A text that matches no item hides the list.
		/// </summary>
		private void UpdateAutoComplete()
		{
			iGDropDownList list = fEditAutoCompleteList;
			if (list == null || !IsGridInTextEdit() || fEndingEdit)
				return;
			string text = fCellEditControl.Text;
			bool listOpen = IsCellDropDownActive() && fDropDownManager.DropDownControl == list;
			iGSearchAsTypeMode mode = listOpen && !fEditDropDownByTyping ? list.SearchAsType.DropDownMode : list.SearchAsType.AutoCompleteMode;
			iGDropDownListItem match = list.FindFirstMatch(text);
			if (text.Length == 0 || match == null)
			{
				if (listOpen)
					fDropDownManager.Hide();
				return;
			}
			if (!listOpen)
			{
				ShowEditDropDown(list, false);
				fEditDropDownByTyping = true;
			}
			list.SetSearch(text, mode);
			fDropDownManager.UpdateBounds();

			// Seek completes the text in place with the rest of the first match, selected so that
			// the next key replaces it
			if (mode != iGSearchAsTypeMode.Filter && match != null && !fEditLastKeyDeleted
				&& fCellEditor.SelectionStart == text.Length && list.SearchAsType.MatchRule != iGMatchRule.Contains
				&& match.Text.Length > text.Length && match.Text.StartsWith(text, StringComparison.CurrentCultureIgnoreCase))
			{
				fSettingEditorText = true;
				try
				{
					fCellEditControl.Text = text + match.Text.Substring(text.Length);
				}
				finally
				{
					fSettingEditorText = false;
				}
				fCellEditor.SelectionStart = text.Length;
				fCellEditor.SelectionLength = match.Text.Length - text.Length;
			}
		}

		#endregion

		#region Drop-down of a cell

		private iGDropDownManager GetDropDownManager()
		{
			if (fDropDownManager == null)
			{
				fDropDownManager = new iGDropDownManager(this);
				fDropDownManager.OutsideMouseDown += DropDownManager_OutsideMouseDown;
			}
			return fDropDownManager;
		}

		/// <summary>Opens a drop-down under the edited cell with the cell's item selected.</summary>
		private void ShowEditDropDown(IiGDropDownControl dropDownControl, bool focusDropDown)
		{
			fEditDropDownByTyping = false;
			int rowIndex = fEditCell.RowIndex;
			int colIndex = fEditCell.ColIndex;
			iGCellData cellData = GetCellDataInternal(rowIndex, colIndex);
			iGCellStyle rowStyle = GetRowDataInternal(rowIndex).CellStyle;
			iGCellStyle colStyle = fColDatas[colIndex].CellStyle;
			Color backColor, foreColor;
			Font font;
			GetUniCellFormattingNoSelected(iGGridSection.Cells, rowIndex, colIndex, cellData.Style, rowStyle, colStyle,
				iGControlState.Normal, false, false, false, false, out backColor, out foreColor, out font);

			// the item of the cell: its aux value for its own drop-down, else the item of its value
			object item = dropDownControl == fEditDropDownControl && cellData.AuxValue != null
				? cellData.AuxValue : dropDownControl.GetItemByValue(cellData.Value, true);
			if (item is DBNull)
				item = null;
			Rectangle bounds = RectangleToScreen(GetCellBounds(rowIndex, GetColOrder(colIndex), false));
			iGDropDownManager manager = GetDropDownManager();
			manager.Show(dropDownControl, font != null ? font : Font, bounds, item, focusDropDown);
			if (!manager.IsDropDownFormVisible)
				return;
			// the text editor keeps the keyboard while its list is open
			if (!focusDropDown && IsGridInTextEdit())
				fCellEditControl.Focus();
			if (fRedraw)
				Invalidate(GetCellBounds(rowIndex, GetColOrder(colIndex), false));
		}

		private void ToggleEditDropDown()
		{
			if (IsCellDropDownActive())
				fDropDownManager.Hide();
			else if (fEditDropDownControl != null)
				ShowEditDropDown(fEditDropDownControl, !fTextEditActive);
		}

		/// <summary>
		/// A mouse button was pressed outside the open drop-down. A column header drop-down and
		/// the drop-down of a cell without text editor end (committed if the control asks for it);
		/// over a text editor only the list closes, and the edit is committed if the press took
		/// the keyboard elsewhere.
		/// </summary>
		private void DropDownManager_OutsideMouseDown(object sender, EventArgs e)
		{
			if (fColHdrDropDownActive)
			{
				if (fColHdrDropDownControl != null && fColHdrDropDownControl.CommitOnHide)
					CommitColHdrDropDown();
				else
					CancelColHdrDropDown();
				return;
			}
			IiGDropDownControl shown = fDropDownManager.DropDownControl;
			if (fEditCell.IsEmpty)
			{
				fDropDownManager.Hide();
				return;
			}
			if (IsGridInTextEdit())
			{
				fDropDownManager.Hide();
				if (!fCellEditControl.ContainsFocus)
					CommitOnLeave();
				return;
			}
			if (shown != null && shown.CommitOnHide)
				CommitEditCurCell();
			else
				CancelEditCurCell();
		}

		#endregion

		#region Committing and cancelling

		/// <summary>
		/// Works out the new value of the edited cell and commits it. With
		/// <paramref name="takeDropDownSelection"/> the item selected in the open drop-down is
		/// taken (a click, Enter or a custom control's commit); otherwise the editor's text is.
		/// </summary>
		private bool CommitEditInternal(bool takeDropDownSelection)
		{
			if (fEditCell.IsEmpty)
				return true;
			if (fEndingEdit)
				return false;
			int rowIndex = fEditCell.RowIndex;
			int colIndex = fEditCell.ColIndex;

			IiGDropDownControl shown = IsCellDropDownActive() ? fDropDownManager.DropDownControl : null;
			object item = null;
			if (shown != null && (takeDropDownSelection || !fTextEditActive))
			{
				item = shown.SelectedItem;
				iGDropDownListItem listItem = item as iGDropDownListItem;
				if (listItem != null && !listItem.Enabled)
					item = null;
			}

			string newText;
			object newValue;
			Exception exception = null;
			if (item != null)
			{
				newValue = shown.GetItemValue(item);
				newText = item.ToString();
			}
			else if (fTextEditActive)
			{
				// a custom editor takes its text (a NumericUpDown checks and clamps it) when it loses
				// the keyboard, so the grid takes the keyboard back before reading it
				if (fCellEditor != fGridTextEditor && fCellEditControl.ContainsFocus)
				{
					fEndingEdit = true;
					try
					{
						Focus();
					}
					finally
					{
						fEndingEdit = false;
					}
				}
				newText = fCellEditControl.Text;
				// with CommitEditCondition other than Always an unchanged text is not committed
				if (fCommitEditCondition != iGCommitEditCondition.Always && newText == fEditStartText)
				{
					CancelEditCurCell();
					return true;
				}
				object textItem = fEditDropDownControl != null && fEditDropDownControl.AutoSubstitution
					? fEditDropDownControl.GetItemByText(newText) : null;
				if (textItem != null)
					newValue = fEditDropDownControl.GetItemValue(textItem);
				else
					newValue = ConvertEditTextToValue(rowIndex, colIndex, newText, out exception);
			}
			else
			{
				// a drop-down without text editor and nothing chosen: nothing to commit
				CancelEditCurCell();
				return true;
			}
			return CommitValue(rowIndex, colIndex, newText, newValue, exception, true);
		}

		/// <summary>
		/// Raises BeforeCommitEdit for the new value and stores it (the cell's aux value and image
		/// follow from its drop-down), ends the edit and raises AfterCommitEdit. A refused value
		/// keeps the edit open and returns false.
		/// </summary>
		private bool CommitValue(int rowIndex, int colIndex, string newText, object newValue, Exception exception, bool editOpen)
		{
			iGBeforeCommitEditEventArgs e = new iGBeforeCommitEditEventArgs(rowIndex, colIndex - 1, newText, newValue, exception);
			fEndingEdit = true;
			try
			{
				if (BeforeCommitEdit != null)
					BeforeCommitEdit(this, e);
				if (e.Result == iGEditResult.Proceed && e.Exception != null && !fSilentValidation)
				{
					MessageBox.Show(this, e.Exception.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
					e.Result = iGEditResult.Error;
				}
			}
			finally
			{
				fEndingEdit = false;
			}

			switch (e.Result)
			{
				case iGEditResult.Error:
					if (editOpen && IsGridInTextEdit())
					{
						fCellEditControl.Focus();
						fCellEditor.SelectionStart = 0;
						fCellEditor.SelectionLength = fCellEditControl.Text.Length;
					}
					return false;
				case iGEditResult.Cancel:
					if (editOpen)
						CancelEditCurCell();
					return true;
			}

			if (editOpen)
				EndEditCore();
			if (rowIndex >= fRowCount || colIndex >= fColCount)
				return true;
			rowIndex = SetCellValueAndInvalidateGrid(rowIndex, colIndex, e.NewValue, false, true, true);
			if (AfterCommitEdit != null)
				AfterCommitEdit(this, new iGAfterCommitEditEventArgs(rowIndex, colIndex - 1));
			return true;
		}

		/// <summary>
		/// Converts the editor's text to the cell's value type (the style's ValueType, else the
		/// type of the current value, else text). An empty text gives null, or zero where the
		/// style says EmptyStringAs Zero. A text that does not convert gives null and the exception.
		/// </summary>
		private object ConvertEditTextToValue(int rowIndex, int colIndex, string text, out Exception exception)
		{
			exception = null;
			iGCellData cellData = GetCellDataInternal(rowIndex, colIndex);
			iGCellStyle rowStyle = GetRowDataInternal(rowIndex).CellStyle;
			iGCellStyle colStyle = fColDatas[colIndex].CellStyle;
			Type valueType = GetPropFromStyles_ValueType(cellData.Style, rowStyle, colStyle);
			if (valueType == null)
				valueType = cellData.Value != null && !(cellData.Value is DBNull) ? cellData.Value.GetType() : typeof(string);

			if (string.IsNullOrEmpty(text))
			{
				if (GetPropFromStyles_EmptyStringAs(cellData.Style, rowStyle, colStyle) != iGEmptyStringAs.Zero)
					return null;
				text = "0";
			}
			if (valueType == typeof(string) || valueType == typeof(object))
				return text;

			IFormatProvider formatProvider = GetPropFromStyles_FormatProvider(cellData.Style, rowStyle, colStyle);
			CultureInfo culture = formatProvider as CultureInfo;
			if (culture == null)
				culture = CultureInfo.CurrentCulture;
			try
			{
				Type type = Nullable.GetUnderlyingType(valueType);
				if (type == null)
					type = valueType;
				TypeConverter converter = TypeDescriptor.GetConverter(type);
				if (converter != null && converter.CanConvertFrom(typeof(string)))
					return converter.ConvertFromString(null, culture, text);
				return Convert.ChangeType(text, type, formatProvider != null ? formatProvider : culture);
			}
			catch (Exception ex)
			{
				// TypeConverter wraps the reason (a FormatException, say) in a plain Exception
				exception = ex.InnerException != null ? ex.InnerException : ex;
				return null;
			}
		}

		/// <summary>Closes the editor and the drop-down of the edited cell without storing anything.</summary>
		private void EndEditCore()
		{
			if (fEditCell.IsEmpty)
				return;
			fEndingEdit = true;
			try
			{
				iGCellNavigator editCell = fEditCell;
				bool dropDownHadFocus = fDropDownManager != null && fDropDownManager.ContainsFocus;
				if (IsCellDropDownActive())
					fDropDownManager.Hide();
				HideTextEditor();
				fEditCell = iGCellNavigator.Empty;
				fEditDropDownControl = null;
				fEditAutoCompleteList = null;
				if (dropDownHadFocus)
					Focus();
				if (fRedraw)
					Invalidate();
			}
			finally
			{
				fEndingEdit = false;
			}
		}

		private void DoCancelEdit(int rowIndex, int colIndex)
		{
			if (CancelEdit != null)
				CancelEdit(this, new iGCancelEditEventArgs(rowIndex, colIndex - 1));
		}

		/// <summary>
		/// Cancels whatever is being edited: the cell edit and a column header drop-down. When the
		/// edit used a custom editor or drop-down control, QuitCustomEdit tells its owner.
		/// </summary>
		internal void CancelAnyEdit()
		{
			bool custom = false;
			if (!fEditCell.IsEmpty && !fEndingEdit)
			{
				custom = fCellEditor != null && fCellEditor != fGridTextEditor
					|| fEditDropDownControl != null && !(fEditDropDownControl is iGDropDownList);
				CancelEditCurCell();
			}
			if (fColHdrDropDownActive)
			{
				custom |= fColHdrDropDownControl != null && !(fColHdrDropDownControl is iGDropDownList);
				CancelColHdrDropDown();
			}
			if (custom && QuitCustomEdit != null)
				QuitCustomEdit(this, EventArgs.Empty);
		}

		#endregion

		#region Column header drop-down

		/// <summary>
		/// Opens the drop-down of a column header cell (internal column index) under it, with the
		/// item chosen last (the header's AuxValue) selected. The bounds are those of the header
		/// clicked in the group box, or empty for its place in the grid's header.
		/// </summary>
		internal bool RequestEditColHdrInternal(int rowIndex, int colIndex, Rectangle bounds)
		{
			if (!fEditCell.IsEmpty && !CommitEditCurCell())
				return false;
			if (fColHdrDropDownActive)
				CancelColHdrDropDown();

			iGColHdrData colHdrData = GetColHdrDataInternal(rowIndex, colIndex);
			iGColHdrStyle colStyle = GetColData(colIndex).ColHdrStyle;
			IiGDropDownControl dropDownControl = GetPropFromStyles_DropDownControl(colHdrData.Style, null, colStyle);
			if (dropDownControl == null)
				return false;
			Font font = GetPropFromStyles_Font(colHdrData.Style, null, colStyle);

			bounds = RectangleToScreen(bounds.IsEmpty ? GetColHdrBounds(rowIndex, GetColOrder(colIndex)) : bounds);
			fColHdrDropDownActive = true;
			fColHdrDropDownRowIndex = rowIndex;
			fColHdrDropDownColIndex = colIndex;
			fColHdrDropDownControl = dropDownControl;
			iGDropDownManager manager = GetDropDownManager();
			manager.Show(dropDownControl, font != null ? font : Font, bounds, colHdrData.AuxValue, true);
			if (!manager.IsDropDownFormVisible)
			{
				ResetColHdrDropDown();
				return false;
			}
			if (fRedraw)
				Invalidate();
			return true;
		}

		private bool CommitColHdrDropDown()
		{
			if (!fColHdrDropDownActive || fEndingEdit)
				return false;
			int rowIndex = fColHdrDropDownRowIndex;
			int colIndex = fColHdrDropDownColIndex;
			IiGDropDownControl dropDownControl = fColHdrDropDownControl;
			object item = dropDownControl.SelectedItem;
			if (item == null)
			{
				CancelColHdrDropDown();
				return true;
			}
			iGColHdrComboBeforeCommitEventArgs e = new iGColHdrComboBeforeCommitEventArgs(rowIndex, colIndex - 1,
				dropDownControl.GetItemValue(item));
			fEndingEdit = true;
			try
			{
				if (ColHdrComboBeforeCommit != null)
					ColHdrComboBeforeCommit(this, e);
			}
			finally
			{
				fEndingEdit = false;
			}
			switch (e.Result)
			{
				case iGEditResult.Error:
					return false;
				case iGEditResult.Cancel:
					CancelColHdrDropDown();
					return true;
			}
			if (dropDownControl.HideColHdrDropDown)
				CloseColHdrDropDown();
			SetColHdrAuxValueAndInvalidateGrid(rowIndex, colIndex, item);
			if (ColHdrComboAfterCommit != null)
				ColHdrComboAfterCommit(this, new iGColHdrComboAfterCommitEventArgs(rowIndex, colIndex - 1, e.NewValue));
			return true;
		}

		private void CancelColHdrDropDown()
		{
			if (!fColHdrDropDownActive)
				return;
			int rowIndex = fColHdrDropDownRowIndex;
			int colIndex = fColHdrDropDownColIndex;
			CloseColHdrDropDown();
			if (ColHdrComboCancel != null)
				ColHdrComboCancel(this, new iGColHdrComboCancelEventArgs(rowIndex, colIndex - 1));
		}

		private void CloseColHdrDropDown()
		{
			bool hadFocus = fDropDownManager != null && fDropDownManager.ContainsFocus;
			ResetColHdrDropDown();
			if (fDropDownManager != null)
				fDropDownManager.Hide();
			if (hadFocus)
				Focus();
			if (fRedraw)
				Invalidate();
		}

		private void ResetColHdrDropDown()
		{
			fColHdrDropDownActive = false;
			fColHdrDropDownRowIndex = -1;
			fColHdrDropDownColIndex = -1;
			fColHdrDropDownControl = null;
		}

		#endregion

		#region Text box events

		private void DoTextBoxKeyDown(KeyEventArgs e)
		{
			if (TextBoxKeyDown == null)
				return;
			iGTextBoxKeyDownEventArgs ea = new iGTextBoxKeyDownEventArgs(fEditCell.RowIndex, fEditCell.ColIndex - 1, e.KeyData);
			TextBoxKeyDown(this, ea);
			if (ea.Handled)
				e.Handled = e.SuppressKeyPress = true;
		}

		private void DoTextBoxKeyUp(KeyEventArgs e)
		{
			if (TextBoxKeyUp == null)
				return;
			iGTextBoxKeyUpEventArgs ea = new iGTextBoxKeyUpEventArgs(fEditCell.RowIndex, fEditCell.ColIndex - 1, e.KeyData);
			TextBoxKeyUp(this, ea);
			if (ea.Handled)
				e.Handled = true;
		}

		private void DoTextBoxKeyPress(KeyPressEventArgs e)
		{
			if (TextBoxKeyPress == null)
				return;
			iGTextBoxKeyPressEventArgs ea = new iGTextBoxKeyPressEventArgs(fEditCell.RowIndex, fEditCell.ColIndex - 1, e.KeyChar);
			TextBoxKeyPress(this, ea);
			if (ea.Handled)
				e.Handled = true;
		}

		private void DoTextBoxTextChanged()
		{
			if (TextBoxTextChanged != null)
				TextBoxTextChanged(this, new iGTextBoxTextChangedEventArgs(fEditCell.RowIndex, fEditCell.ColIndex - 1,
					fCellEditControl.Text));
		}

		private iGTextBoxEventArgs CreateTextBoxEventArgs()
		{
			return new iGTextBoxEventArgs(fEditCell.RowIndex, fEditCell.ColIndex - 1);
		}

		private iGTextBoxMouseEventArgs CreateTextBoxMouseEventArgs(MouseEventArgs e)
		{
			return new iGTextBoxMouseEventArgs(fEditCell.RowIndex, fEditCell.ColIndex - 1, e.Button, e.Clicks,
				e.Location, e.Delta);
		}

		#endregion
	}
}
