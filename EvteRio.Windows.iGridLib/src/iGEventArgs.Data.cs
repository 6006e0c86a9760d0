using System;
using System.Data;

namespace EvteRio.Windows.iGridLib
{
	// Event arguments of the current cell, of row and column set changes, of grouping, sorting and
	// summaries, of search-as-type and of the tooltip requests. Column indexes are those the user
	// sees (the grid's internal index minus 1).

	#region Current cell

	/// <summary>
	/// Asks whether the current row may move to RowIndex; a handler clears DoDefault to refuse.
	/// </summary>
	public class iGCurRowChangeRequestEventArgs: EventArgs
	{
		public readonly int RowIndex;
		public bool DoDefault;

		public iGCurRowChangeRequestEventArgs(int rowIndex, bool doDefault)
		{
			RowIndex = rowIndex;
			DoDefault = doDefault;
		}
	}

	public delegate void iGCurRowChangeRequestEventHandler(object sender, iGCurRowChangeRequestEventArgs e);

	/// <summary>
	/// Asks whether the current column may move to ColIndex; a handler clears DoDefault to refuse.
	/// </summary>
	public class iGCurColChangeRequestEventArgs: EventArgs
	{
		public readonly int ColIndex;
		public bool DoDefault;

		public iGCurColChangeRequestEventArgs(int colIndex, bool doDefault)
		{
			ColIndex = colIndex;
			DoDefault = doDefault;
		}
	}

	public delegate void iGCurColChangeRequestEventHandler(object sender, iGCurColChangeRequestEventArgs e);

	/// <summary>
	/// Asks whether the current cell may move to the given cell; a handler clears DoDefault to
	/// refuse.
	/// </summary>
	public class iGCurCellChangeRequestEventArgs: EventArgs
	{
		public readonly int RowIndex;
		public readonly int ColIndex;
		public bool DoDefault;

		public iGCurCellChangeRequestEventArgs(int rowIndex, int colIndex, bool doDefault)
		{
			RowIndex = rowIndex;
			ColIndex = colIndex;
			DoDefault = doDefault;
		}
	}

	public delegate void iGCurCellChangeRequestEventHandler(object sender, iGCurCellChangeRequestEventArgs e);

	/// <summary>
	/// Reports that the current row changed; -1 stands for no row.
	/// </summary>
	public class iGCurRowChangedEventArgs: EventArgs
	{
		public readonly int? OldRowIndex;
		public readonly int? NewRowIndex;

		public iGCurRowChangedEventArgs(int? oldRowIndex, int? newRowIndex)
		{
			OldRowIndex = oldRowIndex;
			NewRowIndex = newRowIndex;
		}
	}

	public delegate void iGCurRowChangedEventHandler(object sender, iGCurRowChangedEventArgs e);

	/// <summary>
	/// Reports that the current column changed; -1 stands for no column.
	/// </summary>
	public class iGCurColChangedEventArgs: EventArgs
	{
		public readonly int? OldColIndex;
		public readonly int? NewColIndex;

		public iGCurColChangedEventArgs(int? oldColIndex, int? newColIndex)
		{
			OldColIndex = oldColIndex;
			NewColIndex = newColIndex;
		}
	}

	public delegate void iGCurColChangedEventHandler(object sender, iGCurColChangedEventArgs e);

	/// <summary>
	/// Reports that the current cell changed; -1 stands for no row or column.
	/// </summary>
	public class iGCurCellChangedEventArgs: EventArgs
	{
		public readonly int? OldRowIndex;
		public readonly int? OldColIndex;
		public readonly int? NewRowIndex;
		public readonly int? NewColIndex;

		public iGCurCellChangedEventArgs(int? oldRowIndex, int? oldColIndex, int? newRowIndex, int? newColIndex)
		{
			OldRowIndex = oldRowIndex;
			OldColIndex = oldColIndex;
			NewRowIndex = newRowIndex;
			NewColIndex = newColIndex;
		}
	}

	public delegate void iGCurCellChangedEventHandler(object sender, iGCurCellChangedEventArgs e);

	#endregion

	#region Rows and columns

	/// <summary>
	/// Reports rows being or having been added or removed: Count rows starting at RowIndex.
	/// </summary>
	public class iGRowSetChangeEventArgs: EventArgs
	{
		public readonly int RowIndex;
		public readonly int Count;

