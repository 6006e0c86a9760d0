using System.Drawing;
using System.Windows.Forms;

namespace EvteRio.Windows.iGridLib
{
    /// <summary>
    /// Paints the elementary parts of the grid: check boxes, buttons, header and row header cells,
    /// scroll bar parts, the size box and tree buttons. The grid has its own painters; a custom one
    /// set through <see cref="iGrid.CustomControlPaint"/> is used for the functions it names in
    /// <see cref="SupportedFunctions"/>.
    /// </summary>
    public interface IiGControlPaint
    {
        /// <summary>The functions this painter draws.</summary>
        iGControlPaintFunctions SupportedFunctions { get; }

        /// <summary>Whether a header cell draws its own border (no header grid lines are then drawn).</summary>
        bool HeaderHasBorder { get; }

        /// <summary>Whether a row header cell draws its own border.</summary>
        bool RowHdrHasBorder { get; }

        /// <summary>The color of the glyphs on the cell controls.</summary>
        Color ControlsForeColor { get; }

        /// <summary>The background color of the cell controls.</summary>
        Color ControlsBackColor { get; }

        /// <summary>The color of the glyphs on disabled cell controls.</summary>
        Color ControlsDisabledForeColor { get; }

        /// <summary>The offset of a pressed button's contents.</summary>
        Point PressedButtonContentOffset { get; }

        /// <summary>Returns the check box size for the size the grid suggests.</summary>
        Size GetCheckBoxSize(Size suggestedSize);

        void DrawCheckBox(iGrid grid, Graphics g, int x, int y, int width, int height,
            CheckState checkState, iGControlState controlState, iGColorMode colorMode);

        void DrawComboButton(iGrid grid, Graphics g, int x, int y, int width, int height,
            iGControlState controlState, bool isHeader, iGColorMode colorMode);

        void DrawEllipsisButton(iGrid grid, Graphics g, int x, int y, int width, int height,
            iGControlState controlState, iGColorMode colorMode);

        void DrawGroupBoxBackground(iGrid grid, Graphics g, int x, int y, int width, int height,
            bool rightToLeft, iGColorMode colorMode);

        void DrawHeader(iGrid grid, Graphics g, int x, int y, int width, int height,
            iGHeaderPart headerPart, iGControlState controlState, Color partColor, Color hotColor,
            Color pressedColor, bool drawBackground, bool drawSystemBackground,
            bool hotBackgroundEnabled, bool rightToLeft, iGColorMode colorMode);

        void DrawRowHdr(iGrid grid, Graphics g, int x, int y, int width, int height,
            iGControlState controlState, Color partColor, Color hotColor, Color pressedColor,
            bool drawBackground, bool drawSystemBackground, bool rightToLeft, iGColorMode colorMode);

        void DrawScrollBar(iGrid grid, Graphics g, int x, int y, int width, int height,
            iGScrollBarPart scrollPart, iGControlState controlState, bool hoverEffect, iGColorMode colorMode);

        void DrawScrollBarCustomButton(iGrid grid, Graphics g, int x, int y, int width, int height,
            iGControlState controlState, bool hoverEffect, iGColorMode colorMode);

        void DrawSizeBox(iGrid grid, Graphics g, int x, int y, int width, int height,
            iGSizeBoxAlign align, bool sizeGripVisible, iGColorMode colorMode);

        void DrawTreeButton(iGrid grid, Graphics g, int x, int y, int width, int height,
            bool expanded, iGColorMode colorMode);

        /// <summary>The indent of a header cell's contents caused by its border.</summary>
        iGIndent GetHeaderIndent(bool rightToLeft);

        /// <summary>Returns the sort icon size for the size the grid suggests.</summary>
        Size GetHeaderSortIconSize(Size suggestedSize);

        /// <summary>The indent of a row header cell's contents caused by its border.</summary>
        iGIndent GetRowHdrIndent(bool rightToLeft);

        /// <summary>The indent of a scroll bar custom button's contents.</summary>
        iGIndent GetScrollBarCustomButtonIndent();

        /// <summary>Returns the tree button size for the size the grid suggests.</summary>
        Size GetTreeButtonSize(Size suggestedSize);

        /// <summary>Called when system settings (metrics, colors) change.</summary>
        void OnSettingChange();

        /// <summary>Returns the color of a theme token in an area of the grid.</summary>
        Color GetThemeColor(iGThemeArea area, iGThemeToken token, iGColorMode colorMode);
    }
}
