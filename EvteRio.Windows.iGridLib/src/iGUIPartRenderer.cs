/*
 * Static drawing helpers for small grid UI parts: rectangle outlines, ellipsis, close and
 * drop-down glyphs, sort arrows, pixel triangles on buttons, check marks, tree expand buttons and
 * the size grip box. Sizes are derived from the given rectangle with integer or fractional ratios,
 * and several helpers set SmoothingMode for their lines and put back the previous value
 * afterwards. GetSortArrowSize and GetTriangleArrowHeight compute sizes and positions that their
 * drawing counterparts then use. IsAppRenderedWithVisualStyles picks between the theme renderer
 * and ControlPaint in DrawSizeBox.
 */
using System.Drawing;

namespace EvteRio.Windows.iGridLib
{
    using System;
    using System.Drawing.Drawing2D;
    using System.Windows.Forms;

    internal class iGUIPartRenderer
    {
        /// <summary>
        /// Shared static flag read only by DrawSizeBox in this class.
        /// </summary>
        internal static bool IsAppRenderedWithVisualStyles = false;

        /// <summary>
        /// Draws a 1-pixel outline as four filled strips covering the inclusive box from (x, y) to
        /// (x + width - 1, y + height - 1); corner pixels are painted twice.
        /// </summary>
        public static void DrawRectangleWithBrush(Graphics g, Brush brush, int x, int y, int width, int height)
        {
            g.FillRectangle(brush, x, y, width, 1);
            g.FillRectangle(brush, x + width - 1, y, 1, height);
            g.FillRectangle(brush, x, y, 1, height);
            g.FillRectangle(brush, x, y + height - 1, width, 1);
        }

        public static void DrawEllipsisGlyph(Graphics g, Color color, int x, int y, int width, int height)
        {
            // make a margin of 3 pixels
            width -= 6;
            x += 3;

            // draw three dots
            int px = width / 5;
            if (px <= 0)
            {
                return;
            }
            y += 2 * height / 3;
            x += (width % 5) / 2;

            using (Brush brush = new SolidBrush(color))
            {
                for (int i = 0; i < 3; i++)
                {
                    g.FillRectangle(brush, x, y, px, px);
                    x += 2 * px;
                }
            }
        }

        public static void DrawXButtonGlyph(Graphics g, Color color, int x, int y, int width, int height)
        {
            // Both glyph helpers inset by the same indent on every side and draw nothing when the
            // area is no larger than twice the indent.
            float indent = GetGlyphIndent(width);
            float dif = 2 * indent;
            if (width <= dif)
                return;
            if (height <= dif)
                return;
            SmoothingMode oldSM = g.SmoothingMode;
            g.SmoothingMode = SmoothingMode.HighQuality;
            using (Pen pen = new Pen(color, GetGlyphPenWidth(width)))
            {
                g.DrawLine(pen, x + indent, y + indent, x + width - 1 - indent, y + height - 1 - indent);
                g.DrawLine(pen, x + width - 1 - indent, y + indent, x + indent, y + height - 1 - indent);
            }
            g.SmoothingMode = oldSM;
        }

        public static void DrawDropDownGlyph(Graphics g, Color color, int x, int y, int width, int height)
        {
            float indent = GetGlyphIndent(width);
            float dif = 2 * indent;
            if (width <= dif)
                return;
            if (height <= dif)
                return;
            // s is half the inner width and both arms run at 45 degrees. For a 17x17 area, indent
            // is 4.5, s is 4, and the point sits at (x + 8, y + 10) with arms rising to y + 6,
            // centring the V vertically.
            float s = (width - dif) / 2;
            int centerX = x + width / 2;
            int centerY = y + height / 2 + (int)(s / 2);

            SmoothingMode oldSM = g.SmoothingMode;
            g.SmoothingMode = SmoothingMode.HighQuality;
            using (Pen pen = new Pen(color, GetGlyphPenWidth(width)))
            {
                g.DrawLine(pen, centerX, centerY, centerX - s, centerY - s);
                g.DrawLine(pen, centerX, centerY, centerX + s, centerY - s);
            }

            g.SmoothingMode = oldSM;
        }

        /// <summary>
        /// For a 17-pixel side the indent is 4.5.
        /// </summary>
        static float GetGlyphIndent(int sideLength)
        {
            return 4.5f * sideLength / 17;
        }

