/*
 * Draws the small glyphs shown in a grid row header (current-row triangle, edit pencil, modified
 * marker, new-row asterisk and two error variants) inside a given rectangle. DrawGlyph clips to
 * that rectangle and dispatches on the glyph kind; each private helper sizes its shape from the
 * smaller side of the rectangle, and several also scale by the screen DPI. Every helper saves the
 * Graphics state, changes smoothing or transforms, and restores the state in a finally block, so
 * the caller's Graphics settings are unchanged when DrawGlyph returns.
 */
namespace EvteRio.Windows.iGridLib
{
    using System;
    using System.Drawing;
    using System.Drawing.Drawing2D;

    internal static class iGRowHdrGlyphRenderer
    {
        public static void DrawGlyph(Graphics g, Rectangle glyphArea, iGRowHdrGlyph glyph, Color glyphColor, Color errorCircleColor, Color errorMarkColor, bool rightToLeft)
        {
            if (g == null) throw new ArgumentNullException("g");
            // Returning before Save means nothing at all is touched on the caller's Graphics for
            // None.
            if (glyph == iGRowHdrGlyph.None) return;

            // The outer save covers the SetClip call, so the clip to glyphArea ends when this
            // method returns, even if a helper throws.
            GraphicsState saved = g.Save();
            try
            {
                g.SetClip(glyphArea);

                switch (glyph)
                {
                    case iGRowHdrGlyph.CurRow:
                        DrawCurrentRowTriangle(g, glyphArea, glyphColor, rightToLeft, false);
                        break;
                    case iGRowHdrGlyph.Editing:
                        DrawEditPencil(g, glyphArea, glyphColor);
                        break;
                    case iGRowHdrGlyph.UncommittedChanges:
                        DrawModifiedMarker(g, glyphArea, glyphColor);
                        break;
                    case iGRowHdrGlyph.NewRow:
                        DrawAsterisk(g, glyphArea, glyphColor);
                        break;
                    case iGRowHdrGlyph.Error:
                    {
                        // An empty rectangle means the area was too small for a circle, so the
                        // exclamation mark is skipped as well.
                        RectangleF circleRect = DrawErrorCircle(g, glyphArea, errorCircleColor);
                        if (!circleRect.IsEmpty)
                        {
                            DrawErrorBang(g, circleRect, errorMarkColor);
                        }

                        break;
                    }
                    case iGRowHdrGlyph.CurRowError:
                    {
                        RectangleF circleRect = DrawErrorCircle(g, glyphArea, errorCircleColor);
                        if (!circleRect.IsEmpty)
                        {
                            // Here the triangle is drawn over the circle in the mark colour, with
                            // circleShift nudging it right.
                            DrawCurrentRowTriangle(g, glyphArea, errorMarkColor, rightToLeft, true);
                        }

                        break;
                    }
                }
            }
            finally
            {
                g.Restore(saved);
            }
        }

        /// <summary>
        /// The three transforms compose so that a point x maps to Left + Right - x and y stays as
        /// is; for Left 10 and Right 26, x 12 draws at 24.
        /// </summary>
        private static void ApplyRightToLeftTransform(Graphics g, Rectangle glyphArea)
        {
            // Mirror coordinates horizontally while keeping the vertical orientation intact.
            g.TranslateTransform(glyphArea.Right, glyphArea.Top);
            g.ScaleTransform(-1f, 1f);
            g.TranslateTransform(-glyphArea.Left, -glyphArea.Top);
        }

