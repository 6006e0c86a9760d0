using System.ComponentModel;

namespace EvteRio.Windows.iGridLib.Printing
{
    /// <summary>
    /// Allows you to specify standard strings used in the print preview window.
    /// </summary>
    public sealed class iGUIStringsPrintPreview
    {
        // Default values
        private const string cDefaultCaption = "Print Preview";
        /// <summary>
        /// Each default below must stay equal to the DefaultValue attribute of its property, or the
        /// designer would treat unchanged strings as modified and write them out.
        /// </summary>
        private const string cDefaultPrintButtonTip = "Print";
        private const string cDefaultPrintDialogButtonTip = "Print...";
        private const string cDefaultPageSetupButtonTip = "Page setup...";
        private const string cDefaultZoomInButtonTip = "Zoom in";
        private const string cDefaultZoomOutButtonTip = "Zoom out";
        private const string cDefaultZoomDropDownButtonTip = "Zoom";
        /// <summary>
        /// This is text for a menu item, not a tooltip, and goes with the Auto member of
        /// iGPrintPreviewZoom.
        /// </summary>
        private const string cDefaultZoomAutoMenuItemText = "Auto";
        /// <summary>
        /// The view buttons cover one, two, three, four and six pages; there is no five-page
        /// button.
        /// </summary>
        private const string cDefaultViewPages1ButtonTip = "One page";
        private const string cDefaultViewPages2ButtonTip = "Two pages";
        private const string cDefaultViewPages3ButtonTip = "Three pages";
        private const string cDefaultViewPages4ButtonTip = "Four pages";
        private const string cDefaultViewPages6ButtonTip = "Six pages";
        private const string cDefaultFirstPageButtonTip = "First page";
        private const string cDefaultPreviousPageButtonTip = "Previous page";
        private const string cDefaultNextPageButtonTip = "Next page";
        private const string cDefaultLastPageButtonTip = "Last page";
        /// <summary>
        /// The Page label, the current page box and the Of label are read together as a phrase such
        /// as "Page 3 of 12", so a translation should keep them in that order.
        /// </summary>
        private const string cDefaultPageLabelText = "Page";
        private const string cDefaultCurrentPageTextBoxTip = "Current page";
        /// <summary>
        /// The default "of" is the word between the current page number and the page count.
        /// </summary>
        private const string cDefaultOfPagesLabelText = "of";

        // Data
        private string fCaption = cDefaultCaption;
        /// <summary>
        /// Each field starts at its default constant, so a new instance holds the default strings
        /// without any constructor code.
        /// </summary>
        private string fPrintButtonTip = cDefaultPrintButtonTip;
        private string fPrintDialogButtonTip = cDefaultPrintDialogButtonTip;
        private string fPageSetupButtonTip = cDefaultPageSetupButtonTip;
        private string fZoomInButtonTip = cDefaultZoomInButtonTip;
        private string fZoomOutButtonTip = cDefaultZoomOutButtonTip;
        private string fZoomDropDownButtonTip = cDefaultZoomDropDownButtonTip;
        private string fZoomAutoMenuItemText = cDefaultZoomAutoMenuItemText;
        private string fViewPages1ButtonTip = cDefaultViewPages1ButtonTip;
        private string fViewPages2ButtonTip = cDefaultViewPages2ButtonTip;
        private string fViewPages3ButtonTip = cDefaultViewPages3ButtonTip;
        private string fViewPages4ButtonTip = cDefaultViewPages4ButtonTip;
        private string fViewPages6ButtonTip = cDefaultViewPages6ButtonTip;
        private string fFirstPageButtonTip = cDefaultFirstPageButtonTip;
        private string fPreviousPageButtonTip = cDefaultPreviousPageButtonTip;
        private string fNextPageButtonTip = cDefaultNextPageButtonTip;
        private string fLastPageButtonTip = cDefaultLastPageButtonTip;
        private string fPageLabelText = cDefaultPageLabelText;
        private string fCurrentPageTextBoxTip = cDefaultCurrentPageTextBoxTip;
        private string fOfPagesLabelText = cDefaultOfPagesLabelText;

        // Constructor
        internal iGUIStringsPrintPreview()
        {
        }

        // Properties
        /// <summary>
        /// Gets or sets the caption of the print preview window.
        /// </summary>
        [
        Description("The text displayed in the print preview window caption."),
        DefaultValue(cDefaultCaption),
        RefreshProperties(RefreshProperties.Repaint)
        ]
        public string Caption
        {
            // The getters return whatever was last assigned, including null or an empty string.
            get
            {
                return (fCaption);
            }
            // Null and empty strings are stored unchanged; nothing here replaces them with the
            // default.
            set
            {
                fCaption = value;
            }
        }

