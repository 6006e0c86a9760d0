/*
 * Holds fixed description texts for the print manager's properties and for the nested band,
 * section and preview settings objects. Several texts, such as those for the band sections, font,
 * text, indent, and the preview state and zoom, repeat word for word the literal Description
 * attributes on iGPageBand, iGPageBandSection and iGPrintPreviewSettings. A change here is not
 * picked up by those attributes, and the reverse is also true.
 */
namespace EvteRio.Windows.iGridLib.Printing
{
    internal class iGPropertyDescriptions
    {
        public const string cGridAlignment = "Specifies the horizontal alignment of the grid on paper.";
        public const string cPrintOrder = "Determines the order the pages are printed in.";
        /// <summary>
        /// The page header and footer texts describe bands printed on every page, while the
        /// document header and footer appear once, on the first and the last page.
        /// </summary>
        public const string cPageHeader = "Determines the header that will be printed on all the pages.";
        public const string cPageFooter = "Determines the footer that will be printed on all the pages.";
        public const string cDocumentHeader = "Determines the text to be printed on the first page above the grid and under the header.";
        public const string cDocumentFooter = "Determines the text to be printed on the last page under the grid.";
        public const string cPrintGridHeader = "Determines how to print the grid header area containing the column headers and the header of the row header band.";
        public const string cPrintingOptions = "Determines printing options.";
        public const string cPrintCellControls = "Determines whether to print particular cell controls";
        /// <summary>
        /// The printing style holds no settings of its own. As this text and iGPrintingStyle
        /// describe, PlainView or ScreenView overwrites PrintingOptions and PrintCellControls, and
        /// Custom keeps whatever those two hold.
        /// </summary>
        public const string cPrintingStyle = "Specifies how the grid should appear on paper. This property actually modifies the PrintingOptions and PrintCellControls properties.";
        public const string cForceExpandGroups = "Determines whether to print all the groups expanded or use their on-screen (real) state.";
        /// <summary>
        /// For the three line colour texts, Empty means no override, so the lines keep the colours
        /// iGrid uses on screen.
        /// </summary>
        public const string cGridLineColor = "Determines the color used to draw all the grid lines. If the value of this property is set to Empty, the grid lines will be printed using the colors iGrid uses to draw them on the screen.";
        public const string cGroupBoxColHdrBorderColor = "Determines the color used to draw borders around column headers in the group box. If the value of this property is set to Empty, the borders will be printed using the color iGrid uses to draw them on the screen.";
        public const string cTreeLineColor = "Determines the color used to draw all the tree lines. If the value of this property is set to Empty, the tree lines will be printed using the colors iGrid uses to draw them on the screen.";
        public const string cPrintGroupBox = "Determines whether to print the group box and where to print it.";
        /// <summary>
        /// Unlike the line colours, an Empty outline colour means the outline is not drawn at all.
        /// </summary>
        public const string cOutlineColor = "Determines the color of a one-point-width line that outlines the grid. If the value is Empty, the line is not drawn. This property is useful if the grid has only vertical or horizontal grid lines.";
        public const string cGrid = "Determines the grid to be printed by the manager. You can either set up this property or pass the grid to the manager’s methods every time when needed.";
        public const string cLeftSection = "Specifies the text that is displayed on the left side of the band.";
        public const string cMiddleSection = "Specifies the text that is displayed in the center of the band.";
        public const string cRightSection = "Specifies the text that is displayed on the right side of the band.";
        public const string cFont = "Determines the font which the text of the section is printed with.";
        public const string cText = "The text to be printed in the section.";
        /// <summary>
        /// Indents are in hundredths of an inch, so an indent of 50 leaves half an inch;
        /// iGPageBand.Indent rejects a negative value on any side.
        /// </summary>
        public const string cIndent = "Determines the gaps between the band sides and page margins or other document elements. The indents are specified in display coordinates (1 display pixel = 1/100 inch).";
        /// <summary>
        /// Matches iGFitColsOnPage: None leaves the widths alone, ResizeCols changes the column
        /// widths, and ScaleGrid scales the whole grid to the page width.
        /// </summary>
        public const string cFitColsOnPage = "Determines how to process the output to fit all columns on one page.";
        public const string cPrintRowHeader = "Determines whether to print the row header.";
        public const string cPrintPreviewSettings = "The initial settings for the print preview window.";
        public const string cPrintPreviewWindowState = "Specifies the initial state of the print preview window.";
        /// <summary>
        /// iGPrintPreviewSettings starts this zoom at Auto.
        /// </summary>
        public const string cPrintPreviewZoom = "Specifies the initial zoom factor in the print preview window.";
        public const string cUIStrings = "Allows you to specify standard strings used in the user interface.";
    }
}