        private static void DrawCurrentRowTriangle(Graphics g, Rectangle r, Color color, bool rightToLeft, bool circleShift)
        {
            // The triangle's half-height and width are both triangleSide: 35 percent of the
            // smaller side, at least 2, and at most the width and half the height so it fits. For
            // a 16x16 area, 16 * 0.35 = 5.6 rounds to 6, below the cap of 8, giving a shape 6 wide
            // and 12 tall.
            int squareSide = Math.Min(r.Width, r.Height);
            if (squareSide <= 1)
            {
                return;
            }

            GraphicsState saved = g.Save();
            try
            {
                g.SmoothingMode = SmoothingMode.AntiAlias;
                g.PixelOffsetMode = PixelOffsetMode.HighQuality;

                if (rightToLeft)
                {
                    ApplyRightToLeftTransform(g, r);
                }

                float side = squareSide;
                float triangleSide = (float)Math.Round(side * 0.35f);
                triangleSide = Math.Max(2f, triangleSide);
                float maxTriangle = Math.Min(r.Width, r.Height / 2f);
                if (triangleSide > maxTriangle)
                {
                    triangleSide = maxTriangle;
                }

                if (triangleSide <= 1f)
                {
                    return;
                }

                float centerY = r.Top + r.Height / 2f;
                float rightX = r.Left + (r.Width - triangleSide) / 2f;
                // For the error variant the base moves right by 6 percent of the side, 1 pixel for
                // a 16-pixel area; the two checks that follow slide the shape back so it stays
                // between r.Left and r.Right.
                if (circleShift)
                {
                    float shift = (float)Math.Round(side * 0.06f);
                    rightX += shift;
                }

                float leftX = rightX + triangleSide;
                if (leftX > r.Right)
                {
                    float overflow = leftX - r.Right;
                    rightX -= overflow;
                    leftX -= overflow;
                }

                if (rightX < r.Left)
                {
                    float shiftBack = r.Left - rightX;
                    rightX += shiftBack;
                    leftX += shiftBack;
                }

                // The flat side is vertical at rightX and the apex lies triangleSide to its right,
                // so the triangle points right; in right-to-left mode the mirror makes it point
                // left.
                PointF top = new PointF(rightX, centerY - triangleSide);
                PointF bottom = new PointF(rightX, centerY + triangleSide);
                PointF apex = new PointF(leftX, centerY);

                using (SolidBrush brush = new SolidBrush(color))
                {
                    g.FillPolygon(brush, new[] { top, bottom, apex });
                }
            }
            finally
            {
                g.Restore(saved);
            }
        }

        private static RectangleF DrawErrorCircle(Graphics g, Rectangle r, Color circleColor)
        {
            int squareSide = Math.Min(r.Width, r.Height);
            if (squareSide <= 1)
            {
                return RectangleF.Empty;
            }

            // The diameter is 85 percent of the smaller side, clamped to 2..squareSide and then
            // made odd; for 16 pixels, 13.6 rounds to 14 and drops to 13, placed 1 pixel in from
            // the left and top. A 2-pixel area rounds to 2, drops to 1 and returns empty.
            int size = (int)Math.Round(squareSide * 0.85f);
            size = Math.Max(2, Math.Min(size, squareSide));
            if ((size & 1) == 0)
            {
                --size;
            }
            if (size <= 1)
            {
                return RectangleF.Empty;
            }

            int x = r.Left + (r.Width - size) / 2;
            int y = r.Top + (r.Height - size) / 2;
            RectangleF circleRect = new RectangleF(x, y, size, size);

            GraphicsState saved = g.Save();
            try
            {
                g.SmoothingMode = SmoothingMode.AntiAlias;
                g.PixelOffsetMode = PixelOffsetMode.HighQuality;
                using (SolidBrush brush = new SolidBrush(circleColor))
                {
                    g.FillEllipse(brush, circleRect);
                }
            }
            finally
            {
                g.Restore(saved);
            }

            return circleRect;
        }

        private static void DrawErrorBang(Graphics g, RectangleF circleRect, Color bangColor)
        {
            float size = circleRect.Width;
            if (size <= 1f)
            {
                return;
            }

            GraphicsState saved = g.Save();
            try
            {
                g.SmoothingMode = SmoothingMode.AntiAlias;
                g.PixelOffsetMode = PixelOffsetMode.HighQuality;
                // Every part is a fraction of the circle diameter. For 13, the stem is 3.25 wide
                // and 5.98 tall starting 2.34 below the top, and the dot is 2.86 across with its
                // top 3.9 above the bottom, leaving a gap of about 0.78 between stem and dot.
                float stemWidth = size * 0.25f;
                float stemHeight = size * 0.46f;
                float dotSize = size * 0.22f;

                float cx = circleRect.Left + circleRect.Width / 2f;
                RectangleF stemRect = new RectangleF(cx - stemWidth / 2f, circleRect.Top + size * 0.18f, stemWidth, stemHeight);
                RectangleF dotRect = new RectangleF(cx - dotSize / 2f, circleRect.Bottom - dotSize - size * 0.08f, dotSize, dotSize);

                using (SolidBrush brush = new SolidBrush(bangColor))
                {
                    g.FillRectangle(brush, stemRect);
                    g.FillEllipse(brush, dotRect);
                }
            }
            finally
            {
                g.Restore(saved);
            }
        }

