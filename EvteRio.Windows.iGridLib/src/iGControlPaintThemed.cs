/*
 * Draws grid parts through the operating system theme and falls back to the plain painter it
 * derives from. Each method maps the grid part and control state to a theme class, part and state
 * number, then calls iGOSThemeManager.DrawBackground. When that call returns false, the same
 * arguments go to the base method. Combo, ellipsis and scroll bar custom buttons and header
 * backgrounds share DrawPushButton, and combo and ellipsis buttons then get their glyph from
 * iGUIPartRenderer. State numbers are a normal state plus GetStateOffset, so each theme state list
 * is read in the order normal, hot, pressed, disabled. The class keeps no state of its own.
 */
using System.Drawing;
using System.Windows.Forms;

namespace EvteRio.Windows.iGridLib
{
    /// <summary>
    /// The grid's painter that draws check boxes, buttons, header cells and scroll bar parts with
    /// the operating system theme. Whatever the theme cannot draw (no theme, a failed theme call)
    /// is drawn the plain way.
    /// </summary>
    internal class iGControlPaintThemed : iGControlPaintPlain
    {
        /// <summary>
        /// The base is built with the flat appearance, so every fallback to the plain painter draws
        /// flat parts.
        /// </summary>
        internal iGControlPaintThemed()
            : base(iGControlPaintAppearance.StyleFlat)
        {
        }

        /// <summary>Themed header cells are separated by grid lines.</summary>
        public override bool HeaderHasBorder
        {
            get { return false; }
        }

        public override bool RowHdrHasBorder
        {
            get { return false; }
        }

        /// <summary>
        /// The content of a pressed button is shifted one pixel right and one pixel down.
        /// </summary>
        public override Point PressedButtonContentOffset
        {
            get { return new Point(1, 1); }
        }

        /// <summary>The theme's check box size when the theme gives one.</summary>
        public override Size GetCheckBoxSize(Size suggestedSize)
        {
            Size themeSize = iGOSThemeManager.GetCheckBoxSize();
            // A zero or negative width or height means the theme gave no size, and then the plain
            // painter's size for the suggested size is used.
            if (themeSize.Width > 0 && themeSize.Height > 0)
                return themeSize;
            return base.GetCheckBoxSize(suggestedSize);
        }

        public override void DrawCheckBox(iGrid grid, Graphics g, int x, int y, int width, int height,
            CheckState checkState, iGControlState controlState, iGColorMode colorMode)
        {
            iGOSThemeManager.BUTTON_CHECK_STATE state;
            switch (checkState)
            {
                case CheckState.Checked:
                    state = iGOSThemeManager.BUTTON_CHECK_STATE.CHECKEDNORMAL;
                    break;
                case CheckState.Indeterminate:
                    state = iGOSThemeManager.BUTTON_CHECK_STATE.MIXEDNORMAL;
                    break;
                // Unchecked and any other check state draw an empty box.
                default:
                    state = iGOSThemeManager.BUTTON_CHECK_STATE.UNCHECKEDNORMAL;
                    break;
            }
            // The normal, hot, pressed and disabled states of each check state follow each other.
            state += GetStateOffset(controlState);
            // A false result means the theme could not draw, so the plain check box is drawn with
            // the original check and control states.
            if (!iGOSThemeManager.DrawBackground(g, iGOSThemeManager.ThemeClasses.button,
                (int)iGOSThemeManager.BUTTON_PART.CHECKBOX, (int)state, x, y, width, height, colorMode))
            {
                base.DrawCheckBox(grid, g, x, y, width, height, checkState, controlState, colorMode);
            }
        }

        public override void DrawComboButton(iGrid grid, Graphics g, int x, int y, int width, int height,
            iGControlState controlState, bool isHeader, iGColorMode colorMode)
        {
            // The glyph is drawn here only after the themed button succeeded; otherwise the plain
            // painter draws both the button and its glyph.
            if (DrawPushButton(g, x, y, width, height, controlState, colorMode))
            {
                iGUIPartRenderer.DrawDropDownGlyph(g, GetGlyphColor(controlState), x, y, width, height);
            }
            else
            {
                base.DrawComboButton(grid, g, x, y, width, height, controlState, isHeader, colorMode);
            }
        }

