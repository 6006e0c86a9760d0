/*
 * Paints the grid's buttons, check boxes, header and row header cells, scroll bar parts, size box
 * and tree buttons with GDI+ fills and one- or two-pixel edges, without visual styles. Each public
 * drawing method first resolves its colors through the mode helpers, which return fixed dark
 * constants when the color mode is Dark and the cached system colors otherwise. Where a cell
 * control is drawn, the grid's user-set control colors then override those colors. The appearance
 * chosen at construction switches between two-pixel raised or sunken edges and one-pixel flat
 * frames, and also sets the indents, border flags and pressed offset the grid reads. The cached
 * system colors are read in the constructor and again on each OnSettingChange, while the dark
 * constants never change.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace EvteRio.Windows.iGridLib
{
    /// <summary>
    /// The grid's painter that draws without operating system themes, with three-dimensional or
    /// flat edges. It draws every function of <see cref="IiGControlPaint"/>.
    /// </summary>
    internal class iGControlPaintPlain : IiGControlPaint
    {
        /// <summary>
        /// Fixed for the life of the painter and read by every Is3D check, so sizes, indents and
        /// edges cannot switch appearance without a new painter.
        /// </summary>
        private readonly iGControlPaintAppearance fAppearance;

        // Colors read from the system palette; refreshed by OnSettingChange.
        private Color fControlColor;
        private Color fControlTextColor;
        private Color fGrayTextColor;
        private Color fWindowColor;
        private Color fLightLightColor;
        private Color fLightColor;
        private Color fDarkColor;
        private Color fDarkDarkColor;
        /// <summary>
        /// Half way from the system control color to white: a channel of 200 becomes 228 (200 + 55
        /// × 0.5 = 227.5, rounded to even). It is recomputed with the other colors, so it follows a
        /// changed palette.
        /// </summary>
        private Color fHotColor;
        private Color fScrollBarColor;

        // Fixed colors of the dark color mode.
        private static readonly Color cDarkControlColor = Color.FromArgb(51, 51, 51);
        private static readonly Color cDarkControlTextColor = Color.FromArgb(240, 240, 240);
        private static readonly Color cDarkGrayTextColor = Color.FromArgb(128, 128, 128);
        private static readonly Color cDarkWindowColor = Color.FromArgb(32, 32, 32);
        /// <summary>
        /// In dark mode this color serves as the light edge and as the strong header grid line.
        /// </summary>
        private static readonly Color cDarkEdgeLightColor = Color.FromArgb(90, 90, 90);
        /// <summary>
        /// Serves both the dark and the dark-dark edge roles, so in dark mode those two edge levels
        /// look the same.
        /// </summary>
        private static readonly Color cDarkEdgeDarkColor = Color.FromArgb(20, 20, 20);
        private static readonly Color cDarkHotColor = Color.FromArgb(70, 70, 70);
        /// <summary>
        /// Used only by DrawGroupBoxBackground.
        /// </summary>
        private static readonly Color cDarkGroupBoxColor = Color.FromArgb(45, 45, 45);

        internal iGControlPaintPlain(iGControlPaintAppearance appearance)
        {
            fAppearance = appearance;
            // Fills the cached system colors before the painter can draw; until then every field
            // holds the empty default color.
            ReadSystemColors();
        }

        private bool Is3D
        {
            get { return fAppearance == iGControlPaintAppearance.Style3D; }
        }

        private void ReadSystemColors()
        {
            fControlColor = SystemColors.Control;
            fControlTextColor = SystemColors.ControlText;
            fGrayTextColor = SystemColors.GrayText;
            fWindowColor = SystemColors.Window;
            fLightLightColor = SystemColors.ControlLightLight;
            fLightColor = SystemColors.ControlLight;
            fDarkColor = SystemColors.ControlDark;
            fDarkDarkColor = SystemColors.ControlDarkDark;
            fHotColor = iGColorManager.LerpToWhiteOrBlack(SystemColors.Control, 0.5f);
            fScrollBarColor = SystemColors.ScrollBar;
        }

        #region Colors by mode

        /// <summary>
        /// Only Dark counts as dark; every other mode value gets the cached system colors.
        /// </summary>
        private static bool IsDark(iGColorMode colorMode)
        {
            return colorMode == iGColorMode.Dark;
        }

        private Color GetControlColor(iGColorMode colorMode)
        {
            return IsDark(colorMode) ? cDarkControlColor : fControlColor;
        }

        /// <summary>
        /// Disabled text uses a gray color in both modes, the fixed dark gray or the system gray
        /// text.
        /// </summary>
        private Color GetTextColor(iGColorMode colorMode, bool enabled)
        {
            if (IsDark(colorMode))
                return enabled ? cDarkControlTextColor : cDarkGrayTextColor;
            return enabled ? fControlTextColor : fGrayTextColor;
        }

        private Color GetWindowColor(iGColorMode colorMode)
        {
            return IsDark(colorMode) ? cDarkWindowColor : fWindowColor;
        }

        private Color GetHotColor(iGColorMode colorMode)
        {
            return IsDark(colorMode) ? cDarkHotColor : fHotColor;
        }

        private Color GetEdgeLightColor(iGColorMode colorMode)
        {
            return IsDark(colorMode) ? cDarkEdgeLightColor : fLightLightColor;
        }

        private Color GetEdgeDarkColor(iGColorMode colorMode)
        {
            return IsDark(colorMode) ? cDarkEdgeDarkColor : fDarkColor;
        }

        private Color GetEdgeDarkDarkColor(iGColorMode colorMode)
        {
            return IsDark(colorMode) ? cDarkEdgeDarkColor : fDarkDarkColor;
        }

        /// <summary>
        /// A color the grid's user set for its controls: empty when it is not set or is the
        /// default (then the painter's own color, which follows the color mode, is used).
        /// </summary>
        private static Color GetUserColor(Color color, Color defaultColor)
        {
            // Equality with the default is what marks a color as unset. A user who explicitly sets
            // the default value therefore also gets the painter's mode-dependent color.
            return color == defaultColor ? Color.Empty : color;
        }

        /// <summary>
        /// The background of a cell's combo button or check box: the grid's CellCtrlBackColor when
        /// set, otherwise the painter's own color.
        /// </summary>
        private static Color GetCellCtrlBackColor(iGrid grid, Color ownColor)
        {
            // A null grid skips the lookup and yields the painter's own color.
            Color color = grid == null ? Color.Empty : GetUserColor(grid.CellCtrlBackColor, iGrid.cDefaultCellCtrlBackColor);
            return color.IsEmpty ? ownColor : color;
        }

        /// <summary>
        /// The glyph color of a cell control (the grid's CellCtrlForeColor, or CellCtrlForeColorDisabled
        /// when disabled) or of a header combo button (the header's ControlsForeColor) when set,
        /// otherwise the painter's text color.
        /// </summary>
        private Color GetCtrlForeColor(iGrid grid, bool isHeader, bool enabled, iGColorMode colorMode)
        {
            Color color = Color.Empty;
            if (grid != null)
            {
                // A header combo button uses the header's controls fore color only while enabled.
                // Disabled header glyphs, like a null grid, fall through to the painter's text
                // color for the state.
                if (isHeader)
                    color = enabled ? GetUserColor(grid.fHeaderControlsForeColor, iGDefaultColors.cControlsForeColor) : Color.Empty;
                else if (enabled)
                    color = GetUserColor(grid.CellCtrlForeColor, iGrid.cDefaultCellCtrlForeColor);
                else
                    color = GetUserColor(grid.CellCtrlForeColorDisabled, iGrid.cDefaultCellCtrlForeColorDisabled);
            }
            return color.IsEmpty ? GetTextColor(colorMode, enabled) : color;
        }

        #endregion

        #region Properties

        public virtual iGControlPaintFunctions SupportedFunctions
        {
            get
            {
                // All eight function flags are claimed, so no function is left to another painter.
                return iGControlPaintFunctions.DrawCheckBox | iGControlPaintFunctions.ComboButton |
                    iGControlPaintFunctions.EllipsisButton | iGControlPaintFunctions.Header |
                    iGControlPaintFunctions.TreeButton | iGControlPaintFunctions.SizeBox |
                    iGControlPaintFunctions.ScrollBarCustomButton | iGControlPaintFunctions.ThemeColors;
            }
        }

        /// <summary>
        /// Three-dimensional header cells are raised buttons with their own edges; flat ones are
        /// separated by the header grid lines.
        /// </summary>
        public virtual bool HeaderHasBorder
        {
            get { return Is3D; }
        }

        public virtual bool RowHdrHasBorder
        {
            get { return Is3D; }
        }

        /// <summary>
        /// This and the next two properties return the cached system colors whatever the color
        /// mode. The drawing methods use the mode helpers instead.
        /// </summary>
        public Color ControlsForeColor
        {
            get { return fControlTextColor; }
        }

        public Color ControlsBackColor
        {
            get { return fControlColor; }
        }

        public Color ControlsDisabledForeColor
        {
            get { return fGrayTextColor; }
        }

        /// <summary>
        /// A pressed three-dimensional button moves its contents one pixel right and down; flat
        /// buttons keep them in place.
        /// </summary>
        public virtual Point PressedButtonContentOffset
        {
            get { return Is3D ? new Point(1, 1) : Point.Empty; }
        }

        #endregion

        #region Sizes and indents

        /// <summary>A plain check box is a square that fits the suggested size.</summary>
        public virtual Size GetCheckBoxSize(Size suggestedSize)
        {
            // A suggested 16 × 13 gives 13 × 13. A zero side gives an empty size, which the
            // drawing methods skip.
            int side = Math.Min(suggestedSize.Width, suggestedSize.Height);
            return new Size(side, side);
        }

        /// <summary>The raised edge of a three-dimensional header takes 2 pixels on each side.</summary>
        public virtual iGIndent GetHeaderIndent(bool rightToLeft)
        {
            // Two pixels match the two-pixel raised edge DrawHeaderBackground draws for a 3D
            // header; a flat header gets no indent.
            return Is3D ? new iGIndent(2) : iGIndent.Zero;
        }

        public virtual Size GetHeaderSortIconSize(Size suggestedSize)
        {
            return iGUIPartRenderer.GetSortArrowSize(suggestedSize);
        }

        public virtual iGIndent GetRowHdrIndent(bool rightToLeft)
        {
            return Is3D ? new iGIndent(2) : iGIndent.Zero;
        }

        public virtual iGIndent GetScrollBarCustomButtonIndent()
        {
            // Matches the edge widths DrawButtonBackground draws: two pixels for the 3D edge, one
            // for the flat frame.
            return Is3D ? new iGIndent(2) : new iGIndent(1);
        }

        /// <summary>Tree buttons have an odd side so that the plus and minus centre on a pixel.</summary>
        public virtual Size GetTreeButtonSize(Size suggestedSize)
        {
            // The size passed in is adjusted by reference and then returned.
            iGUIPartRenderer.MakeTreeButtonSideLengthOdd(ref suggestedSize);
            return suggestedSize;
        }

        #endregion

        public virtual void OnSettingChange()
        {
            // Refreshes the system colors, including the derived hot color; the dark constants are
            // unaffected.
            ReadSystemColors();
        }

        /// <summary>
        /// Grid line and selection colors; only the dark mode uses the dark values. The header
        /// and row header areas are painted in the control color, so their grid lines are one step
        /// darker than those of the cells to stay visible on it.
        /// </summary>
        public virtual Color GetThemeColor(iGThemeArea area, iGThemeToken token, iGColorMode colorMode)
        {
            // Normalizes any non-Dark mode to Light before asking the shared color table, so the
            // table only ever sees these two values.
            iGColorMode mode = IsDark(colorMode) ? iGColorMode.Dark : iGColorMode.Light;
            if (area == iGThemeArea.Header || area == iGThemeArea.RowHeader)
            {
                switch (token)
                {
                    case iGThemeToken.RegularGridLine:
                        // Dark mode borrows the common strong line color for regular header lines,
                        // while light mode uses the system dark edge color.
                        return IsDark(colorMode) ? iGDefaultColors.GetCommonThemeColor(iGThemeToken.StrongGridLine, mode) : fDarkColor;
                    case iGThemeToken.StrongGridLine:
                        // Light mode uses the darkest system edge color. Other tokens for these
                        // areas, and all tokens elsewhere, come from the common table.
                        return IsDark(colorMode) ? cDarkEdgeLightColor : fDarkDarkColor;
                }
            }
            return iGDefaultColors.GetCommonThemeColor(token, mode);
        }

        #region Buttons

        /// <summary>
        /// Fills a button and draws its edge for the state: raised, sunken when pressed, or a
        /// one-pixel frame in the flat appearance (highlighted when hot).
        /// </summary>
        protected void DrawButtonBackground(Graphics g, int x, int y, int width, int height,
            iGControlState state, Color backColor, iGColorMode colorMode)
        {
            // Zero or negative sizes draw nothing, which also keeps such sizes away from DrawEdge.
            if (width <= 0 || height <= 0)
                return;
            // HotPressed counts as pressed and SelectedHot as hot; other states such as Normal or
            // Disabled are neither.
            bool pressed = state == iGControlState.Pressed || state == iGControlState.HotPressed;
            bool hot = state == iGControlState.Hot || state == iGControlState.SelectedHot;

            Color fill = backColor;
            // Only the flat appearance changes the fill for hot or pressed. A 3D button keeps the
            // given back color and shows its state through the edge.
            if (!Is3D && (hot || pressed))
                fill = pressed ? GetEdgeDarkColor(colorMode) : GetHotColor(colorMode);
            using (Brush brush = new SolidBrush(fill))
                g.FillRectangle(brush, x, y, width, height);

            if (Is3D)
            {
                // A pressed button gets a single dark one-pixel line, because empty inner colors
                // make DrawEdge skip the inner ring. A raised button gets light top-left and
                // darkest bottom-right outside, then the lighter and dark system edges inside.
                // Dark mode passes an empty inner color, so only the outer ring is drawn.
                if (pressed)
                    DrawEdge(g, x, y, width, height, GetEdgeDarkColor(colorMode), GetEdgeDarkColor(colorMode), Color.Empty, Color.Empty);
                else
                    DrawEdge(g, x, y, width, height, GetEdgeLightColor(colorMode), GetEdgeDarkDarkColor(colorMode),
                        IsDark(colorMode) ? Color.Empty : fLightColor, GetEdgeDarkColor(colorMode));
            }
            else
            {
                // The flat frame turns to the text color while hot or pressed, so it stays visible
                // against the changed fill.
                using (Brush brush = new SolidBrush(hot || pressed ? GetTextColor(colorMode, true) : GetEdgeDarkColor(colorMode)))
                    iGUIPartRenderer.DrawRectangleWithBrush(g, brush, x, y, width, height);
            }
        }

        /// <summary>
        /// Draws a two-pixel edge: the outer top-left and bottom-right colors, then the inner ones
        /// (skipped when empty).
        /// </summary>
        protected static void DrawEdge(Graphics g, int x, int y, int width, int height,
            Color outerTopLeft, Color outerBottomRight, Color innerTopLeft, Color innerBottomRight)
        {
            DrawEdgeLine(g, x, y, width, height, outerTopLeft, outerBottomRight);
            // The inner ring needs room inside the outer one; for a 2 × 2 box only the outer ring
            // is drawn.
            if (width > 2 && height > 2 && !innerTopLeft.IsEmpty && !innerBottomRight.IsEmpty)
                DrawEdgeLine(g, x + 1, y + 1, width - 2, height - 2, innerTopLeft, innerBottomRight);
        }

        private static void DrawEdgeLine(Graphics g, int x, int y, int width, int height, Color topLeft, Color bottomRight)
        {
            if (width <= 0 || height <= 0)
                return;
            using (Brush brush = new SolidBrush(topLeft))
            {
                g.FillRectangle(brush, x, y, width, 1);
                g.FillRectangle(brush, x, y, 1, height);
            }
            // The bottom-right color is painted last, so it covers the top-right and bottom-left
            // corner pixels. For a 4 × 3 box at 0,0, pixels (3,0) and (0,2) end up in the
            // bottom-right color.
            using (Brush brush = new SolidBrush(bottomRight))
            {
                g.FillRectangle(brush, x, y + height - 1, width, 1);
                g.FillRectangle(brush, x + width - 1, y, 1, height);
            }
        }

        /// <summary>
        /// Only the origin moves; width and height are kept. The glyph's box is thus shifted by
        /// PressedButtonContentOffset: one pixel for 3D, none for flat.
        /// </summary>
        private void GetButtonGlyphRect(iGControlState state, ref int x, ref int y)
        {
            if (state == iGControlState.Pressed || state == iGControlState.HotPressed)
            {
                Point offset = PressedButtonContentOffset;
                x += offset.X;
                y += offset.Y;
            }
        }

        public virtual void DrawComboButton(iGrid grid, Graphics g, int x, int y, int width, int height,
            iGControlState controlState, bool isHeader, iGColorMode colorMode)
        {
            // Header combo buttons always use the mode's control color; only cell combo buttons
            // take the grid's CellCtrlBackColor.
            Color back = isHeader ? GetControlColor(colorMode) : GetCellCtrlBackColor(grid, GetControlColor(colorMode));
            DrawButtonBackground(g, x, y, width, height, controlState, back, colorMode);
            // The background has already been drawn at the original position before the glyph
            // origin is shifted.
            GetButtonGlyphRect(controlState, ref x, ref y);
            iGUIPartRenderer.DrawDropDownGlyph(g, GetCtrlForeColor(grid, isHeader, controlState != iGControlState.Disabled, colorMode),
                x, y, width, height);
        }

        public virtual void DrawEllipsisButton(iGrid grid, Graphics g, int x, int y, int width, int height,
            iGControlState controlState, iGColorMode colorMode)
        {
            // Ellipsis buttons ignore the grid's cell control colors and use the mode's colors
            // alone.
            DrawButtonBackground(g, x, y, width, height, controlState, GetControlColor(colorMode), colorMode);
            GetButtonGlyphRect(controlState, ref x, ref y);
            iGUIPartRenderer.DrawEllipsisGlyph(g, GetTextColor(colorMode, controlState != iGControlState.Disabled),
                x, y, width, height);
        }

        public virtual void DrawScrollBarCustomButton(iGrid grid, Graphics g, int x, int y, int width, int height,
            iGControlState controlState, bool hoverEffect, iGColorMode colorMode)
        {
            // Without hover effect a Hot button is drawn as Normal; SelectedHot and HotPressed are
            // left as they are.
            if (!hoverEffect && controlState == iGControlState.Hot)
                controlState = iGControlState.Normal;
            DrawButtonBackground(g, x, y, width, height, controlState, GetControlColor(colorMode), colorMode);
        }

        #endregion

        #region Check box

        /// <summary>
        /// A window-colored square with a sunken (3D) or one-pixel (flat) frame; a check mark
        /// for Checked and a filled inner square for Indeterminate.
        /// </summary>
        public virtual void DrawCheckBox(iGrid grid, Graphics g, int x, int y, int width, int height,
            CheckState checkState, iGControlState controlState, iGColorMode colorMode)
        {
            if (width <= 0 || height <= 0)
                return;
            bool enabled = controlState != iGControlState.Disabled;
            bool pressed = controlState == iGControlState.Pressed || controlState == iGControlState.HotPressed;
            bool hot = controlState == iGControlState.Hot || controlState == iGControlState.SelectedHot;

            // Enabled, unpressed boxes start in the window color; pressed or disabled ones start
            // in the control color.
            Color back = enabled && !pressed ? GetWindowColor(colorMode) : GetControlColor(colorMode);
            if (hot && !Is3D)
                back = GetHotColor(colorMode);
            // Whenever the box is enabled, the user's CellCtrlBackColor wins over both the window
            // color and the flat hot color. Disabled boxes keep the painter's color.
            if (enabled)
                back = GetCellCtrlBackColor(grid, back);
            using (Brush brush = new SolidBrush(back))
                g.FillRectangle(brush, x, y, width, height);

            // Counts the frame pixels that the check marks must stay inside.
            int border;
            if (Is3D)
            {
                // Gives a sunken look: dark outside top-left, light outside bottom-right, then
                // darkest and lighter inside. In dark mode the inner bottom-right is the dark
                // light-edge color.
                DrawEdge(g, x, y, width, height, GetEdgeDarkColor(colorMode), GetEdgeLightColor(colorMode),
                    GetEdgeDarkDarkColor(colorMode), IsDark(colorMode) ? GetEdgeLightColor(colorMode) : fLightColor);
                border = 2;
            }
            else
            {
                using (Brush brush = new SolidBrush(GetTextColor(colorMode, enabled)))
                    iGUIPartRenderer.DrawRectangleWithBrush(g, brush, x, y, width, height);
                border = 1;
            }

            Color markColor = GetCtrlForeColor(grid, false, enabled, colorMode);
            // Marks are sized by the shorter side, so in a non-square box they fit the square at
            // the top-left corner.
            int side = Math.Min(width, height);
            switch (checkState)
            {
                case CheckState.Checked:
                    iGUIPartRenderer.DrawCheckMark(g, markColor, x, y, side, border);
                    break;
                case CheckState.Indeterminate:
                    // The inner square keeps at least one pixel of gap inside the frame, more for
                    // larger boxes. In 3D, side 13 gives 2 + max(1, 9 / 5 = 1) = 3 and a 7-pixel
                    // square; side 20 gives 2 + 16 / 5 = 5 and a 10-pixel square.
                    int inset = border + Math.Max(1, (side - 2 * border) / 5);
                    // A box too small to leave room draws no mark.
                    if (side - 2 * inset > 0)
                    {
                        using (Brush brush = new SolidBrush(enabled ? GetEdgeDarkColor(colorMode) : GetTextColor(colorMode, false)))
                            g.FillRectangle(brush, x + inset, y + inset, side - 2 * inset, side - 2 * inset);
                    }
                    break;
            }
        }

        #endregion

        #region Header, row header, group box

        /// <summary>
        /// Draws a part of a column header. The background part paints the cell (the given color,
        /// or the hot/pressed colors) with its edge when the background is system-drawn; the
        /// x-button and sort arrows draw their glyph in partColor.
        /// </summary>
        public virtual void DrawHeader(iGrid grid, Graphics g, int x, int y, int width, int height,
            iGHeaderPart headerPart, iGControlState controlState, Color partColor, Color hotColor,
            Color pressedColor, bool drawBackground, bool drawSystemBackground,
            bool hotBackgroundEnabled, bool rightToLeft, iGColorMode colorMode)
        {
            if (width <= 0 || height <= 0)
                return;
            // Header parts not listed here draw nothing.
            switch (headerPart)
            {
                case iGHeaderPart.Background:
                    DrawHeaderBackground(g, x, y, width, height, controlState, partColor, hotColor, pressedColor,
                        drawBackground, drawSystemBackground, hotBackgroundEnabled, colorMode);
                    break;
                case iGHeaderPart.XButton:
                    {
                        // Only the exact Hot and Pressed states get the fill and frame.
                        if (controlState == iGControlState.Hot || controlState == iGControlState.Pressed)
                        {
                            using (Brush brush = new SolidBrush(controlState == iGControlState.Pressed ?
                                GetEdgeDarkColor(colorMode) : GetHotColor(colorMode)))
                                g.FillRectangle(brush, x, y, width, height);
                            using (Brush brush = new SolidBrush(GetEdgeDarkColor(colorMode)))
                                iGUIPartRenderer.DrawRectangleWithBrush(g, brush, x, y, width, height);
                        }
                        // An empty part color falls back to the mode's enabled text color.
                        Color glyphColor = partColor.IsEmpty ? GetTextColor(colorMode, true) : partColor;
                        iGUIPartRenderer.DrawXButtonGlyph(g, glyphColor, x, y, width, height);
                    }
                    break;
                case iGHeaderPart.SortArrowUp:
                case iGHeaderPart.SortArrowDown:
                    {
                        // Sort arrows fall back to the cached system gray text color, which does
                        // not follow the color mode.
                        Color arrowColor = partColor.IsEmpty ? fGrayTextColor : partColor;
                        iGUIPartRenderer.DrawSortArrow(g, arrowColor, x, y, width, height,
                            headerPart == iGHeaderPart.SortArrowUp ? iGSortArrowDirection.Up : iGSortArrowDirection.Down);
                    }
                    break;
            }
        }

        private void DrawHeaderBackground(Graphics g, int x, int y, int width, int height,
            iGControlState state, Color backColor, Color hotColor, Color pressedColor,
            bool drawBackground, bool drawSystemBackground, bool hotBackgroundEnabled, iGColorMode colorMode)
        {
            bool pressed = state == iGControlState.Pressed || state == iGControlState.HotPressed;
            bool hot = state == iGControlState.Hot || state == iGControlState.SelectedHot;

            // With drawBackground false the fill is skipped, and only the 3D edge may be drawn
            // over what is already there.
            if (drawBackground)
            {
                Color fill = backColor;
                // Priority runs from a set pressed color, to a set hot color when hot backgrounds
                // are enabled, to the given back color. Only when all of these are empty does the
                // painter pick its own color.
                if (pressed && !pressedColor.IsEmpty)
                    fill = pressedColor;
                else if (hot && hotBackgroundEnabled && !hotColor.IsEmpty)
                    fill = hotColor;
                else if (fill.IsEmpty)
                {
                    // The painter's hot fill needs a system-drawn, flat, hot header with hot
                    // backgrounds enabled. Otherwise the mode's control color is used.
                    if (drawSystemBackground && !Is3D && hot && hotBackgroundEnabled)
                        fill = GetHotColor(colorMode);
                    else
                        fill = GetControlColor(colorMode);
                }
                using (Brush brush = new SolidBrush(fill))
                    g.FillRectangle(brush, x, y, width, height);
            }

            // The edge does not depend on drawBackground. It draws a pressed 3D header sunken and
            // any other state raised, with the same edges as DrawButtonBackground.
            if (drawSystemBackground && Is3D)
            {
                if (pressed)
                    DrawEdge(g, x, y, width, height, GetEdgeDarkColor(colorMode), GetEdgeDarkColor(colorMode), Color.Empty, Color.Empty);
                else
                    DrawEdge(g, x, y, width, height, GetEdgeLightColor(colorMode), GetEdgeDarkDarkColor(colorMode),
                        IsDark(colorMode) ? Color.Empty : fLightColor, GetEdgeDarkColor(colorMode));
            }
        }

        public virtual void DrawRowHdr(iGrid grid, Graphics g, int x, int y, int width, int height,
            iGControlState controlState, Color partColor, Color hotColor, Color pressedColor,
            bool drawBackground, bool drawSystemBackground, bool rightToLeft, iGColorMode colorMode)
        {
            if (width <= 0 || height <= 0)
                return;
            // A row header is drawn like a header background with hot backgrounds always enabled;
            // it has no x-button or sort arrows.
            DrawHeaderBackground(g, x, y, width, height, controlState, partColor, hotColor, pressedColor,
                drawBackground, drawSystemBackground, true, colorMode);
        }

        /// <summary>The group box background is the dark control color.</summary>
        public virtual void DrawGroupBoxBackground(iGrid grid, Graphics g, int x, int y, int width, int height,
            bool rightToLeft, iGColorMode colorMode)
        {
            if (width <= 0 || height <= 0)
                return;
            // Light mode uses the system dark edge color.
            using (Brush brush = new SolidBrush(IsDark(colorMode) ? cDarkGroupBoxColor : fDarkColor))
                g.FillRectangle(brush, x, y, width, height);
        }

        #endregion

        #region Scroll bars, size box, tree button

        public virtual void DrawScrollBar(iGrid grid, Graphics g, int x, int y, int width, int height,
            iGScrollBarPart scrollPart, iGControlState controlState, bool hoverEffect, iGColorMode colorMode)
        {
            if (width <= 0 || height <= 0)
                return;
            // As for custom buttons, only Hot is turned into Normal when hover effect is off.
            if (!hoverEffect && controlState == iGControlState.Hot)
                controlState = iGControlState.Normal;
            bool enabled = controlState != iGControlState.Disabled;
            switch (scrollPart)
            {
                case iGScrollBarPart.ArrowUp:
                case iGScrollBarPart.ArrowDown:
                case iGScrollBarPart.ArrowLeft:
                case iGScrollBarPart.ArrowRight:
                    {
                        DrawButtonBackground(g, x, y, width, height, controlState, GetControlColor(colorMode), colorMode);
                        // Copies keep the background at the original position while the arrow
                        // origin moves for a pressed button.
                        int gx = x, gy = y;
                        GetButtonGlyphRect(controlState, ref gx, ref gy);
                        iGArrowDirection direction;
                        switch (scrollPart)
                        {
                            case iGScrollBarPart.ArrowUp: direction = iGArrowDirection.Up; break;
                            case iGScrollBarPart.ArrowDown: direction = iGArrowDirection.Down; break;
                            case iGScrollBarPart.ArrowLeft: direction = iGArrowDirection.Left; break;
                            // The default covers ArrowRight only, since the outer case admits just
                            // the four arrow parts.
                            default: direction = iGArrowDirection.Right; break;
                        }
                        iGUIPartRenderer.DrawTriangleArrowOnButton(g, GetTextColor(colorMode, enabled),
                            gx, gy, width, height, direction, false);
                    }
                    break;
                case iGScrollBarPart.ThumbHorz:
                case iGScrollBarPart.ThumbVert:
                    // The thumb is never drawn pressed-in; it stays raised while dragged.
                    DrawButtonBackground(g, x, y, width, height,
                        controlState == iGControlState.Pressed || controlState == iGControlState.HotPressed ? iGControlState.Hot : controlState,
                        GetControlColor(colorMode), colorMode);
                    break;
                default:
                    {
                        // Track: a dithered light color, darker while pressed.
                        Color track = IsDark(colorMode) ? cDarkWindowColor : fScrollBarColor;
                        // A pressed track turns to the darkest edge color in either mode.
                        if (controlState == iGControlState.Pressed || controlState == iGControlState.HotPressed)
                            track = GetEdgeDarkDarkColor(colorMode);
                        // A light-mode track that still holds the scroll bar color is drawn as a
                        // 50 percent hatch of the lightest edge and control colors, not in the
                        // scroll bar color itself. Dark mode, or a changed color, gets a solid
                        // fill.
                        if (IsDark(colorMode) || track != fScrollBarColor)
                        {
                            using (Brush brush = new SolidBrush(track))
                                g.FillRectangle(brush, x, y, width, height);
                        }
                        else
                        {
                            using (Brush brush = new HatchBrush(HatchStyle.Percent50, fLightLightColor, fControlColor))
                                g.FillRectangle(brush, x, y, width, height);
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// Fills the box and draws the size grip in its bottom corner on the side of the
        /// alignment; a left-aligned grip is mirrored.
        /// </summary>
        public virtual void DrawSizeBox(iGrid grid, Graphics g, int x, int y, int width, int height,
            iGSizeBoxAlign align, bool sizeGripVisible, iGColorMode colorMode)
        {
            if (width <= 0 || height <= 0)
                return;
            Color backColor = GetControlColor(colorMode);
            using (Brush brush = new SolidBrush(backColor))
                g.FillRectangle(brush, x, y, width, height);
            if (!sizeGripVisible)
                return;

            // The grip is at most 16 pixels scaled by iGDpiManager in each direction, and less
            // when the box is smaller. If the scaled value is 16, a 40 × 20 box gets a 16 × 16
            // grip.
            int sideX = Math.Min(width, iGDpiManager.DpiScaleX(16));
            int sideY = Math.Min(height, iGDpiManager.DpiScaleY(16));
            // Right alignment pushes the grip to the right edge, x + 24 for that box. Left
            // alignment, or a grip as wide as the box, keeps it at x. Vertically the grip sits at
            // the bottom whenever it is shorter than the box.
            int gripX = (sideX < width && align == iGSizeBoxAlign.Right) ? x + width - sideX : x;
            int gripY = (sideY < height) ? y + height - sideY : y;
            if (align == iGSizeBoxAlign.Left)
            {
                // A point at px inside the grip is drawn at gripX + sideX - px.
                GraphicsContainer container = g.BeginContainer();
                // With gripX 100 and sideX 16, a grip drawn over 0..16 lands on 116..100, mirrored
                // in place.
                g.TranslateTransform(gripX + sideX, 0);
                g.ScaleTransform(-1, 1);
                ControlPaint.DrawSizeGrip(g, backColor, 0, gripY, sideX, sideY);
                // Ending the container restores the earlier transform, so later painting on g is
                // not mirrored.
                g.EndContainer(container);
            }
            else
            {
                ControlPaint.DrawSizeGrip(g, backColor, gripX, gripY, sideX, sideY);
            }
        }

        public virtual void DrawTreeButton(iGrid grid, Graphics g, int x, int y, int width, int height,
            bool expanded, iGColorMode colorMode)
        {
            // Non-dark modes are passed to the shared renderer as Normal.
            iGUIPartRenderer.DrawTreeButton(g, x, y, width, height, expanded, GetWindowColor(colorMode),
                GetTextColor(colorMode, true), IsDark(colorMode) ? iGColorMode.Dark : iGColorMode.Normal);
        }

        #endregion
    }
}
