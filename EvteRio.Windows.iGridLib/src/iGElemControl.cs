using System.ComponentModel;

namespace EvteRio.Windows.iGridLib
{
    /// <summary>
    /// The elementary controls drawn in cells and column headers.
    /// </summary>
    [TypeConverter(typeof(iGEnumConverter))]
    public enum iGElemControl
    {
        /// <summary>No elementary control.</summary>
        None = 0,
        /// <summary>The check box of a check box cell.</summary>
        CheckBox = 1,
        /// <summary>The combo (drop-down) button.</summary>
        ComboButton = 2,
        /// <summary>The combo button; the same as <see cref="ComboButton"/>.</summary>
        Combo = ComboButton,
        /// <summary>The ellipsis button.</summary>
        EllipsisButton = 3,
        /// <summary>The x-button of a column header.</summary>
        XButton = 4
    }
}