        public override void DrawEllipsisButton(iGrid grid, Graphics g, int x, int y, int width, int height,
            iGControlState controlState, iGColorMode colorMode)
        {
            if (DrawPushButton(g, x, y, width, height, controlState, colorMode))
            {
                iGUIPartRenderer.DrawEllipsisGlyph(g, GetGlyphColor(controlState), x, y, width, height);
            }
            else
            {
                base.DrawEllipsisButton(grid, g, x, y, width, height, controlState, colorMode);
            }
        }

        public override void DrawScrollBarCustomButton(iGrid grid, Graphics g, int x, int y, int width, int height,
            iGControlState controlState, bool hoverEffect, iGColorMode colorMode)
        {
            // Without the hover effect a hot button is drawn as normal, and this lowered state is
            // also what the plain painter gets on fallback.
            if (!hoverEffect && controlState == iGControlState.Hot)
                controlState = iGControlState.Normal;
            if (!DrawPushButton(g, x, y, width, height, controlState, colorMode))
                base.DrawScrollBarCustomButton(grid, g, x, y, width, height, controlState, hoverEffect, colorMode);
        }

        /// <summary>
        /// A header cell with a system background is drawn as a themed push button; the other
        /// parts are glyphs and are drawn the plain way.
        /// </summary>
        public override void DrawHeader(iGrid grid, Graphics g, int x, int y, int width, int height,
            iGHeaderPart headerPart, iGControlState controlState, Color partColor, Color hotColor,
            Color pressedColor, bool drawBackground, bool drawSystemBackground,
            bool hotBackgroundEnabled, bool rightToLeft, iGColorMode colorMode)
        {
            // Only the background of a non-empty header cell that uses the system background is
            // themed; glyphs and other parts go straight to the base.
            if (headerPart == iGHeaderPart.Background && drawSystemBackground && width > 0 && height > 0)
            {
                // A color the user set for the current state must show, and only the plain painter
                // draws it. For example, a pressed header with pressedColor set gives true, so the
                // base draws it. A hot color counts only while hot backgrounds are enabled.
                bool customColor = drawBackground && (!partColor.IsEmpty ||
                    (controlState == iGControlState.Hot && hotBackgroundEnabled && !hotColor.IsEmpty) ||
                    (controlState == iGControlState.Pressed && !pressedColor.IsEmpty));
                // With hot backgrounds disabled a hot header looks normal, both when themed and
                // when it falls through to the base.
                if (!hotBackgroundEnabled && controlState == iGControlState.Hot)
                    controlState = iGControlState.Normal;
                // Returning here skips the base. A custom color or a failed theme call continues
                // to the plain painter.
                if (!customColor && DrawPushButton(g, x, y, width, height, controlState, colorMode))
                    return;
            }
            base.DrawHeader(grid, g, x, y, width, height, headerPart, controlState, partColor, hotColor,
                pressedColor, drawBackground, drawSystemBackground, hotBackgroundEnabled, rightToLeft, colorMode);
        }