        /// <summary>
        /// Gets or sets the tooltip text of the Print button.
        /// </summary>
        [
        Description("The Print button tooltip text."),
        DefaultValue(cDefaultPrintButtonTip),
        RefreshProperties(RefreshProperties.Repaint)
        ]
        public string PrintButtonTip
        {
            get
            {
                return (fPrintButtonTip);
            }
            // The Print button and the Print Dialog button have separate tips; by the defaults,
            // the dialog one ends in an ellipsis because it opens a dialog.
            set
            {
                fPrintButtonTip = value;
            }
        }

        /// <summary>
        /// Gets or sets the tooltip text of the Print Dialog button.
        /// </summary>
        [
        Description("The Print Dialog button tooltip text."),
        DefaultValue(cDefaultPrintDialogButtonTip),
        RefreshProperties(RefreshProperties.Repaint)
        ]
        public string PrintDialogButtonTip
        {
            get
            {
                return (fPrintDialogButtonTip);
            }
            set
            {
                fPrintDialogButtonTip = value;
            }
        }

        /// <summary>
        /// Gets or sets the tooltip text of the Page Setup button.
        /// </summary>
        [
        Description("The Page Setup button tooltip text."),
        DefaultValue(cDefaultPageSetupButtonTip),
        RefreshProperties(RefreshProperties.Repaint)
        ]
        public string PageSetupButtonTip
        {
            get
            {
                return (fPageSetupButtonTip);
            }
            // RefreshProperties.Repaint on these properties makes the property grid repaint after
            // a change without reloading the property list.
            set
            {
                fPageSetupButtonTip = value;
            }
        }

        /// <summary>
        /// Gets or sets the tooltip text of the Zoom in button.
        /// </summary>
        [
        Description("The Zoom in button tooltip text."),
        DefaultValue(cDefaultZoomInButtonTip),
        RefreshProperties(RefreshProperties.Repaint)
        ]
        public string ZoomInButtonTip
        {
            get
            {
                return (fZoomInButtonTip);
            }
            set
            {
                fZoomInButtonTip = value;
            }
        }

        /// <summary>
        /// Gets or sets the tooltip text of the Zoom out button.
        /// </summary>
        [
        Description("The Zoom out button tooltip text."),
        DefaultValue(cDefaultZoomOutButtonTip),
        RefreshProperties(RefreshProperties.Repaint)
        ]
        public string ZoomOutButtonTip
        {
            get
            {
                return (fZoomOutButtonTip);
            }
            set
            {
                fZoomOutButtonTip = value;
            }
        }

        /// <summary>
        /// Gets or sets the tooltip text of the Zoom drop-down button.
        /// </summary>
        [
        Description("The Zoom drop-down button tooltip text."),
        DefaultValue(cDefaultZoomDropDownButtonTip),
        RefreshProperties(RefreshProperties.Repaint)
        ]
        public string ZoomDropDownButtonTip
        {
            get
            {
                return (fZoomDropDownButtonTip);
            }
            set
            {
                fZoomDropDownButtonTip = value;
            }
        }

        /// <summary>
        /// Gets or sets the item text of the Zoom Auto menu item.
        /// </summary>
        [
        Description("The Zoom Auto menu item text."),
        DefaultValue(cDefaultZoomAutoMenuItemText),
        RefreshProperties(RefreshProperties.Repaint)
        ]
        public string ZoomAutoMenuItemText
        {
            get
            {
                return (fZoomAutoMenuItemText);
            }
            // This text is also what appears for the Auto zoom item, so it should still make sense
            // when read in the zoom list.
            set
            {
                fZoomAutoMenuItemText = value;
            }
        }

        /// <summary>
        /// Gets or sets the tooltip text of the View One Page button.
        /// </summary>
        [
        Description("The View One Page button tooltip text."),
        DefaultValue(cDefaultViewPages1ButtonTip),
        RefreshProperties(RefreshProperties.Repaint)
        ]
        public string ViewPages1ButtonTip
        {
            get
            {
                return (fViewPages1ButtonTip);
            }
            set
            {
                fViewPages1ButtonTip = value;
            }
        }

        /// <summary>
        /// Gets or sets the tooltip text of the View Two Pages button.
        /// </summary>
        [
        Description("The View Two Pages button tooltip text."),
        DefaultValue(cDefaultViewPages2ButtonTip),
        RefreshProperties(RefreshProperties.Repaint)
        ]
        public string ViewPages2ButtonTip
        {
            get
            {
                return (fViewPages2ButtonTip);
            }
            set
            {
                fViewPages2ButtonTip = value;
            }
        }

