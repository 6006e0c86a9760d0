using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing.Design;
using System.Diagnostics.CodeAnalysis;


namespace EvteRio.Windows.iGridLib.Printing
{
    /// <summary>
    /// Determines the appearance of the print preview window.
    /// </summary>
    public class iGPrintPreviewSettings
    {
        // Default values
        private const FormWindowState cDefaultWindowState = FormWindowState.Normal;
        /// <summary>
        /// Auto is the first member of iGPrintPreviewZoom and has the value zero, so an unset zoom
        /// and this default agree.
        /// </summary>
        private const iGPrintPreviewZoom cDefaultZoom = iGPrintPreviewZoom.Auto;

        // Data
        private FormWindowState fWindowState;
        private iGPrintPreviewZoom fZoom;

        // Constructor
        internal iGPrintPreviewSettings()
        {
            // Both fields start from the same constants named in the DefaultValue attributes, so
            // the designer sees a fresh instance as unmodified and writes nothing for it.
            fWindowState = cDefaultWindowState;
            fZoom = cDefaultZoom;
        }

        // Properties
        /// <summary>
        /// Gets or sets the initial state of the print preview window.
        /// </summary>
        [
        Description("Specifies the initial state of the print preview window."),
        DefaultValue(cDefaultWindowState)
        ]
        public FormWindowState WindowState
        {
            get
            {
                return (fWindowState);
            }
            // Any FormWindowState is accepted here without checks; the stored value only sets how
            // the preview window first opens.
            set
            {
                fWindowState = value;
            }
        }

        /// <summary>
        /// Gets or sets the initial zoom factor of the print preview window.
        /// </summary>
        [
        Description("Specifies the initial zoom factor in the print preview window."),
        DefaultValue(cDefaultZoom)
        ]
        public iGPrintPreviewZoom Zoom
        {
            get
            {
                return (fZoom);
            }
            // Any enum value is stored as is, including an integer cast outside the declared
            // members, since nothing here checks it.
            set
            {
                fZoom = value;
            }
        }
    }
}
