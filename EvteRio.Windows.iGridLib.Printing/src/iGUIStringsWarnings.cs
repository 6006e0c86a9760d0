using System.ComponentModel;

namespace EvteRio.Windows.iGridLib.Printing
{
    /// <summary>
    /// Allows you to specify standard strings used in print warnings.
    /// </summary>
    public sealed class iGUIStringsWarnings
    {
        // Default values
        private const string cDefaultCaption = "Print Manager";
        /// <summary>
        /// The default text asks a yes/no question, so the warning expects a reply that decides
        /// whether printing goes on.
        /// </summary>
        private const string cDefaultPageMarginsOutOfPrintableArea = "The page margins are out of the printable area. Print the grid anyway?";

        // Data
        private string fCaption = cDefaultCaption;
        /// <summary>
        /// Both fields start at their defaults, so a new instance counts as unmodified for the
        /// designer.
        /// </summary>
        private string fPageMarginsOutOfPrintableArea = cDefaultPageMarginsOutOfPrintableArea;

        // Constructor
        internal iGUIStringsWarnings()
        {
        }

        // Properties
        /// <summary>
        /// Gets or sets the text displayed in the caption of all the warnings.
        /// </summary>
        [
        Description("The text displayed in the caption of all warnings."),
        DefaultValue(cDefaultCaption),
        RefreshProperties(RefreshProperties.Repaint)
        ]
        public string Caption
        {
            get
            {
                return (fCaption);
            }
            // The caption is shared by all the warnings, so a change here affects each of them.
            set
            {
                fCaption = value;
            }
        }

        /// <summary>
        /// Gets or sets the text displayed when the page margins are out of the printable area.
        /// </summary>
        [
        Description("The warning displayed when the page margins are out of the printable area."),
        DefaultValue(cDefaultPageMarginsOutOfPrintableArea),
        RefreshProperties(RefreshProperties.Repaint)
        ]
        public string PageMarginsOutOfPrintableArea
        {
            get
            {
                return (fPageMarginsOutOfPrintableArea);
            }
            // Null or empty text is stored unchanged; no check replaces it with the default.
            set
            {
                fPageMarginsOutOfPrintableArea = value;
            }
        }
    }
}