        /// <summary>
        /// The pen stays 1.5 wide until lineLength reaches 14, which first happens at a side of 21;
        /// for a side of 26, lineLength is 18 and the pen is 1.5 * 1.1 = 1.65.
        /// </summary>
        static float GetGlyphPenWidth(int sideLength)
        {
            float penWidth = 1.5F;
            int lineLength = 9 * sideLength / 13;
            if (lineLength >= 14)
                penWidth = penWidth * (1 + (lineLength - 9) / 90f);
            return penWidth;
        }

        /// <summary>
        /// The width is made odd so the arrow has a centre column, then reduced by twice 3/13 of
        /// the height. A 17x13 suggestion gives h = 3 and a 11x9 result.
        /// </summary>
        public static Size GetSortArrowSize(Size suggestedSize)
        {
            int width = suggestedSize.Width;
            if (0 == width % 2) width--;
            int h = 3 * suggestedSize.Height / 13;
            width -= 2 * h;
            int height = 9 * suggestedSize.Height / 13;
            return new Size(width, height);
        }

        public static void DrawSortArrow(Graphics g, Color color, int x, int y, int width, int height, iGSortArrowDirection direction)
        {
            SmoothingMode oldSM = g.SmoothingMode;
            g.SmoothingMode = SmoothingMode.HighQuality;

            // sw is the half-span of the arrowhead, so for width 11 the head lines reach 5 pixels
            // left and right of cx at 45 degrees. The pen grows with height the same way
            // GetGlyphPenWidth grows with line length; any direction other than Up or Down draws
            // nothing.
            int sw = (width - 1) / 2;
            int cx = x + width / 2;
            float penWidth = 1.5F;
            if (height >= 14) 
                penWidth = penWidth * (1 + (height - 9) / 90f);
            int y2, y3;

            using (Pen pen = new Pen(color, penWidth))
            {
                switch (direction)
                {
                    case iGSortArrowDirection.Up:
                        {
                            y2 = y;
                            y3 = y + height - 1;
                            g.DrawLine(pen, cx, y2, cx, y3);
                            g.DrawLine(pen, cx, y2, cx - sw, y2 + sw);
                            g.DrawLine(pen, cx, y2, cx + sw, y2 + sw);
                        } break;
                    case iGSortArrowDirection.Down:
                        {
                            y2 = y + height - 1;
                            y3 = y;
                            g.DrawLine(pen, cx, y2, cx, y3);
                            g.DrawLine(pen, cx, y2, cx - sw, y2 - sw);
                            g.DrawLine(pen, cx, y2, cx + sw, y2 - sw);
                        } break;
                }
            }
            g.SmoothingMode = oldSM;
        }

        /// <summary>
        /// Returns triangle width
        /// </summary>
        public static int DrawTriangleArrow(Graphics g, Color color, int x, int y, int size, iGArrowDirection direction)
        {
            // The triangle is built from size 1-pixel strips, each 2 shorter than the one before,
            // so its base is 2 * (size - 1) + 1 pixels and its height size. For size 3 and Up,
            // strips of 5, 3 and 1 are drawn at y + 2, y + 1 and y, and 5 is returned.
            if (size <= 0) return 0;
            using (Brush brush = new SolidBrush(color))
            {
                switch (direction)
                {
                    case iGArrowDirection.Up:
                        {
                            int x2 = x + 2 * (size - 1);
                            int step = -1;
                            y += size - 1;
                            while (x <= x2)
                            {
                                g.FillRectangle(brush, x, y, x2 - x + 1, 1);
                                x++;
                                x2--;
                                y += step;
                            }
                        } break;
                    case iGArrowDirection.Down:
                        {
                            int x2 = x + 2 * (size - 1);
                            int step = 1;
                            while (x <= x2)
                            {
                                g.FillRectangle(brush, x, y, x2 - x + 1, 1);
                                x++;
                                x2--;
                                y += step;
                            }
                        } break;
                    case iGArrowDirection.Left:
                        {
                            int y2 = y + 2 * (size - 1);
                            int step = -1;
                            x += size - 1;
                            while (y <= y2)
                            {
                                g.FillRectangle(brush, x, y, 1, y2 - y + 1);
                                y++;
                                y2--;
                                x += step;
                            }
                        } break;
                    case iGArrowDirection.Right:
                        {
                            int y2 = y + 2 * (size - 1);
                            int step = 1;
                            while (y <= y2)
                            {
                                g.FillRectangle(brush, x, y, 1, y2 - y + 1);
                                y++;
                                y2--;
                                x += step;
                            }
                        } break;
                }
            }
            return 2 * (size - 1) + 1;
        }

