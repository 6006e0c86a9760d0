/*
 * Holds fixed description texts for the print manager's events, one constant per event. The band
 * events come in pairs for each of the page header, page footer, document header and document
 * footer. The GetBounds text covers the request for that band's bounds, and the plain text covers
 * the drawing of the band.
 */
namespace EvteRio.Windows.iGridLib.Printing
{
    internal class iGEventDescriptions
    {
        public const string cCustomDrawPageHeaderGetBounds = "Occurs when PrintManager requests the page header band bounds.";
        public const string cCustomDrawPageHeader = "Occurs before PrintManager draws the page header band.";
        public const string cCustomDrawPageFooterGetBounds = "Occurs when PrintManager requests the page footer band bounds.";
        public const string cCustomDrawPageFooter = "Occurs before PrintManager draws the page footer band.";
        public const string cCustomDrawDocumentHeaderGetBounds = "Occurs when PrintManager requests the document header band bounds.";
        public const string cCustomDrawDocumentHeader = "Occurs before PrintManager draws the document header band.";
        public const string cCustomDrawDocumentFooterGetBounds = "Occurs when PrintManager requests the document footer band bounds.";
        public const string cCustomDrawDocumentFooter = "Occurs before PrintManager draws the document footer band.";
        /// <summary>
        /// The three data placement texts describe events raised before a row or column is printed,
        /// so a handler can still exclude it or break the page; only the row printed text describes
        /// an event raised afterwards.
        /// </summary>
        public const string cDataPlacementFilterCol = "Occurs before a column is printed and allows you to exclude it from printing.";
        public const string cDataPlacementFilterRow = "Occurs before a row is printed and allows you to exclude it from printing.";
        public const string cDataPlacementRequestPageBreak = "Occurs before a row is printed and allows you to break a page and continue printing from the next page.";
        public const string cPrintingRowPrinted = "Occurs after a row has been printed.";
    }
}
