using System;

namespace EvteRio.Windows.iGridLib
{
    /// <summary>
    /// Merged cells of the header and the footer. Their span map (see Span__GetMapArray) holds,
    /// for every cell (row * fColCount + column index), the flat index of the root cell of the
    /// merged area the cell belongs to; a cell that is not merged maps to itself. A merged area
    /// is a rectangle of column orders: the root is its first (near) column, and the area goes on
    /// in the far direction and to the following row indexes (upwards in the header, whose row 0
    /// is the lowest; downwards in the footer).
    /// </summary>
    public partial class iGrid
    {
        private int Span__GetFlatIndex(int rowIndex, int colOrder)
        {
            return rowIndex * fColCount + fColIdxFromOrd[colOrder];
        }

        /// <summary>
        /// Whether the cell is a root: the first cell of its merged area, or a cell that is not
        /// merged.
        /// </summary>
        internal bool Span__IsRoot(iGGridSection gridSection, int rowIndex, int colOrder)
        {
            int flatIndex = Span__GetFlatIndex(rowIndex, colOrder);
            return Span__GetMapArray(gridSection)[flatIndex] == flatIndex;
        }

        /// <summary>
        /// The number of columns of the merged area from the cell to the far end of the area,
        /// the cell included (1 for a cell that is not merged).
        /// </summary>
        internal int Span__CalcSpanColsFarInternal(iGGridSection gridSection, int rowIndex, int colOrder)
        {
            int[] map = Span__GetMapArray(gridSection);
            int root = map[Span__GetFlatIndex(rowIndex, colOrder)];
            int count = 1;
            while (colOrder + count < fColCount && map[Span__GetFlatIndex(rowIndex, colOrder + count)] == root)
                count++;
            return count;
        }

        /// <summary>
        /// The number of rows of the merged area from the cell to the last row of the area, the
        /// cell included (1 for a cell that is not merged).
        /// </summary>
        internal int Span__CalcSpanRowsFarInternal(iGGridSection gridSection, int rowIndex, int colOrder)
        {
            int[] map = Span__GetMapArray(gridSection);
            int rowCount = Span__GetSectionRowCount(gridSection);
            int root = map[Span__GetFlatIndex(rowIndex, colOrder)];
            int count = 1;
            while (rowIndex + count < rowCount && map[Span__GetFlatIndex(rowIndex + count, colOrder)] == root)
                count++;
            return count;
        }

        /// <summary>
        /// The number of columns of the merged area from its near end to the cell, the cell
        /// included (1 for a cell that is not merged).
        /// </summary>
        internal int Span__GetSpanColsNear(iGGridSection gridSection, int rowIndex, int colIndex)
        {
            int[] map = Span__GetMapArray(gridSection);
            int colOrder = GetColOrder(colIndex);
            int root = map[rowIndex * fColCount + colIndex];
            int count = 1;
            while (colOrder - count >= 0 && map[Span__GetFlatIndex(rowIndex, colOrder - count)] == root)
                count++;
            return count;
        }

        /// <summary>
        /// The number of columns of the merged area from the cell to its far end, the cell
        /// included (1 for a cell that is not merged).
        /// </summary>
        internal int Span__GetSpanColsFar(iGGridSection gridSection, int rowIndex, int colIndex)
        {
            return Span__CalcSpanColsFarInternal(gridSection, rowIndex, GetColOrder(colIndex));
        }

        /// <summary>
        /// Whether the cell is in the first visible column, whose width includes the indents of
        /// the group levels.
        /// </summary>
        private bool Span__IsCellInFirstVisibleCol(iGGridSection gridSection, int rowIndex, int colOrder)
        {
            return IsFirstVisibleCol(colOrder);
        }

        /// <summary>
        /// The width a column takes in a merged area: nothing when hidden, and the group level
        /// indents too when it is the first visible column.
        /// </summary>
        private int Span__GetColWidthInArea(int colOrder)
        {
            int colIndex = fColIdxFromOrd[colOrder];
            iGColData colData = fColDatas[colIndex];
            if (!IsColVisible(colData.Visible, colData.ShowWhenGrouped, colIndex))
                return 0;
            int width = colData.Width;
            if (IsFirstVisibleCol(colOrder))
                width += GetGroupLevelsExtraWidth();
            return width;
        }

        private int Span__GetRowHeightInArea(iGGridSection gridSection, int rowIndex)
        {
            Span__SectionRowInfo rowInfo = Span__GetSectionRowInfo(gridSection, rowIndex);
            return rowInfo.Visible ? rowInfo.Height : 0;
        }

