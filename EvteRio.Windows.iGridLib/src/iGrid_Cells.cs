/*
 * Reads and writes per-cell data by resolving a grid row index through fRowsMap to a page and a
 * slot within it, then delegating to that iGPage. The checked entry points validate indexes first,
 * while the Internal variants assume the indexes are valid. Setting a cell pattern can first move
 * the row under the sort rules, then reconciles the requested spans with the stored ones, and
 * finally stores the pattern and repaints.
 */
using System;
using System.Windows.Forms;

namespace EvteRio.Windows.iGridLib
{
    public partial class iGrid
    {
        //helper function to check cell indexes
        internal void CheckCellIndexes(int rowIndex, int colIndex)
        {
            CheckRowIndex(rowIndex);
            CheckColIndex(colIndex);
        }

        internal iGCellData GetCellDataInternal(int rowIndex, int colIndex)
        {
            // There is no bounds check here, so callers must pass valid indexes or the array
            // access throws.
            iGRowNavigator pos = fRowsMap[rowIndex];
            return fPages[pos.PageIndex].GetCellData(pos.RowIndex, colIndex);
        }

        internal iGCellData GetCellData(int rowIndex, int colIndex)
        {
            CheckCellIndexes(rowIndex, colIndex);
            return GetCellDataInternal(rowIndex, colIndex);
        }

        internal iGCellData GetCellDataPublicSpanProps(int rowIndex, int colIndex)
        {
            CheckCellIndexes(rowIndex, colIndex);
            iGCellData cellData = GetCellDataInternal(rowIndex, colIndex);

            // Stored spans can be below 1, but this view reports at least 1 in each direction, so
            // a stored 0 comes back as 1.
            if (cellData.SpanCols < 1)
            {
                cellData.SpanCols = 1;
            }

            if (cellData.SpanRows < 1)
            {
                cellData.SpanRows = 1;
            }

            return cellData;
        }

        internal void SetCellDataInternalAndInvalidateGrid(int rowIndex, int colIndex, iGCellData value)
        {
            iGRowNavigator pos = fRowsMap[rowIndex];
            fPages[pos.PageIndex].SetCellData(pos.RowIndex, colIndex, value);

            // Invalidation is skipped while redraw is off, though the data is still stored.
            if (fRedraw)
            {
                base.Invalidate();
            }
        }

        private void CorrectCellPatternDataToSet(int rowIndex, int colIndex, ref iGCellData newCellData)
        {
            iGCellData oldCellData = GetCellDataInternal(rowIndex, colIndex);
            // When both stored spans are at least 1, each changed span is validated and applied
            // through the span setters before the pattern itself is written.
            if (oldCellData.SpanCols >= 1 && oldCellData.SpanRows >= 1)
            {
                if (newCellData.SpanCols != oldCellData.SpanCols)
                {
                    CheckCellSpanColsValueCanSet(rowIndex, colIndex, newCellData.SpanCols);
                    SetCellSpanColsCore(rowIndex, colIndex, newCellData.SpanCols);
                }

                if (newCellData.SpanRows != oldCellData.SpanRows)
                {
                    CheckCellSpanRowsValueCanSet(rowIndex, colIndex, newCellData.SpanRows);
                    SetCellSpanRowsCore(rowIndex, colIndex, newCellData.SpanRows);
                }
            }
            else // SpanCols or SpanRows < 1
            {
                // A cell whose stored span is below 1 only accepts a 1 by 1 pattern, and it keeps
                // its stored spans; for example, a new 1/1 over a stored 0/0 is written as 0/0.
                if (newCellData.SpanCols == 1 && newCellData.SpanRows == 1)
                {
                    newCellData.SpanCols = oldCellData.SpanCols;
                    newCellData.SpanRows = oldCellData.SpanRows;
                }
                else
                {
                    throw new ArgumentException("Merged cells cannot overlap");
                }
            }
        }

        internal void SetCellPatternAndInvalidateGrid(int rowIndex, int colIndex, iGCellData cellData)
        {
            CheckCellIndexes(rowIndex, colIndex);

            if (NeedIndexAdjustAfterValueChange(rowIndex, colIndex, iGSortType.Alphabetic
                | iGSortType.Numeric | iGSortType.DateTime))
            {
                // rowIndex might change
                OnCellSortParamChanged(ref rowIndex, colIndex, cellData);
            }

            // Span correction and storing run after the possible move, so they act on the row's
            // final index.
            CorrectCellPatternDataToSet(rowIndex, colIndex, ref cellData);
            SetCellDataInternalAndInvalidateGrid(rowIndex, colIndex, cellData);
        }
    }
}