        /// <summary>
        /// The base size2 is a half, or for a double arrow a third, of the smaller side, made odd
        /// by setting the low bit; size1 is the matching height, which DrawTriangleArrow turns back
        /// into a base of exactly size2. For a 12x12 area, 12 / 2 = 6 becomes 7 and the height is
        /// 4.
        /// </summary>
        public static int GetTriangleArrowHeight(ref int x, ref int y, int width, int height, iGArrowDirection direction, bool doubleArrow)
        {
            int size2, size1;
            int size = (width > height) ? height : width;

            if (doubleArrow)
            {
                size2 = size / 3 | 1;
            }
            else
            {
                size2 = size / 2 | 1;
            }
            size1 = (size2 - 1) / 2 + 1;

            int areaSize = (doubleArrow) ? size1 + size1 : size1;

            switch(direction)
            {
                case iGArrowDirection.Up:
                case iGArrowDirection.Down:
                {
                    if (direction == iGArrowDirection.Up)
                    {
                        y = y + (height - areaSize) / 2;
                    }
                    else
                    {
                        // For Down the odd leftover pixel goes above instead of below, mirroring
                        // the Up placement; with height 13 and area 4, Up starts at y + 4 and Down
                        // at y + 5.
                        y = y + height - (height - areaSize) / 2 - areaSize;
                    }
                    x = x + (width - size2) / 2;
                    break;
                }
                case iGArrowDirection.Left:
                case iGArrowDirection.Right:
                {
                    if (direction == iGArrowDirection.Left)
                    {
                        x = x + (width - areaSize) / 2;
                    }
                    else
                    {
                        x = x + width - (width - areaSize) / 2 - areaSize;
                    }
                    y = y + (height - size2) / 2;
                    break;
                }

            }
            return size1;
        }

        public static void DrawTriangleArrowOnButton(Graphics g, Color color, int x, int y, int width, int height, iGArrowDirection direction, bool doubleArrow)
        {
            // A 2-pixel inset on every side leaves the arrow off the button border.
            width -= 4;
            height -= 4;
            x += 2;
            y += 2;
            if (width <= 0 || height <= 0)
            {
                return;
            }

            int size = GetTriangleArrowHeight(ref x, ref y, width, height, direction, doubleArrow);
            DrawTriangleArrow(g, color, x, y, size, direction);
            // The second triangle starts exactly size pixels further along the pointing axis, so
            // the two touch without overlapping.
            if (doubleArrow)
            {
                if (direction == iGArrowDirection.Up ||
                    direction == iGArrowDirection.Down)
                {
                    y += size;
                }
                else
                {
                    x += size;
                }
                DrawTriangleArrow(g, color, x, y, size, direction);
            }
        }

        //
        // Draws a check mark for the check box passed to it as params.
        //
        public static void DrawCheckMark(Graphics g, Color color, int checkBoxX, int checkBoxY, int checkBoxSideLength, int borderWidth)
        {
            // For side 15 and border 1, the inner margin is 26 / 11 = 2 and squareSide 9, starting
            // at (x + 3, y + 3). The mark runs from the top-right corner down-left by 5 to (x1 +
            // 3, y1 + 5), then up-left at 45 degrees to the left edge at y1 + 2, and is repeated 3
            // times one pixel lower each time to thicken it.
            int preShortestSide = (checkBoxSideLength - 2 * borderWidth) * 2 / 11;
            int squareSide = checkBoxSideLength - 2 * (preShortestSide + borderWidth);
            int x1 = checkBoxX + (checkBoxSideLength - squareSide) / 2;
            int y1 = checkBoxY + (checkBoxSideLength - squareSide) / 2;
            Point p1 = new Point(x1 + squareSide - 1, y1);
            Point p2 = new Point(p1.X - (squareSide * 5 / 8), p1.Y + (squareSide * 5 / 8));
            Point p3 = new Point(x1, p2.Y - (p2.X - x1));
            Point[] checkMarkPoints = { p1, p2, p3 };

            int checkMarkThickness = 2 + squareSide / 5;

            using (Pen pen = new Pen(color))
                for (int i = 1; i <= checkMarkThickness; ++i)
                {
                    g.DrawLines(pen, checkMarkPoints);
                    ++checkMarkPoints[0].Y;
                    ++checkMarkPoints[1].Y;
                    ++checkMarkPoints[2].Y;
                }
        }

