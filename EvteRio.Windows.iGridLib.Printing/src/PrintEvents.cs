using System;

namespace EvteRio.Windows.iGridLib.Printing
{
    /// <summary>
    /// An internal callback that returns the number of pages.
    /// </summary>
    internal delegate int CalcPageCountDelegate();

    /// <summary>
    /// Represents the method that will handle the CustomDrawPageBand
    /// event.
    /// </summary>
    public delegate void iGCustomDrawPageBandEventHandler(Object sender, iGCustomDrawPageBandEventArgs e);

    /// <summary>
    /// Represents the method that will handle the CustomDrawPageBandGetBounds
    /// event.
    /// </summary>
    public delegate void iGCustomDrawPageBandGetBoundsEventHandler(Object sender, iGCustomDrawPageBandGetBoundsEventArgs e);

    /// <summary>
    /// Represents the method that will handle the FilterCol event.
    /// </summary>
    public delegate void iGFilterColEventHandler(Object sender, iGFilterColEventArgs e);

    /// <summary>
    /// Represents the method that will handle the FilterRow event.
    /// </summary>
    public delegate void iGFilterRowEventHandler(Object sender, iGFilterRowEventArgs e);

    /// <summary>
    /// Represents the method that will handle the RequestPageBreak event.
    /// </summary>
    public delegate void iGRequestPageBreakEventHandler(Object sender, iGRequestPageBreakEventArgs e);

    /// <summary>
    /// Represents the method that will handle the RowPrinted event.
    /// </summary>
    public delegate void iGRowPrintedEventHandler(Object sender, iGRowPrintedEventArgs e);
}