        private static void DrawEditPencil(Graphics g, Rectangle r, Color pencilColor)
        {
            float w = r.Width;
            float h = r.Height;
            if (w <= 2f || h <= 2f) return;

            float square = Math.Min(w, h);
            if (square <= 2f) return;

            GraphicsState saved = g.Save();
            try
            {
                g.SmoothingMode = SmoothingMode.AntiAlias;
                g.PixelOffsetMode = PixelOffsetMode.HighQuality;
                // dpiScale is 1 at 96 DPI; the pencil is at least 2 pixels per DPI step thick, or
                // 24 percent of the square when that is larger.
                float dpiScale = g.DpiX / 96f;
                float bodyThick = Math.Max(1f, (float)Math.Round(dpiScale));
                float thickness = Math.Max(2f * dpiScale, square * 0.24f);
                float halfT = thickness / 2f;

                // At 96 DPI in a 16x16 area, length is 15.2, the tip 4.864, the eraser 2, the gap
                // bodyThick 1 and the body 7.336, with thickness 3.84.
                float length = square * 0.95f;
                if (length <= bodyThick * 2f + 4f) return;

                float tipLength = Math.Max(3f, length * 0.32f);
                float eraserHeight = Math.Max(2f, length * 0.12f);
                float bodyHeight = length - tipLength - eraserHeight - bodyThick;
                // When the body would be 2 pixels or shorter, the gap shrinks to 1 pixel and the
                // body is recomputed; if it is still too short nothing is drawn.
                if (bodyHeight <= 2f)
                {
                    bodyThick = 1f;
                    bodyHeight = length - tipLength - eraserHeight - bodyThick;
                    if (bodyHeight <= 2f) return;
                }

                // The axis runs at 45 degrees toward the upper right in screen coordinates, where
                // y grows downward, and (perpX, perpY) is at right angles to it, since their dot
                // product is zero.
                float dx = 0.7071068f;   // cos(-45)
                float dy = -0.7071068f;   // sin(-45)
                float perpX = 0.7071068f; // perpendicular: rotate (dx,dy) by -90: (dy, -dx) = (-0.707, -0.707), or use (0.707, 0.707)
                float perpY = 0.7071068f;

                // Builds a quadrilateral of the full pencil thickness around the segment from (x0,
                // y0) to (x1, y1), offset by halfT on each side along the perpendicular.
                PointF[] RectPoly(float x0, float y0, float x1, float y1)
                {
                    float ox = perpX * halfT;
                    float oy = perpY * halfT;
                    return new[]
                    {
                        new PointF(x0 + ox, y0 + oy), new PointF(x0 - ox, y0 - oy),
                        new PointF(x1 - ox, y1 - oy), new PointF(x1 + ox, y1 + oy)
                    };
                }

                PointF center = new PointF(r.Left + r.Width / 2f, r.Top + r.Height / 2f);
                float thickOffset = Math.Max(1f, (float)Math.Round(dpiScale));
                // The point named tip is the midpoint of the axis, the area centre moved left by
                // thickOffset; p1 is the lower-left end where the point is drawn and p2 the
                // upper-right end where the eraser ends.
                PointF tip = new PointF(center.X - thickOffset, center.Y);
                PointF p1 = new PointF(tip.X - dx * (length / 2f), tip.Y - dy * (length / 2f));
                PointF p2 = new PointF(tip.X + dx * (length / 2f), tip.Y + dy * (length / 2f));
                PointF p3 = new PointF(p1.X + dx * tipLength, p1.Y + dy * tipLength);
                PointF p4 = p3;
                PointF p5 = new PointF(p4.X + dx * bodyHeight, p4.Y + dy * bodyHeight);
                PointF p6 = new PointF(p5.X + dx * bodyThick, p5.Y + dy * bodyThick);
                PointF p8 = p2;

                // The point triangle has its apex at p1 and its base across the body's full
                // thickness at p3, so it joins the body without a step.
                PointF[] triangle = new[] { new PointF(p1.X, p1.Y), new PointF(p3.X + perpX * halfT, p3.Y + perpY * halfT), new PointF(p3.X - perpX * halfT, p3.Y - perpY * halfT) };
                PointF[] body = RectPoly(p4.X, p4.Y, p5.X, p5.Y);
                PointF[] eraserPart = RectPoly(p6.X, p6.Y, p8.X, p8.Y);

                // Darker colours, with brightness below 0.55, get a larger blend factor for the
                // tip than lighter ones; the tip is filled last so it sits on top.
                float lerp = (pencilColor.GetBrightness() < 0.55f) ? 0.30f : 0.18f;
                Color tipColor = iGColorManager.LerpToWhiteOrBlack(pencilColor, lerp);

                using (SolidBrush bodyBrush = new SolidBrush(pencilColor))
               using (SolidBrush tipBrush = new SolidBrush(tipColor))
                {
                    g.FillPolygon(bodyBrush, body);
                    g.FillPolygon(bodyBrush, eraserPart);
                    g.FillPolygon(tipBrush, triangle);
                }
            }
            finally
            {
                g.Restore(saved);
            }
        }