        /// <summary>
        /// Gets or sets the tooltip text of the View Three Pages button.
        /// </summary>
        [
        Description("The View Three Pages button tooltip text."),
        DefaultValue(cDefaultViewPages3ButtonTip),
        RefreshProperties(RefreshProperties.Repaint)
        ]
        public string ViewPages3ButtonTip
        {
            get
            {
                return (fViewPages3ButtonTip);
            }
            set
            {
                fViewPages3ButtonTip = value;
            }
        }

        /// <summary>
        /// Gets or sets the tooltip text of the View Four Pages button.
        /// </summary>
        [
        Description("The View Four Pages button tooltip text."),
        DefaultValue(cDefaultViewPages4ButtonTip),
        RefreshProperties(RefreshProperties.Repaint)
        ]
        public string ViewPages4ButtonTip
        {
            get
            {
                return (fViewPages4ButtonTip);
            }
            set
            {
                fViewPages4ButtonTip = value;
            }
        }

        /// <summary>
        /// Gets or sets the tooltip text of the View Six Pages button.
        /// </summary>
        [
        Description("The View Six Pages button tooltip text."),
        DefaultValue(cDefaultViewPages6ButtonTip),
        RefreshProperties(RefreshProperties.Repaint)
        ]
        public string ViewPages6ButtonTip
        {
            get
            {
                return (fViewPages6ButtonTip);
            }
            set
            {
                fViewPages6ButtonTip = value;
            }
        }

        /// <summary>
        /// Gets or sets the tooltip text of the First Page button.
        /// </summary>
        [
        Description("The First Page button tooltip text."),
        DefaultValue(cDefaultFirstPageButtonTip),
        RefreshProperties(RefreshProperties.Repaint)
        ]
        public string FirstPageButtonTip
        {
            get
            {
                return (fFirstPageButtonTip);
            }
            set
            {
                fFirstPageButtonTip = value;
            }
        }

        /// <summary>
        /// Gets or sets the tooltip text of the Previous Page button.
        /// </summary>
        [
        Description("The Previous Page button tooltip text."),
        DefaultValue(cDefaultPreviousPageButtonTip),
        RefreshProperties(RefreshProperties.Repaint)
        ]
        public string PreviousPageButtonTip
        {
            get
            {
                return (fPreviousPageButtonTip);
            }
            set
            {
                fPreviousPageButtonTip = value;
            }
        }

        /// <summary>
        /// Gets or sets the tooltip text of the Next Page button.
        /// </summary>
        [
        Description("The Next Page button tooltip text."),
        DefaultValue(cDefaultNextPageButtonTip),
        RefreshProperties(RefreshProperties.Repaint)
        ]
        public string NextPageButtonTip
        {
            get
            {
                return (fNextPageButtonTip);
            }
            set
            {
                fNextPageButtonTip = value;
            }
        }

        /// <summary>
        /// Gets or sets the tooltip text of the Last Page button.
        /// </summary>
        [
        Description("The Last Page button tooltip text."),
        DefaultValue(cDefaultLastPageButtonTip),
        RefreshProperties(RefreshProperties.Repaint)
        ]
        public string LastPageButtonTip
        {
            get
            {
                return (fLastPageButtonTip);
            }
            set
            {
                fLastPageButtonTip = value;
            }
        }

        /// <summary>
        /// Gets or sets the text of the Page label.
        /// </summary>
        [
        Description("The Page label text."),
        DefaultValue(cDefaultPageLabelText),
        RefreshProperties(RefreshProperties.Repaint)
        ]
        public string PageLabelText
        {
            get
            {
                return (fPageLabelText);
            }
            set
            {
                fPageLabelText = value;
            }
        }

        /// <summary>
        /// Gets or sets the tooltip text of the Current Page textbox.
        /// </summary>
        [
        Description("The Current Page textbox tooltip text."),
        DefaultValue(cDefaultCurrentPageTextBoxTip),
        RefreshProperties(RefreshProperties.Repaint)
        ]
        public string CurrentPageTextBoxTip
        {
            get
            {
                return (fCurrentPageTextBoxTip);
            }
            set
            {
                fCurrentPageTextBoxTip = value;
            }
        }

        /// <summary>
        /// Gets or sets the text of the Of Pages label.
        /// </summary>
        [
        Description("The Of Pages label text."),
        DefaultValue(cDefaultOfPagesLabelText),
        RefreshProperties(RefreshProperties.Repaint)
        ]
        public string OfPagesLabelText
        {
            get
            {
                return (fOfPagesLabelText);
            }
            set
            {
                fOfPagesLabelText = value;
            }
        }
    }
}
