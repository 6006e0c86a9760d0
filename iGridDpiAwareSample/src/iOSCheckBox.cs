/*
 * Paints iGrid check boxes as a toggle switch: a pill-shaped track, green when checked and light
 * gray otherwise, with a white knob that sits at the right end when checked and at the left end
 * otherwise. SupportedFunctions advertises only check-box drawing. GetCheckBoxSize supplies the
 * wider cell that the pill needs, and DrawCheckBox fills that area. Every other member of the
 * interface throws NotSupportedException.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using EvteRio.Windows.iGridLib;

namespace iGridDpiAwareSample
{
    public class iOSCheckBox : IiGControlPaint
    {
        /// <summary>
        /// Only the check-box flag is reported, which is why the members in the region below are
        /// left unimplemented.
        /// </summary>
        public iGControlPaintFunctions SupportedFunctions => iGControlPaintFunctions.DrawCheckBox;

        public Size GetCheckBoxSize(Size suggestedSize)
        {
            // Only the width is scaled by the factor and then truncated; the height is kept. For
            // example, a 13x13 suggestion gives 13 * 1.67164 = 21.73, so the result is 21x13.
            return new Size((int)(suggestedSize.Width * 1.67164f), suggestedSize.Height);
        }

        public void DrawCheckBox(iGrid grid, Graphics g,
            int x, int y, int width, int height, CheckState checkState,
            iGControlState controlState, iGColorMode colorMode)
        {
            // The caller's smoothing mode is restored at the end so that anti-aliasing does not
            // carry over into later grid painting.
            var save = g.SmoothingMode;
            // Indeterminate is treated the same as unchecked, so it draws a gray track with the
            // knob on the left.
            var isChecked = checkState == CheckState.Checked;

            // The end caps use the full height as their diameter, so each end is a half circle
            // spanning the whole track height.
            var diameter = height;
            var switchBackgroundColor = isChecked ? Brushes.LawnGreen : Brushes.LightGray;
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
            using (var path = new System.Drawing.Drawing2D.GraphicsPath())
            {
                var arc = new Rectangle(x, y, diameter, diameter);
                // This arc starts at the bottom (90 degrees) and sweeps 180 degrees through the
                // left side to the top.
                path.AddArc(arc, 90, 180);
                arc.X = x + width - diameter;
                arc.Y = y + height - diameter;
                // The right cap runs from the top (270 degrees) down to the bottom. Adding it to
                // the same figure joins it to the left arc with the straight top edge, and
                // CloseFigure draws the bottom edge.
                path.AddArc(arc, 270, 180);
                path.CloseFigure();
                g.FillPath(switchBackgroundColor, path);
            }

            var gap = 1.5f;
            // With height 13, the knob box is 12 and the knob diameter is 12 - 3 = 9. When
            // checked, the knob's right edge lands at x + width - 12 + 1.5 + 9 = x + width - 1.5.
            // This mirrors the 1.5 gap on the left when unchecked.
            var toggleSize = diameter - 1;
            var toggleX = isChecked ? x + width - toggleSize + gap : x + gap;
            var toggleY = y + gap;
            var toggleDiameter = toggleSize - 2 * gap;

            // The gray ellipse is drawn half a pixel lower first. The white knob then covers all
            // of it except a thin shadow along the bottom edge.
            g.FillEllipse(Brushes.Gray, toggleX, toggleY + .5f, toggleDiameter, toggleDiameter);
            g.FillEllipse(Brushes.White, toggleX, toggleY, toggleDiameter, toggleDiameter);

            g.SmoothingMode = save;
        }

        #region Not supported

        /// <summary>
        /// Each member in this region throws, because none of these functions is included in
        /// SupportedFunctions.
        /// </summary>
        public bool HeaderHasBorder => throw new NotSupportedException();

        public bool RowHdrHasBorder => throw new NotSupportedException();

        public Color ControlsForeColor => throw new NotSupportedException();

        public Color ControlsBackColor => throw new NotSupportedException();

        public Color ControlsDisabledForeColor => throw new NotSupportedException();

        public Point PressedButtonContentOffset => throw new NotSupportedException();

        public void DrawComboButton(iGrid grid, Graphics g, int x, int y, int width, int height, iGControlState controlState, bool isHeader, iGColorMode colorMode)
        {
            throw new NotSupportedException();
        }

        public void DrawEllipsisButton(iGrid grid, Graphics g, int x, int y, int width, int height, iGControlState controlState, iGColorMode colorMode)
        {
            throw new NotSupportedException();
        }

        public void DrawGroupBoxBackground(iGrid grid, Graphics g, int x, int y, int width, int height, bool rightToLeft, iGColorMode colorMode)
        {
            throw new NotSupportedException();
        }

        public void DrawHeader(iGrid grid, Graphics g, int x, int y, int width, int height, iGHeaderPart headerPart, iGControlState controlState, Color partColor, Color hotColor, Color pressedColor, bool drawBackground, bool drawSystemBackground, bool hotBackgroundEnabled, bool rightToLeft, iGColorMode colorMode)
        {
            throw new NotSupportedException();
        }

        public void DrawRowHdr(iGrid grid, Graphics g, int x, int y, int width, int height, iGControlState controlState, Color partColor, Color hotColor, Color pressedColor, bool drawBackground, bool drawSystemBackground, bool rightToLeft, iGColorMode colorMode)
        {
            throw new NotSupportedException();
        }

        public void DrawScrollBar(iGrid grid, Graphics g, int x, int y, int width, int height, iGScrollBarPart scrollPart, iGControlState controlState, bool hoverEffect, iGColorMode colorMode)
        {
            throw new NotSupportedException();
        }

        public void DrawScrollBarCustomButton(iGrid grid, Graphics g, int x, int y, int width, int height, iGControlState controlState, bool hoverEffect, iGColorMode colorMode)
        {
            throw new NotSupportedException();
        }

        public void DrawSizeBox(iGrid grid, Graphics g, int x, int y, int width, int height, iGSizeBoxAlign align, bool sizeGripVisible, iGColorMode colorMode)
        {
            throw new NotSupportedException();
        }

        public void DrawTreeButton(iGrid grid, Graphics g, int x, int y, int width, int height, bool expanded, iGColorMode colorMode)
        {
            throw new NotSupportedException();
        }

        public iGIndent GetHeaderIndent(bool rightToLeft)
        {
            throw new NotSupportedException();
        }

        public Size GetHeaderSortIconSize(Size suggestedSize)
        {
            throw new NotSupportedException();
        }

        public iGIndent GetRowHdrIndent(bool rightToLeft)
        {
            throw new NotSupportedException();
        }

        public iGIndent GetScrollBarCustomButtonIndent()
        {
            throw new NotSupportedException();
        }

        public Size GetTreeButtonSize(Size suggestedSize)
        {
            throw new NotSupportedException();
        }

        public void OnSettingChange()
        {
            throw new NotSupportedException();
        }

        public Color GetThemeColor(iGThemeArea area, iGThemeToken token, iGColorMode colorMode)
        {
            throw new NotSupportedException();
        }

        #endregion
    }
}
