/*
 * Fills a grid whose columns are defined elsewhere with rows and a two-level header, and lets the
 * user switch the grid between right-to-left and left-to-right layout. The user can also pick the
 * language of the hint text shown in the grid's group box. The Load handler builds the header
 * spans from the frozen column count and the current column count. It does this before five extra
 * columns are appended, so the spans cover only the eight predefined columns.
 */
namespace iGridDemo {
    using System;
    using System.Windows.Forms;
    using EvteRio.Windows.iGridLib;

    public partial class FormRightToLeft : System.Windows.Forms.Form {
        public FormRightToLeft() {
            InitializeComponent();
        }

        private void FormRightToLeft_Load(object sender, System.EventArgs e) {
            // Layout and redraw are suspended during setup; the finally block resumes them even if
            // a step throws.
            fGrid.BeginUpdate();
            try {
                // Setup grid look
                fGrid.DefaultRow.Height = fGrid.GetPreferredRowHeight(true, true);
                // Auto group rows take the same height as normal rows so both look alike.
                fGrid.DefaultAutoGroupRow.Height = fGrid.DefaultRow.Height;
                fGrid.Rows.AddRange(50);

                // Setup header
                fGrid.Header.Rows.Add(fGrid.Header.Height);
                // The header cell in the added row over the frozen columns spans all of them (3
                // here), grouping the Hebrew, Persian and Arabic columns.
                iGColHdr hdr = fGrid.Header.Cells[1, 0];
                hdr.SpanCols = fGrid.FrozenArea.ColCount;
                hdr.TextAlign = iGContentAlignment.MiddleCenter;
                hdr.Value = "RTL Text Samples";

                hdr = fGrid.Header.Cells[1, fGrid.FrozenArea.ColCount];
                // Cols.Count is still 8 here, so the span is 8 - 3 - 1 = 4: columns 3 to 6,
                // leaving the last column out. Adding columns before this point would change both
                // spans.
                hdr.SpanCols = fGrid.Cols.Count - fGrid.FrozenArea.ColCount - 1;
                hdr.TextAlign = iGContentAlignment.MiddleCenter;
                hdr.Value = "Various Cell Contents";

                // Column 7 gets a header cell spanning both header rows; its left-to-right flag
                // keeps its text direction fixed when the grid flips.
                hdr = fGrid.Header.Cells[0, fGrid.Cols.Count - 1];
                hdr.SpanRows = 2;
                hdr.TextFormatFlags = EvteRio.Windows.iGridLib.iGStringFormatFlags.DirectionLeftToRight;
                hdr.Value = "Force\n\rLeft-To-Right";

                // Add some columns to further fill in space
                fGrid.Cols.AddRange(5);
            } finally {
                fGrid.EndUpdate();
            }
        }

        private void fCheckBoxRTL_CheckedChanged(System.Object sender, System.EventArgs e) {
            fGrid.RightToLeft = fCheckBoxRTL.Checked ? RightToLeft.Yes : RightToLeft.No;
        }

        private void fGroupBoxHintEnglish_CheckedChanged(object sender, System.EventArgs e) {
            // CheckedChanged also fires on the radio button being unchecked; testing Checked lets
            // only the newly selected button set the hint.
            if (fGroupBoxHintEnglish.Checked) {
                fGrid.UIStrings.GroupBoxHintText = "Drag a column header here to group by that column";
            }
        }

        private void fGroupBoxHintArabic_CheckedChanged(object sender, System.EventArgs e) {
            if (fGroupBoxHintArabic.Checked) {
                fGrid.UIStrings.GroupBoxHintText = "اسحب رأس العمود هنا للتجميع حسب ذلك العمود";
            }
        }

        private void fGroupBoxHintPersian_CheckedChanged(object sender, System.EventArgs e) {
            if (fGroupBoxHintPersian.Checked) {
                fGrid.UIStrings.GroupBoxHintText = "یک سرآیند ستون را به اینجا بکشید تا براساس آن ستون گروه بندی شود";
            }
        }

        private void fGroupBoxHintHebrew_CheckedChanged(object sender, System.EventArgs e) {
            if (fGroupBoxHintHebrew.Checked) {
                fGrid.UIStrings.GroupBoxHintText = "יש לגרור כותרת של עמודה לכאן כדי לקבץ עמודה זו";
            }
        }
    }
}
