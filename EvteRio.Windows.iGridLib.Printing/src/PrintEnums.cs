using System;

namespace EvteRio.Windows.iGridLib.Printing
{
    /// <summary>
    /// The alignment of the grid on paper.
    /// </summary>
    public enum iGPrintGridAlignment
    {
        /// <summary>
        /// Left alignment.
        /// </summary>
        Near,
        /// <summary>
        /// Center alignment.
        /// </summary>
        Center,
        /// <summary>
        /// Right alignment.
        /// </summary>
        Far
    }

    /// <summary>
    /// The order pages are printed in.
    /// </summary>
    public enum iGPrintOrder
    {
        /// <summary>
        /// Pages are printed from the top left corner of the grid to the right and then down.
        /// </summary>
        DownRight,

        /// <summary>
        /// Pages are printed from the top left corner of the grid to the bottom and then right.
        /// </summary>
        RightDown
    }

    /// <summary>
    /// When to print the grid header on each page.
    /// </summary>
    public enum iGPrintGridHeader
    {
        /// <summary>
        /// Don't print the grid header at all.
        /// </summary>
        Never,

        /// <summary>
        /// Print only before the first row.
        /// </summary>
        BeforeFirstRow,

        /// <summary>
        /// Print on every page.
        /// </summary>
        OnEveryPage
    }

    /// <summary>
    /// The initial zoom factor of the print preview window.
    /// </summary>
    public enum iGPrintPreviewZoom
    {
        /// <summary>
        /// The zoom factor is chosen automatically.
        /// </summary>
        Auto = 0,

        /// <summary>
        /// 500 percent.
        /// </summary>
        Percent500 = 1,

        /// <summary>
        /// 200 percent.
        /// </summary>
        Percent200 = 2,

        /// <summary>
        /// 150 percent.
        /// </summary>
        Percent150 = 3,

        /// <summary>
        /// 100 percent.
        /// </summary>
        Percent100 = 4,

        /// <summary>
        /// 75 percent.
        /// </summary>
        Percent75 = 5,

        /// <summary>
        /// 50 percent.
        /// </summary>
        Percent50 = 6,

        /// <summary>
        /// 25 percent.
        /// </summary>
        Percent25 = 7
    }

    /// <summary>
    /// The settings for printing individual parts of a grid.
    /// </summary>
    [Flags]
    public enum iGPrintingOptions
    {
        /// <summary>
        /// Don't print anything specified below.
        /// </summary>
        None = 0,

        /// <summary>
        /// Print the column headers in the system style.
        /// </summary>
        DrawSystemStyledHeader = 1,

        /// <summary>
        /// Print column header backgrounds.
        /// </summary>
        FillColHdrBackground = 2,

        /// <summary>
        /// Print cell backgrounds.
        /// </summary>
        FillCellBackground = 4,

        /// <summary>
        /// Print group row backgrounds.
        /// </summary>
        FillGroupRowBackground = 8,

        /// <summary>
        /// Print cell controls. Control types to print are determined by the PrintCellControls property.
        /// </summary>
        SystemElemControls = 16,

        /// <summary>
        /// Print column sort info.
        /// </summary>
        SystemSortInfo = 32, 

        /// <summary>
        /// Print row header backgrounds.
        /// </summary>
        FillRowHdrBackground = 64,

        /// <summary>
        /// Print the row headers in the system style.
        /// </summary>
        DrawSystemStyledRowHeader = 128,

        /// <summary>
        /// Print everything.
        /// </summary>
        All = 255
    }

    /// <summary>
    /// Controls to print.
    /// </summary>
    [Flags]
    public enum iGPrintCellControls
    {
        /// <summary>
        /// None.
        /// </summary>
        None = 0,

        /// <summary>
        /// Ellipsis buttons are printed.
        /// </summary>
        EllipsisButton = 1,

        /// <summary>
        /// Combo boxes are printed.
        /// </summary>
        ComboButton = 2,

        /// <summary>
        /// Tree buttons are printed.
        /// </summary>
        TreeButton = 4,

        /// <summary>
        /// Delete buttons are printed.
        /// </summary>
        XButton = 8,

        /// <summary>
        /// Print everything. 
        /// </summary>
        All = 15
    }

    /// <summary>
    /// When to print the group box.
    /// </summary>
    public enum iGPrintGroupBox
    {
        /// <summary>
        /// On each page.
        /// </summary>
        OnEachPage,

        /// <summary>
        /// Only on the first page.
        /// </summary>
        OnFirstPage,

        /// <summary>
        /// Never print the group box.
        /// </summary>
        Never
    }

    /// <summary>
    /// How to process the output to fit all columns on one page.
    /// </summary>
    public enum iGFitColsOnPage
    {
        /// <summary>
        /// Don't fit columns on one page.
        /// </summary>
        None,

        /// <summary>
        /// Resize the columns to fit the page width.
        /// </summary>
        ResizeCols,

        /// <summary>
        /// Scale the whole grid to fit the page width.
        /// </summary>
        ScaleGrid
    }

    /// <summary>
    /// Sets the printing style that determines how to print the grid.
    /// </summary>
    public enum iGPrintingStyle
    {
        /// <summary>
        /// Prints the grid in an easy-to-read format but leaves out the cell control buttons.
        /// </summary>
        PlainView,

        /// <summary>
        /// Prints the grid exactly in its on-screen appearance.
        /// </summary>
        ScreenView,

        /// <summary>
        /// Preserve the custom setting for PrintingOptions and PrintCellControls.
        /// </summary>
        Custom
    };
}