		public iGRowSetChangeEventArgs(int rowIndex, int count)
		{
			RowIndex = rowIndex;
			Count = count;
		}
	}

	public delegate void iGRowSetChangeEventHandler(object sender, iGRowSetChangeEventArgs e);

	/// <summary>
	/// Reports columns being or having been added or removed: Count columns starting at ColIndex.
	/// </summary>
	public class iGColSetChangeEventArgs: EventArgs
	{
		public readonly int ColIndex;
		public readonly int Count;

		public iGColSetChangeEventArgs(int colIndex, int count)
		{
			ColIndex = colIndex;
			Count = count;
		}
	}

	public delegate void iGColSetChangeEventHandler(object sender, iGColSetChangeEventArgs e);

	/// <summary>
	/// Reports that Count columns were moved from the order SrcOrder to the order DstOrder.
	/// </summary>
	public class iGColOrderChangedEventArgs: EventArgs
	{
		public readonly int SrcOrder;
		public readonly int DstOrder;
		public readonly int Count;

		public iGColOrderChangedEventArgs(int srcOrder, int dstOrder, int count)
		{
			SrcOrder = srcOrder;
			DstOrder = dstOrder;
			Count = count;
		}
	}

	public delegate void iGColOrderChangedEventHandler(object sender, iGColOrderChangedEventArgs e);

	/// <summary>
	/// Reports that a row became visible or hidden.
	/// </summary>
	public class iGRowVisibleChangedEventArgs: EventArgs
	{
		public readonly int RowIndex;
		public readonly bool Visible;

		public iGRowVisibleChangedEventArgs(int rowIndex, bool visible)
		{
			RowIndex = rowIndex;
			Visible = visible;
		}
	}

	public delegate void iGRowVisibleChangedEventHandler(object sender, iGRowVisibleChangedEventArgs e);

	/// <summary>
	/// Reports a row added and filled by FillWithData, with the data row or the data reader it was
	/// filled from (the other one is null).
	/// </summary>
	public class iGFillWithDataRowAddedEventArgs: EventArgs
	{
		public readonly int RowIndex;
		public readonly DataRow DataRow;
		public readonly IDataReader DataReader;

		public iGFillWithDataRowAddedEventArgs(int rowIndex, DataRow dataRow, IDataReader dataReader)
		{
			RowIndex = rowIndex;
			DataRow = dataRow;
			DataReader = dataReader;
		}
	}

	public delegate void iGFillWithDataRowAddedEventHandler(object sender, iGFillWithDataRowAddedEventArgs e);

	/// <summary>
	/// Raised before a row is expanded or collapsed; a handler clears DoDefault to refuse.
	/// Expanded is the state the row is about to get.
	/// </summary>
	public class iGBeforeRowStateChangedEventArgs: EventArgs
	{
		public readonly int RowIndex;
		public readonly bool Expanded;
		public bool DoDefault = true;

		public iGBeforeRowStateChangedEventArgs(int rowIndex, bool expanded)
		{
			RowIndex = rowIndex;
			Expanded = expanded;
		}
	}

	public delegate void iGBeforeRowStateChangedEventHandler(object sender, iGBeforeRowStateChangedEventArgs e);

	/// <summary>
	/// Reports that a row was expanded or collapsed.
	/// </summary>
	public class iGAfterRowStateChangedEventArgs: EventArgs
	{
		public readonly int RowIndex;
		public readonly bool Expanded;

		public iGAfterRowStateChangedEventArgs(int rowIndex, bool expanded)
		{
			RowIndex = rowIndex;
			Expanded = expanded;
		}
	}

	public delegate void iGAfterRowStateChangedEventHandler(object sender, iGAfterRowStateChangedEventArgs e);

	/// <summary>
	/// Raised when merged cells stand in the way of an action. A handler that unmerges the cells
	/// sets CellsUnmerged; otherwise the action does not take place.
	/// </summary>
	public class iGUnmergeCellsRequiredEventArgs: EventArgs
	{
		public bool CellsUnmerged;
		public readonly iGUnmergeCellsRequiredReason Reason;
		public readonly int ColIndex;

		public iGUnmergeCellsRequiredEventArgs(bool cellsUnmerged, iGUnmergeCellsRequiredReason reason, int colIndex)
		{
			CellsUnmerged = cellsUnmerged;
			Reason = reason;
			ColIndex = colIndex;
		}
	}