        // The tree button in thick grid lines mode must have odd side length, i.e
        // the left and top borders must be a square (as well as the right and bottom).
        public static void MakeTreeButtonSideLengthOdd(ref Size suggestedSize)
        {
            // Only the width's parity is tested; the height drops by the same one pixel whatever
            // its parity.
            if (suggestedSize.Width % 2 == 0)
            {
                suggestedSize.Width--;
                suggestedSize.Height--;
            }
        }

        public static void DrawTreeButton(Graphics g, int x, int y, int width, int height, bool expanded, Color backColor, Color foreColor, iGColorMode colorMode)
        {
            if (width <= 0 || height <= 0)
                return;

            using (Brush brush = new SolidBrush(backColor))
            {
                g.FillRectangle(brush, x, y, width, height);
            }
            // The border colour is derived from the back colour, with the sign of the blend factor
            // depending on the colour mode.
            float lerpPercent = (colorMode == iGColorMode.Normal ? -.333333334f : .2600897f);
            using (Brush brush = new SolidBrush(iGColorManager.LerpToWhiteOrBlack(backColor, lerpPercent)))
            {
                DrawRectangleWithBrush(g, brush, x, y, width, height);
            }

            SmoothingMode oldSM = g.SmoothingMode;
            g.SmoothingMode = SmoothingMode.None;

            int center_x = x + width / 2;
            int center_y = y + height / 2;
            int line_thickness = 1;
            // For width 9, the gap is 1, the bar is 5 long and 1 thick, and it spans x + 2..x + 6
            // around the centre x + 4. Odd widths keep the bars symmetric about the centre pixel.
            int side_gap = width / 5;
            int line_length = width - 2 * (side_gap + line_thickness);
            int line_length_2 = line_length / 2;

            // Bar thickness 1 + 2 * half_thickness steps from 1 to 3 to 5 pixels as the width
            // reaches 19 and 29.
            int half_thickness;
            if (width < 19)
                half_thickness = 0;
            else if (width < 29)
                half_thickness = 1;
            else
                half_thickness = 2;
            int line_thickness_2 = 1 + 2 * half_thickness;
            using (Brush brush = new SolidBrush(foreColor))
            {
                // Draw minus.
                g.FillRectangle(brush, center_x - line_length_2, center_y - half_thickness, line_length, line_thickness_2);

                // Draw plus.
                if (!expanded)
                {
                    g.FillRectangle(brush, center_x - half_thickness, center_y - line_length_2, line_thickness_2, line_length);
                }

            }
            g.SmoothingMode = oldSM;
        }

        public static void DrawSizeBox(Graphics g, int x, int y, int width, int height,
                                       Color backColor, iGSizeBoxAlign align, 
                                       bool sizeGripVisible, iGColorMode colorMode)
        {
            using (Brush brush = new SolidBrush(backColor))
            {
                g.FillRectangle(brush, x, y, width, height);
            }

            if (!sizeGripVisible) return;

            // The grip is a 16-pixel box scaled by DPI, capped at the area. It sits at the bottom,
            // and at the right only when aligned right and narrower than the area.
            int side_x = Math.Min(width, iGDpiManager.DpiScaleX(16));
            int side_y = Math.Min(height, iGDpiManager.DpiScaleY(16));
            int x_pos = (side_x < width && align == iGSizeBoxAlign.Right) ? x + width - side_x : x;
            int y_pos = (side_y < height) ? y + height - side_y : y;

            if (IsAppRenderedWithVisualStyles)
            {
                int direction = (align == iGSizeBoxAlign.Left) ? 2 : 1; // flip the indicator at the left bottom corner
                iGOSThemeManager.DrawBackground(
                    g, 
                    iGOSThemeManager.ThemeClasses.scrollbar, 
                    10, direction, 
                    x_pos, y_pos, side_x, side_y, colorMode);
            }
            else
            {
                GraphicsContainer containerState = null;
                if (align == iGSizeBoxAlign.Left)
                {
                    // The flip is applied before the translate, so a point x draws at
                    // 2 * x_pos + side_x - x. The grip is then mirrored about its own centre
                    // and stays on the box.
                    containerState = g.BeginContainer();
                    g.ScaleTransform(-1, 1);
                    g.TranslateTransform(-(2 * x_pos + side_x), 0);
                }

                ControlPaint.DrawSizeGrip(g, backColor, x_pos, y_pos, side_x, side_y);

                if (align == iGSizeBoxAlign.Left)
                {
                    g.EndContainer(containerState);
                }
            }
        }
    }
}