        /// <summary>
        /// Widens the bounds of one cell (x, y, width, height) to the merged area the cell belongs
        /// to, and moves rowIndex and colOrder to the root of the area. rowCount and colCount get
        /// the size of the area.
        /// </summary>
        private void Span__GetMergedCellBounds(iGGridSection gridSection,
            ref int rowIndex, out int rowCount,
            ref int colOrder, out int colCount,
            ref int x, ref int y, ref int width, ref int height, bool rightToLeft)
        {
            int[] map = Span__GetMapArray(gridSection);
            int root = map[Span__GetFlatIndex(rowIndex, colOrder)];
            int rootRowIndex = root / fColCount;
            int rootColOrder = GetColOrder(root % fColCount);
            colCount = Span__CalcSpanColsFarInternal(gridSection, rootRowIndex, rootColOrder);
            rowCount = Span__CalcSpanRowsFarInternal(gridSection, rootRowIndex, rootColOrder);

            // Columns before and after the cell in the area. In right-to-left layout the column
            // orders go from right to left, so the columns after the cell are on its left.
            int widthBefore = 0;
            for (int order = rootColOrder; order < colOrder; order++)
                widthBefore += Span__GetColWidthInArea(order);
            int widthAfter = 0;
            for (int order = colOrder + 1; order < rootColOrder + colCount; order++)
                widthAfter += Span__GetColWidthInArea(order);
            x -= rightToLeft ? widthAfter : widthBefore;
            width += widthBefore + widthAfter;

            // Rows before and after the cell in the area. Header rows are stacked upwards, so the
            // following rows are above the cell; footer rows go downwards.
            int heightBefore = 0;
            for (int i = rootRowIndex; i < rowIndex; i++)
                heightBefore += Span__GetRowHeightInArea(gridSection, i);
            int heightAfter = 0;
            for (int i = rowIndex + 1; i < rootRowIndex + rowCount; i++)
                heightAfter += Span__GetRowHeightInArea(gridSection, i);
            y -= gridSection == iGGridSection.Header ? heightAfter : heightBefore;
            height += heightBefore + heightAfter;

            rowIndex = rootRowIndex;
            colOrder = rootColOrder;
        }

        /// <summary>
        /// Sets the number of columns the header or footer cell spans (1 unmerges it).
        /// </summary>
        internal void Span__PropertySpanColsSet(iGGridSection gridSection, int rowIndex, int colIndex, int value)
        {
            CheckColIndex(colIndex);
            Span__CheckRowIndex(gridSection, rowIndex);
            int colOrder = GetColOrder(colIndex);
            int rowSpan = 1;
            if (Span__IsRoot(gridSection, rowIndex, colOrder))
                rowSpan = Span__CalcSpanRowsFarInternal(gridSection, rowIndex, colOrder);
            Span__SetSpan(gridSection, rowIndex, colOrder, value, rowSpan);
        }

        /// <summary>
        /// Sets the number of rows the header or footer cell spans (1 unmerges it).
        /// </summary>
        internal void Span__PropertySpanRowsSet(iGGridSection gridSection, int rowIndex, int colIndex, int value)
        {
            CheckColIndex(colIndex);
            Span__CheckRowIndex(gridSection, rowIndex);
            int colOrder = GetColOrder(colIndex);
            int colSpan = 1;
            if (Span__IsRoot(gridSection, rowIndex, colOrder))
                colSpan = Span__CalcSpanColsFarInternal(gridSection, rowIndex, colOrder);
            Span__SetSpan(gridSection, rowIndex, colOrder, colSpan, value);
        }

        /// <summary>
        /// Makes the cell the root of a merged area of colSpan columns and rowSpan rows, replacing
        /// the area it was the root of. The new area must stay inside the section, must not cross
        /// the frozen column edge, and must not cover cells of another merged area.
        /// </summary>
        private void Span__SetSpan(iGGridSection gridSection, int rowIndex, int colOrder, int colSpan, int rowSpan)
        {
            if (colSpan < 1)
                throw new ArgumentOutOfRangeException("value", "Value cannot be less than 1");
            if (rowSpan < 1)
                throw new ArgumentOutOfRangeException("value", "Value cannot be less than 1");

            int[] map = Span__GetMapArray(gridSection);
            int root = Span__GetFlatIndex(rowIndex, colOrder);
            bool isRoot = map[root] == root;
            int oldColSpan = 1, oldRowSpan = 1;
            if (isRoot)
            {
                oldColSpan = Span__CalcSpanColsFarInternal(gridSection, rowIndex, colOrder);
                oldRowSpan = Span__CalcSpanRowsFarInternal(gridSection, rowIndex, colOrder);
            }
            if (oldColSpan == colSpan && oldRowSpan == rowSpan)
                return;
            // A cell covered by another merged area (whose span reads as 1) cannot start an area
            // of its own.
            if (!isRoot)
                throw new ArgumentException("Merged cells cannot overlap");
            if (colOrder + colSpan > fColCount || rowIndex + rowSpan > Span__GetSectionRowCount(gridSection))
                throw new ArgumentException("Invalid column index or count");
            if (fFrozenColCount > 1 && colSpan > 1 &&
                colOrder < fFrozenColCount && colOrder + colSpan - 1 >= fFrozenColCount)
                throw new ArgumentException("Frozen area edge cannot break merged cells");

            // Every cell of the new area must be free: in this area already, or not merged.
            for (int i = rowIndex; i < rowIndex + rowSpan; i++)
            {
                for (int order = colOrder; order < colOrder + colSpan; order++)
                {
                    int flatIndex = Span__GetFlatIndex(i, order);
                    if (map[flatIndex] == root)
                        continue;
                    if (map[flatIndex] != flatIndex
                        || Span__CalcSpanColsFarInternal(gridSection, i, order) > 1
                        || Span__CalcSpanRowsFarInternal(gridSection, i, order) > 1)
                        throw new ArgumentException("Merged cells cannot overlap");
                }
            }

            // The old area is unmerged, then the new one is built.
            for (int i = rowIndex; i < rowIndex + oldRowSpan; i++)
                for (int order = colOrder; order < colOrder + oldColSpan; order++)
                {
                    int flatIndex = Span__GetFlatIndex(i, order);
                    map[flatIndex] = flatIndex;
                }
            for (int i = rowIndex; i < rowIndex + rowSpan; i++)
                for (int order = colOrder; order < colOrder + colSpan; order++)
                    map[Span__GetFlatIndex(i, order)] = root;

            Span__InvalidateSectionIfRedraw(gridSection);
        }
    }
}