        private static void DrawAsterisk(Graphics g, Rectangle r, Color color)
        {
            // Asterisk glyph: 11x11 pattern, scaled nearest-neighbor.
            int Key(int x, int y) { return y * 11 + x; }

            int square = Math.Min(r.Width, r.Height);
            if (square <= 2)
            {
                return;
            }

            GraphicsState saved = g.Save();
            try
            {
                // px is the size of one grid cell in device pixels, limited by both the area and
                // the DPI step; at 96 DPI it is always 1, while at 192 DPI with a square of 22 or
                // more it is 2.
                int dpiScale = Math.Max(1, (int)Math.Round(g.DpiX / 96f));
                int px = Math.Min(Math.Max(1, square / 11), dpiScale);
                if (px <= 0)
                {
                    return;
                }

                const int gridSize = 11;
                int glyphWidth = gridSize * px;
                int x0 = r.Left + (r.Width - glyphWidth) / 2;
                int y0 = r.Top + (r.Height - glyphWidth) / 2;

                g.SmoothingMode = SmoothingMode.None;
                g.PixelOffsetMode = PixelOffsetMode.Default;

                // Marking cells in an 11x11 array first means cells shared by strokes, such as the
                // centre, are filled once; the strokes set 17 cells for the cross and 12 more for
                // the diagonals, 29 in all.
                bool[] seen = new bool[121];

                void AddPixel(int x, int y)
                {
                    // The unsigned cast makes negative coordinates wrap to large values, so one
                    // comparison per axis rejects both sides.
                    if ((uint)x >= gridSize || (uint)y >= gridSize) return;
                    seen[Key(x, y)] = true;
                }

                const int c = 5;

                // Main cross (vertical + horizontal).
                for (int i = -4; i <= 4; i++)
                {
                    AddPixel(c, c + i);
                    AddPixel(c + i, c);
                }

                // Diagonal strokes (the "\" and "/" parts of the asterisk).
                for (int d = -3; d <= 3; d++)
                {
                    AddPixel(c + d, c + d);
                    AddPixel(c + d, c - d);
                }

                using (SolidBrush brush = new SolidBrush(color))
                {
                    for (int gy = 0; gy < gridSize; gy++)
                    {
                        for (int gx = 0; gx < gridSize; gx++)
                        {
                            if (!seen[Key(gx, gy)]) continue;
                            int x = x0 + gx * px;
                            int y = y0 + gy * px;
                            g.FillRectangle(brush, x, y, px, px);
                        }
                    }
                }
            }
            finally
            {
                g.Restore(saved);
            }
        }

