using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace EvteRio.Windows.iGridLib
{
	#region class iGSearchAsType

	/// <summary>
	/// The search-as-type settings of the grid. Use <see cref="iGrid.SearchAsType"/>. When the
	/// user types in a read-only grid, the grid looks for the typed text in the search column and
	/// either moves the current row to the first matching row (<c>Seek</c>) or hides the rows that
	/// do not match (<c>Filter</c>).
	/// </summary>
	public class iGSearchAsType
	{
		internal iGrid fGrid;
		internal iGSearchAsTypeManager fManager;

		private iGSearchAsTypeMode fMode = iGSearchAsTypeMode.Seek;
		private iGMatchRule fMatchRule = iGMatchRule.Start;
		private int fSearchColIndex = -1;
		private bool fStartFromCurRow = true;
		private bool fDisplayKeyboardHint = true;
		private bool fDisplaySearchText = true;
		private bool fFilterKeepCurRow;
		private bool fAutoCancel = true;
		private bool fLoopSearch = true;

		internal iGSearchAsType(iGrid grid)
		{
			fGrid = grid;
		}

		/// <summary>
		/// The search-as-type behavior. Changing it cancels the current search.
		/// </summary>
		[Description(iGPropGridDescriptions.cSearchAsTypeMode)]
		[DefaultValue(iGSearchAsTypeMode.Seek)]
		public iGSearchAsTypeMode Mode
		{
			get { return fMode; }
			set
			{
				if (fMode == value)
					return;
				Cancel(true);
				fMode = value;
			}
		}

		/// <summary>
		/// How a cell text is compared with the search text. The grid's
		/// RequestSearchAsTypeMatchRule event may change it for a column.
		/// </summary>
		[Description(iGPropGridDescriptions.cSearchAsTypeMatchRule)]
		[DefaultValue(iGMatchRule.Start)]
		public iGMatchRule MatchRule
		{
			get { return fMatchRule; }
			set { fMatchRule = value; }
		}

		/// <summary>
		/// The column searched in; null for the column of the current cell.
		/// </summary>
		[Description(iGPropGridDescriptions.cSearchAsTypeSearchCol)]
		[DefaultValue(null)]
		public iGCol SearchCol
		{
			get { return fSearchColIndex < 1 ? null : new iGCol(fGrid, fSearchColIndex); }
			set
			{
				Cancel(true);
				fSearchColIndex = value == null ? -1 : value.fIndex;
			}
		}

		internal int SearchColInternalIndex
		{
			get { return fSearchColIndex; }
			set { fSearchColIndex = value; }
		}

		[Description(iGPropGridDescriptions.cSearchAsTypeStartFromCurRow)]
		[DefaultValue(true)]
		public bool StartFromCurRow
		{
			get { return fStartFromCurRow; }
			set { fStartFromCurRow = value; }
		}

		[Description(iGPropGridDescriptions.cSearchAsTypeDisplayKeyboardHint)]
		[DefaultValue(true)]
		public bool DisplayKeyboardHint
		{
			get { return fDisplayKeyboardHint; }
			set { fDisplayKeyboardHint = value; }
		}

		[Description(iGPropGridDescriptions.cSearchAsTypeDisplaySearchText)]
		[DefaultValue(true)]
		public bool DisplaySearchText
		{
			get { return fDisplaySearchText; }
			set { fDisplaySearchText = value; }
		}

		[Description(iGPropGridDescriptions.cSearchAsTypeFilterKeepCurRow)]
		[DefaultValue(false)]
		public bool FilterKeepCurRow
		{
			get { return fFilterKeepCurRow; }
			set { fFilterKeepCurRow = value; }
		}

		[Description(iGPropGridDescriptions.cSearchAsTypeAutoCancel)]
		[DefaultValue(true)]
		public bool AutoCancel
		{
			get { return fAutoCancel; }
			set { fAutoCancel = value; }
		}

		[Description(iGPropGridDescriptions.cSearchAsTypeLoopSearch)]
		[DefaultValue(true)]
		public bool LoopSearch
		{
			get { return fLoopSearch; }
			set { fLoopSearch = value; }
		}

		/// <summary>
		/// The current search text. Setting it searches for the text as if it had been typed; an
		/// empty or null text cancels the search.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public string SearchText
		{
			get { return fManager == null || !fManager.IsActive ? string.Empty : fManager.SearchText; }
			set
			{
				if (string.IsNullOrEmpty(value))
				{
					Cancel(true);
					return;
				}
				if (fMode == iGSearchAsTypeMode.Off || fMode == iGSearchAsTypeMode.None)
					return;
				AdjustManager();
				fManager.SetSearchText(value);
			}
		}

		/// <summary>
		/// Whether a search is in progress.
		/// </summary>
		internal bool IsActive
		{
			get { return fManager != null && fManager.IsActive; }
		}

		/// <summary>
		/// Creates the search manager on first use.
		/// </summary>
		internal void AdjustManager()
		{
			if (fManager == null)
				fManager = new iGSearchAsTypeManager(fGrid, this);
		}

		/// <summary>
		/// Cancels the current search. Unless forced, a cancel caused by the search's own move of
		/// the current cell is ignored.
		/// </summary>
		internal void Cancel(bool force)
		{
			if (fManager != null)
				fManager.Cancel(force);
		}

		internal void GridRightToLeftChanged()
		{
			if (fManager != null)
				fManager.UpdateSearchWindow();
		}

		internal void Dispose()
		{
			if (fManager != null)
			{
				fManager.Dispose();
				fManager = null;
			}
		}
	}

	#endregion End of class iGSearchAsType

	#region class iGSearchAsTypeManager

	/// <summary>
	/// Runs one search-as-type session of a grid: collects the typed text, finds or filters the
	/// rows, shows the search text and keyboard hint, and ends the session.
	/// </summary>
	internal class iGSearchAsTypeManager
	{
		private iGrid fGrid;
		private iGSearchAsType fSettings;
		private StringBuilder fSearchText = new StringBuilder();
		private bool fIsActive;
		private iGSearchAsTypeMode fMode;
		private int fColIndex;
		private int fStartRowIndex;
		private bool fChangingCurCell;
		private ToolTip fToolTip;

		internal iGSearchAsTypeManager(iGrid grid, iGSearchAsType settings)
		{
			fGrid = grid;
			fSettings = settings;
			fGrid.LostFocus += Grid_LostFocus;
		}

		internal bool IsActive { get { return fIsActive; } }

		/// <summary>
		/// The mode of the current search (the mode of the settings when the search started).
		/// </summary>
		internal iGSearchAsTypeMode Mode { get { return fIsActive ? fMode : fSettings.Mode; } }

		internal string SearchText { get { return fSearchText.ToString(); } }

		private bool IsModeOn(iGSearchAsTypeMode mode)
		{
			return mode == iGSearchAsTypeMode.Seek || mode == iGSearchAsTypeMode.Filter;
		}

		#region Keyboard

		/// <summary>
		/// Whether the character is taken by the search: any printable character while searching,
		/// and a printable character other than a space to start a search in a read-only grid.
		/// </summary>
		internal bool IsInputChar(char charCode)
		{
			if (!IsModeOn(fSettings.Mode))
				return false;
			if (fIsActive)
				return charCode == '\b' || !char.IsControl(charCode);
			return CanStart() && !char.IsControl(charCode) && !char.IsWhiteSpace(charCode);
		}

		private bool CanStart()
		{
			return fGrid.ReadOnly && fGrid.fRowCount > 0 && fGrid.fColCount > 1;
		}

		internal void OnKeyPress(KeyPressEventArgs e)
		{
			if (!IsInputChar(e.KeyChar))
				return;
			e.Handled = true;
			if (e.KeyChar == '\b')
			{
				if (fSearchText.Length <= 1)
				{
					Cancel(true);
					return;
				}
				fSearchText.Length--;
				Search(false);
				return;
			}
			if (!fIsActive && !Start())
				return;
			fSearchText.Append(e.KeyChar);
			// In seek mode a character that leaves no match is dropped, so the text stays the
			// longest one that matches.
			if (!Search(false) && fMode == iGSearchAsTypeMode.Seek)
			{
				fSearchText.Length--;
				if (fSearchText.Length == 0)
					Cancel(true);
				else
					UpdateSearchWindow();
			}
		}

		internal void OnKeyDown(KeyEventArgs e)
		{
			if (!fIsActive)
				return;
			switch (e.KeyCode)
			{
				case Keys.Escape:
					Cancel(true);
					e.Handled = true;
					break;
				case Keys.Down:
					if (e.Control && fMode == iGSearchAsTypeMode.Seek)
					{
						SearchNext(true);
						e.Handled = true;
					}
					break;
				case Keys.Up:
					if (e.Control && fMode == iGSearchAsTypeMode.Seek)
					{
						SearchNext(false);
						e.Handled = true;
					}
					break;
			}
		}

		#endregion

		#region Searching

		/// <summary>
		/// Starts a search session: fixes the mode, the search column and the start row.
		/// </summary>
		private bool Start()
		{
			fMode = fSettings.Mode;
			if (!IsModeOn(fMode))
				return false;
			int colIndex = fSettings.SearchColInternalIndex;
			if (colIndex < 1 || colIndex >= fGrid.fColCount)
			{
				iGCell curCell = fGrid.CurCell;
				colIndex = curCell != null && !curCell.IsRowText ? curCell.fColIndex : fGrid.GetColIndex(1);
			}
			fColIndex = colIndex;
			iGRow curRow = fGrid.CurRow;
			fStartRowIndex = fSettings.StartFromCurRow && curRow != null ? curRow.Index : 0;
			fSearchText.Length = 0;
			fIsActive = true;
			return true;
		}

		/// <summary>
		/// Sets the whole search text at once and searches for it.
		/// </summary>
		internal void SetSearchText(string text)
		{
			if (!fIsActive && !Start())
				return;
			fSearchText.Length = 0;
			fSearchText.Append(text);
			Search(false);
		}

		/// <summary>
		/// Searches for the current text; returns whether a row matched.
		/// </summary>
		private bool Search(bool fromNextRow)
		{
			bool found;
			if (fMode == iGSearchAsTypeMode.Filter)
				found = Filter();
			else
				found = Seek(fromNextRow ? NextRow(CurRowIndex(), true) : fStartRowIndex, true, false);
			UpdateSearchWindow();
			return found;
		}

		private void SearchNext(bool forward)
		{
			int start = NextRow(CurRowIndex(), forward);
			Seek(start, forward, true);
			UpdateSearchWindow();
		}

		private int CurRowIndex()
		{
			iGRow curRow = fGrid.CurRow;
			return curRow == null ? fStartRowIndex : curRow.Index;
		}

		private int NextRow(int rowIndex, bool forward)
		{
			return forward ? rowIndex + 1 : rowIndex - 1;
		}

		/// <summary>
		/// Makes the first matching row from startRow on (in the given direction) current. With
		/// LoopSearch the search goes on from the other end of the grid.
		/// </summary>
		private bool Seek(int startRow, bool forward, bool isNextSearch)
		{
			int rowCount = fGrid.fRowCount;
			if (rowCount == 0)
				return false;
			bool loop = fSettings.LoopSearch || !isNextSearch;
			int steps = loop ? rowCount : (forward ? rowCount - startRow : startRow + 1);
			int rowIndex = startRow;
			for (int i = 0; i < steps; i++, rowIndex = NextRow(rowIndex, forward))
			{
				if (rowIndex >= rowCount)
					rowIndex = 0;
				else if (rowIndex < 0)
					rowIndex = rowCount - 1;
				if (!fGrid.IsRowVisibleInternal(rowIndex) || fGrid.IsGroupRowInternal(rowIndex))
					continue;
				if (IsMatch(rowIndex))
				{
					SetCurRow(rowIndex);
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Hides the normal rows whose text does not match; returns whether any row matched.
		/// </summary>
		private bool Filter()
		{
			bool found = false;
			int firstMatch = -1;
			int curRowIndex = -1;
			iGRow curRow = fGrid.CurRow;
			if (curRow != null)
				curRowIndex = curRow.Index;
			fGrid.BeginUpdate();
			try
			{
				for (int rowIndex = 0; rowIndex < fGrid.fRowCount; rowIndex++)
				{
					if (fGrid.IsGroupRowInternal(rowIndex))
						continue;
					bool match = IsMatch(rowIndex);
					if (!match && fSettings.FilterKeepCurRow && rowIndex == curRowIndex)
						match = true;
					fGrid.SetRowVisible(rowIndex, match);
					if (match)
					{
						found = true;
						if (firstMatch < 0)
							firstMatch = rowIndex;
					}
				}
			}
			finally
			{
				fGrid.EndUpdate();
			}
			if (!fSettings.FilterKeepCurRow && firstMatch >= 0)
				SetCurRow(firstMatch);
			fGrid.DoSearchAsTypeRowSetChanged();
			return found;
		}

		private bool IsMatch(int rowIndex)
		{
			string searchText = fSearchText.ToString();
			iGMatchRule matchRule = fGrid.DoRequestSearchAsTypeMatchRule(fColIndex, fSettings.MatchRule);
			if (matchRule == iGMatchRule.Custom)
				return fGrid.DoSearchAsTypeCustomCompare(rowIndex, fColIndex, searchText);
			string cellText = fGrid.GetCellTextInternal(rowIndex, fColIndex);
			if (cellText == null)
				return false;
			StringComparison comparison = fGrid.SearchAsTypeStringComparison;
			if (matchRule == iGMatchRule.Contains)
				return cellText.IndexOf(searchText, comparison) >= 0;
			if (matchRule == iGMatchRule.WholeTextFromStart)
				return string.Equals(cellText, searchText, comparison);
			return cellText.StartsWith(searchText, comparison);
		}

		private void SetCurRow(int rowIndex)
		{
			// The grid cancels the search when the current row changes; this change is the
			// search's own, so that cancel is ignored.
			fChangingCurCell = true;
			try
			{
				fGrid.SetCurCell(rowIndex, fColIndex - 1);
			}
			finally
			{
				fChangingCurCell = false;
			}
		}

		#endregion

		#region Ending and columns

		internal void Cancel(bool force)
		{
			if (!fIsActive || (fChangingCurCell && !force))
				return;
			fIsActive = false;
			fSearchText.Length = 0;
			HideSearchWindow();
			if (fMode == iGSearchAsTypeMode.Filter)
			{
				// All the rows hidden by the filter are shown again.
				fGrid.BeginUpdate();
				try
				{
					for (int rowIndex = 0; rowIndex < fGrid.fRowCount; rowIndex++)
						fGrid.SetRowVisible(rowIndex, true);
				}
				finally
				{
					fGrid.EndUpdate();
				}
				fGrid.DoSearchAsTypeRowSetChanged();
			}
		}

		internal void OnColAdded(int colIndex, int count)
		{
			if (fSettings.SearchColInternalIndex >= colIndex)
				fSettings.SearchColInternalIndex += count;
			if (fIsActive && fColIndex >= colIndex)
				fColIndex += count;
		}

		internal void OnColRemoved(int colIndex, int count)
		{
			int searchCol = fSettings.SearchColInternalIndex;
			if (searchCol >= colIndex + count)
				fSettings.SearchColInternalIndex = searchCol - count;
			else if (searchCol >= colIndex)
				fSettings.SearchColInternalIndex = -1;
			if (fIsActive)
			{
				if (fColIndex >= colIndex && fColIndex < colIndex + count)
					Cancel(true);
				else if (fColIndex >= colIndex + count)
					fColIndex -= count;
			}
		}

		private void Grid_LostFocus(object sender, EventArgs e)
		{
			if (fSettings.AutoCancel)
				Cancel(true);
		}

		internal void Dispose()
		{
			fGrid.LostFocus -= Grid_LostFocus;
			if (fToolTip != null)
			{
				fToolTip.Dispose();
				fToolTip = null;
			}
		}

		#endregion

		#region Search window

		/// <summary>
		/// Shows the search text and the keyboard hint in a tool tip at the bottom of the grid.
		/// </summary>
		internal void UpdateSearchWindow()
		{
			if (!fIsActive)
			{
				HideSearchWindow();
				return;
			}
			StringBuilder text = new StringBuilder();
			if (fSettings.DisplaySearchText)
				text.Append(fSearchText.ToString());
			if (fSettings.DisplayKeyboardHint && fMode == iGSearchAsTypeMode.Seek)
			{
				if (text.Length > 0)
					text.AppendLine();
				text.Append(fGrid.UIStrings.SearchWindowLabelNext).Append(" Ctrl+Down   ");
				text.Append(fGrid.UIStrings.SearchWindowLabelPrev).Append(" Ctrl+Up");
			}
			if (text.Length == 0 || !fGrid.IsHandleCreated)
			{
				HideSearchWindow();
				return;
			}
			if (fToolTip == null)
				fToolTip = new ToolTip();
			Rectangle bounds = fGrid.CellsAreaBounds;
			int x = fGrid.RightToLeft == RightToLeft.Yes ? Math.Max(bounds.Right - 200, bounds.Left) : bounds.Left;
			fToolTip.Show(text.ToString(), fGrid, x, bounds.Bottom);
		}

		private void HideSearchWindow()
		{
			if (fToolTip != null)
				fToolTip.Hide(fGrid);
		}

		#endregion
	}

	#endregion End of class iGSearchAsTypeManager
}
