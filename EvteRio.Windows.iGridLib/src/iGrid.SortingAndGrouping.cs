using System;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace EvteRio.Windows.iGridLib
{
    /// <summary>
    /// iGrid control allows working with tables (grids) of data.
    /// </summary>
    public partial class iGrid : Control, ISupportInitialize, ICustomTypeDescriptor
    {
        #region fields of different variables needed to store grid state

        // contains settings for a group row summaries
        private iGSummaryDefCollection fGroupTitleSummaries;

        #endregion

        #region properties of core functionality

        /// <summary>
        /// Gets or sets a value means whether the images and controls in the selected cells should be shown highlighted.
        /// </summary>
        [
            Category("Appearance"),
            Description("Determines whether the images and controls in the selected cells should be highlighted."),
            DefaultValue(iGHighlightSelCellItems.None)
        ]
        public iGHighlightSelCellItems HighlightSelCellItems
        {
            get
            {
                return this.fHighlightSelCellItems;
            }

            set
            {
                if (value == this.fHighlightSelCellItems)
                    return;
                this.fHighlightSelCellItems = value;
                if (this.fRedraw)
                    this.InvalidateSelected();
            }
        }

        /// <summary>
        /// Gets or sets a value for rows selection in cell mode.
        /// Determines whether and how rows can be selected when the grid works in cell mode.
        /// </summary>
        [
            Category("Behavior"),
            Description("Determines whether and how rows can be selected in cell mode."),
            DefaultValue(iGRowSelectionInCellModeTypes.None)
        ]
        public iGRowSelectionInCellModeTypes RowSelectionInCellMode
        {
            get
            {
                return this.fRowSelectionInCellMode;
            }

            set
            {
                if (value == this.fRowSelectionInCellMode)
                    return;
                this.fRowSelectionInCellMode = value;
                this.AdjustSelectionOnRowSelectionInCellModeChanged();
                if (this.fRedraw)
                    this.Invalidate();
            }
        }

        private void AdjustSelectionOnRowSelectionInCellModeChanged()
        {
            // In row mode this setting does not affect selection.
            if (this.fRowMode)
                return;
            bool selectionChanged = false;
            switch (this.fRowSelectionInCellMode)
            {
                case iGRowSelectionInCellModeTypes.None:
                    if (this.DeselectAllRows(false, false))
                        selectionChanged = true;
                    break;
                case iGRowSelectionInCellModeTypes.SingleRow:
                    // Only one selected row may remain. The current row is kept if it is selected,
                    // otherwise the first selected row, and setting it is assumed to clear the
                    // others.
                    if (this.fSelectedRows.Count > 1)
                    {
                        int rowIndexToSelect = -1;
                        if (!this.fCurCell.IsEmpty && this.GetRowSelectedInternal(this.fCurCell.RowIndex))
                            rowIndexToSelect = this.fCurCell.RowIndex;
                        else if (this.fSelectedRows.Count > 0)
                            rowIndexToSelect = this.fSelectedRows.GetItem(0);
                        if (rowIndexToSelect >= 0 && this.SetRowSelectedToTrue(rowIndexToSelect, false, false))
                            selectionChanged = true;
                    }
                    break;
            }
            if (selectionChanged)
                this.DoSelectionChanged();
        }

        #endregion

        #region custom events (in the order they should appear in the designer)

        /// <summary>
        /// The event is raised before drag selection begins.
        /// </summary>
        [
            Category("Selection"),
            Description("Occurs before drag selection begins. Allows the operation to be canceled.")
        ]
        public event iGDragSelectStartEndEventHandler DragSelectStart;

        /// <summary>
        /// The event is raised when the selected cell range changes during drag selection.
        /// </summary>
        [
            Category("Selection"),
            Description("Occurs when the selected cell range changes during drag selection.")
        ]
        public event iGDragSelectRangeChangeEventHandler DragSelectRangeChange;

        /// <summary>
        /// The event is raised before drag selection ends.
        /// </summary>
        [
            Category("Selection"),
            Description("Occurs before drag selection ends. Allows the operation to be canceled.")
        ]
        public event iGDragSelectStartEndEventHandler DragSelectEnd;

        /// <summary>
        /// The event is raised when selection changes in the grid.
        /// </summary>
        [
            Category("Selection"),
            Description("Occurs when the selection is changed.")
        ]
        public event EventHandler SelectionChanged;

        /// <summary>
        /// The event is raised before the current row in the grid is changed and allows to prohibit this action.
        /// </summary>
        [
            Category("Selection"),
            Description("Occurs when the user is about to change the current row. Allows to prohibit this action if required.")
        ]
        public event iGCurRowChangeRequestEventHandler CurRowChangeRequest;

        /// <summary>
        /// The event is raised after the current row has changed in the grid.
        /// </summary>
        [
            Category("Selection"),
            Description("Occurs after the current row has changed.")
        ]
        public event iGCurRowChangedEventHandler CurRowChanged;

        /// <summary>
        /// The event is raised before the current column in the grid is changed and allows to prohibit this action.
        /// </summary>
        [
            Category("Selection"),
            Description("Occurs when the user is about to change the current column. Allows to prohibit this action if required.")
        ]
        public event iGCurColChangeRequestEventHandler CurColChangeRequest;

        /// <summary>
        /// The event is raised after the current column has changed in the grid.
        /// </summary>
        [
            Category("Selection"),
            Description("Occurs after the current column has changed.")
        ]
        public event iGCurColChangedEventHandler CurColChanged;

        /// <summary>
        /// The event is raised before the current cell in the grid is changed and allows to prohibit this action.
        /// </summary>
        [
            Category("Selection"),
            Description("Occurs when the user is about to change the current cell. Allows to prohibit this action if required.")
        ]
        public event iGCurCellChangeRequestEventHandler CurCellChangeRequest;

        /// <summary>
        /// The event is raised after the current cell has changed in the grid.
        /// </summary>
        [
            Category("Selection"),
            Description("Occurs after the current cell has changed.")
        ]
        public event iGCurCellChangedEventHandler CurCellChanged;

        #endregion


        #region properties/methods/events of sorting/grouping

        /// <summary>
        /// Gets the collection of summary definitions used for calculating group row summaries. Read-only.
        /// </summary>
        [Browsable(false)]
        public iGSummaryDefCollection GroupTitleSummaries
        {
            get
            {
                return this.fGroupTitleSummaries;
            }
        }

        internal bool SortFrozenRows
        {
            get
            {
                return this.fSortFrozenRows;
            }

            set
            {
                if (this.fSortFrozenRows == value)
                    return;
                this.fSortFrozenRows = value;
                if (this.fStaySorted && this.fSortFrozenRows)
                {
                    if (this.fRowCount > this.fFrozenRowCount)
                    {
                        // Only the frozen block, rows 0 to fFrozenRowCount - 1, needs
                        // re-placement, because the other rows were already sorted. When no
                        // unfrozen rows exist a full sort is done instead.
                        this.AdjustRowsToStaySorted(0, this.fFrozenRowCount - 1);
                        this.InvalidateGridAndAdjustScrollBarsIfRedraw();
                    }
                    else
                        this.Sort();
                }
            }
        }

        /// <summary>
        /// Gets or sets a value which means whether to make the stay sorted mode on or off.
        /// When it is on, the rows of the grid retain their positions according to the SortObject all the time, i.e. they automatically move upon a change of any cell value.
        /// The property can be set to true only when no group rows are currently present.
        /// </summary>
        [
            Category("Behavior"),
            Description("Determines whether a row changes its index according to the SortObject when the Value or other meaningful property of a cell in this row is changed."),
            DefaultValue(false)
        ]
        public bool StaySorted
        {
            get
            {
                return this.fStaySorted;
            }

            set
            {
                if (this.fStaySorted == value)
                    return;
                if (value)
                {
                    // Stay-sorted mode cannot start while group rows exist or while hierarchical
                    // sort is on. Turning it on sorts immediately.
                    if (this.fGroupRowCount > 0)
                        throw new Exception("This mode is not available if the grid contains group rows");
                    if (this.fSortByLevels)
                        throw new Exception("Stay sorted mode is not compatible with hierarchical sort");
                }
                this.fStaySorted = value;
                if (value)
                    this.Sort();
            }
        }

        /// <summary>
        /// Gets a reference to the SortObject class. Read-only.
        /// </summary>
        [Browsable(false)]
        public iGSortObject SortObject
        {
            get
            {
                // The sort object is created lazily, sized to the current column count.
                this.AdjustSortObject();
                return this.fSortObject;
            }
        }

        /// <summary>
        /// Gets a reference to the GroupObject class. Read-only.
        /// </summary>
        [Browsable(false)]
        public iGSortObject GroupObject
        {
            get
            {
                if (this.fGroupObject == null)
                    this.fGroupObject = new iGSortObject(this.fColCount, this, true);
                return this.fGroupObject;
            }
        }

        /// <summary>
        /// When true level of rows will be taken into account when sorting.
        /// When false row levels will be ignored when sorting.
        /// </summary>
        [
            Category("Behavior"),
            Description("Determines whether to take into account row levels when sorting."),
            DefaultValue(false)
        ]
        public bool SortByLevels
        {
            get
            {
                return this.fSortByLevels;
            }
            set
            {
                // This throws in stay-sorted mode even when the value is unchanged.
                if (this.fStaySorted)
                    throw new Exception("Cannot sort hierarchically in stay sorted mode");
                this.fSortByLevels = value;
            }
        }

        /// <summary>
        /// Gets a reference to GroupTitleOptions class.
        /// </summary>
        [
            Category("Behavior"),
            Description("Defines the settings for generating group row texts during automatic grouping."),
            DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
            TypeConverter("EvteRio.Windows.iGridLib.Design.iGExpandableTypeConverter, EvteRio.Windows.iGridLib.Design.14.0.0.net10, Version=14.0.0.0")
        ]
        public iGGroupTitleOptions GroupTitleOptions
        {
            get
            {
                return this.fGroupTitleOptions;
            }
        }

        /// <summary>
        /// Gets or sets a value defining whether group summaries are to be recalculated automatically.
        /// </summary>
        [
            Category("Behavior"),
            Description("Determines whether group summaries are recalculated on all relevant events."),
            DefaultValue(true)
        ]
        public bool AutoUpdateGroupSummaries
        {
            get
            {
                return this.fAutoUpdateGroupSummaries;
            }

            set
            {
                this.fAutoUpdateGroupSummaries = value;
            }
        }

        /// <summary>
        /// Moves the rows of the specified range to the positions required by the current sort settings,
        /// starting from the last row of the range.
        /// </summary>
        private void AdjustRowsToStaySorted(int rowIndexStart, int rowIndexEnd)
        {
            if (!this.IsGridSorted())
                return;
            iGCellData[] rowCells = new iGCellData[this.fColCount];
            // The loop walks from the end of the range backwards, so moving a row never shifts the
            // rows that are still waiting to be placed.
            for (int rowIndex = rowIndexEnd; rowIndex >= rowIndexStart; rowIndex--)
            {
                this.GetRowCells(rowIndex, rowCells);
                iGRowData rowData = this.GetRowDataInternal(rowIndex);
                // The row's current slot is passed as frozenRowCount so that the search range
                // starts just after it. The result is then converted into a move target for a
                // single row.
                int rowIndexBefore = this.GetRowBeforeToInsert(rowData.Type, rowData.CellStyle, rowCells, rowIndex, rowIndex + 1, false);
                int dstIndex = this.GetDstIndexFromRowBefore(rowIndex, 1, rowIndexBefore);
                this.MoveRowsInternal(rowIndex, 1, dstIndex);
            }
        }

        private iGSortOrder GetColSortOrder(int colIndex)
        {
            // Grouping settings take precedence over sort settings for a column that is grouped.
            if (this.fLastGroupObject != null)
            {
                iGSortOrder srt = this.fLastGroupObject.fParams[colIndex].SortOrder;
                if (srt != iGSortOrder.None)
                    return srt;
            }
            if (this.fSortObject != null)
                return this.fSortObject.fParams[colIndex].SortOrder;
            return iGSortOrder.None;
        }

        private iGSortType GetColSortType(int colIndex)
        {
            if (this.fLastGroupObject != null)
            {
                iGSortType srt = this.fLastGroupObject.fParams[colIndex].SortType;
                if (srt != iGSortType.None)
                    return srt;
            }
            if (this.fSortObject != null)
                return this.fSortObject.fParams[colIndex].SortType;
            return iGSortType.None;
        }

        private int GetSortedNotGroupedColCount()
        {
            if (this.fSortObject == null)
                return 0;
            if (this.fLastGroupObject == null)
                return this.fSortObject.Count;
            // This counts only columns that are sorted but not grouped. Without grouping it is
            // simply the sort object's count.
            int cnt = 0;
            for (int i = 0; i < this.fColCount; i++)
            {
                if (this.fSortObject.fParams[i].SortOrder != iGSortOrder.None && this.fLastGroupObject.fParams[i].SortOrder == iGSortOrder.None)
                    cnt++;
            }
            return cnt;
        }

        private int GetColHdrSortIndexForDrawing(int rowIndex, int colIndex, bool isGroupBox)
        {
            return GetColHdrSortIndexForDrawing(rowIndex, colIndex, isGroupBox, this.GetSortedNotGroupedColCount());
        }

        private int GetColHdrSortIndexForDrawing(int rowIndex, int colIndex, bool isGroupBox, int sortedNotGroupedColCount)
        {
            iGSortOrder sortOrder;
            int sortIndex;
            this.GetColHdrSortInfoForDrawing(rowIndex, colIndex, isGroupBox, sortedNotGroupedColCount, out sortOrder, out sortIndex);
            return sortIndex;
        }

        // works for not hidden columns only
        private void GetColHdrSortInfoForDrawing(int rowIndex, int colIndex, bool isGroupBox, out iGSortOrder sortOrder, out int sortIndex)
        {
            this.GetColHdrSortInfoForDrawing(rowIndex, colIndex, isGroupBox, this.GetSortedNotGroupedColCount(), out sortOrder, out sortIndex);
        }

        // works for not hidden columns only
        private void GetColHdrSortInfoForDrawing(int rowIndex, int colIndex, bool isGroupBox, int sortedNotGroupedColCount, out iGSortOrder sortOrder, out int sortIndex)
        {
            if (isGroupBox)
            {
                this.GetColSortInfoNoMerge(colIndex, isGroupBox, sortedNotGroupedColCount, out sortOrder, out sortIndex);
                return;
            }
            int spanColsNear = this.Span__GetSpanColsNear(iGGridSection.Header, rowIndex, colIndex);
            int spanColsFar = this.Span__GetSpanColsFar(iGGridSection.Header, rowIndex, colIndex);
            if (spanColsNear == 1 && spanColsFar == 1)
            {
                this.GetColSortInfoNoMerge(colIndex, isGroupBox, sortedNotGroupedColCount, out sortOrder, out sortIndex);
                return;
            }
            // For merged header cells an arrow is shown only when every visible column in the span
            // shares the same non-None order. The first visible unsorted column stops the loop
            // with None.
            sortOrder = iGSortOrder.None;
            int colOrder = this.GetColOrder(colIndex);
            for (int mergedColOrder = colOrder - spanColsNear + 1; mergedColOrder <= colOrder + spanColsFar - 1; mergedColOrder++)
            {
                int col = this.GetColIndex(mergedColOrder);
                if (!this.IsColVisible(col))
                    continue;
                if (sortOrder == iGSortOrder.None)
                {
                    sortOrder = this.GetColSortOrder(col);
                    if (sortOrder != iGSortOrder.None)
                        continue;
                    break;
                }
                if (this.GetColSortOrder(col) != sortOrder)
                {
                    sortOrder = iGSortOrder.None;
                    break;
                }
            }
            // Merged headers never show a sort number, only an order (index 0) or nothing (-1).
            sortIndex = sortOrder == iGSortOrder.None ? -1 : 0;
        }

        // works for not hidden columns only
        private void GetColSortInfoNoMerge(int colIndex, bool isGroupBox, int sortedNotGroupedColCount, out iGSortOrder sortOrder, out int sortIndex)
        {
            sortIndex = -1;
            sortOrder = iGSortOrder.None;
            iGColSortParams colSrtParams;
            if (this.fLastGroupObject != null)
            {
                colSrtParams = this.fLastGroupObject.fParams[colIndex];
                if (colSrtParams.SortOrder != iGSortOrder.None)
                {
                    if (isGroupBox)
                    {
                        sortIndex = 0;
                        sortOrder = colSrtParams.SortOrder;
                        return;
                    }
                    // The header number counts grouped columns that stay shown before any sorted
                    // columns. Hidden grouped columns with lower indexes are subtracted, and the
                    // number becomes 1-based only when more than one column shows an indicator.
                    int colSortIndexInLastGroupOrder = colSrtParams.SortIndex;
                    sortIndex = colSortIndexInLastGroupOrder;
                    sortOrder = colSrtParams.SortOrder;
                    int visibleGroupedNotShowedCount = 0;
                    for (int i = 0; i < this.fColCount; i++)
                    {
                        if (this.fLastGroupObject.fParams[i].SortOrder != iGSortOrder.None)
                        {
                            if (this.fColDatas[i].ShowWhenGrouped)
                                visibleGroupedNotShowedCount++;
                            else if (this.fLastGroupObject.fParams[i].SortIndex < colSortIndexInLastGroupOrder)
                                sortIndex--;
                        }
                    }
                    if (visibleGroupedNotShowedCount + sortedNotGroupedColCount > 1)
                        sortIndex++;
                    return;
                }
            }
            if (this.fSortObject != null)
            {
                colSrtParams = this.fSortObject.fParams[colIndex];
                sortIndex = colSrtParams.SortIndex;
                sortOrder = colSrtParams.SortOrder;
                // Columns that are also grouped are removed from the sort position, then shown
                // grouped columns are added in front of it.
                if (this.fLastGroupObject != null && sortIndex > 0)
                {
                    int colSortIndexInSortOrder = sortIndex;
                    for (int i = 0; i < this.fColCount; i++)
                    {
                        if (this.fSortObject.fParams[i].SortOrder != iGSortOrder.None &&
                            this.fLastGroupObject.fParams[i].SortOrder != iGSortOrder.None &&
                            this.fSortObject.fParams[i].SortIndex < colSortIndexInSortOrder)
                        {
                            sortIndex--;
                        }
                    }
                }
                if (sortIndex >= 0)
                {
                    int visibleGroupedCount = 0;
                    if (this.fLastGroupObject != null)
                    {
                        for (int i = 0; i < this.fColCount; i++)
                        {
                            if (this.fLastGroupObject.fParams[i].SortOrder != iGSortOrder.None && this.fColDatas[i].ShowWhenGrouped)
                            {
                                visibleGroupedCount++;
                                sortIndex++;
                            }
                        }
                    }
                    if (visibleGroupedCount + sortedNotGroupedColCount > 1)
                        sortIndex++;
                }
            }
        }

        /// <summary>
        /// Method determines whether it is necessary to readjust all the grid rows positions to stay sorted (if Value for example changes)
        /// </summary>
        internal bool NeedIndexAdjustAfterValueChange(int rowIndex, int colIndex, iGSortType valueType)
        {
            // Stay-sorted moves are skipped in grouped grids, and skipped for frozen rows unless
            // those are sorted too.
            if (!this.fStaySorted || this.fGroupRowCount > 0)
                return false;
            if (rowIndex < this.fFrozenRowCount && !this.fSortFrozenRows)
                return false;
            if (!this.GetRowDataInternal(rowIndex).Sortable)
                return false;
            // colIndex == -1 means that all the columns are to be checked
            bool checkGroupVal;
            // colIndex -1 checks every column and reports true if any column's sort criteria is
            // covered by the changed value type.
            if (colIndex == -1)
            {
                colIndex = 0;
                checkGroupVal = true;
            }
            else checkGroupVal = false;
            // otherwise only the specified column is checked
            do
            {
                iGSortType criteriaType = this.GetColSortType(colIndex);
                // True when all bits of the column's sort type are in valueType. A column with no
                // sort type, value 0 if None is zero, always matches, which is what the bitwise
                // check gives.
                if ((valueType & criteriaType) == criteriaType)
                    return true;
                if (!checkGroupVal)
                    break;
                colIndex++;
            } while (colIndex < this.fColCount);
            return false;
        }

        internal bool CustomGroupValuesExist(int colIndex)
        {
            return this.fColDatas[colIndex].CustomGrouping;
        }

        /// <summary>
        /// Method returns a custom value array for grouping if there exist rows in the grid with custom values
        /// </summary>
        internal object[] GetCustomGroupValuesIfExist(int colIndex)
        {
            if (CustomGroupValuesExist(colIndex))
            {
                // Only normal rows get a custom group value. Other entries stay null.
                object[] customVals = new object[this.fRowCount];
                for (int rowIndex = this.fRowCount - 1; rowIndex >= 0; rowIndex--)
                {
                    if (this.GetRowDataInternal(rowIndex).Type == iGRowType.Normal)
                        customVals[rowIndex] = this.DoCustomGroupValue(rowIndex, colIndex);
                }
                return customVals;
            }
            return null;
        }

        /// <summary>
        /// Returns true if the grid has a sort order different from default one
        /// </summary>
        private bool IsGridSorted()
        {
            return this.fSortObject != null && this.fSortObject.Count != 0 || this.fLastGroupObject != null && this.fLastGroupObject.Count != 0;
        }

        /// <summary>
        /// Gets the index of the row that should be before the row with the specified type, style and cells
        /// </summary>
        private int GetRowBeforeToInsert(iGRowType rowType, iGCellStyle rowStyle, iGCellData[] cells, int oldPos, int frozenRowCount, bool sortFrozenRows)
        {
            // Only normal rows take part in sorting. Group and other row types stay at oldPos.
            if (rowType != iGRowType.Normal)
                return oldPos;
            if (!this.IsGridSorted())
                return oldPos;
            int rowStart;
            if (sortFrozenRows)
                rowStart = 0;
            else
            {
                // When every row is frozen and frozen rows stay in place, the new row goes after
                // all of them.
                if (this.fRowCount <= frozenRowCount)
                    return this.fRowCount;
                rowStart = frozenRowCount;
            }
            IComparer<iGRowNavigator> comparer = new iGRowNavigatorComparer(this, iGSortObject.GetData(this.fSortObject), rowStyle, cells);
            // BinarySearch is given an empty navigator as the key, and the comparer compares it as
            // the supplied cells and style. The search never finds an exact match when the
            // comparer never returns zero, so its complement is the insertion index. Frozen rows
            // are excluded from the range unless they are sorted too.
            return ~Array.BinarySearch(this.fRowsMap, rowStart, this.fRowCount - rowStart, iGRowNavigator.Empty, comparer);
        }

        internal void DoDefaultSortInternal(int colOrder, int colCount, Keys keyModifiers, iGSortOrder sortOrder, bool invokeSort)
        {
            this.CheckSortGroupBreakMergedCells();
            if (this.SortObject.DoDefaultSort(colOrder, colCount, keyModifiers, sortOrder))
            {
                if (invokeSort)
                    this.SortInternal();
                this.InvalidateHeaderIfRedraw();
            }
        }

        private void CheckSortGroupBreakMergedCells()
        {
            // A vertical merge could not survive rows being reordered, so any such merge blocks
            // sorting and grouping.
            if (this.fMergedCellCountVert > 0)
                throw new InvalidOperationException("Sorting/grouping cannot break cells merged vertically");
        }

        private bool IsColGrouped(int colIndex)
        {
            return this.fLastGroupObject != null && this.fLastGroupObject.fParams[colIndex].SortOrder != iGSortOrder.None;
        }

        private void SetGroupObjPropsFromLastGroupObj()
        {
            if (this.fLastGroupObject == null)
                this.GroupObject.Count = 0;
            else
                this.fLastGroupObject.CopyPropertiesTo(this.GroupObject);
        }

        private void AdjustSortObject()
        {
            if (this.fSortObject == null)
                this.fSortObject = new iGSortObject(this.fColCount, this, false);
        }

        private void AdjustLastGroupObject(out int colRemovedCount, out int colAddedCount)
        {
            colRemovedCount = colAddedCount = 0;
            if (this.fGroupObject != null)
            {
                this.AdjustSortObject();
                int colChngCount = 0;
                int colIndex;
                bool fHidingLastVis = false;
                for (colIndex = 0; colIndex < this.fColCount; colIndex++)
                {
                    iGSortOrder lastGrpOrder;
                    if (this.fLastGroupObject == null)
                        lastGrpOrder = iGSortOrder.None;
                    else
                        lastGrpOrder = this.fLastGroupObject.fParams[colIndex].SortOrder;

                    // When a column leaves the grouping it becomes visible again unless it was
                    // already shown while grouped, so the visible count and width grow. Each
                    // grouped column contributes one level indent, so that indent is removed.
                    if (lastGrpOrder != iGSortOrder.None && this.fGroupObject.fParams[colIndex].SortOrder == iGSortOrder.None)
                    {
                        // the column will be shown when ungrouped
                        // therefore we need to update VisCount and VisWidth
                        if (this.IsColVisible(this.fColDatas[colIndex].Visible, this.fColDatas[colIndex].ShowWhenGrouped, colIndex, false) && !this.fColDatas[colIndex].ShowWhenGrouped)
                        {
                            int colOrder = this.GetColOrder(colIndex);
                            if (this.fLastVisibleColIndex < 0 || colOrder > this.fLastVisibleColOrder)
                            {
                                this.fLastVisibleColIndex = colIndex;
                                this.fLastVisibleColOrder = colOrder;
                            }
                            this.fVisibleColsCount++;
                            this.fVisibleColsWidth += this.fColDatas[colIndex].Width;
                        }
                        this.fVisibleColsWidth -= this.fLevelIndent;
                        colRemovedCount++;
                        colChngCount++;
                    }
                    else if (lastGrpOrder == iGSortOrder.None && this.fGroupObject.fParams[colIndex].SortOrder != iGSortOrder.None)
                    {
                        // the column will be hidden when grouped
                        // therefore we need to update VisCount and VisWidth
                        if (this.IsColVisible(this.fColDatas[colIndex].Visible, this.fColDatas[colIndex].ShowWhenGrouped, colIndex, false) && !this.fColDatas[colIndex].ShowWhenGrouped)
                        {
                            if (colIndex == this.fLastVisibleColIndex)
                                fHidingLastVis = true;
                            this.fVisibleColsCount--;
                            this.fVisibleColsWidth -= this.fColDatas[colIndex].Width;
                        }
                        this.fVisibleColsWidth += this.fLevelIndent;
                        colAddedCount++;
                        colChngCount++;
                    }
                }
                if (this.fLastGroupObject == null)
                    this.fLastGroupObject = new iGSortObject(this.fColCount, this, true);
                // The applied group settings are copied so that fGroupObject can be edited freely
                // until the next Group call.
                this.fGroupObject.CopyPropertiesTo(this.fLastGroupObject);
                // The group box widths belong to the applied group object; a paint raised by the
                // scroll bar changes below must not read the widths of the previous grouping.
                this.ReAdjustGroupBoxColHdrWidthsWhenRequired();
                if (fHidingLastVis)
                    this.UpdateLastVisibleColVars();
                this.UpdateDisplayCellValuesInGroupsVars();
                if (colChngCount > 0)
                {
                    if (this.fAutoResizeCols)
                        this.NullOldColWidths();
                    this.InvalidateGridAndAdjustScrollBarsIfRedraw();
                }
            }
        }

        // the method assumes that the row with index rowIndex is grouped/visible/displayable
        private int FindTopLevelAutoGrouRow(int rowIndex)
        {
            for (int i = rowIndex; i >= 0; i--)
            {
                iGRowData rowData = this.GetRowDataInternal(i);
                if (rowData.Type == iGRowType.AutoGroupRow && rowData.Level == 0)
                    return i;
            }
            return -1;
        }

        private void DoDefaultGroupInternal(int colIndex)
        {
            this.SetGroupObjPropsFromLastGroupObj();
            iGSortOrder sortOrder;
            // Clicking a grouped ascending column flips it to descending. Any other state becomes
            // ascending.
            if (this.fGroupObject.fParams[colIndex].SortOrder == iGSortOrder.Ascending)
                sortOrder = iGSortOrder.Descending;
            else
                sortOrder = iGSortOrder.Ascending;
            this.fGroupObject.fParams[colIndex].SortOrder = sortOrder;
            this.Group();
        }

        // Looks for a displayable row before the specified one and with the same or smaller level
        // and returns its visible parent's Expanded status.
        // If no such row is found then returns true.
        private bool GetVisibleParentExpandedForPrevDisplayableRow(int rowIndex, int level)
        {
            // Top-level rows have no parent, so they count as expanded.
            if (level == 0)
                return true;
            rowIndex--;
            for (; rowIndex >= 0; rowIndex--)
            {
                iGRowData rowData = this.GetRowDataInternal(rowIndex);
                if (IsRowDisplayable(rowData.Visible, rowData.VisibleFiltered))
                {
                    // A sibling at the same level shares the parent state. A row at a lower level
                    // is the parent itself, so its Expanded value is used.
                    if (rowData.Level == level)
                        return rowData.VisibleParentExpanded;
                    if (rowData.Level < level)
                        return rowData.Expanded;
                }
            }
            return true;
        }

        internal void ExpandCollapseRow(int rowIndex, iGRowData rowData, bool expand)
        {
            if (rowData.Expanded == expand)
                return;
            this.SetRowExpandedInternal(rowIndex, expand);
            // Descendants' visibility changes only when this row itself is reachable. Otherwise
            // only the Expanded flag is stored.
            if (!rowData.VisibleParentExpanded)
                return;
            bool displVisRowsCountChanged = false;
            for (int i = rowIndex + 1; i < this.fRowCount; i++)
            {
                iGRowData chRowData = this.GetRowDataInternal(i);
                if (chRowData.Level <= rowData.Level)
                    break;
                if (this.SetRowVisibleParentExpandedInternal(i, expand, true))
                    displVisRowsCountChanged = true;
                // Beneath a collapsed child the scan skips ahead to the next displayable row at
                // that child's level or higher, so the grandchildren keep their hidden state. The
                // i-- undoes the loop's increment.
                if (!chRowData.Expanded)
                {
                    i++;
                    for (; i < this.fRowCount; i++)
                    {
                        iGRowData chChRowData = this.GetRowDataInternal(i);
                        if (IsRowDisplayable(chChRowData.Visible, chChRowData.VisibleFiltered) && chChRowData.Level <= chRowData.Level)
                            break;
                    }
                    i--;
                }
            }
            if (this.fAutoResizeCols)
                this.DoAutoResizeCols(!displVisRowsCountChanged);
            this.InvalidateGridAndAdjustScrollBarsIfRedraw(displVisRowsCountChanged);
        }

        // Expands or collapses all group/tree rows and updates screen and vscrollbar
        internal void ExpandCollapseAll(bool expand)
        {
            int minLevel = int.MaxValue;
            // Frozen rows are left alone. The first, shallowest levels found are treated as roots,
            // and their parent-expanded flag is not changed. The minimum is built up as the loop
            // goes, so a later, shallower row lowers it.
            for (int rowIndex = this.fFrozenRowCount; rowIndex < this.fRowCount; rowIndex++)
            {
                iGRowNavigator nav = this.fRowsMap[rowIndex];
                iGRowData rowData = this.fPages[nav.PageIndex].GetRowData(nav.RowIndex);
                minLevel = Math.Min(rowData.Level, minLevel);
                rowData.Expanded = expand;
                this.fPages[nav.PageIndex].SetRowData(nav.RowIndex, rowData);
                if (rowData.Level != minLevel)
                    this.SetRowVisibleParentExpandedInternal(rowIndex, expand, false);
            }
            // Row heights shown may change wholesale, so the cached viewport position and vertical
            // scroll state are rebuilt.
            this.NullViewportFirstRowVars();
            this.NullVScrollBar();
            if (this.fAutoResizeCols)
                this.DoAutoResizeCols(false);
            this.InvalidateGridAndAdjustScrollBarsIfRedraw();
        }

        internal void OnGroupBoxHintTextChanged()
        {
            this.InvalidateHeaderIfRedraw();
        }

        /// <summary>
        /// Sorts the entire grid
        /// </summary>
        public void Sort()
        {
            this.CheckSortGroupBreakMergedCells();
            this.SortInternal();
        }

        /// <summary>
        /// Checks the specified range of rows and sorts the grid.
        /// </summary>
        /// <param name="rowIndex">Index of the first row in the specified scope</param>
        /// <param name="rowCount">Number of rows in the specified scope</param>
        public void Sort(int rowIndex, int rowCount)
        {
            // Only the range is validated. The whole grid is then sorted.
            this.CheckRowIndexAndCount(rowIndex, rowCount, "rowCount");
            this.CheckSortGroupBreakMergedCells();
            this.SortInternal();
        }

        /// <summary>
        /// Checks the specified range of rows and sorts the grid.
        /// </summary>
        /// <param name="rowKey">A string key of the first row in the specified scope</param>
        /// <param name="rowCount">Number of rows in the specified scope</param>
        public void Sort(string rowKey, int rowCount)
        {
            this.Sort(this.RowKeyToIndex(rowKey, true), rowCount);
        }

        /// <summary>
        /// Applies the current GroupObject settings to the grid content.
        /// If StaySorted mode is true then an exception is thrown, since group mode and stay sorted mode are not compatible.
        /// </summary>
        public void Group()
        {
            // Grouping requires that stay-sorted mode is off and that the tree column is the first
            // column.
            if (this.fStaySorted)
                throw new InvalidOperationException("Cannot create group rows in stay sorted mode");
            if (this.IsTreeColSpecified())
                throw new InvalidOperationException("Cannot create group rows when the tree column is different from the first");
            this.CheckSortGroupBreakMergedCells();
            this.OnBeforeContentsGrouped(EventArgs.Empty);
            this.EmptyMouse();
            this.CancelSearchAsType();
            int colRemoveCnt;
            int colAddCnt;
            // Applying the group object first updates the visible column totals that header
            // resizing and row recreation rely on.
            this.AdjustLastGroupObject(out colRemoveCnt, out colAddCnt);
            this.ReAdjustGroupBoxColHdrWidthsWhenRequired();
            if (this.fRowCount != 0)
            {
                this.RecreateGroupRows();
                if (!this.fCurCell.IsEmpty)
                    this.EnsureVisibleRow(this.fCurCell.RowIndex);
            }
            // Column widths are always affected. Columns that were shown or hidden add matching
            // auto-height triggers for the header and footer.
            iGAutoHeightEvents autoHeightEvents = iGAutoHeightEvents.OnResizeCol;
            if (colAddCnt > 0)
                autoHeightEvents |= iGAutoHeightEvents.OnShowCol;
            if (colRemoveCnt > 0)
                autoHeightEvents |= iGAutoHeightEvents.OnHideCol;
            if (this.fAutoResizeCols)
                this.DoAutoResizeCols(0, 0, true, !this.ShallHeaderAutoHeightOnEvent(autoHeightEvents), !this.ShallFooterAutoHeightOnEvent(autoHeightEvents));
            this.AutoHeightHeaderOnEvent(autoHeightEvents, true);
            this.AutoHeightFooterOnEvent(autoHeightEvents, true);
            this.OnAfterContentsGrouped(EventArgs.Empty);
        }

        /// <summary>
        /// Sorts all the rows of the grid
        /// </summary>
        private void SortInternal()
        {
            this.OnBeforeContentsSorted(EventArgs.Empty);
            this.SortInternalCore(0, this.fRowCount, out _, false, out _);
            this.OnAfterContentsSorted(EventArgs.Empty);
            this.ProcessMouseMove();
        }

        /// <summary>
        /// Returns the resulting array of row group sort data if isGrouping==true
        /// </summary>
        private void SortInternalCore(int rowIndex, int rowCount, out iGSortData[] groupData, bool isGrouping, out iGRowNavigatorMapItem[] map)
        {
            this.CancelSearchAsType();
            groupData = null;
            map = null;
            // nothing to sort if there are no rows or no sort criteria
            if (rowCount <= 0 || !this.IsGridSorted())
                return;

            iGSortData[] cellData;
            iGSortObject.GetData(this.fLastGroupObject, this.fSortObject, true, isGrouping, isGrouping, out cellData, out groupData);

            iGRowNavigatorMapComparer rowNavigatorMapComparer = new iGRowNavigatorMapComparer(this, cellData, isGrouping);
            // Unless frozen rows are sorted, the range is clipped to start after them. For
            // example, rowIndex 0, rowCount 10 and 3 frozen rows give rowIndex 3 and rowCount 7. A
            // range that lies entirely inside the frozen rows leaves nothing to do.
            if (!this.fSortFrozenRows && rowIndex < this.fFrozenRowCount)
            {
                if (rowIndex + rowCount <= this.fFrozenRowCount)
                    return;
                rowCount -= this.fFrozenRowCount - rowIndex;
                rowIndex = this.fFrozenRowCount;
            }

            map = iGRowNavigatorMapItem.FromRowNavigatorArray(this.fRowsMap, rowIndex, rowCount);
            iGRowNavigatorMapItem[] _map = null;
            iGHierarchicalRowNavigatorComparer hierarchicalRowNavigatorComparer = null;
            // Hierarchical sorting needs a second copy of the map, because nodes are copied out of
            // it while curMap is rewritten.
            if (this.fSortByLevels)
            {
                _map = new iGRowNavigatorMapItem[rowCount];
                Array.Copy(map, _map, rowCount);
                hierarchicalRowNavigatorComparer = new iGHierarchicalRowNavigatorComparer(rowNavigatorMapComparer);
            }

            // Group rows and rows that cannot be sorted act as fixed separators. Only runs of
            // normal sortable rows between them are sorted, and each run stays between its
            // separators.
            if (this.fGroupRowCount > 0 || this.fNotSortableRowCount > 0)
            {
                // sorting needs sorting of separate scopes (having the same group rows or not sortable rows)
                int firstScopeRowIndex = 0;
                int lastScopeRowIndex = rowCount - 1;
                while (firstScopeRowIndex <= lastScopeRowIndex)
                {
                    int i = firstScopeRowIndex;
                    for (; i <= lastScopeRowIndex; i++)
                    {
                        // Scope indexes are relative to the map, so rowIndex is added to reach the
                        // grid row.
                        iGRowData rowData = this.GetRowDataInternal(rowIndex + i);

                        // normal and sortable rows should fall into the scope
                        if (rowData.Type != iGRowType.Normal || rowData.Sortable == false)
                            break;
                    }
                    // a scope is sorted only if it contains at least two rows
                    if (i - firstScopeRowIndex > 1)
                    {
                        if (this.fSortByLevels)
                        {
                            // The starting level is taken from the first row of the scope. That
                            // lookup adds the rowIndex offset, like the loop above.
                            this.SortNormalRowsHierarchically(firstScopeRowIndex, (i - firstScopeRowIndex), this.GetRowDataInternal(rowIndex + firstScopeRowIndex).Level, out _, map, _map, hierarchicalRowNavigatorComparer, rowNavigatorMapComparer);
                        }
                        else
                            Array.Sort(map, firstScopeRowIndex, i - firstScopeRowIndex, rowNavigatorMapComparer);
                    }
                    // skip the group or not sortable row which ended the scope
                    firstScopeRowIndex = i + 1;
                }
            }
            else
            {
                if (this.fSortByLevels)
                {
                    this.SortNormalRowsHierarchically(0, rowCount, this.GetRowDataInternal(rowIndex).Level, out _, map, _map, hierarchicalRowNavigatorComparer, rowNavigatorMapComparer);
                }
                else
                    Array.Sort(map, rowNavigatorMapComparer);
            }
            // The sorted map replaces the same range of fRowsMap. The merged cells, selection and
            // row keys are then renumbered from the same map, so all of them agree with the new
            // order.
            iGRowNavigatorMapItem.SetRowNavigatorArray(map, this.fRowsMap, rowIndex);

            this.fMergedCells.OnSort(map, rowIndex);
            this.fSelectedCells.OnSort(map, rowIndex);
            this.fSelectedRows.OnSort(map, rowIndex);
            // The anchor of the cell-mode row selection is reset because its row index is no
            // longer valid after reordering.
            this.fLastSelectedInCellModeRowIndex = -1;

            if (this.fRowKeys.SomeKeysDefined())
            {
                // Row keys map to indexes, so every keyed row is re-registered at its new
                // position.
                for (int i = 0; i < this.fRowCount; i++)
                {
                    string rowKey = this.GetRowDataInternal(i).Key;
                    if (iGKeyManager.IsKeySpecified(rowKey))
                        this.fRowKeys.SetItemIndexForKey(i, rowKey);
                }
            }
            if (this.fRedraw)
            {
                this.AdjustScrollBars();
                this.NullViewportFirstRowVars();
                this.AdjustViewportFirstRowVars_Plus(0);
                this.Invalidate();
            }
            // The current cell is moved last, after the viewport and scroll bars already reflect
            // the new order.
            this.CurCellOnSort(map, rowIndex);
        }

        // The method recursively sorts nodes of rows arranged in a tree according to sibling levels.
        // Child rows are sorted first, then the sibling nodes of the given level are ordered
        // by sorting criteria together with their descendants.
        private void SortNormalRowsHierarchically(int localRowIndex, int localRowCount, int rowLevel, out int sortedCount, iGRowNavigatorMapItem[] curMap, iGRowNavigatorMapItem[] lastMap, iGHierarchicalRowNavigatorComparer hierarchicalRowNavigatorComparer, iGRowNavigatorMapComparer rowNavigatorMapComparer)
        {
            List<iGHierarchicalRowNavigator> nodes = new List<iGHierarchicalRowNavigator>();
            bool descFound = false;

            int i = localRowIndex;
            int rowIndex = localRowIndex + 1;
            for (; rowIndex < localRowIndex + localRowCount; rowIndex++)
            {
                int chLevel = this.GetRowDataInternal(rowIndex).Level;
                // A deeper level starts a subtree. A shallower level means this sibling run has
                // ended and control goes back to the caller's level.
                if (chLevel > rowLevel)
                {
                    int chSortedCount;
                    // Children are sorted first, and the recursion reports how many rows it
                    // consumed. That count can exceed the children of this node when deeper levels
                    // follow, so the loop skips by that amount minus one, because the for
                    // statement adds one more.
                    this.SortNormalRowsHierarchically(rowIndex, localRowCount - (rowIndex - localRowIndex), chLevel, out chSortedCount, curMap, lastMap, hierarchicalRowNavigatorComparer, rowNavigatorMapComparer);
                    rowIndex += chSortedCount - 1;
                    descFound = true;
                }
                else if (chLevel < rowLevel)
                    break;
                else
                {
                    // A sibling at the same level closes the node that started at i. Its
                    // descendant count is the distance minus one, for example i = 3 and rowIndex =
                    // 6 gives 2 children.
                    nodes.Add(new iGHierarchicalRowNavigator(curMap[i], i, rowIndex - i - 1));
                    i = rowIndex;
                }
            }
            // the last node ends where the loop has stopped
            nodes.Add(new iGHierarchicalRowNavigator(curMap[i], i, rowIndex - i - 1));

            // Only a range of two or more rows is reordered. When no deeper rows were found the
            // siblings are sorted directly and the result is copied into lastMap, so the outer
            // level later copies rows from an up-to-date map.
            if (rowIndex - localRowIndex > 1)
            {
                if (descFound)
                    this.SortNormalRowsHierarchically(nodes, curMap, lastMap, hierarchicalRowNavigatorComparer);
                else
                {
                    Array.Sort(curMap, localRowIndex, rowIndex - localRowIndex, rowNavigatorMapComparer);
                    Array.Copy(curMap, localRowIndex, lastMap, localRowIndex, rowIndex - localRowIndex);
                }
            }
            // The caller uses this count to skip past the whole run handled here, including all
            // nested descendants.
            sortedCount = rowIndex - localRowIndex;
        }

        // The method takes a single level of nodes in a tree and sorts them,
        // moving every node together with all its descendants to its new position.
        private void SortNormalRowsHierarchically(List<iGHierarchicalRowNavigator> nodes, iGRowNavigatorMapItem[] curMap, iGRowNavigatorMapItem[] lastMap, iGHierarchicalRowNavigatorComparer hierarchicalRowNavigatorComparer)
        {
            if (nodes.Count == 0)
                return;
            // Sorted nodes are written back starting where the first node stood before sorting, so
            // the block keeps its position inside the map.
            int oldIndex = nodes[0].RowIndexBefore;
            int newIndex = oldIndex;
            nodes.Sort(hierarchicalRowNavigatorComparer);
            for (int i = 0; i < nodes.Count; i++)
            {
                // Each node takes its own row plus Count descendants, so Count + 1 items are
                // copied. They come from lastMap because curMap is being overwritten. For example,
                // nodes starting at 4 (2 children) and 7 (0 children) sorted as [7, 4] copy
                // lastMap[7] to curMap[4], then lastMap[4..6] to curMap[5..7].
                Array.Copy(lastMap, nodes[i].RowIndexBefore, curMap, newIndex, nodes[i].Count + 1);
                newIndex += nodes[i].Count + 1;
            }
            // keep the previous map in sync with the rearranged items
            Array.Copy(curMap, oldIndex, lastMap, oldIndex, newIndex - oldIndex);
        }

        #endregion
    }
}