        public override void DrawScrollBar(iGrid grid, Graphics g, int x, int y, int width, int height,
            iGScrollBarPart scrollPart, iGControlState controlState, bool hoverEffect, iGColorMode colorMode)
        {
            if (!hoverEffect && controlState == iGControlState.Hot)
                controlState = iGControlState.Normal;
            int part;
            int state;
            // For example, ArrowDown while pressed gives DOWNNORMAL + 2, the pressed down arrow in
            // the theme's list.
            int stateOffset = GetStateOffset(controlState);
            switch (scrollPart)
            {
                case iGScrollBarPart.ArrowUp:
                    part = (int)iGOSThemeManager.SCROLLBAR_PART.ARROWBTN;
                    state = (int)iGOSThemeManager.SCROLLBAR_ARROWBTN_STATE.UPNORMAL + stateOffset;
                    break;
                case iGScrollBarPart.ArrowDown:
                    part = (int)iGOSThemeManager.SCROLLBAR_PART.ARROWBTN;
                    state = (int)iGOSThemeManager.SCROLLBAR_ARROWBTN_STATE.DOWNNORMAL + stateOffset;
                    break;
                case iGScrollBarPart.ArrowLeft:
                    part = (int)iGOSThemeManager.SCROLLBAR_PART.ARROWBTN;
                    state = (int)iGOSThemeManager.SCROLLBAR_ARROWBTN_STATE.LEFTNORMAL + stateOffset;
                    break;
                case iGScrollBarPart.ArrowRight:
                    part = (int)iGOSThemeManager.SCROLLBAR_PART.ARROWBTN;
                    state = (int)iGOSThemeManager.SCROLLBAR_ARROWBTN_STATE.RIGHTNORMAL + stateOffset;
                    break;
                case iGScrollBarPart.ThumbHorz:
                    part = (int)iGOSThemeManager.SCROLLBAR_PART.THUMBBTNHORZ;
                    state = (int)iGOSThemeManager.SCROLLBAR_PART_STATE.NORMAL + stateOffset;
                    break;
                case iGScrollBarPart.ThumbVert:
                    part = (int)iGOSThemeManager.SCROLLBAR_PART.THUMBBTNVERT;
                    state = (int)iGOSThemeManager.SCROLLBAR_PART_STATE.NORMAL + stateOffset;
                    break;
                case iGScrollBarPart.TrackHorz:
                    part = (int)iGOSThemeManager.SCROLLBAR_PART.LOWERTRACKHORZ;
                    state = (int)iGOSThemeManager.SCROLLBAR_PART_STATE.NORMAL + stateOffset;
                    break;
                case iGScrollBarPart.TrackVert:
                    part = (int)iGOSThemeManager.SCROLLBAR_PART.LOWERTRACKVERT;
                    state = (int)iGOSThemeManager.SCROLLBAR_PART_STATE.NORMAL + stateOffset;
                    break;
                default:
                    // Part 0 marks an unknown part, and the check below then sends it to the plain
                    // painter without a theme call.
                    part = 0;
                    state = 0;
                    break;
            }
            if (part == 0 || !iGOSThemeManager.DrawBackground(g, iGOSThemeManager.ThemeClasses.scrollbar,
                part, state, x, y, width, height, colorMode))
            {
                base.DrawScrollBar(grid, g, x, y, width, height, scrollPart, controlState, hoverEffect, colorMode);
            }
        }

        /// <summary>The size box with the themed grip when the application uses visual styles.</summary>
        public override void DrawSizeBox(iGrid grid, Graphics g, int x, int y, int width, int height,
            iGSizeBoxAlign align, bool sizeGripVisible, iGColorMode colorMode)
        {
            // The background is the system control color, and the alignment and grip flag are
            // passed to the shared renderer unchanged.
            iGUIPartRenderer.DrawSizeBox(g, x, y, width, height, SystemColors.Control, align, sizeGripVisible, colorMode);
        }

        /// <summary>
        /// The offset of a control state from the normal state in the theme's state lists: normal,
        /// hot, pressed, disabled.
        /// </summary>
        private static int GetStateOffset(iGControlState controlState)
        {
            // Hot and SelectedHot give 1, Pressed and HotPressed give 2, Disabled gives 3. Normal
            // and all other states give 0.
            switch (controlState)
            {
                case iGControlState.Hot:
                case iGControlState.SelectedHot:
                    return 1;
                case iGControlState.Pressed:
                case iGControlState.HotPressed:
                    return 2;
                case iGControlState.Disabled:
                    return 3;
                default:
                    return 0;
            }
        }

        private bool DrawPushButton(Graphics g, int x, int y, int width, int height,
            iGControlState controlState, iGColorMode colorMode)
        {
            // An empty rectangle counts as drawn, so callers do not fall back to the plain painter
            // for it.
            if (width <= 0 || height <= 0)
                return true;
            // For example, a disabled button gives PUSHBUTTON_STATE.NORMAL + 3.
            int state = (int)iGOSThemeManager.PUSHBUTTON_STATE.NORMAL + GetStateOffset(controlState);
            return iGOSThemeManager.DrawBackground(g, iGOSThemeManager.ThemeClasses.button,
                (int)iGOSThemeManager.BUTTON_PART.PUSHBUTTON, state, x, y, width, height, colorMode);
        }

        private Color GetGlyphColor(iGControlState controlState)
        {
            // Only the disabled state uses the disabled fore color; hot and pressed glyphs keep
            // the normal one.
            return controlState == iGControlState.Disabled ? ControlsDisabledForeColor : ControlsForeColor;
        }
    }
}