	public delegate void iGUnmergeCellsRequiredEventHandler(object sender, iGUnmergeCellsRequiredEventArgs e);

	#endregion

	#region Grouping, sorting and summaries

	/// <summary>
	/// Reports a group row created by grouping: the row GroupedRowIndex, grouped by the column
	/// GroupedColIndex, starts the group of the row AutoGroupRowIndex.
	/// </summary>
	public class iGAfterAutoGroupRowCreatedEventArgs: EventArgs
	{
		public readonly int AutoGroupRowIndex;
		public readonly int GroupedRowIndex;
		public readonly int GroupedColIndex;
		public readonly iGGroupInfo GroupInfo;

		public iGAfterAutoGroupRowCreatedEventArgs(int autoGroupRowIndex, int groupedRowIndex, int groupedColIndex,
			iGGroupInfo groupInfo)
		{
			AutoGroupRowIndex = autoGroupRowIndex;
			GroupedRowIndex = groupedRowIndex;
			GroupedColIndex = groupedColIndex;
			GroupInfo = groupInfo;
		}
	}

	public delegate void iGAfterAutoGroupRowCreatedEventHandler(object sender, iGAfterAutoGroupRowCreatedEventArgs e);

	/// <summary>
	/// Lets a handler supply the value a cell is grouped by.
	/// </summary>
	public class iGCustomGroupValueEventArgs: EventArgs
	{
		public readonly int RowIndex;
		public readonly int ColIndex;
		public object Value;

		public iGCustomGroupValueEventArgs(int rowIndex, int colIndex)
		{
			RowIndex = rowIndex;
			ColIndex = colIndex;
		}
	}

	public delegate void iGCustomGroupValueEventHandler(object sender, iGCustomGroupValueEventArgs e);

	/// <summary>
	/// Lets a handler supply the text shown for a custom group value.
	/// </summary>
	public class iGCustomGroupValueTextEventArgs: EventArgs
	{
		public readonly int RowIndex;
		public readonly int ColIndex;
		public readonly object Value;
		public string Text;

		public iGCustomGroupValueTextEventArgs(int rowIndex, int colIndex, object value, string text)
		{
			RowIndex = rowIndex;
			ColIndex = colIndex;
			Value = value;
			Text = text;
		}
	}

	public delegate void iGCustomGroupValueTextEventHandler(object sender, iGCustomGroupValueTextEventArgs e);

	/// <summary>
	/// Lets a handler change the title of a group row.
	/// </summary>
	public class iGCustomGroupTitleEventArgs: EventArgs
	{
		public readonly int RowIndex;
		public readonly int ColIndex;
		public readonly string ColTitle;
		public readonly iGGroupInfo GroupInfo;
		public string GroupTitle;

		public iGCustomGroupTitleEventArgs(int rowIndex, int colIndex, string colTitle, iGGroupInfo groupInfo,
			string groupTitle)
		{
			RowIndex = rowIndex;
			ColIndex = colIndex;
			ColTitle = colTitle;
			GroupInfo = groupInfo;
			GroupTitle = groupTitle;
		}
	}

	public delegate void iGCustomGroupTitleEventHandler(object sender, iGCustomGroupTitleEventArgs e);

	/// <summary>
	/// Asks whether a cell takes part in a group summary; a handler clears DoDefault to leave it
	/// out. SummaryKey names the summary.
	/// </summary>
	public class iGIncludeCellInGroupSummaryEventArgs: EventArgs
	{
		public readonly int RowIndex;
		public readonly int ColIndex;
		public readonly string SummaryKey;
		public bool DoDefault = true;

		public iGIncludeCellInGroupSummaryEventArgs(int rowIndex, int colIndex, string summaryKey)
		{
			RowIndex = rowIndex;
			ColIndex = colIndex;
			SummaryKey = summaryKey;
		}
	}

	public delegate void iGIncludeCellInGroupSummaryEventHandler(object sender, iGIncludeCellInGroupSummaryEventArgs e);

	/// <summary>
	/// Lets a handler compute a custom group summary of the group row RowIndex.
	/// </summary>
	public class iGCustomGroupSummaryEventArgs: EventArgs
	{
		public readonly int RowIndex;
		public readonly int ColIndex;
		public readonly string SummaryKey;
		public object Value;

