using System;

namespace EvteRio.Windows.iGridLib
{
    /// <summary>
    /// The functions of an <see cref="IiGControlPaint"/> object. A custom painter names in
    /// <see cref="IiGControlPaint.SupportedFunctions"/> the functions it draws; the grid's own
    /// painters draw the rest.
    /// </summary>
    [Flags]
    public enum iGControlPaintFunctions
    {
        None = 0,
        /// <summary>Check boxes in cells.</summary>
        DrawCheckBox = 0x1,
        /// <summary>Combo buttons in cells and column headers.</summary>
        ComboButton = 0x2,
        /// <summary>Ellipsis buttons in cells.</summary>
        EllipsisButton = 0x4,
        /// <summary>Column header cells and their parts (sort arrows, x-buttons).</summary>
        Header = 0x8,
        /// <summary>Tree buttons.</summary>
        TreeButton = 0x10,
        /// <summary>The size box between the scroll bars.</summary>
        SizeBox = 0x20,
        /// <summary>Scroll bar custom buttons.</summary>
        ScrollBarCustomButton = 0x40,
        /// <summary>The colors of the grid theme (grid lines, selection).</summary>
        ThemeColors = 0x80
    }

    /// <summary>The look of the grid's plain (not themed) painting.</summary>
    public enum iGControlPaintAppearance
    {
        /// <summary>Raised and sunken three-dimensional edges.</summary>
        Style3D,
        /// <summary>Flat one-pixel edges.</summary>
        StyleFlat
    }
}
