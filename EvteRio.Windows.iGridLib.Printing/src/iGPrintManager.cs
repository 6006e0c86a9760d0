using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace EvteRio.Windows.iGridLib.Printing
{
    /// <summary>
    /// Prints a grid: lays its rows and columns out on pages, draws them through the grid's own
    /// drawing with the page and document bands around them, and shows the print preview.
    /// </summary>
    [
    ToolboxItem(true),
    DesignerCategory("Component"),
    DefaultProperty("Grid")
    ]
    public class iGPrintManager : Component
    {
        // Default values
        private const iGPrintGridAlignment cDefaultGridAlignment = iGPrintGridAlignment.Near;
        private const iGPrintOrder cDefaultPrintOrder = iGPrintOrder.DownRight;
        private const iGPrintGridHeader cDefaultPrintGridHeader = iGPrintGridHeader.OnEveryPage;
        private const iGPrintingStyle cDefaultPrintingStyle = iGPrintingStyle.ScreenView;
        private const iGPrintingOptions cDefaultPrintingOptions = iGPrintingOptions.All;
        private const iGPrintCellControls cDefaultPrintCellControls = iGPrintCellControls.All;
        private const bool cDefaultForceExpandGroups = false;
        private const iGPrintGroupBox cDefaultPrintGroupBox = iGPrintGroupBox.OnEachPage;
        private const iGFitColsOnPage cDefaultFitColsOnPage = iGFitColsOnPage.None;
        private const bool cDefaultPrintRowHeader = true;

        // The plain view prints header, row header and group row backgrounds but no cell
        // backgrounds, no system styles and no cell control buttons.
        private const iGPrintingOptions cPlainViewPrintingOptions =
            iGPrintingOptions.FillColHdrBackground | iGPrintingOptions.FillRowHdrBackground |
            iGPrintingOptions.FillGroupRowBackground;
        private const iGPrintCellControls cPlainViewPrintCellControls = iGPrintCellControls.None;

        // Data
        private iGrid fGrid;
        private iGPrintDocument fDocument;
        private iGPrintGridAlignment fGridAlignment = cDefaultGridAlignment;
        private iGPrintOrder fPrintOrder = cDefaultPrintOrder;
        private iGPrintGridHeader fPrintGridHeader = cDefaultPrintGridHeader;
        private iGPrintingStyle fPrintingStyle = cDefaultPrintingStyle;
        private iGPrintingOptions fPrintingOptions = cDefaultPrintingOptions;
        private iGPrintCellControls fPrintCellControls = cDefaultPrintCellControls;
        private bool fForceExpandGroups = cDefaultForceExpandGroups;
        private Color fGridLineColor = Color.Empty;
        private Color fGroupBoxColHdrBorderColor = Color.Empty;
        private Color fOutlineColor = Color.Empty;
        private iGPrintGroupBox fPrintGroupBox = cDefaultPrintGroupBox;
        private iGFitColsOnPage fFitColsOnPage = cDefaultFitColsOnPage;
        private bool fPrintRowHeader = cDefaultPrintRowHeader;
        private readonly iGPageBand fPageHeader = new iGPageBand(new iGIndent(0, 0, 0, 10));
        private readonly iGPageBand fPageFooter = new iGPageBand(new iGIndent(0, 10, 0, 0));
        private readonly iGPageBand fDocumentHeader = new iGPageBand(new iGIndent(0, 0, 0, 10));
        private readonly iGPageBand fDocumentFooter = new iGPageBand(new iGIndent(0, 10, 0, 0));
        private readonly iGPrintPreviewSettings fPrintPreviewSettings = new iGPrintPreviewSettings();
        private readonly iGUIStrings fUIStrings = new iGUIStrings();

        // The grid of the current print or preview (Grid, or the grid passed to a method), the
        // pages laid out when the print job begins and the next page to print.
        private iGrid fGridToPrint;
        private iGPrintLayout fLayout;
        private int fNextPageIndex;
        private int fLastPageIndex;

        // Constructors
        /// <summary>
        /// Creates a print manager with no grid.
        /// </summary>
        public iGPrintManager()
        {
        }

        /// <summary>
        /// Creates a print manager and adds it to the container.
        /// </summary>
        public iGPrintManager(IContainer container) : this()
        {
            if (container != null)
                container.Add(this);
        }

        #region Properties

        /// <summary>
        /// Gets or sets the grid to print.
        /// </summary>
        [
        Category(iGPropertyCategories.cGrid),
        Description(iGPropertyDescriptions.cGrid),
        DefaultValue(null)
        ]
        public iGrid Grid
        {
            get { return fGrid; }
            set { fGrid = value; }
        }

        /// <summary>
        /// Gets the document through which the grid is printed; its page and printer settings
        /// (margins, orientation, document name, printer) apply to the output.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public PrintDocument Document
        {
            get
            {
                if (fDocument == null)
                    fDocument = new iGPrintDocument(this);
                return fDocument;
            }
        }

        /// <summary>
        /// Gets whether the page margins of the document lie within the printable area of its
        /// printer.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool IsDocInPrintableArea
        {
            get { return GetIsDocInPrintableArea(Document); }
        }

        /// <summary>
        /// Gets or sets the horizontal alignment of the grid on paper.
        /// </summary>
        [
        Category(iGPropertyCategories.cAppearance),
        Description(iGPropertyDescriptions.cGridAlignment),
        DefaultValue(cDefaultGridAlignment)
        ]
        public iGPrintGridAlignment GridAlignment
        {
            get { return fGridAlignment; }
            set { fGridAlignment = value; }
        }

        /// <summary>
        /// Gets or sets the order the pages are printed in.
        /// </summary>
        [
        Category(iGPropertyCategories.cBehavior),
        Description(iGPropertyDescriptions.cPrintOrder),
        DefaultValue(cDefaultPrintOrder)
        ]
        public iGPrintOrder PrintOrder
        {
            get { return fPrintOrder; }
            set { fPrintOrder = value; }
        }

        /// <summary>
        /// Gets the header printed at the top of every page.
        /// </summary>
        [
        Category(iGPropertyCategories.cDocumentSections),
        Description(iGPropertyDescriptions.cPageHeader),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Content)
        ]
        public iGPageBand PageHeader
        {
            get { return fPageHeader; }
        }

        /// <summary>
        /// Gets the footer printed at the bottom of every page.
        /// </summary>
        [
        Category(iGPropertyCategories.cDocumentSections),
        Description(iGPropertyDescriptions.cPageFooter),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Content)
        ]
        public iGPageBand PageFooter
        {
            get { return fPageFooter; }
        }

        /// <summary>
        /// Gets the band printed on the first page above the grid and under the page header.
        /// </summary>
        [
        Category(iGPropertyCategories.cDocumentSections),
        Description(iGPropertyDescriptions.cDocumentHeader),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Content)
        ]
        public iGPageBand DocumentHeader
        {
            get { return fDocumentHeader; }
        }

        /// <summary>
        /// Gets the band printed on the last page under the grid.
        /// </summary>
        [
        Category(iGPropertyCategories.cDocumentSections),
        Description(iGPropertyDescriptions.cDocumentFooter),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Content)
        ]
        public iGPageBand DocumentFooter
        {
            get { return fDocumentFooter; }
        }

        /// <summary>
        /// Gets or sets when the grid header (column headers and the corner of the row header) is
        /// printed.
        /// </summary>
        [
        Category(iGPropertyCategories.cAppearance),
        Description(iGPropertyDescriptions.cPrintGridHeader),
        DefaultValue(cDefaultPrintGridHeader)
        ]
        public iGPrintGridHeader PrintGridHeader
        {
            get { return fPrintGridHeader; }
            set { fPrintGridHeader = value; }
        }

        /// <summary>
        /// Gets or sets which parts of the grid are printed with backgrounds and system styles.
        /// Setting it makes the printing style Custom.
        /// </summary>
        [
        Category(iGPropertyCategories.cAppearance),
        Description(iGPropertyDescriptions.cPrintingOptions),
        DefaultValue(cDefaultPrintingOptions),
        RefreshProperties(RefreshProperties.All)
        ]
        public iGPrintingOptions PrintingOptions
        {
            get { return fPrintingOptions; }
            set
            {
                fPrintingOptions = value;
                fPrintingStyle = iGPrintingStyle.Custom;
            }
        }

        /// <summary>
        /// Gets or sets which cell controls are printed. Setting it makes the printing style
        /// Custom.
        /// </summary>
        [
        Category(iGPropertyCategories.cAppearance),
        Description(iGPropertyDescriptions.cPrintCellControls),
        DefaultValue(cDefaultPrintCellControls),
        RefreshProperties(RefreshProperties.All)
        ]
        public iGPrintCellControls PrintCellControls
        {
            get { return fPrintCellControls; }
            set
            {
                fPrintCellControls = value;
                fPrintingStyle = iGPrintingStyle.Custom;
            }
        }

        /// <summary>
        /// Gets or sets how the grid appears on paper: the plain and screen views set
        /// PrintingOptions and PrintCellControls; Custom keeps them.
        /// </summary>
        [
        Category(iGPropertyCategories.cAppearance),
        Description(iGPropertyDescriptions.cPrintingStyle),
        DefaultValue(cDefaultPrintingStyle),
        RefreshProperties(RefreshProperties.All)
        ]
        public iGPrintingStyle PrintingStyle
        {
            get { return fPrintingStyle; }
            set
            {
                switch (value)
                {
                    case iGPrintingStyle.PlainView:
                        fPrintingOptions = cPlainViewPrintingOptions;
                        fPrintCellControls = cPlainViewPrintCellControls;
                        break;
                    case iGPrintingStyle.ScreenView:
                        fPrintingOptions = iGPrintingOptions.All;
                        fPrintCellControls = iGPrintCellControls.All;
                        break;
                }
                fPrintingStyle = value;
            }
        }

        /// <summary>
        /// Gets or sets whether all the groups are printed expanded rather than in their on-screen
        /// state.
        /// </summary>
        [
        Category(iGPropertyCategories.cBehavior),
        Description(iGPropertyDescriptions.cForceExpandGroups),
        DefaultValue(cDefaultForceExpandGroups)
        ]
        public bool ForceExpandGroups
        {
            get { return fForceExpandGroups; }
            set { fForceExpandGroups = value; }
        }

        /// <summary>
        /// Gets or sets the color of all the grid lines; Empty prints them in the grid's colors.
        /// </summary>
        [
        Category(iGPropertyCategories.cAppearance),
        Description(iGPropertyDescriptions.cGridLineColor)
        ]
        public Color GridLineColor
        {
            get { return fGridLineColor; }
            set { fGridLineColor = value; }
        }

        /// <summary>
        /// Gets or sets the color of the borders around the column headers in the group box; Empty
        /// prints them in the grid's color.
        /// </summary>
        [
        Category(iGPropertyCategories.cAppearance),
        Description(iGPropertyDescriptions.cGroupBoxColHdrBorderColor)
        ]
        public Color GroupBoxColHdrBorderColor
        {
            get { return fGroupBoxColHdrBorderColor; }
            set { fGroupBoxColHdrBorderColor = value; }
        }

        /// <summary>
        /// Gets or sets the color of the one-point line around the grid; Empty draws no line.
        /// </summary>
        [
        Category(iGPropertyCategories.cAppearance),
        Description(iGPropertyDescriptions.cOutlineColor)
        ]
        public Color OutlineColor
        {
            get { return fOutlineColor; }
            set { fOutlineColor = value; }
        }

        /// <summary>
        /// Gets or sets whether and where the group box is printed.
        /// </summary>
        [
        Category(iGPropertyCategories.cAppearance),
        Description(iGPropertyDescriptions.cPrintGroupBox),
        DefaultValue(cDefaultPrintGroupBox)
        ]
        public iGPrintGroupBox PrintGroupBox
        {
            get { return fPrintGroupBox; }
            set { fPrintGroupBox = value; }
        }

        /// <summary>
        /// Gets or sets how the output is fitted to place all the columns on one page width.
        /// </summary>
        [
        Category(iGPropertyCategories.cBehavior),
        Description(iGPropertyDescriptions.cFitColsOnPage),
        DefaultValue(cDefaultFitColsOnPage)
        ]
        public iGFitColsOnPage FitColsOnPage
        {
            get { return fFitColsOnPage; }
            set { fFitColsOnPage = value; }
        }

        /// <summary>
        /// Gets or sets whether the row header is printed.
        /// </summary>
        [
        Category(iGPropertyCategories.cAppearance),
        Description(iGPropertyDescriptions.cPrintRowHeader),
        DefaultValue(cDefaultPrintRowHeader)
        ]
        public bool PrintRowHeader
        {
            get { return fPrintRowHeader; }
            set { fPrintRowHeader = value; }
        }

        /// <summary>
        /// Gets the initial settings of the print preview window.
        /// </summary>
        [
        Category(iGPropertyCategories.cUserInterface),
        Description(iGPropertyDescriptions.cPrintPreviewSettings),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Content)
        ]
        public iGPrintPreviewSettings PrintPreviewSettings
        {
            get { return fPrintPreviewSettings; }
        }

        /// <summary>
        /// Gets the strings used in the user interface.
        /// </summary>
        [
        Category(iGPropertyCategories.cUserInterface),
        Description(iGPropertyDescriptions.cUIStrings),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Content)
        ]
        public iGUIStrings UIStrings
        {
            get { return fUIStrings; }
        }

        private bool ShouldSerializeGridLineColor()
        {
            return !fGridLineColor.IsEmpty;
        }

        private void ResetGridLineColor()
        {
            fGridLineColor = Color.Empty;
        }

        private bool ShouldSerializeGroupBoxColHdrBorderColor()
        {
            return !fGroupBoxColHdrBorderColor.IsEmpty;
        }

        private void ResetGroupBoxColHdrBorderColor()
        {
            fGroupBoxColHdrBorderColor = Color.Empty;
        }

        private bool ShouldSerializeOutlineColor()
        {
            return !fOutlineColor.IsEmpty;
        }

        private void ResetOutlineColor()
        {
            fOutlineColor = Color.Empty;
        }

        private bool ShouldSerializePageHeader()
        {
            return iGInternalInfrastructure.IsComplexPropertyModified(fPageHeader);
        }

        private bool ShouldSerializePageFooter()
        {
            return iGInternalInfrastructure.IsComplexPropertyModified(fPageFooter);
        }

        private bool ShouldSerializeDocumentHeader()
        {
            return iGInternalInfrastructure.IsComplexPropertyModified(fDocumentHeader);
        }

        private bool ShouldSerializeDocumentFooter()
        {
            return iGInternalInfrastructure.IsComplexPropertyModified(fDocumentFooter);
        }

        private bool ShouldSerializePrintPreviewSettings()
        {
            return iGInternalInfrastructure.IsComplexPropertyModified(fPrintPreviewSettings);
        }

        private bool ShouldSerializeUIStrings()
        {
            return iGInternalInfrastructure.IsComplexPropertyModified(fUIStrings);
        }

        #endregion

        #region Events

        /// <summary>Occurs when the bounds of the page header band are requested.</summary>
        [Category(iGEventCategories.cCustomDrawing), Description(iGEventDescriptions.cCustomDrawPageHeaderGetBounds)]
        public event iGCustomDrawPageBandGetBoundsEventHandler CustomDrawPageHeaderGetBounds;

        /// <summary>Occurs before the page header band is drawn.</summary>
        [Category(iGEventCategories.cCustomDrawing), Description(iGEventDescriptions.cCustomDrawPageHeader)]
        public event iGCustomDrawPageBandEventHandler CustomDrawPageHeader;

        /// <summary>Occurs when the bounds of the page footer band are requested.</summary>
        [Category(iGEventCategories.cCustomDrawing), Description(iGEventDescriptions.cCustomDrawPageFooterGetBounds)]
        public event iGCustomDrawPageBandGetBoundsEventHandler CustomDrawPageFooterGetBounds;

        /// <summary>Occurs before the page footer band is drawn.</summary>
        [Category(iGEventCategories.cCustomDrawing), Description(iGEventDescriptions.cCustomDrawPageFooter)]
        public event iGCustomDrawPageBandEventHandler CustomDrawPageFooter;

        /// <summary>Occurs when the bounds of the document header band are requested.</summary>
        [Category(iGEventCategories.cCustomDrawing), Description(iGEventDescriptions.cCustomDrawDocumentHeaderGetBounds)]
        public event iGCustomDrawPageBandGetBoundsEventHandler CustomDrawDocumentHeaderGetBounds;

        /// <summary>Occurs before the document header band is drawn.</summary>
        [Category(iGEventCategories.cCustomDrawing), Description(iGEventDescriptions.cCustomDrawDocumentHeader)]
        public event iGCustomDrawPageBandEventHandler CustomDrawDocumentHeader;

        /// <summary>Occurs when the bounds of the document footer band are requested.</summary>
        [Category(iGEventCategories.cCustomDrawing), Description(iGEventDescriptions.cCustomDrawDocumentFooterGetBounds)]
        public event iGCustomDrawPageBandGetBoundsEventHandler CustomDrawDocumentFooterGetBounds;

        /// <summary>Occurs before the document footer band is drawn.</summary>
        [Category(iGEventCategories.cCustomDrawing), Description(iGEventDescriptions.cCustomDrawDocumentFooter)]
        public event iGCustomDrawPageBandEventHandler CustomDrawDocumentFooter;

        /// <summary>Occurs before a column is laid out and lets a handler leave it out.</summary>
        [Category(iGEventCategories.cDataPlacement), Description(iGEventDescriptions.cDataPlacementFilterCol)]
        public event iGFilterColEventHandler FilterCol;

        /// <summary>Occurs before a row is laid out and lets a handler leave it out.</summary>
        [Category(iGEventCategories.cDataPlacement), Description(iGEventDescriptions.cDataPlacementFilterRow)]
        public event iGFilterRowEventHandler FilterRow;

        /// <summary>Occurs before a row is placed on a page and lets a handler start a new page with it.</summary>
        [Category(iGEventCategories.cDataPlacement), Description(iGEventDescriptions.cDataPlacementRequestPageBreak)]
        public event iGRequestPageBreakEventHandler RequestPageBreak;

        /// <summary>Occurs after a row has been printed on a page.</summary>
        [Category(iGEventCategories.cPrinting), Description(iGEventDescriptions.cPrintingRowPrinted)]
        public event iGRowPrintedEventHandler RowPrinted;

        internal void OnCustomDrawBandGetBounds(iGPrintBandKind kind, iGCustomDrawPageBandGetBoundsEventArgs e)
        {
            iGCustomDrawPageBandGetBoundsEventHandler handler;
            switch (kind)
            {
                case iGPrintBandKind.PageHeader: handler = CustomDrawPageHeaderGetBounds; break;
                case iGPrintBandKind.PageFooter: handler = CustomDrawPageFooterGetBounds; break;
                case iGPrintBandKind.DocumentHeader: handler = CustomDrawDocumentHeaderGetBounds; break;
                default: handler = CustomDrawDocumentFooterGetBounds; break;
            }
            if (handler != null)
                handler(this, e);
        }

        internal void OnCustomDrawBand(iGPrintBandKind kind, iGCustomDrawPageBandEventArgs e)
        {
            iGCustomDrawPageBandEventHandler handler;
            switch (kind)
            {
                case iGPrintBandKind.PageHeader: handler = CustomDrawPageHeader; break;
                case iGPrintBandKind.PageFooter: handler = CustomDrawPageFooter; break;
                case iGPrintBandKind.DocumentHeader: handler = CustomDrawDocumentHeader; break;
                default: handler = CustomDrawDocumentFooter; break;
            }
            if (handler != null)
                handler(this, e);
        }

        internal void OnFilterCol(iGFilterColEventArgs e)
        {
            iGFilterColEventHandler handler = FilterCol;
            if (handler != null)
                handler(this, e);
        }

        internal void OnFilterRow(iGFilterRowEventArgs e)
        {
            iGFilterRowEventHandler handler = FilterRow;
            if (handler != null)
                handler(this, e);
        }

        internal void OnRequestPageBreak(iGRequestPageBreakEventArgs e)
        {
            iGRequestPageBreakEventHandler handler = RequestPageBreak;
            if (handler != null)
                handler(this, e);
        }

        internal void OnRowPrinted(iGRowPrintedEventArgs e)
        {
            iGRowPrintedEventHandler handler = RowPrinted;
            if (handler != null)
                handler(this, e);
        }

        #endregion

        #region Public methods

        /// <summary>
        /// Prints Grid on the printer of the document.
        /// </summary>
        public void Print()
        {
            Print(fGrid);
        }

        /// <summary>
        /// Prints the grid on the printer of the document.
        /// </summary>
        public void Print(iGrid grid)
        {
            RunWithGrid(grid, delegate
            {
                ResetPreviewController(Document);
                Document.Print();
            });
        }

        /// <summary>
        /// Shows Grid in the print preview window.
        /// </summary>
        public void PrintPreview()
        {
            PrintPreview(fGrid);
        }

        /// <summary>
        /// Shows the grid in the print preview window, from which it can be printed.
        /// </summary>
        public void PrintPreview(iGrid grid)
        {
            RunWithGrid(grid, delegate
            {
                ResetPreviewController(Document);
                try
                {
                    using (iGPrintPreviewDialog dialog = new iGPrintPreviewDialog(Document, CalcPageCount, fPrintPreviewSettings, fUIStrings))
                    {
                        dialog.ShowDialog();
                    }
                }
                finally
                {
                    ResetPreviewController(Document);
                }
            });
        }

        /// <summary>
        /// Mono's PrintPreviewControl leaves its preview controller on the document and renders
        /// through one it finds there, so a later print or preview would go to an old preview.
        /// Mono's PrintDialog leaves a controller with a status dialog there, through which a
        /// preview would print. Either controller left on the document is replaced by a standard
        /// one.
        /// </summary>
        internal static void ResetPreviewController(PrintDocument document)
        {
            if (document.PrintController != null &&
                (document.PrintController.IsPreview || document.PrintController is PrintControllerWithStatusDialog))
                document.PrintController = new StandardPrintController();
        }

        /// <summary>
        /// Returns the number of pages Grid (or the grid being previewed) takes with the current
        /// settings.
        /// </summary>
        public int CalcPageCount()
        {
            return CalcPageCount(fGridToPrint != null ? fGridToPrint : fGrid);
        }

        /// <summary>
        /// Returns the number of pages the grid takes with the current settings.
        /// </summary>
        public int CalcPageCount(iGrid grid)
        {
            int pageCount = 0;
            RunWithGrid(grid, delegate
            {
                pageCount = CreateLayout(Document.DefaultPageSettings).PageCount;
            });
            return pageCount;
        }

        /// <summary>
        /// Shows the page setup dialog for the document.
        /// </summary>
        public DialogResult PageSetup()
        {
            return PageSetup(Document);
        }

        /// <summary>
        /// Shows the page setup dialog for a document; the margins it returns are in hundredths of
        /// an inch whatever the measurement system.
        /// </summary>
        public static DialogResult PageSetup(PrintDocument document)
        {
            if (document == null)
                throw new ArgumentNullException("document");
            using (PageSetupDialog dialog = new PageSetupDialog())
            {
                dialog.Document = document;
                dialog.EnableMetric = true;
                return dialog.ShowDialog();
            }
        }

        /// <summary>
        /// Returns whether the page margins of a document lie within the printable area of its
        /// printer.
        /// </summary>
        public static bool GetIsDocInPrintableArea(PrintDocument document)
        {
            if (document == null)
                throw new ArgumentNullException("document");
            PageSettings pageSettings = document.DefaultPageSettings;
            Rectangle marginBounds = GetMarginBounds(pageSettings);
            RectangleF printableArea = pageSettings.PrintableArea;
            // A printer that reports no printable area (Mono reports none) sets no limits.
            if (printableArea.Width <= 0 || printableArea.Height <= 0)
                return true;
            // PrintableArea is given for portrait paper.
            if (pageSettings.Landscape)
                printableArea = new RectangleF(printableArea.Y, printableArea.X, printableArea.Height, printableArea.Width);
            return marginBounds.Left >= Math.Floor(printableArea.Left) && marginBounds.Top >= Math.Floor(printableArea.Top) &&
                marginBounds.Right <= Math.Ceiling(printableArea.Right) && marginBounds.Bottom <= Math.Ceiling(printableArea.Bottom);
        }

        /// <summary>
        /// Sets the pages a print dialog offers for a document of the given page count and keeps
        /// the chosen range within them.
        /// </summary>
        public static void SetupPrintRanges(PrintDocument document, int pageCount)
        {
            if (document == null)
                throw new ArgumentNullException("document");
            PrinterSettings settings = document.PrinterSettings;
            int maxPage = Math.Max(pageCount, 1);
            settings.MinimumPage = 1;
            settings.MaximumPage = maxPage;
            if (settings.FromPage < 1 || settings.FromPage > maxPage)
                settings.FromPage = 1;
            if (settings.ToPage < settings.FromPage || settings.ToPage > maxPage)
                settings.ToPage = maxPage;
        }

        #endregion

        #region Printing

        /// <summary>
        /// Lays the pages out when the document begins printing (or rendering a preview).
        /// </summary>
        internal void PrintDocumentOnBeginPrint(PrintEventArgs e)
        {
            fLayout = CreateLayout(fDocument.DefaultPageSettings);

            // A page range chosen in the print dialog applies to printing, not to the preview.
            fNextPageIndex = 0;
            fLastPageIndex = fLayout.PageCount - 1;
            PrinterSettings printerSettings = fDocument.PrinterSettings;
            bool isPreview = fDocument.PrintController != null && fDocument.PrintController.IsPreview;
            if (!isPreview && printerSettings.PrintRange == PrintRange.SomePages)
            {
                fNextPageIndex = Math.Max(printerSettings.FromPage, 1) - 1;
                fLastPageIndex = Math.Min(printerSettings.ToPage, fLayout.PageCount) - 1;
            }
        }

        /// <summary>
        /// Draws the next page of the layout and reports whether more pages follow.
        /// </summary>
        internal void PrintDocumentOnPrintPage(PrintPageEventArgs e)
        {
            if (fLayout == null || fNextPageIndex > fLastPageIndex)
            {
                e.HasMorePages = false;
                return;
            }
            Graphics g = e.Graphics;
            GraphicsState state = g.Save();
            try
            {
                // A printer's graphics starts at the printable area; the margins are measured from
                // the paper edge.
                if (fDocument.PrintController != null && !fDocument.PrintController.IsPreview && !fDocument.OriginAtMargins)
                {
                    g.TranslateTransform(-e.PageSettings.HardMarginX, -e.PageSettings.HardMarginY);
                }
                fLayout.DrawPage(g, fNextPageIndex, e.MarginBounds);
            }
            finally
            {
                g.Restore(state);
            }
            fNextPageIndex++;
            e.HasMorePages = fNextPageIndex <= fLastPageIndex;
        }

        internal void PrintDocumentOnEndPrint(PrintEventArgs e)
        {
            fLayout = null;
        }

        internal iGPrintLayout CreateLayout(PageSettings pageSettings)
        {
            iGrid grid = fGridToPrint != null ? fGridToPrint : fGrid;
            if (grid == null)
                throw new InvalidOperationException(iGExceptionMessages.cGridIsNotSpecifiedExceptionMessage);
            return new iGPrintLayout(this, grid, GetMarginBounds(pageSettings));
        }

        /// <summary>
        /// The page area inside the margins, in hundredths of an inch from the paper edge, as
        /// PrintPageEventArgs.MarginBounds gives it.
        /// </summary>
        private static Rectangle GetMarginBounds(PageSettings pageSettings)
        {
            // The paper size turned for landscape is the page size; Mono's PageSettings.Bounds
            // gives the margin bounds instead, so it is not used.
            PaperSize paperSize = pageSettings.PaperSize;
            bool landscape = pageSettings.Landscape;
            int width = landscape ? paperSize.Height : paperSize.Width;
            int height = landscape ? paperSize.Width : paperSize.Height;
            Margins margins = pageSettings.Margins;
            return new Rectangle(margins.Left, margins.Top,
                width - margins.Left - margins.Right, height - margins.Top - margins.Bottom);
        }

        /// <summary>
        /// Runs an action with the grid to print; the grid passed to a method applies to that
        /// call only.
        /// </summary>
        private void RunWithGrid(iGrid grid, Action action)
        {
            if (grid == null)
                throw new InvalidOperationException(iGExceptionMessages.cGridIsNotSpecifiedExceptionMessage);
            iGrid oldGrid = fGridToPrint;
            fGridToPrint = grid;
            try
            {
                action();
            }
            finally
            {
                fGridToPrint = oldGrid;
            }
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && fDocument != null)
            {
                fDocument.Dispose();
                fDocument = null;
            }
            base.Dispose(disposing);
        }
    }
}