		public iGCustomGroupSummaryEventArgs(int rowIndex, int colIndex, string summaryKey)
		{
			RowIndex = rowIndex;
			ColIndex = colIndex;
			SummaryKey = summaryKey;
		}
	}

	public delegate void iGCustomGroupSummaryEventHandler(object sender, iGCustomGroupSummaryEventArgs e);

	/// <summary>
	/// Asks whether the cell of row RowIndex takes part in the summary of the footer row
	/// FooterRowIndex; a handler clears DoDefault to leave it out.
	/// </summary>
	public class iGIncludeCellInFooterSummaryEventArgs: EventArgs
	{
		public readonly int RowIndex;
		public readonly int ColIndex;
		public readonly int FooterRowIndex;
		public bool DoDefault = true;

		public iGIncludeCellInFooterSummaryEventArgs(int rowIndex, int colIndex, int footerRowIndex)
		{
			RowIndex = rowIndex;
			ColIndex = colIndex;
			FooterRowIndex = footerRowIndex;
		}
	}

	public delegate void iGIncludeCellInFooterSummaryEventHandler(object sender, iGIncludeCellInFooterSummaryEventArgs e);

	/// <summary>
	/// Lets a handler compute the custom summary of the footer cell in row RowIndex.
	/// </summary>
	public class iGCustomFooterSummaryEventArgs: EventArgs
	{
		public readonly int RowIndex;
		public readonly int ColIndex;
		public object Value;

		public iGCustomFooterSummaryEventArgs(int rowIndex, int colIndex)
		{
			RowIndex = rowIndex;
			ColIndex = colIndex;
		}
	}

	public delegate void iGCustomFooterSummaryEventHandler(object sender, iGCustomFooterSummaryEventArgs e);

	/// <summary>
	/// Lets a handler compare two cells of a column sorted with iGSortType.Custom. Result is
	/// negative, zero or positive as in IComparer.Compare.
	/// </summary>
	public class iGCustomSortEventArgs: EventArgs
	{
		public readonly int RowIndex1;
		public readonly int RowIndex2;
		public readonly int ColIndex;
		public readonly object Value1;
		public readonly object Value2;
		public int Result;

		public iGCustomSortEventArgs(int rowIndex1, int rowIndex2, int colIndex, object value1, object value2)
		{
			RowIndex1 = rowIndex1;
			RowIndex2 = rowIndex2;
			ColIndex = colIndex;
			Value1 = value1;
			Value2 = value2;
		}
	}

	public delegate void iGCustomSortEventHandler(object sender, iGCustomSortEventArgs e);

	#endregion

	#region Search-as-type

	/// <summary>
	/// Lets a handler choose the match rule search-as-type uses in a column.
	/// </summary>
	public class iGRequestSearchAsTypeMatchRuleEventArgs: EventArgs
	{
		public readonly int ColIndex;
		public iGMatchRule MatchRule;

		public iGRequestSearchAsTypeMatchRuleEventArgs(int colIndex, iGMatchRule matchRule)
		{
			ColIndex = colIndex;
			MatchRule = matchRule;
		}
	}

	public delegate void iGRequestSearchAsTypeMatchRuleEventHandler(object sender, iGRequestSearchAsTypeMatchRuleEventArgs e);

	/// <summary>
	/// Lets a handler decide whether a cell matches the typed text under the Custom match rule.
	/// </summary>
	public class iGSearchAsTypeCustomCompareEventArgs: EventArgs
	{
		public readonly int RowIndex;
		public readonly int ColIndex;
		public readonly string SearchText;
		public bool Match;

		public iGSearchAsTypeCustomCompareEventArgs(int rowIndex, int colIndex, string searchText)
		{
			RowIndex = rowIndex;
			ColIndex = colIndex;
			SearchText = searchText;
		}
	}

	public delegate void iGSearchAsTypeCustomCompareEventHandler(object sender, iGSearchAsTypeCustomCompareEventArgs e);

	#endregion

	#region Tooltips

	/// <summary>
	/// Lets a handler change the tooltip of a cell and how long it stays (in milliseconds).
	/// </summary>
	public class iGRequestCellToolTipTextEventArgs: EventArgs
	{
		public readonly int RowIndex;
		public readonly int ColIndex;
		public string Text;
		public int AutoPopDelay;

