/*
 * Plain data holder that groups a font with the grid's header widths, resize areas and content
 * indents, with no behavior of its own.
 */
using System.Drawing;
using EvteRio.Windows.iGridLib;

namespace iGridDpiAwareSample
{
    public class GridUIParams
    {
        public Font Font;
        public int RowHeaderWidth;
        public int TreeButtonIndent;
        public int GroupBoxColHdrSpace;
        public int ColResizeAreaExtentToDivider;
        public int ColResizeAreaProtectedSpace;
        public int RowResizeAreaExtentToDivider;
        public int RowResizeAreaProtectedSpace;
        public iGIndent CellContentIndent;
        public iGIndent ColHdrContentIndent;
    }
}