        private static void DrawModifiedMarker(Graphics g, Rectangle r, Color color)
        {
            int square = Math.Min(r.Width, r.Height);
            if (square <= 2)
            {
                return;
            }

            GraphicsState saved = g.Save();
            try
            {
                g.SmoothingMode = SmoothingMode.None;
                g.PixelOffsetMode = PixelOffsetMode.Default;

                // The stroke width side is the DPI step, limited to a third of the square; the
                // glyph needs at least two wing rows plus one stem row.
                int dpiScale = Math.Max(1, (int)Math.Round(g.DpiX / 96f));
                int side = Math.Min(dpiScale, Math.Max(1, square / 3));
                if (side <= 0)
                {
                    return;
                }

                int glyphH = side * 2 + 1;
                if (r.Height < glyphH)
                {
                    return;
                }

                int centerX = r.Left + r.Width / 2;
                int wX0 = centerX - side / 2;
                if (wX0 < r.Left) wX0 = r.Left;
                if (wX0 > r.Right - side) wX0 = r.Right - side;
                int wX1 = wX0 + side;

                // The marker's height targets 80 percent of the square. For a 16x16 area at 96
                // DPI, side is 1, 12.8 - 2 = 10.8 rounds to 11 and adds 2 for the wings, giving 13
                // of 16 rows.
                double lengthD = square * 0.8 - 2d * side;
                int desiredHeight = Math.Max(1, (int)Math.Round(lengthD)) + 2 * side;
                int availableHeight = r.Height;
                if (desiredHeight > availableHeight)
                {
                    desiredHeight = Math.Max(1, r.Height - 2 * side) + 2 * side;
                }

                // When the spare rows are odd, the extra row goes below; with 3 spare, 1 is above
                // and 2 below, putting the wings at rows 1 and 13 and the stem 11 rows tall.
                int freeHeight = availableHeight - desiredHeight;
                int topExtra = freeHeight / 2;
                int bottomExtra = freeHeight - topExtra;

                int topWingY = r.Top + topExtra;
                int bottomWingY = r.Bottom - bottomExtra - side;
                int topStemY = topWingY + side;
                int stemHeight = bottomWingY - topStemY;
                if (stemHeight < 1) return;

                // Stubs reach at least one pixel past the stroke width on each side of the stem
                // column, or 23 percent of the square; 16 gives 4. Each stub is clipped to r and
                // skipped if nothing remains.
                int stubWidth = Math.Max(side + 1, (int)Math.Round(square * 0.23f));
                int leftStubX = wX0 - stubWidth;
                int leftStubRight = wX0;
                int rightStubX = wX1;
                int rightStubRight = wX1 + stubWidth;

                int clipLeft = Math.Max(r.Left, leftStubX);
                int clipRight = Math.Min(r.Right, leftStubRight);
                int clipW1 = clipRight - clipLeft;
                int clipRight2 = Math.Max(r.Left, rightStubX);
                int clipLeft2 = Math.Min(r.Right, rightStubRight);
                int clipW2 = clipLeft2 - clipRight2;

                using (SolidBrush brush = new SolidBrush(color))
                {
                    if (clipW1 > 0)
                    {
                        g.FillRectangle(brush, clipLeft, topWingY, clipW1, side);
                    }

                    if (clipW2 > 0)
                    {
                        g.FillRectangle(brush, clipRight2, topWingY, clipW2, side);
                    }

                    if (clipW1 > 0)
                    {
                        g.FillRectangle(brush, clipLeft, bottomWingY, clipW1, side);
                    }

                    if (clipW2 > 0)
                    {
                        g.FillRectangle(brush, clipRight2, bottomWingY, clipW2, side);
                    }

                    g.FillRectangle(brush, wX0, topStemY, side, stemHeight);
                }
            }
            finally
            {
                g.Restore(saved);
            }
        }
    }
}