		public iGRequestCellToolTipTextEventArgs(int rowIndex, int colIndex, string text, int autoPopDelay)
		{
			RowIndex = rowIndex;
			ColIndex = colIndex;
			Text = text;
			AutoPopDelay = autoPopDelay;
		}
	}

	public delegate void iGRequestCellToolTipTextEventHandler(object sender, iGRequestCellToolTipTextEventArgs e);

	/// <summary>
	/// Lets a handler change the tooltip of a column header and how long it stays (in milliseconds).
	/// </summary>
	public class iGRequestColHdrToolTipTextEventArgs: EventArgs
	{
		public readonly int RowIndex;
		public readonly int ColIndex;
		public readonly iGColHdrKind Kind;
		public string Text;
		public int AutoPopDelay;

		public iGRequestColHdrToolTipTextEventArgs(int rowIndex, int colIndex, iGColHdrKind kind, string text,
			int autoPopDelay)
		{
			RowIndex = rowIndex;
			ColIndex = colIndex;
			Kind = kind;
			Text = text;
			AutoPopDelay = autoPopDelay;
		}
	}

	public delegate void iGRequestColHdrToolTipTextEventHandler(object sender, iGRequestColHdrToolTipTextEventArgs e);

	/// <summary>
	/// Lets a handler change the tooltip of a footer cell and how long it stays (in milliseconds).
	/// </summary>
	public class iGRequestFooterCellToolTipTextEventArgs: EventArgs
	{
		public readonly int RowIndex;
		public readonly int ColIndex;
		public readonly iGFooterCellKind Kind;
		public string Text;
		public int AutoPopDelay;

		public iGRequestFooterCellToolTipTextEventArgs(int rowIndex, int colIndex, iGFooterCellKind kind,
			string text, int autoPopDelay)
		{
			RowIndex = rowIndex;
			ColIndex = colIndex;
			Kind = kind;
			Text = text;
			AutoPopDelay = autoPopDelay;
		}
	}

	public delegate void iGRequestFooterCellToolTipTextEventHandler(object sender, iGRequestFooterCellToolTipTextEventArgs e);

	/// <summary>
	/// Lets a handler change the tooltip of a control element of a cell or a column header (a
	/// check box, a combo button and so on) and how long it stays (in milliseconds).
	/// </summary>
	public class iGRequestElemControlToolTipTextEventArgs: EventArgs
	{
		public readonly int RowIndex;
		public readonly int ColIndex;
		public readonly iGElemControl ElemControl;
		public string Text;
		public int AutoPopDelay;

		public iGRequestElemControlToolTipTextEventArgs(int rowIndex, int colIndex, iGElemControl elemControl,
			string text, int autoPopDelay)
		{
			RowIndex = rowIndex;
			ColIndex = colIndex;
			ElemControl = elemControl;
			Text = text;
			AutoPopDelay = autoPopDelay;
		}
	}

	public delegate void iGRequestElemControlToolTipTextEventHandler(object sender, iGRequestElemControlToolTipTextEventArgs e);

	#endregion

	#region Auto-filter

	/// <summary>
	/// Raised before the auto-filter manager creates the filter of a column; a handler clears
	/// DoDefault to give the column no filter.
	/// </summary>
	public class iGCreateColAutoFilterEventArgs: EventArgs
	{
		public readonly int ColIndex;
		public bool DoDefault = true;

		public iGCreateColAutoFilterEventArgs(int colIndex)
		{
			ColIndex = colIndex;
		}
	}

	/// <summary>
	/// Reports that the auto-filter was applied: FilteredRowCount of the ProcessedRowCount rows
	/// passed it.
	/// </summary>
	public class iGFilterAppliedEventArgs: EventArgs
	{
		public readonly int FilteredRowCount;
		public readonly int ProcessedRowCount;

		public iGFilterAppliedEventArgs(int filteredRowCount, int processedRowCount)
		{
			FilteredRowCount = filteredRowCount;
			ProcessedRowCount = processedRowCount;
		}
	}

	/// <summary>
	/// Reports that the filter box of a column was shown or closed.
	/// </summary>
	public class iGFilterBoxVisibilityChangedEventArgs: EventArgs
	{
		public readonly int ColIndex;

		public iGFilterBoxVisibilityChangedEventArgs(int colIndex)
		{
			ColIndex = colIndex;
		}
	}

	#endregion
}
