/*
 * Groups the user-interface strings into two fixed sub-objects, one for the print preview window
 * and one for print warnings. Each is created once in a readonly field and exposed through a
 * getter only, so callers edit the strings in place rather than swapping the object. The designer
 * serializes each sub-object's content. The private ShouldSerialize and Reset pairs follow the
 * component model's naming convention, and each hands its object to iGInternalInfrastructure to
 * test for changes or restore the defaults.
 */
using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing.Design;

namespace EvteRio.Windows.iGridLib.Printing
{
    /// <summary>
    /// Allows you to specify standard strings used in the user interface.
    /// </summary>
    public sealed class iGUIStrings
    {
        // Data
        private readonly iGUIStringsPrintPreview fUIStringsPrintPreview = new iGUIStringsPrintPreview();
        private readonly iGUIStringsWarnings fUIStringsWarnings = new iGUIStringsWarnings();

        // Constructor
        internal iGUIStrings()
        {
        }

        // Attributes
        // Serialization attributes
        private bool ShouldSerializePrintPreview()
        {
            // The designer writes the print preview strings only when this reports a change, so an
            // untouched set is left out.
            return (iGInternalInfrastructure.IsComplexPropertyModified(PrintPreview));
        }

        // Reset methods
        private void ResetPrintPreview()
        {
            // Reset works on the existing instance, since the readonly field cannot be reassigned.
            iGInternalInfrastructure.ResetComplexProperty(PrintPreview);
        }

        // Serialization attributes
        private bool ShouldSerializeWarnings()
        {
            return (iGInternalInfrastructure.IsComplexPropertyModified(Warnings));
        }

        // Reset methods
        private void ResetWarnings()
        {
            iGInternalInfrastructure.ResetComplexProperty(Warnings);
        }

        // Properties
        /// <summary>
        /// Gets the strings used in the standard print preview window.
        /// </summary>
        [
        Description("The strings used in the print preview window."),
        TypeConverter("EvteRio.Windows.iGridLib.Design.iGExpandableTypeConverter, " +
                                "EvteRio.Windows.iGridLib.Design.12.0.0.net6, Version = 12.0.0.0"),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Content)
        ]
        public iGUIStringsPrintPreview PrintPreview
        {
            get
            {
                return (fUIStringsPrintPreview);
            }
        }

        /// <summary>
        /// Gets the strings used in print warnings.
        /// </summary>
        [
        Description("The strings used in the warnings."),
        TypeConverter("EvteRio.Windows.iGridLib.Design.iGExpandableTypeConverter, " +
                                "EvteRio.Windows.iGridLib.Design.12.0.0.net6, Version = 12.0.0.0"),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Content)
        ]
        public iGUIStringsWarnings Warnings
        {
            get
            {
                return (fUIStringsWarnings);
            }
        }
    }
}
