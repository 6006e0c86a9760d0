using System;
using System.Windows.Forms;
using System.Drawing.Design;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;

namespace EvteRio.Windows.iGridLib.Printing
{
    /// <summary>
    /// Determines the content of the page band's section.
    /// </summary>
    public class iGPageBandSection
    {
        // Data
        private Font fFont;
        private string fText;

        // Constructor
        internal iGPageBandSection()
        {
        }

        // Methods
        internal string GetTextToPrint(int pageNumber, int pageCount)
        {
            if (fText == null || fText.Length == 0)
            {
                return null;
            }
            return fText.Replace(iGPageBand.cPageNumberTag, pageNumber.ToString()).Replace(iGPageBand.cPageCountTag, pageCount.ToString());
        }

        // Properties
        /// <summary>
        /// Gets or sets the font with which the text of the section is printed.
        /// </summary>
        [
        Description("Determines the font which the text of the section is printed with."),
        DefaultValue((string)null),
        RefreshProperties(RefreshProperties.All)
        ]
        public Font Font
        {
            get
            {
                return (fFont);
            }
            set
            {
                fFont = value;
            }
        }

        /// <summary>
        /// Gets or sets the text to be printed in the section.
        /// </summary>
        [
        Description("The text to be printed in the section."),
        DefaultValue((string)null),
        RefreshProperties(RefreshProperties.All),
#if (!MONO)
        Editor("System.ComponentModel.Design.MultilineStringEditor, System.Design", typeof(UITypeEditor)),
#endif
        TypeConverter(typeof(iGStringConverter))
        ]
        public string Text
        {
            get
            {
                return (fText);
            }
            set
            {
                fText = value;
            }
        }
    }

    /// <summary>
    /// Determines the content of the page header and footer.
    /// </summary>
    public class iGPageBand
    {
        // Constants
        internal const string cPageCountTag = "%[PageCount]";
        internal const string cPageNumberTag = "%[PageNumber]";

        // Data
        private iGIndent fIndent;
        private readonly iGPageBandSection fLeftSection = new iGPageBandSection();
        private readonly iGPageBandSection fMiddleSection = new iGPageBandSection();
        private readonly iGPageBandSection fRightSection = new iGPageBandSection();
        private readonly iGIndent cDefaultIndent;

        // Constructor
        internal iGPageBand(iGIndent indent)
        {
            fIndent = indent;
            cDefaultIndent = indent;
        }

        // Attributes
        private bool ShouldSerializeLeftSection()
        {
            return (iGInternalInfrastructure.IsComplexPropertyModified(LeftSection));
        }

        private bool ShouldSerializeMiddleSection()
        {
            return (iGInternalInfrastructure.IsComplexPropertyModified(MiddleSection));
        }

        private bool ShouldSerializeRightSection()
        {
            return (iGInternalInfrastructure.IsComplexPropertyModified(RightSection));
        }

        private bool ShouldSerializeIndent()
        {
            return (!fIndent.Equals(cDefaultIndent));
        }

        private void ResetLeftSection()
        {
            iGInternalInfrastructure.ResetComplexProperty(LeftSection);
        }

        private void ResetMiddleSection()
        {
            iGInternalInfrastructure.ResetComplexProperty(MiddleSection);
        }

        private void ResetRightSection()
        {
            iGInternalInfrastructure.ResetComplexProperty(RightSection);
        }

        private void ResetIndent()
        {
            fIndent = cDefaultIndent;
        }

        // Properties
        /// <summary>
        /// Gets the text displayed on the left side of the band.
        /// </summary>
        [
        Description("Specifies the text that is displayed on the left side of the band."),
#if (!MONO)
        TypeConverter("EvteRio.Windows.iGridLib.Design.iGExpandableTypeConverter, " +
                                "EvteRio.Windows.iGridLib.Design.12.0.0.net6, Version = 12.0.0.0"),
#endif
        DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
        RefreshProperties(RefreshProperties.All)
        ]
        public iGPageBandSection LeftSection
        {
            get
            {
                return (fLeftSection);
            }
        }

        /// <summary>
        /// Gets the text displayed in the center of the band.
        /// </summary>
        [
        Description("Specifies the text that is displayed in the center of the band."),
#if (!MONO)
        TypeConverter("EvteRio.Windows.iGridLib.Design.iGExpandableTypeConverter, " +
                                "EvteRio.Windows.iGridLib.Design.12.0.0.net6, Version = 12.0.0.0"),
#endif
        DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
        RefreshProperties(RefreshProperties.All)
        ]
        public iGPageBandSection MiddleSection
        {
            get
            {
                return (fMiddleSection);
            }
        }

        /// <summary>
        /// Gets the text displayed on the right side of the band.
        /// </summary>
        [
        Description("Specifies the text that is displayed on the right side of the band."),
#if (!MONO)
        TypeConverter("EvteRio.Windows.iGridLib.Design.iGExpandableTypeConverter, " +
                                "EvteRio.Windows.iGridLib.Design.12.0.0.net6, Version = 12.0.0.0"),
#endif
        DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
        RefreshProperties(RefreshProperties.All)
        ]
        public iGPageBandSection RightSection
        {
            get
            {
                return (fRightSection);
            }
        }

        /// <summary>
        /// Gets or sets the gaps between the band sides and page margins or other document elements.
        /// </summary>
        [
        Description("Determines the gaps between the band sides and page margins or other document elements. The indents are specified in display coordinates (1 display pixel = 1/100 inch)."),
        RefreshProperties(RefreshProperties.All)
        ]
        public iGIndent Indent
        {
            set
            {
                if (value.Left < 0 || value.Right < 0 || value.Top < 0 || value.Bottom < 0)
                {
                    throw new ArgumentOutOfRangeException("Indent", iGExceptionMessages.cInvalidIndentExceptionMessage);
                }
                fIndent = value;
            }
            get
            {
                return (fIndent);
            }
        }

        internal bool HasPageCountTag
        {
            get
            {
                return ((fLeftSection.Text != null && fLeftSection.Text.IndexOf(cPageCountTag) >= 0) ||
                                (fMiddleSection.Text != null && fMiddleSection.Text.IndexOf(cPageCountTag) >= 0) ||
                                (fRightSection.Text != null && fRightSection.Text.IndexOf(cPageCountTag) >= 0));
            }
        }
    }
}
