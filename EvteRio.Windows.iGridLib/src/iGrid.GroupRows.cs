/*
 * Rebuilds automatic group rows after a grouped sort, fills in their values, summaries and titles,
 * and raises the grid's grouping and summary events; it also holds small helpers for cell spans in
 * the header and footer sections. RecreateGroupRows drives the main path: it removes the old group
 * rows, sorts, then calls CreateAutoGroupRows, which inserts group rows bottom-up through
 * InsertAutoGroupRows. After that, UpdateGroupSummariesInternal makes a second bottom-up pass. The
 * second pass keeps running totals per grouping level in shared arrays, which GroupSummaries__Init
 * must size first. Each group row it reaches takes the totals for its level through
 * GroupSummaries__Flush, and SetGroupTitle then composes that row's title from them. Event args
 * get column indexes one lower than the internal ones used here.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;
using System.Drawing;
using System.Drawing.Design;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace EvteRio.Windows.iGridLib;

public partial class iGrid
{
    /// <summary>
    /// Regroups the whole grid from fLastGroupObject, or only re-sorts and strips grouping when it
    /// is null, then moves the current cell so it does not sit in a column being grouped or in a
    /// collapsed group.
    /// </summary>
    private void RecreateGroupRows()
    {
        // The try/finally pairs BeginUpdate with EndUpdate, so the update count stays balanced
        // even if sorting or an event handler throws.
        BeginUpdate();
        try
        {
            if (fLastGroupObject != null) {
                // Old group rows must go before sorting so that only data rows are reordered and
                // compared.
                ClearAutoGroupRows();
            }
            SortInternalCore(0, fRowCount, out var groupInfo, true, out var rowNavMap);
            if (fLastGroupObject != null)
            {
                // Group rows are built from the group info and row map produced by the sort just
                // above, so this must follow it.
                CreateAutoGroupRows(groupInfo, rowNavMap);
                OnGroupSummariesNeedUpdate(EventArgs.Empty);
                // Passing true here also raises AfterAutoGroupRowCreated for each new group row;
                // the public UpdateGroupSummaries passes false.
                UpdateGroupSummariesInternal(0, fRowCount - 1, true);
            }
            bool selectionChanged = false;
            fPrevCurCell = fCurCell;
            // A current cell in a column that takes part in the grouping is cleared, because that
            // column's values now appear as group rows.
            if (fLastGroupObject != null && !fCurCell.IsEmpty && fLastGroupObject.fParams[fCurCell.ColIndex].SortOrder != iGSortOrder.None)
            {
                // In row mode the current cell is only cleared when row mode keeps a current cell
                // at all.
                if (!fRowMode || fRowModeHasCurCell) {
                    SetCurCellNoEvents(iGCellNavigator.Empty, true, true, true, ref selectionChanged);
                }
            }
            // When new groups start collapsed, the current data row is hidden, so the current cell
            // moves to column 0 of its outermost group row.
            if (!fCurCell.IsEmpty && !fDefaultAutoGroupRowExpanded)
            {
                int autoGroupRowIndex = FindTopLevelAutoGrouRow(fCurCell.RowIndex);
                if (autoGroupRowIndex >= 0) {
                    SetCurCellNoEvents(new iGCellNavigator(autoGroupRowIndex, 0), true, true, true, ref selectionChanged);
                }
            }
            // selectionChanged collects results from both moves by ref, so the selection event
            // fires at most once.
            if (selectionChanged) {
                DoSelectionChanged();
            }
            CheckRaiseCurChangedEvents();
        }
        finally
        {
            EndUpdate(false);
        }
    }

    /// <summary>
    /// Removes every automatic group row and resets each remaining row to level 0, expanded, and
    /// not hidden by a collapsed parent.
    /// </summary>
    private void ClearAutoGroupRows()
    {
        for (int i = 0; i < fRowCount; i++)
        {
            if (GetRowDataInternal(i).Type == iGRowType.AutoGroupRow)
            {
                RemoveRowRange(i, 1);
                // Removing row i shifts the next row into index i and lowers fRowCount, so i steps
                // back to recheck it; for rows [G, G, N] both G rows are removed with i staying at
                // 0.
                i--;
                continue;
            }
            SetRowVisibleParentExpandedInternal(i, true, true);
            SetRowLevelAndExpandedInternal(i, 0, expanded: true);
        }
    }

    /// <summary>
    /// Walks the unfrozen rows from the bottom up and compares each displayable row with the
    /// displayable row below it, level by level. Where a level differs, it inserts group rows above
    /// that lower row. Insertions always land below the rows still to be visited, so their indexes
    /// stay valid. For sorted rows (A,x),(A,y),(B,y) with two levels the result is G-A, G-x, (A,x),
    /// G-y, (A,y), G-B, G-y, (B,y).
    /// </summary>
    private void CreateAutoGroupRows(iGSortData[] groupData, iGRowNavigatorMapItem[] rowNavMap)
    {
        // Nothing is grouped without sort data or a row map; frozen and data rows are then left as
        // they are.
        if (groupData == null || groupData.Length == 0 || rowNavMap == null) {
            return;
        }
        // One pattern supplies the type, expansion, height and tree button shared by every
        // inserted group row.
        iGRowPattern rowPattern = new iGRowPattern();
        rowPattern.fRowData.Visible = true;
        rowPattern.fRowData.Type = iGRowType.AutoGroupRow;
        rowPattern.fRowData.Expanded = fDefaultAutoGroupRowExpanded;
        rowPattern.fRowData.Height = fDefaultAutoGroupRowHeight;
        rowPattern.fRowData.TreeButton = fDefaultAutoGroupRowTreeButton;
        int levelCount = groupData.Length;
        // mapIndex is the row index minus fFrozenRowCount, because the row map covers only
        // unfrozen rows; it is decremented on every iteration, displayable or not, to stay
        // aligned.
        int mapIndex = fRowCount - 1 - fFrozenRowCount;
        int initialRowIndex = rowNavMap[mapIndex].InitialRowIndex;
        bool isFirstRow = true;
        int groupIndex = 0;
        iGRowNavigator prevRowNav;
        prevRowNav = default(iGRowNavigator);
        iGPage prevPage = null;
        iGCellStyle prevCellStyle = null;
        int prevRowIndex = 0;
        int prevInitialRowIndex = 0;
        for (int rowIndex = fRowCount - 1; rowIndex >= fFrozenRowCount; rowIndex--)
        {
            iGRowNavigator rowNav = fRowsMap[rowIndex];
            iGPage page = fPages[rowNav.PageIndex];
            iGRowData rowData = page.GetRowData(rowNav.RowIndex);
            if (IsRowDisplayable(rowData.Visible, rowData.VisibleFiltered))
            {
                iGCellStyle cellStyle = rowData.CellStyle;
                bool groupChanged = false;
                // The first displayable row only becomes the comparison baseline; its group rows
                // are inserted after the loop.
                if (isFirstRow) {
                    isFirstRow = false;
                    initialRowIndex = rowNavMap[mapIndex].InitialRowIndex;
                }
                else
                {
                    // initialRowIndex is the row's position before sorting; the comparer and
                    // CustomGroupValues lookups are keyed by it.
                    initialRowIndex = rowNavMap[mapIndex].InitialRowIndex;
                    // Levels are checked from the outermost inward, and the first difference wins,
                    // because a change at level i opens new groups for level i and every deeper
                    // level.
                    for (int i = 0; i < levelCount; i++)
                    {
                        int colIndex = groupData[i].ColIndex;
                        iGCellData cellData = page.GetCellData(rowNav.RowIndex, colIndex);
                        iGCellData prevCellData = prevPage.GetCellData(prevRowNav.RowIndex, colIndex);
                        if (iGCellsComparer.CompareCells(this, groupData, i, cellData, prevCellData, cellStyle, prevCellStyle, rowIndex, prevRowIndex, initialRowIndex, prevInitialRowIndex, true, true) != 0)
                        {
                            groupIndex = i;
                            groupChanged = true;
                            break;
                        }
                    }
                }
                if (groupChanged) {
                    InsertAutoGroupRows(prevRowIndex, prevInitialRowIndex, groupIndex, groupData, rowPattern);
                }
                prevRowNav = rowNav;
                prevPage = page;
                prevCellStyle = cellStyle;
                prevRowIndex = rowIndex;
                prevInitialRowIndex = initialRowIndex;
            }
            // With collapsed defaults every data row starts hidden under its collapsed parent.
            if (!fDefaultAutoGroupRowExpanded) {
                SetRowVisibleParentExpandedInternal(rowIndex, false, true);
            }
            // Data rows sit at level levelCount, one deeper than the deepest group row, whose
            // levels run 0 to levelCount - 1.
            SetRowLevelAndExpandedInternal(rowIndex, levelCount, fDefaultAutoGroupRowExpanded);
            mapIndex--;
        }
        // The topmost displayable row still needs a full set of group rows, one per level starting
        // at level 0.
        InsertAutoGroupRows(prevRowIndex, prevInitialRowIndex, 0, groupData, rowPattern);
    }

    /// <summary>
    /// Inserts one group row per level from groupIndex to the last level, just above the data row
    /// at rowBefore, and fills each row from that data row's cell in the grouped column. With three
    /// levels, groupIndex 1 and rowBefore 10, rows 10 and 11 are inserted for levels 1 and 2, and
    /// the data row moves to 12.
    /// </summary>
    private void InsertAutoGroupRows(int rowBefore, int oldRowIndex, int groupIndex, iGSortData[] groupData, iGRowPattern rowPattern)
    {
        AddRowRange(rowBefore, groupData.Length - groupIndex, rowPattern.fRowData, false);
        // After insertion the data row has moved down by the number of inserted rows.
        int dataRowIndex = rowBefore + groupData.Length - groupIndex;
        iGRowNavigator dataRowNav = fRowsMap[dataRowIndex];
        iGPage dataPage = fPages[dataRowNav.PageIndex];
        iGCellStyle dataRowCellStyle = dataPage.GetRowData(dataRowNav.RowIndex).CellStyle;
        // Rows are filled from the deepest level upward; level equals the offset from rowBefore
        // plus groupIndex.
        for (int rowIndex = dataRowIndex - 1; rowIndex >= rowBefore; rowIndex--)
        {
            int level = rowIndex - rowBefore + groupIndex;
            iGRowNavigator rowNav = fRowsMap[rowIndex];
            iGPage page = fPages[rowNav.PageIndex];
            iGSortData sortData = groupData[level];
            int colIndex = sortData.ColIndex;
            iGCellData cellData = dataPage.GetCellData(dataRowNav.RowIndex, colIndex);
            iGColData colData = fColDatas[colIndex];
            page.SetRowLevel(rowNav.RowIndex, level);
            // Level 0 rows stay visible; deeper group rows start hidden when groups are created
            // collapsed.
            if (!fDefaultAutoGroupRowExpanded && level > 0) {
                SetRowVisibleParentExpandedInternal(rowIndex, false, true);
            }
            iGCellStyle rowCellStyle;
            // Levels beyond the configured styles reuse the last style in
            // fAutoGroupRowLevelStyles.
            if (level < fAutoGroupRowLevelStyles.Length) {
                rowCellStyle = fAutoGroupRowLevelStyles[level];
            }
            else {
                rowCellStyle = fAutoGroupRowLevelStyles[fAutoGroupRowLevelStyles.Length - 1];
            }
            iGColHdrData colHdrData = fColHdrs[colIndex];
            GetUniCellTextInternal(iGGridSection.Header, 0, colIndex, colHdrData.Value, colHdrData.AuxValue, colHdrData.ImageIndex, colHdrData.Style, null, colData.ColHdrStyle);
            object groupValue = null;
            string groupValueText = null;
            // Custom group values come from an array indexed by the row's position before sorting,
            // not by its current row index.
            if (sortData.CustomGroupValues != null)
            {
                groupValue = sortData.CustomGroupValues[oldRowIndex];
                // The default text is the value's ToString(); a CustomGroupValueText handler may
                // replace it.
                iGCustomGroupValueTextEventArgs customGroupValueTextArgs = new iGCustomGroupValueTextEventArgs(rowIndex, colIndex - 1, groupValue, (groupValue != null) ? groupValue.ToString() : null);
                OnCustomGroupValueText(customGroupValueTextArgs);
                groupValueText = customGroupValueTextArgs.Text;
            }
            else
            {
                switch (sortData.Type)
                {
                    case iGSortType.ByValue:
                        groupValue = cellData.Value;
                        groupValueText = GetUniCellTextInternal(iGGridSection.Cells, dataRowIndex, colIndex, cellData.Value, cellData.AuxValue, cellData.ImageIndex, cellData.Style, dataRowCellStyle, colData.CellStyle);
                        break;
                    case iGSortType.ByText:
                    case iGSortType.Custom:
                        groupValueText = GetUniCellTextInternal(iGGridSection.Cells, dataRowIndex, colIndex, cellData.Value, cellData.AuxValue, cellData.ImageIndex, cellData.Style, dataRowCellStyle, colData.CellStyle);
                        // Text and custom sorts group by the displayed text, so the value and the
                        // text are the same string.
                        groupValue = groupValueText;
                        break;
                    case iGSortType.ByAuxValue:
                        groupValue = cellData.AuxValue;
                        groupValueText = ((groupValue != null) ? groupValue.ToString() : null);
                        break;
                    case iGSortType.ByImageIndex:
                        // Image grouping copies the image into the group row's column 0 and leaves
                        // both the value and the text null.
                        page.SetCellImageIndex(rowNav.RowIndex, 0, GetUniCellImageIndexInternal(iGGridSection.Cells, dataRowIndex, colIndex, cellData.Value, cellData.AuxValue, cellData.ImageIndex, cellData.Style, dataRowCellStyle, colData.CellStyle));
                        break;
                    case iGSortType.ByTextNoCase:
                    {
                        string uniCellTextInternal = GetUniCellTextInternal(iGGridSection.Cells, dataRowIndex, colIndex, cellData.Value, cellData.AuxValue, cellData.ImageIndex, cellData.Style, dataRowCellStyle, colData.CellStyle);
                        if (uniCellTextInternal != null) {
                            // The text is upper-cased, so the group title shows the upper-case
                            // form used for comparison.
                            uniCellTextInternal = uniCellTextInternal.ToUpper();
                        }
                        groupValue = uniCellTextInternal;
                        groupValueText = uniCellTextInternal;
                        break;
                    }
                    case iGSortType.ByForeColor:
                    {
                        Color foreColor = GetUniCellForeColorNoSelected(iGGridSection.Cells, dataRowIndex, colIndex, cellData.Style, dataRowCellStyle, colData.CellStyle, iGControlState.Normal, false, false, false, false);
                        if (rowCellStyle == null) {
                            rowCellStyle = cDefaultGroupRowStyle;
                        }
                        // The level style is cloned before its color is changed, so the style
                        // shared by other group rows at this level is not altered.
                        rowCellStyle = rowCellStyle.Clone();
                        rowCellStyle.ForeColor = foreColor;
                        groupValue = foreColor;
                        groupValueText = foreColor.ToString();
                        break;
                    }
                    case iGSortType.ByBackColor:
                    {
                        Color backColor = GetUniCellBackColorNoSelected(iGGridSection.Cells, dataRowIndex, colIndex, cellData.Style, dataRowCellStyle, colData.CellStyle, iGControlState.Normal, false, false, false, false);
                        if (rowCellStyle == null) {
                            rowCellStyle = cDefaultGroupRowStyle;
                        }
                        rowCellStyle = rowCellStyle.Clone();
                        rowCellStyle.BackColor = backColor;
                        // Back-color groups get no value text; the group row shows the color
                        // through its style instead.
                        groupValue = backColor;
                        break;
                    }
                    case iGSortType.ByFont:
                    {
                        Font font = GetUniCellFont(iGGridSection.Cells, dataRowIndex, colIndex, cellData.Style, dataRowCellStyle, colData.CellStyle, iGControlState.Normal, false, false, false, false);
                        groupValue = font;
                        groupValueText = $"Font = {font.FontFamily.Name} {font.Size} {font.Unit}, Style = {font.Style}";
                        break;
                    }
                    case iGSortType.BySelected:
                    {
                        bool selected = ((!fRowMode) ? GetCellSelectedInternal(dataRowIndex, colIndex) : GetRowSelectedInternal(dataRowIndex));
                        groupValue = selected;
                        groupValueText = (selected ? fUIStrings.fGroupValueTextSelected : fUIStrings.fGroupValueTextNotSelected);
                        break;
                    }
                }
            }
            // The style is written for every sort type, including the recolored clone in the color
            // cases.
            page.SetRowCellStyle(rowNav.RowIndex, rowCellStyle);
            page.SetRowGroupInfo(rowNav.RowIndex, groupValue, groupValueText);
        }
    }

    /// <summary>
    /// Composes the title as an optional "column title: " prefix, the group value text, the item
    /// count and the summaries, then lets CustomGroupTitle change it and writes the result into
    /// column 0 of the group row. For prefix on, "Country", "France", count format "({0})" and 3
    /// items, the result is "Country: France (3)".
    /// </summary>
    private void SetGroupTitle(iGPage page, int pageRowIndex, int rowIndex, int colIndex, string colTitle, bool needGroupValueText, iGGroupInfo groupInfo)
    {
        string groupTitle;
        string itemCountText;
        if (fGroupTitleOptions.ItemCountFormatString == null) {
            itemCountText = string.Empty;
        }
        else
        {
            // A bad format string shows its exception message as the count text instead of
            // throwing during grouping.
            try
            {
                itemCountText = string.Format(fGroupTitleOptions.ItemCountFormatString, groupInfo.fItemCount);
            }
            catch (Exception ex)
            {
                itemCountText = ex.Message;
            }
        }
        if (needGroupValueText)
        {
            if (fGroupTitleOptions.AddColTitlePrefix) {
                groupTitle = colTitle + ": " + groupInfo.fGroupValueText;
            }
            else {
                groupTitle = groupInfo.fGroupValueText;
            }
            // Without value text the count alone becomes the title, as for image and back-color
            // groups.
            if (!string.IsNullOrEmpty(itemCountText)) {
                groupTitle = groupTitle + " " + itemCountText;
            }
        }
        else {
            groupTitle = itemCountText;
        }
        // Only summaries with a display format are joined; if there are none, the joined text is
        // empty and the whitespace check skips it.
        if (fGroupSummaryDescs.Count > 0)
        {
            string summariesText;
            try
            {
                // Each title summary reads its value by Key from the group info filled in by
                // GroupSummaries__Flush, which must run first.
                summariesText = string.Join(fGroupTitleSummaries.JoinValuesDelimiter, fGroupTitleSummaryDescs.Select(x => string.Format(x.DisplayFormat, groupInfo.SummaryValues[x.Key])));
            }
            catch (Exception ex)
            {
                summariesText = ex.Message;
            }
            if (!string.IsNullOrWhiteSpace(summariesText)) {
                groupTitle = groupTitle + " " + fGroupTitleSummaries.JoinValuesPrefix + summariesText + fGroupTitleSummaries.JoinValuesSuffix;
            }
        }
        iGCustomGroupTitleEventArgs customGroupTitleArgs = new iGCustomGroupTitleEventArgs(rowIndex, colIndex - 1, colTitle, groupInfo, groupTitle);
        OnCustomGroupTitle(customGroupTitleArgs);
        page.SetCellValue(pageRowIndex, 0, customGroupTitleArgs.GroupTitle);
    }

    /// <summary>
    /// Rebuilds the summary list and zeroes the per-level accumulators; it must run before any
    /// Accumulate or Flush call in a pass.
    /// </summary>
    private void GroupSummaries__Init(int levelCount)
    {
        fGroupSummaryDescs.Clear();
        foreach (iGSummaryDef summaryDef in fGroupTitleSummaries.fItems)
        {
            // Title summaries store their column one higher, matching the internal indexes that
            // event args shift back down.
            fGroupSummaryDescs.Add(new iGGroupSummaryDesc {
                ColIndex = summaryDef.ColIndex + 1,
                SummaryType = summaryDef.SummaryType,
                Key = summaryDef.Key,
                IsGroupCell = false,
                DisplayFormat = summaryDef.DisplayFormat
            });
        }
        for (int i = 0; i < fColCount; i++)
        {
            iGSummaryType summaryType = fColDatas[i].GroupSummaryType;
            if (summaryType != iGSummaryType.None)
            {
                // Columns with a group summary type write their result straight into that column's
                // cell of each group row.
                fGroupSummaryDescs.Add(new iGGroupSummaryDesc {
                    ColIndex = i,
                    SummaryType = summaryType,
                    IsGroupCell = true
                });
            }
        }
        fGroupTitleSummaryDescs = fGroupSummaryDescs.Where(x => !x.IsGroupCell && !string.IsNullOrWhiteSpace(x.DisplayFormat)).ToList();
        // New arrays start at zero, so no level carries totals from a previous pass.
        fGroupTotalValues = new decimal[levelCount, fGroupSummaryDescs.Count];
        fGroupTotalValueCounts = new int[levelCount, fGroupSummaryDescs.Count];
        fGroupTotalCounts = new int[levelCount];
    }

    /// <summary>
    /// Adds one data row to the running totals of every grouping level, because the row belongs to
    /// one open group at each level.
    /// </summary>
    private void GroupSummaries__Accumulate(int rowIndex, int levelCount)
    {
        for (int descIndex = 0; descIndex < fGroupSummaryDescs.Count; descIndex++)
        {
            iGGroupSummaryDesc desc = fGroupSummaryDescs[descIndex];
            int colIndex = desc.ColIndex;
            iGIncludeCellInGroupSummaryEventArgs includeArgs = new iGIncludeCellInGroupSummaryEventArgs(rowIndex, colIndex - 1, desc.Key);
            OnIncludeCellInGroupSummary(includeArgs);
            // A handler can exclude this cell from every summary by clearing DoDefault.
            if (!includeArgs.DoDefault) {
                continue;
            }
            iGSummaryType summaryType = desc.SummaryType;
            object cellValue = GetCellDataInternal(rowIndex, colIndex).Value;
            decimal value = default(decimal);
            // Values that cannot convert to decimal are skipped and are not counted.
            if (!ConvertCellValueToDecimal(cellValue, ref value)) {
                continue;
            }
            for (int level = 0; level < levelCount; level++)
            {
                // The count is raised first, so a count of 1 below marks the first value since the
                // last flush and initializes Min or Max.
                fGroupTotalValueCounts[level, descIndex]++;
                switch (summaryType)
                {
                    case iGSummaryType.Sum:
                    case iGSummaryType.Average:
                        fGroupTotalValues[level, descIndex] += value;
                        break;
                    case iGSummaryType.Min:
                        if (fGroupTotalValueCounts[level, descIndex] == 1 || value < fGroupTotalValues[level, descIndex]) {
                            fGroupTotalValues[level, descIndex] = value;
                        }
                        break;
                    case iGSummaryType.Max:
                        if (fGroupTotalValueCounts[level, descIndex] == 1 || value > fGroupTotalValues[level, descIndex]) {
                            fGroupTotalValues[level, descIndex] = value;
                        }
                        break;
                }
            }
        }
        // Row counts per level are kept apart from value counts and feed the item count in the
        // title.
        for (int level = 0; level < levelCount; level++) {
            fGroupTotalCounts[level]++;
        }
    }

    /// <summary>
    /// Moves the totals for rowLevel into a group row's cells and group info, then zeroes that
    /// level so the next group above it at the same level starts fresh. Deeper levels were already
    /// flushed by their own group rows further down.
    /// </summary>
    private void GroupSummaries__Flush(iGPage page, int pageRowIndex, int rowIndex, int rowLevel, iGGroupInfo groupInfo)
    {
        // The dictionary is created on first use; a repeated key overwrites the earlier value.
        void setSummaryValue(string key, object value)
        {
            if (groupInfo.fSummaryValues == null) {
                groupInfo.fSummaryValues = new OrderedDictionary();
            }
            groupInfo.fSummaryValues[key] = value;
        }

        groupInfo.fItemCount = fGroupTotalCounts[rowLevel];
        fGroupTotalCounts[rowLevel] = 0;
        if (fGroupSummaryDescs.Count == 0) {
            return;
        }
        List<iGGroupSummaryDesc> customDescs = new List<iGGroupSummaryDesc>();
        for (int descIndex = 0; descIndex < fGroupSummaryDescs.Count; descIndex++)
        {
            iGGroupSummaryDesc desc = fGroupSummaryDescs[descIndex];
            int colIndex = desc.ColIndex;
            object value = null;
            switch (desc.SummaryType)
            {
                case iGSummaryType.Count:
                    // Count is the number of included, convertible values, not the number of rows.
                    value = fGroupTotalValueCounts[rowLevel, descIndex];
                    break;
                case iGSummaryType.Sum:
                case iGSummaryType.Min:
                case iGSummaryType.Max:
                    // With no values, Sum, Min and Max report 0 because the accumulator was
                    // zeroed.
                    value = fGroupTotalValues[rowLevel, descIndex];
                    break;
                case iGSummaryType.Average:
                    if (fGroupTotalValueCounts[rowLevel, descIndex] > 0) {
                        // Average stays null when no value was counted, which avoids dividing by
                        // zero.
                        value = fGroupTotalValues[rowLevel, descIndex] / fGroupTotalValueCounts[rowLevel, descIndex];
                    }
                    break;
                case iGSummaryType.Custom:
                    // Custom summaries are first stored as null here and overwritten after the
                    // loop by the handler's value.
                    customDescs.Add(desc);
                    break;
            }
            if (desc.IsGroupCell) {
                page.SetCellValue(pageRowIndex, colIndex, value);
            }
            else {
                setSummaryValue(desc.Key, value);
            }
            fGroupTotalValues[rowLevel, descIndex] = default(decimal);
            fGroupTotalValueCounts[rowLevel, descIndex] = 0;
        }
        foreach (iGGroupSummaryDesc desc in customDescs)
        {
            iGCustomGroupSummaryEventArgs customSummaryArgs = new iGCustomGroupSummaryEventArgs(rowIndex, desc.ColIndex - 1, desc.Key);
            OnCustomGroupSummary(customSummaryArgs);
            if (desc.IsGroupCell) {
                page.SetCellValue(pageRowIndex, desc.ColIndex, customSummaryArgs.Value);
            }
            else {
                setSummaryValue(desc.Key, customSummaryArgs.Value);
            }
        }
    }

    /// <summary>
    /// Recomputes all group summaries and titles without raising AfterAutoGroupRowCreated.
    /// </summary>
    public void UpdateGroupSummaries()
    {
        UpdateGroupSummariesInternal(0, fRowCount - 1, false);
    }

    /// <summary>
    /// Walks the range from the bottom up: normal rows add to the totals, and each automatic group
    /// row flushes the totals for its level, then gets its title. Bottom-up order means every data
    /// row of a group has been counted before its group row is reached.
    /// </summary>
    private void UpdateGroupSummariesInternal(int startRowIndex, int endRowIndex, bool isGrouping)
    {
        if (fLastGroupObject == null) {
            return;
        }
        int levelCount = fLastGroupObject.Count;
        if (levelCount == 0) {
            return;
        }
        GroupSummaries__Init(levelCount);
        int groupedRowIndex = -1;
        for (int rowIndex = endRowIndex; rowIndex >= startRowIndex; rowIndex--)
        {
            iGRowNavigator rowNav = fRowsMap[rowIndex];
            iGPage page = fPages[rowNav.PageIndex];
            iGRowData rowData = page.GetRowData(rowNav.RowIndex);
            // Hidden or filtered normal rows are not counted, but they still count as the nearest
            // grouped row reported in the event.
            if (rowData.Type == iGRowType.Normal)
            {
                if (IsRowDisplayable(rowData.Visible, rowData.VisibleFiltered)) {
                    GroupSummaries__Accumulate(rowIndex, levelCount);
                }
                // Because the walk goes upward, groupedRowIndex ends up as the closest normal row
                // below the next group row found.
                groupedRowIndex = rowIndex;
                continue;
            }
            if (rowData.Type != iGRowType.AutoGroupRow) {
                continue;
            }
            // A group row's level maps back to the column it groups by through the group object's
            // sort order.
            int colIndex = fLastGroupObject.GetColIndexFromSortIndex(rowData.Level);
            iGColHdrData colHdrData = fColHdrs[colIndex];
            iGColData colData = fColDatas[colIndex];
            GroupSummaries__Flush(page, rowNav.RowIndex, rowIndex, rowData.Level, rowData.GroupInfo);
            string colTitle = GetUniCellTextInternal(iGGridSection.Header, 0, colIndex, colHdrData.Value, colHdrData.AuxValue, colHdrData.ImageIndex, colHdrData.Style, null, colData.ColHdrStyle);
            iGSortType sortType = fLastGroupObject.fParams[colIndex].SortType;
            // Image and back-color groups have no value text, so their titles omit it.
            bool needGroupValueText = sortType != iGSortType.ByImageIndex && sortType != iGSortType.ByBackColor;
            SetGroupTitle(page, rowNav.RowIndex, rowIndex, colIndex, colTitle, needGroupValueText, rowData.GroupInfo);
            if (isGrouping) {
                DoAfterAutoGroupRowCreated(rowIndex, groupedRowIndex, colIndex, rowData.GroupInfo);
            }
        }
        OnGroupSummariesUpdated(EventArgs.Empty);
        InvalidateGridAndAdjustScrollBarsIfRedraw(false);
    }

    /// <summary>
    /// Asks the CustomGroupValue handler for a cell's group value, passing the column index shifted
    /// down by one.
    /// </summary>
    private object DoCustomGroupValue(int rowIndex, int colIndex)
    {
        iGCustomGroupValueEventArgs customGroupValueArgs = new iGCustomGroupValueEventArgs(rowIndex, colIndex - 1);
        OnCustomGroupValue(customGroupValueArgs);
        return customGroupValueArgs.Value;
    }

    /// <summary>
    /// Returns the handler's DoDefault, letting a BeforeRowStateChanged handler cancel the expand
    /// or collapse.
    /// </summary>
    private bool DoBeforeRowStateChanged(int rowIndex, bool expanded)
    {
        iGBeforeRowStateChangedEventArgs beforeArgs = new iGBeforeRowStateChangedEventArgs(rowIndex, expanded);
        OnBeforeRowStateChanged(beforeArgs);
        return beforeArgs.DoDefault;
    }

    private void DoAfterRowStateChanged(int rowIndex, bool expanded)
    {
        OnAfterRowStateChanged(new iGAfterRowStateChangedEventArgs(rowIndex, expanded));
    }

    /// <summary>
    /// Reports a new group row together with the data row below it; the column index is shifted
    /// down by one like other event args.
    /// </summary>
    private void DoAfterAutoGroupRowCreated(int autoGroupRowIndex, int groupedRowIndex, int groupedColIndex, iGGroupInfo groupInfo)
    {
        iGAfterAutoGroupRowCreatedEventArgs createdArgs = new iGAfterAutoGroupRowCreatedEventArgs(autoGroupRowIndex, groupedRowIndex, groupedColIndex - 1, groupInfo);
        OnAfterAutoGroupRowCreated(createdArgs);
    }

    protected virtual void OnCustomGroupTitle(iGCustomGroupTitleEventArgs e)
    {
        CustomGroupTitle?.Invoke(this, e);
    }

    protected virtual void OnIncludeCellInGroupSummary(iGIncludeCellInGroupSummaryEventArgs e)
    {
        IncludeCellInGroupSummary?.Invoke(this, e);
    }

    protected virtual void OnGroupSummariesNeedUpdate(EventArgs e)
    {
        GroupSummariesNeedUpdate?.Invoke(this, e);
    }

    protected virtual void OnGroupSummariesUpdated(EventArgs e)
    {
        GroupSummariesUpdated?.Invoke(this, e);
    }

    protected internal virtual void OnCustomSort(iGCustomSortEventArgs e)
    {
        CustomSort?.Invoke(this, e);
    }

    protected virtual void OnCustomGroupValue(iGCustomGroupValueEventArgs e)
    {
        CustomGroupValue?.Invoke(this, e);
    }

    protected virtual void OnCustomGroupValueText(iGCustomGroupValueTextEventArgs e)
    {
        CustomGroupValueText?.Invoke(this, e);
    }

    protected virtual void OnCustomGroupSummary(iGCustomGroupSummaryEventArgs e)
    {
        CustomGroupSummary?.Invoke(this, e);
    }

    protected virtual void OnBeforeContentsGrouped(EventArgs e)
    {
        BeforeContentsGrouped?.Invoke(this, e);
    }

    protected virtual void OnBeforeContentsSorted(EventArgs e)
    {
        BeforeContentsSorted?.Invoke(this, e);
    }

    protected virtual void OnAfterContentsGrouped(EventArgs e)
    {
        AfterContentsGrouped?.Invoke(this, e);
    }

    protected virtual void OnAfterContentsSorted(EventArgs e)
    {
        AfterContentsSorted?.Invoke(this, e);
    }

    protected virtual void OnBeforeRowStateChanged(iGBeforeRowStateChangedEventArgs e)
    {
        BeforeRowStateChanged?.Invoke(this, e);
    }

    protected virtual void OnAfterRowStateChanged(iGAfterRowStateChangedEventArgs e)
    {
        AfterRowStateChanged?.Invoke(this, e);
    }

    protected virtual void OnAfterAutoGroupRowCreated(iGAfterAutoGroupRowCreatedEventArgs e)
    {
        AfterAutoGroupRowCreated?.Invoke(this, e);
    }

    /// <summary>
    /// The WinForms designer uses the ShouldSerialize/Reset pair to decide whether
    /// GroupTitleOptions is written to code and to restore its defaults.
    /// </summary>
    private bool ShouldSerializeGroupTitleOptions()
    {
        return iGInternalInfrastructure.IsComplexPropertyModified(GroupTitleOptions);
    }

    private void ResetGroupTitleOptions()
    {
        iGInternalInfrastructure.ResetComplexProperty(GroupTitleOptions);
    }

    [Category("Sorting and Grouping")]
    [Description("Occurs before iGrid sets the group title in an automatic group row and allows you to customize it.")]
    public event iGCustomGroupTitleEventHandler CustomGroupTitle;

    [Category("Summaries")]
    [Description("Determines whether a cell is included in the calculation of group summaries.")]
    public event iGIncludeCellInGroupSummaryEventHandler IncludeCellInGroupSummary;

    [Category("Summaries")]
    [Description("Occurs when the grid needs to know a custom group summary value.")]
    public event iGCustomGroupSummaryEventHandler CustomGroupSummary;

    [Category("Summaries")]
    [Description("Occurs when group summaries should be recalculated.")]
    public event EventHandler GroupSummariesNeedUpdate;

    [Category("Summaries")]
    [Description("Occurs after the automatic summaries in group rows have been updated.")]
    public event EventHandler GroupSummariesUpdated;

    [Category("Sorting and Grouping")]
    [Description("Occurs when the grid requests the custom group value of a cell in a column with custom grouping.")]
    public event iGCustomGroupValueEventHandler CustomGroupValue;

    [Category("Sorting and Grouping")]
    [Description("Occurs when the grid generates the text representation of a custom group value and allows you to customize it.")]
    public event iGCustomGroupValueTextEventHandler CustomGroupValueText;

    [Category("Sorting and Grouping")]
    [Description("Occurs when the grid requires to compare cells while sorting by custom criterion.")]
    public event iGCustomSortEventHandler CustomSort;

    [Category("Sorting and Grouping")]
    [Description("Occurs before the rows are grouped by a column.")]
    public event EventHandler BeforeContentsGrouped;

    [Category("Sorting and Grouping")]
    [Description("Occurs after the rows have been grouped by a column.")]
    public event EventHandler AfterContentsGrouped;

    [Category("Sorting and Grouping")]
    [Description("Occurs before the rows are sorted by a column.")]
    public event EventHandler BeforeContentsSorted;

    [Category("Sorting and Grouping")]
    [Description("Occurs after the rows have been sorted by a column.")]
    public event EventHandler AfterContentsSorted;

    [Category("Sorting and Grouping")]
    [Description("Occurs before the user collapse/expand a group of rows.")]
    public event iGBeforeRowStateChangedEventHandler BeforeRowStateChanged;

    [Category("Sorting and Grouping")]
    [Description("Occurs after the user has collapsed or expanded a group of rows.")]
    public event iGAfterRowStateChangedEventHandler AfterRowStateChanged;

    [Category("Sorting and Grouping")]
    [Description("Occurs after a group row has been automatically created while grouping.")]
    public event iGAfterAutoGroupRowCreatedEventHandler AfterAutoGroupRowCreated;

    /// <summary>
    /// Returns the span map of the header or footer; any other section throws.
    /// </summary>
    private int[] Span__GetMapArray(iGGridSection gridSection)
    {
        return gridSection switch {
            iGGridSection.Header => fHeaderSpanMap, 
            iGGridSection.Footer => fFooterSpanMap, 
            _ => throw new Exception(), 
        };
    }

    private int Span__GetSectionRowCount(iGGridSection gridSection)
    {
        return gridSection switch {
            iGGridSection.Header => fHeaderRowCount, 
            iGGridSection.Footer => fFooterRowCount, 
            _ => throw new Exception(), 
        };
    }

    /// <summary>
    /// Sections other than header and footer return the default info, invisible with zero height.
    /// </summary>
    private Span__SectionRowInfo Span__GetSectionRowInfo(iGGridSection gridSection, int rowIndex)
    {
        Span__SectionRowInfo result = default(Span__SectionRowInfo);
        switch (gridSection)
        {
            case iGGridSection.Header:
            {
                iGHdrRowData headerRow = fHeaderRows[rowIndex];
                result.Visible = headerRow.Visible;
                result.Height = headerRow.Height;
                break;
            }
            case iGGridSection.Footer:
            {
                iGFooterRowData footerRow = fFooterRows[rowIndex];
                result.Visible = footerRow.Visible;
                result.Height = footerRow.Height;
                break;
            }
        }
        return result;
    }

    /// <summary>
    /// Rows are checked only for header and footer; other sections pass unchecked.
    /// </summary>
    private void Span__CheckRowIndex(iGGridSection gridSection, int rowIndex)
    {
        switch (gridSection)
        {
            case iGGridSection.Header:
                CheckHeaderRowIndex(rowIndex);
                break;
            case iGGridSection.Footer:
                CheckFooterRowIndex(rowIndex);
                break;
        }
    }

    private void Span__InvalidateSectionIfRedraw(iGGridSection gridSection)
    {
        switch (gridSection)
        {
            case iGGridSection.Header:
                InvalidateHeaderIfRedraw();
                break;
            case iGGridSection.Footer:
                InvalidateFooterIfRedraw();
                break;
        }
    }

    /// <summary>
    /// Reads a span in display order: cells that Span__IsRoot does not report as span roots return
    /// 1, and roots return their computed row extent.
    /// </summary>
    internal int Span__PropertySpanRowsGet(iGGridSection gridSection, int rowIndex, int colIndex)
    {
        CheckColIndex(colIndex);
        Span__CheckRowIndex(gridSection, rowIndex);
        int colOrder = GetColOrder(colIndex);
        if (!Span__IsRoot(gridSection, rowIndex, colOrder)) {
            return 1;
        }
        return Span__CalcSpanRowsFarInternal(gridSection, rowIndex, colOrder);
    }

    /// <summary>
    /// Same as the row-span getter, but it returns the computed column extent of a root cell.
    /// </summary>
    internal int Span__PropertySpanColsGet(iGGridSection gridSection, int rowIndex, int colIndex)
    {
        CheckColIndex(colIndex);
        Span__CheckRowIndex(gridSection, rowIndex);
        int colOrder = GetColOrder(colIndex);
        if (!Span__IsRoot(gridSection, rowIndex, colOrder)) {
            return 1;
        }
        return Span__CalcSpanColsFarInternal(gridSection, rowIndex, colOrder);
    }
}
