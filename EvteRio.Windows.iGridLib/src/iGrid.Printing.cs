using System;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

// The printing add-on lays the grid out on pages and draws it through the grid's own drawing.
[assembly: InternalsVisibleTo("EvteRio.Windows.iGridLib.Printing")]

namespace EvteRio.Windows.iGridLib
{
    /// <summary>
    /// The entry points the printing add-on uses beside the public Draw*Contents methods: which
    /// rows and columns are printed, the group box height and the column header drawing.
    /// </summary>
    public partial class iGrid
    {
        private static readonly bool cRunningOnMono = Type.GetType("Mono.Runtime") != null;

        /// <summary>
        /// Whether the grid is drawn enabled. While a modal dialog (a print preview, say) is open,
        /// Mono sets Enabled false on the other open forms, where Windows leaves it true; drawing
        /// for the printer does not take the disabled look from that.
        /// </summary>
        private bool IsEnabledForDrawing()
        {
            if (Enabled || !fAdjustDrawingForPrinter || !cRunningOnMono)
                return Enabled;
            // The grid's form is disabled by another form shown modally.
            Control form = TopLevelControl;
            if (form != null && !form.Enabled)
                foreach (Form openForm in Application.OpenForms)
                    if (openForm != form && openForm.Modal && openForm.Enabled)
                        return true;
            return false;
        }

        /// <summary>
        /// Whether the row is printed: it is visible and not filtered out, and its parent groups
        /// are expanded unless all the groups are printed expanded.
        /// </summary>
        internal bool IsRowPrintable(int rowIndex, bool forceExpandGroups)
        {
            CheckRowIndex(rowIndex);
            iGRowData rowData = GetRowDataInternal(rowIndex);
            return IsRowDisplayable(rowData.Visible, rowData.VisibleFiltered) &&
                (forceExpandGroups || rowData.VisibleParentExpanded);
        }

        /// <summary>
        /// Whether the column (a public index) is shown: visible, and not hidden by grouping.
        /// </summary>
        internal bool IsColPrintable(int colIndex)
        {
            CheckColIndex(colIndex + 1);
            return IsColVisible(colIndex + 1);
        }

        /// <summary>
        /// The pen of a grid line of the given style for printing, or null when the line is not
        /// shown. A color given overrides the style's color; an empty style color takes the
        /// light-mode color of the grid's painter for the area.
        /// </summary>
        internal Pen GetGridLinePenForPrinting(iGPenStyle style, iGOrientation? orientationToCheck, iGThemeArea area, Color color)
        {
            if (!IsGridLineVisible(style, orientationToCheck))
                return null;
            if (color.IsEmpty)
                color = style.Color;
            if (color.IsEmpty)
            {
                IiGControlPaint controlPaint = area == iGThemeArea.Header ? fHeaderControlPaintStyle.ControlPaint : fCellControlPaintStyle.ControlPaint;
                color = controlPaint.GetThemeColor(area, iGThemeToken.RegularGridLine, iGColorMode.Light);
            }
            Pen pen = new Pen(color, style.Width);
            pen.DashStyle = style.DashStyle;
            return pen;
        }

        /// <summary>
        /// The height of the group box as the grid shows it (0 when it or the header is hidden).
        /// </summary>
        internal int GetGroupBoxHeightForPrinting()
        {
            return GetGroupBoxHeight();
        }

        /// <summary>
        /// The root cell of the column header span that covers the header cell (public column
        /// indexes).
        /// </summary>
        internal void GetColHdrSpanRootForPrinting(int rowIndex, int colIndex, out int rootRowIndex, out int rootColIndex)
        {
            int root = fHeaderSpanMap[rowIndex * fColCount + colIndex + 1];
            rootRowIndex = root / fColCount;
            rootColIndex = root % fColCount - 1;
        }

        /// <summary>
        /// The root cell of the merged cell that covers the cell (public column indexes); a cell
        /// that is not merged is its own root.
        /// </summary>
        internal void GetCellSpanRootForPrinting(int rowIndex, int colIndex, out int rootRowIndex, out int rootColIndex)
        {
            int colOrder = GetColOrder(colIndex + 1);
            rootRowIndex = rowIndex;
            IfMergedCellSetRowColToRoot(ref rootRowIndex, ref colOrder);
            rootColIndex = fColIdxFromOrd[colOrder] - 1;
        }

        /// <summary>
        /// Draws the column header cell (the root of its span) in the given bounds, the cell
        /// without its grid lines, adjusted for printers; without sort info when drawSortInfo is
        /// false.
        /// </summary>
        internal void DrawColHdrForPrinting(Graphics g, int rowIndex, int colIndex, int x, int y, int width, int height,
            bool drawBackground, bool drawSystemBackground, bool drawSortInfo, bool drawComboButton, bool drawXButton,
            bool plainElemControls)
        {
            int root = fHeaderSpanMap[rowIndex * fColCount + colIndex + 1];
            int rootRow = root / fColCount;
            int rootCol = root % fColCount;

            IiGControlPaint headerControlPaint, comboControlPaint;
            iGIndent headerIndent;
            bool headerHasBorder, comboRenderWithXPStyles;
            fAdjustDrawingForPrinter = true;
            try
            {
                GetHeaderDrawParams(drawSystemBackground, out headerControlPaint, out comboControlPaint, out headerIndent,
                    out headerHasBorder, out comboRenderWithXPStyles);
                iGSortOrder sortOrder;
                int sortIndex;
                if (drawSortInfo)
                {
                    GetColHdrSortInfoForDrawing(rootRow, rootCol, false, out sortOrder, out sortIndex);
                }
                else
                {
                    sortOrder = iGSortOrder.None;
                    sortIndex = -1;
                }
                DoDrawColHdr(g, headerControlPaint, comboControlPaint, iGControlState.Normal, root, rootRow, rootCol,
                    x, y, width, height, sortOrder, sortIndex, false, false, drawBackground, drawSystemBackground,
                    drawComboButton, drawXButton, plainElemControls);
            }
            finally
            {
                fAdjustDrawingForPrinter = false;
            }
        }
    }
}
