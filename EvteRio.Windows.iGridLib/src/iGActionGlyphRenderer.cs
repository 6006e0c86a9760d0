using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace EvteRio.Windows.iGridLib
{
    /// <summary>
    /// Draws the glyphs of the grid actions (the pictures shown on scroll bar custom buttons that
    /// perform an action). Each glyph is fitted into the given bounds.
    /// </summary>
    internal static class iGActionGlyphRenderer
    {
        /// <summary>
        /// Returns whether the action has a glyph.
        /// </summary>
        internal static bool CanRenderActionGlyph(iGActions action)
        {
            switch (action)
            {
                case iGActions.GoNextRow:
                case iGActions.GoNextCol:
                case iGActions.GoPrevRow:
                case iGActions.GoPrevCol:
                case iGActions.GoFirstRow:
                case iGActions.GoFirstCol:
                case iGActions.GoLastRow:
                case iGActions.GoLastCol:
                case iGActions.GoFirstCell:
                case iGActions.GoLastCell:
                case iGActions.GoPrevPage:
                case iGActions.GoNextPage:
                case iGActions.ExpandAll:
                case iGActions.CollapseAll:
                case iGActions.SelectAllCells:
                case iGActions.DeselectAllCells:
                case iGActions.SelectAllRows:
                case iGActions.DeselectAllRows:
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Draws a triangle pointing in the direction of the move. The first/last actions add a
        /// bar at the tip, like the "home" and "end" marks of a media player. In right-to-left
        /// layout the horizontal directions are mirrored.
        /// </summary>
        internal static void DrawFirstLastPrevNextRowColGlyph(Graphics g, Rectangle bounds, iGActions action, Color color, bool rightToLeft)
        {
            iGArrowDirection direction;
            bool bar;
            switch (action)
            {
                case iGActions.GoNextRow: direction = iGArrowDirection.Down; bar = false; break;
                case iGActions.GoPrevRow: direction = iGArrowDirection.Up; bar = false; break;
                case iGActions.GoLastRow: direction = iGArrowDirection.Down; bar = true; break;
                case iGActions.GoFirstRow: direction = iGArrowDirection.Up; bar = true; break;
                case iGActions.GoNextCol: direction = iGArrowDirection.Right; bar = false; break;
                case iGActions.GoPrevCol: direction = iGArrowDirection.Left; bar = false; break;
                case iGActions.GoLastCol: direction = iGArrowDirection.Right; bar = true; break;
                case iGActions.GoFirstCol: direction = iGArrowDirection.Left; bar = true; break;
                default: throw new ArgumentException();
            }
            if (rightToLeft)
                direction = MirrorHorz(direction);
            DrawArrowWithBar(g, bounds, direction, bar, color);
        }

        /// <summary>
        /// Draws the first/last cell glyph: a double move (toward the first row and the first
        /// column, or the last row and the last column) shown as an arrow to the corner between
        /// two bars.
        /// </summary>
        internal static void DrawFirstLastCellGlyph(Graphics g, Rectangle bounds, iGActions action, Color color, bool rightToLeft)
        {
            Rectangle r = GetGlyphSquare(bounds);
            if (r.Width < 4)
                return;
            bool first;
            switch (action)
            {
                case iGActions.GoFirstCell: first = true; break;
                case iGActions.GoLastCell: first = false; break;
                default: throw new ArgumentException();
            }
            // The corner is the top-left for the first cell and the bottom-right for the last
            // one; right-to-left layout mirrors it horizontally.
            bool cornerLeft = first != rightToLeft;
            bool cornerTop = first;
            int bar = Math.Max(1, r.Width / 8);
            using (Brush brush = new SolidBrush(color))
            {
                int barX = cornerLeft ? r.X : r.Right - bar;
                int barY = cornerTop ? r.Y : r.Bottom - bar;
                g.FillRectangle(brush, r.X, barY, r.Width, bar);
                g.FillRectangle(brush, barX, r.Y, bar, r.Height);

                // A triangle pointing into the corner.
                int gap = bar + Math.Max(1, r.Width / 8);
                int size = r.Width - gap - Math.Max(1, r.Width / 8);
                if (size > 1)
                {
                    Point corner = new Point(cornerLeft ? r.X + gap : r.Right - gap, cornerTop ? r.Y + gap : r.Bottom - gap);
                    int dx = cornerLeft ? size : -size;
                    int dy = cornerTop ? size : -size;
                    Point[] triangle = { corner, new Point(corner.X + dx, corner.Y), new Point(corner.X, corner.Y + dy) };
                    SmoothingMode oldSM = g.SmoothingMode;
                    g.SmoothingMode = SmoothingMode.AntiAlias;
                    g.FillPolygon(brush, triangle);
                    g.SmoothingMode = oldSM;
                }
            }
        }

        /// <summary>
        /// Draws two stacked tree-button squares with a plus (expand all) or a minus (collapse
        /// all).
        /// </summary>
        internal static void DrawExpandCollapseAllGlyph(Graphics g, Rectangle bounds, iGActions action, Color color)
        {
            bool expand;
            switch (action)
            {
                case iGActions.ExpandAll: expand = true; break;
                case iGActions.CollapseAll: expand = false; break;
                default: throw new ArgumentException();
            }
            Rectangle r = GetGlyphSquare(bounds);
            // Two squares of two thirds of the glyph side, the back one up and to the left.
            int side = r.Width * 2 / 3;
            if (side < 5)
                return;
            int offset = r.Width - side;
            using (Pen pen = new Pen(color))
            using (Brush brush = new SolidBrush(color))
            {
                // The back square shows only its top and left edges.
                g.DrawLine(pen, r.X, r.Y, r.X + side - 1, r.Y);
                g.DrawLine(pen, r.X, r.Y, r.X, r.Y + side - 1);
                g.DrawLine(pen, r.X + side - 1, r.Y, r.X + side - 1, r.Y + offset - 1);
                g.DrawLine(pen, r.X, r.Y + side - 1, r.X + offset - 1, r.Y + side - 1);

                int fx = r.X + offset;
                int fy = r.Y + offset;
                g.DrawRectangle(pen, fx, fy, side - 1, side - 1);
                int center = side / 2;
                int armGap = Math.Max(2, side / 5);
                g.FillRectangle(brush, fx + armGap, fy + center, side - 2 * armGap, 1);
                if (expand)
                    g.FillRectangle(brush, fx + center, fy + armGap, 1, side - 2 * armGap);
            }
        }

        /// <summary>
        /// Draws a three-by-three grid of cells, filled for select all and outlined for deselect
        /// all.
        /// </summary>
        internal static void DrawSelectDeselectAllCellsGlyph(Graphics g, Rectangle bounds, iGActions action, Color color)
        {
            bool select;
            switch (action)
            {
                case iGActions.SelectAllCells: select = true; break;
                case iGActions.DeselectAllCells: select = false; break;
                default: throw new ArgumentException();
            }
            Rectangle r = GetGlyphSquare(bounds);
            int cell = (r.Width - 2) / 3;
            if (cell < 2)
                return;
            using (Pen pen = new Pen(color))
            using (Brush brush = new SolidBrush(color))
            {
                for (int row = 0; row < 3; row++)
                {
                    for (int col = 0; col < 3; col++)
                    {
                        int cx = r.X + col * (cell + 1);
                        int cy = r.Y + row * (cell + 1);
                        if (select)
                            g.FillRectangle(brush, cx, cy, cell, cell);
                        else
                            g.DrawRectangle(pen, cx, cy, cell - 1, cell - 1);
                    }
                }
            }
        }

        /// <summary>
        /// Draws three horizontal rows, filled for select all and outlined for deselect all.
        /// </summary>
        internal static void DrawSelectDeselectAllRowsGlyph(Graphics g, Rectangle bounds, iGActions action, Color color)
        {
            bool select;
            switch (action)
            {
                case iGActions.SelectAllRows: select = true; break;
                case iGActions.DeselectAllRows: select = false; break;
                default: throw new ArgumentException();
            }
            Rectangle r = GetGlyphSquare(bounds);
            int rowHeight = (r.Height - 2) / 3;
            if (rowHeight < 2)
                return;
            using (Pen pen = new Pen(color))
            using (Brush brush = new SolidBrush(color))
            {
                for (int row = 0; row < 3; row++)
                {
                    int ry = r.Y + row * (rowHeight + 1);
                    if (select)
                        g.FillRectangle(brush, r.X, ry, r.Width, rowHeight);
                    else
                        g.DrawRectangle(pen, r.X, ry, r.Width - 1, rowHeight - 1);
                }
            }
        }

        /// <summary>
        /// The largest square centred in the bounds, less a margin of a fifth of its side (at
        /// least 2 pixels) on each side.
        /// </summary>
        private static Rectangle GetGlyphSquare(Rectangle bounds)
        {
            int side = Math.Min(bounds.Width, bounds.Height);
            int margin = Math.Max(2, side / 5);
            int inner = side - 2 * margin;
            if (inner < 0)
                inner = 0;
            return new Rectangle(bounds.X + (bounds.Width - inner) / 2, bounds.Y + (bounds.Height - inner) / 2, inner, inner);
        }

        private static iGArrowDirection MirrorHorz(iGArrowDirection direction)
        {
            switch (direction)
            {
                case iGArrowDirection.Left: return iGArrowDirection.Right;
                case iGArrowDirection.Right: return iGArrowDirection.Left;
                default: return direction;
            }
        }

        /// <summary>
        /// Draws a triangle arrow centred in the bounds; with a bar, a line one triangle step thick
        /// is drawn across the tip.
        /// </summary>
        private static void DrawArrowWithBar(Graphics g, Rectangle bounds, iGArrowDirection direction, bool bar, Color color)
        {
            int x = bounds.X + 2;
            int y = bounds.Y + 2;
            int width = bounds.Width - 4;
            int height = bounds.Height - 4;
            if (width <= 0 || height <= 0)
                return;
            // The arrow height is measured as for a double arrow, so the bar gets the room of
            // the second triangle.
            int size = iGUIPartRenderer.GetTriangleArrowHeight(ref x, ref y, width, height, direction, bar);
            if (size <= 0)
                return;
            int baseWidth = 2 * (size - 1) + 1;
            int barThickness = Math.Max(1, size / 3);
            using (Brush brush = new SolidBrush(color))
            {
                switch (direction)
                {
                    case iGArrowDirection.Up:
                        if (bar)
                        {
                            g.FillRectangle(brush, x, y, baseWidth, barThickness);
                            y += barThickness + 1;
                        }
                        break;
                    case iGArrowDirection.Left:
                        if (bar)
                        {
                            g.FillRectangle(brush, x, y, barThickness, baseWidth);
                            x += barThickness + 1;
                        }
                        break;
                }
                iGUIPartRenderer.DrawTriangleArrow(g, color, x, y, size, direction);
                switch (direction)
                {
                    case iGArrowDirection.Down:
                        if (bar)
                            g.FillRectangle(brush, x, y + size + 1, baseWidth, barThickness);
                        break;
                    case iGArrowDirection.Right:
                        if (bar)
                            g.FillRectangle(brush, x + size + 1, y, barThickness, baseWidth);
                        break;
                }
            }
        }
    }
}
