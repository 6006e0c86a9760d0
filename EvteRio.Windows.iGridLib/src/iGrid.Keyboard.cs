/*
 * Handles keyboard input for the grid and provides a few small helpers. WinForms asks IsInputKey
 * and IsInputChar whether the grid wants a key. OnKeyDown then passes the key to the base
 * handlers, search-as-type and ProcessKeyDown in turn, each stage running only while the key is
 * unhandled. OnKeyPress follows the same chain for characters and ends by typing into an open text
 * editor or starting a cell edit. ProcessKeyDown maps keys to the Action* movers, scrolling or
 * tree toggling, and then updates the selection from the old and new current cell.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace EvteRio.Windows.iGridLib {
	public partial class iGrid {
		//--------------------------------------------------------------------

		private bool TwoCellRangesIntersect(int startRow1, int startCol1, int endRow1, int endCol1,
			int startRow2, int startCol2, int endRow2, int endCol2) {
			// Bounds are inclusive on both ends, so ranges that only share a border column or row
			// still intersect, such as columns 0 to 2 and 2 to 5.
			return startCol2 <= endCol1 && startCol1 <= endCol2 &&
				startRow2 <= endRow1 && startRow1 <= endRow2;
		}

		/// <summary>
		/// When the two values are equal, min and max both receive that value.
		/// </summary>
		private void GetMinMax(int value1, int value2, out int min, out int max) {
			if(value1 > value2) {
				max = value1;
				min = value2;
			} else {
				max = value2;
				min = value1;
			}
		}

		internal static void CheckArrayForCopyTo(Array array, int index, int count, Type type) {
			if(array == null) {
				throw new ArgumentNullException("array");
			}
			if(array.Rank != 1) {
				throw new ArgumentException("array is not 1-dimensional");
			}
			// The block index through index+count-1 must fit inside the array bounds. For example,
			// a 5-element zero-based array accepts index 3 with count 2, because 3+2-1 = 4 is
			// within bounds.
			if(index < array.GetLowerBound(0) || index + count - 1 > array.GetUpperBound(0)) {
				throw new ArgumentOutOfRangeException("index");
			}
			// The array's element type must be able to hold values of the given type, so an
			// object[] accepts any type.
			if(!array.GetType().GetElementType().IsAssignableFrom(type)) {
				throw new InvalidCastException();
			}
		}

		/// <summary>
		/// The caller owns both icons through ref fields. The base icon is loaded once, and the
		/// scaled copy is rebuilt and the old one disposed only when the DPI changes. At DpiX 144
		/// the scale is 1.5, so a 16 px base becomes 24 px, and the size is never below 1.
		/// </summary>
		private static void GetDpiScaledIcon(Graphics g, string resourceName, ref Icon baseIcon,
			ref Icon scaledIcon, ref int scaledIconDpi, int baseSizePx96 = 16) {
			if(baseIcon == null) {
				baseIcon = new Icon(GetResourceStream(resourceName));
			}
			int dpi = (int)Math.Round(g.DpiX);
			if(scaledIcon == null || scaledIconDpi != dpi) {
				if(scaledIcon != null) {
					scaledIcon.Dispose();
				}
				float scale = dpi / 96f;
				int sizePx = Math.Max(1, (int)Math.Round(baseSizePx96 * scale));
				scaledIcon = new Icon(baseIcon, new Size(sizePx, sizePx));
				scaledIconDpi = dpi;
			}
		}

		private iGCellKindAsMerged GetCellKindAsMerged(iGCellNavigator cell) {
			return GetCellKindAsMerged(cell.RowIndex, cell.ColIndex);
		}

		//--------------------------------------------------------------------

		protected override bool IsInputKey(Keys keyData) {
			// Shift and Control are stripped so that Shift+Tab and Ctrl+arrows match the same
			// cases. Alt is kept, so Alt combinations fall through to the base class.
			Keys keyCode = keyData & ~Keys.Shift & ~Keys.Control;
			switch(keyCode) {
				case Keys.Tab:
					return fProcessTab;
				case Keys.Enter:
					return fProcessEnter;
				case Keys.Escape:
					// Escape is claimed only while search-as-type is active, otherwise it takes
					// the normal dialog-key route.
					return fSearchAsTypeObject != null && fSearchAsTypeObject.IsActive;
				case Keys.ShiftKey:
				case Keys.ControlKey:
				case Keys.Space:
				case Keys.PageUp:
				case Keys.PageDown:
				case Keys.End:
				case Keys.Home:
				case Keys.Left:
				case Keys.Up:
				case Keys.Right:
				case Keys.Down:
					return true;
				default:
					return base.IsInputKey(keyData);
			}
		}

		private bool IsInputSymbol(char charCode) {
			return Char.IsLetterOrDigit(charCode) || Char.IsWhiteSpace(charCode) ||
				Char.IsPunctuation(charCode) || Char.IsSymbol(charCode);
		}

		protected override void OnKeyPress(KeyPressEventArgs e) {
			base.OnKeyPress(e);
			if(e.Handled) {
				return;
			}

			SearchAsTypeProcessKeyPress(e);
			if(e.Handled) {
				return;
			}

			if(!IsEditingInputChar(e.KeyChar)) {
				return;
			}

			iGCellNavigator curCell = fCurCell;
			bool startEdit = !curCell.IsEmpty;
			// Space does not start editing in MultiSimple mode, or with modifiers in MultiExtended
			// mode, because ProcessKeyDown uses it there to toggle selection.
			if(e.KeyChar == ' ') {
				if(fSelectionMode == iGSelectionMode.MultiSimple) {
					startEdit = false;
				} else if(fSelectionMode == iGSelectionMode.MultiExtended && ModifierKeys != Keys.None) {
					startEdit = false;
				}
			}
			if(!startEdit) {
				return;
			}

			iGRowData rowData = GetRowDataInternal(curCell.RowIndex);
			iGCellStyle cellStyle = GetCellDataInternal(curCell.RowIndex, curCell.ColIndex).Style;
			iGCellStyle colCellStyle = GetColData(curCell.ColIndex).CellStyle;
			// While a text editor is open, the character is filtered first. A character that the
			// filter does not set to '\0' is appended, and the caret moves to the end.
			if(IsGridInTextEdit()) {
				char keyChar = e.KeyChar;
				e.Handled = DoTextBoxFilterChar(fEditCell.RowIndex, fEditCell.ColIndex, ref keyChar, false);
				if(keyChar != '\0') {
					fCellEditControl.Text = fCellEditControl.Text + keyChar;
					fCellEditor.SelectionStart = fCellEditControl.Text == null ? 0 : fCellEditControl.Text.Length;
				}
			} else {
				e.Handled = StartEditCellOnKeyPress(e.KeyChar, Keys.None, cellStyle,
					rowData.CellStyle, colCellStyle, GetRequestEditDoDefault(rowData.Type));
			}
		}

		protected override bool IsInputChar(char charCode) {
			return IsSearchAsTypeInputChar(charCode) || IsEditingInputChar(charCode);
		}

		private bool IsEditingInputChar(char charCode) {
			return IsInputSymbol(charCode) && charCode != '\t' && charCode != '\r';
		}

		protected override void OnKeyDown(KeyEventArgs e) {
			base.OnKeyDown(e);
			if(!e.Handled) {
				SearchAsTypeProcessKeyDown(e);
			}
			if(!e.Handled) {
				e.Handled = ProcessKeyDown(e.KeyCode, e.Shift, e.Control, e.Alt);
			}
			// After a key is handled, any mouse action in progress is stopped. If one was stopped,
			// mouse-move processing is re-run so hover state matches the new grid state.
			if(e.Handled && StopAnyMouseAction(false)) {
				ProcessMouseMove();
			}
		}

		private bool ProcessKeyDown(Keys keyCode, bool shift, bool control, bool alt) {
			bool rightToLeft = RightToLeft == RightToLeft.Yes;
			iGCellNavigator curCell = fCurCell;
			bool curCellChanged = false;
			bool extendSelection = (fSelectionMode == iGSelectionMode.MultiExtended ||
				fSelectionMode == iGSelectionMode.MultiSimple) && shift;

			switch(keyCode) {
				case Keys.Enter:
				case Keys.F2:
				case Keys.F4: {
					// Modified Enter, F2 and F4 are left unhandled, as is Enter when fProcessEnter
					// is off.
					if(alt || control || shift) {
						return false;
					}
					if(keyCode == Keys.Enter && !fProcessEnter) {
						return false;
					}
					if(curCell.IsEmpty) {
						break;
					}
					iGCellStyle cellStyle = GetCellDataInternal(curCell.RowIndex, curCell.ColIndex).Style;
					iGCellStyle colCellStyle = fColDatas[curCell.ColIndex].CellStyle;
					iGRowData rowData = GetRowDataInternal(curCell.RowIndex);
					// Enter toggles expansion instead of editing on a tree row that is a group row
					// or that lacks a current cell in row mode. The before-change event can veto
					// this, and the key is then reported unhandled.
					if(keyCode == Keys.Enter && rowData.TreeButton == iGTreeButtonState.Visible &&
						(IsGroupRow(rowData) || fRowMode && !fRowModeHasCurCell)) {
						if(!DoBeforeRowStateChanged(curCell.RowIndex, rowData.Expanded)) {
							return false;
						}
						ExpandCollapseRow(curCell.RowIndex, rowData, !rowData.Expanded);
						DoAfterRowStateChanged(curCell.RowIndex, !rowData.Expanded);
						break;
					}
					if(keyCode == Keys.F4 &&
						!CanEditCellWithDropDown(cellStyle, rowData.CellStyle, colCellStyle)) {
						return false;
					}
					// Enter passes '\r' and F2 or F4 pass '\0' as the starting character, with the
					// key code telling the editor which key opened it.
					if(!StartEditCellOnKeyPress(keyCode == Keys.Enter ? '\r' : '\0', keyCode,
						cellStyle, rowData.CellStyle, colCellStyle, GetRequestEditDoDefault(rowData.Type))) {
						return false;
					}
					break;
				}

				case Keys.Tab:
				case Keys.Left:
				case Keys.Right: {
					// In right-to-left layout the arrow directions swap, and Shift+Tab always
					// counts as backward.
					bool backward = keyCode == Keys.Left && !rightToLeft ||
						keyCode == Keys.Right && rightToLeft || keyCode == Keys.Tab && shift;
					bool rowStateChanged = false;
					if(!curCell.IsEmpty && keyCode != Keys.Tab) {
						iGRowData rowData = GetRowDataInternal(curCell.RowIndex);
						// Left collapses an expanded tree row and Right expands a collapsed one.
						// If the before-change event vetoes this, the key falls through to
						// ordinary navigation.
						if(rowData.TreeButton == iGTreeButtonState.Visible && rowData.Expanded == backward &&
							(IsGroupRow(rowData) || fRowMode && !fRowModeHasCurCell) &&
							DoBeforeRowStateChanged(curCell.RowIndex, rowData.Expanded)) {
							ExpandCollapseRow(curCell.RowIndex, rowData, !backward);
							DoAfterRowStateChanged(curCell.RowIndex, !backward);
							rowStateChanged = true;
						}
					}
					if(rowStateChanged) {
						break;
					}
					// With a current cell the key moves between columns. In row mode without a
					// current cell, Tab moves between rows and the arrows only scroll
					// horizontally.
					if((!fRowMode || fRowModeHasCurCell) && fSelectionMode != iGSelectionMode.None) {
						if(backward) {
							ActionPrevCol(false);
						} else {
							ActionNextCol(false);
						}
						curCellChanged = true;
					} else if(keyCode == Keys.Tab) {
						if(fSelectionMode != iGSelectionMode.None) {
							if(backward) {
								ActionPrevRow(false, extendSelection);
							} else {
								ActionNextRow(false, extendSelection);
							}
							curCellChanged = true;
						}
					} else if(CanScrollHorz()) {
						if(backward) {
							SetHScrollBarValue(fHScrollBar.Value - fHScrollBar.SmallChange, false);
						} else {
							SetHScrollBarValue(fHScrollBar.Value + fHScrollBar.SmallChange, false);
						}
					}
					break;
				}

				case Keys.Escape:
					if(alt || control || shift) {
						return false;
					}
					CancelSearchAsType();
					break;

				case Keys.Up:
					if(fSelectionMode != iGSelectionMode.None) {
						ActionPrevRow(false, extendSelection);
						curCellChanged = true;
					} else if(CanScrollVert()) {
						SetVScrollBarValue(fVScrollBar.Value - fVScrollBar.SmallChange, false);
					}
					break;

				case Keys.Down:
					if(fSelectionMode != iGSelectionMode.None) {
						ActionNextRow(false, extendSelection);
						curCellChanged = true;
					} else if(CanScrollVert()) {
						SetVScrollBarValue(fVScrollBar.Value + fVScrollBar.SmallChange, false);
					}
					break;

				case Keys.PageUp:
					if(fSelectionMode != iGSelectionMode.None) {
						ActionPrevPage(false, extendSelection);
						curCellChanged = true;
					} else if(CanScrollVert()) {
						SetVScrollBarValue(fVScrollBar.Value - fVScrollBar.LargeChange, false);
					}
					break;

				case Keys.PageDown:
					if(fSelectionMode != iGSelectionMode.None) {
						ActionNextPage(false, extendSelection);
						curCellChanged = true;
					} else if(CanScrollVert()) {
						SetVScrollBarValue(fVScrollBar.Value + fVScrollBar.LargeChange, false);
					}
					break;

				case Keys.Home:
					if(control || fRowMode && !fRowModeHasCurCell) {
						ActionFirstRowCol(false, extendSelection);
					} else {
						ActionFirstCol(false);
					}
					curCellChanged = true;
					break;

				case Keys.End:
					if(control || fRowMode && !fRowModeHasCurCell) {
						ActionLastRowCol(false, extendSelection);
					} else {
						ActionLastCol(false);
					}
					curCellChanged = true;
					break;

				case Keys.Space:
					if(curCell.IsEmpty) {
						break;
					}
					// MultiExtended toggles the cell only when Ctrl is held, while MultiSimple
					// always toggles as if Ctrl were down.
					if(fSelectionMode == iGSelectionMode.MultiExtended) {
						ChangeSelectionOnCellMouseDown(curCell.RowIndex, curCell.ColIndex, control, false, false);
					} else if(fSelectionMode == iGSelectionMode.MultiSimple) {
						ChangeSelectionOnCellMouseDown(curCell.RowIndex, curCell.ColIndex, true, false, false);
					}
					break;

				default:
					return false;
			}

			// The selection is updated when a navigation key moved the current cell to another
			// row, or, outside row mode, whenever its column changed.
			if(curCellChanged && fCurCell.RowIndex != curCell.RowIndex ||
				!fRowMode && fCurCell.ColIndex != curCell.ColIndex) {
				ChangeSelectionOnCurCellKeyboardChange(curCell, control, shift);
			}
			return true;
		}
	}
}
