/*
 * Fills a read-only grid with keyed rows and columns, then finds a cell by its row key and column
 * key. Column 0 is frozen and shows each row's key "R<index>". Columns 1 to 6 get random
 * three-letter keys that also serve as their captions. The Find button passes both text boxes to
 * SetCurCell, and any exception from it is reported as a bad key.
 */
namespace iGridDemo {
    using System;
    using System.Windows.Forms;
    using System.Text;
    using EvteRio.Windows.iGridLib;

    public partial class FormRowColumnKeys : System.Windows.Forms.Form {
        public FormRowColumnKeys() {
            InitializeComponent();
        }

        private void FormRowColKeys_Load(object sender, System.EventArgs e) {
            fGrid.BeginUpdate();
            try {
				// Create columns and rows
				fGrid.Cols.AddRange(7);
				fGrid.FrozenArea.ColCount = 1;
				fGrid.Cols[0].Key = "row_keys";

				// Column header
				fGrid.Header.Rows.Add();
				iGColHdr hdr = fGrid.Header.Cells[0, 0];
				hdr.Value = "Row\nkeys";
				hdr.SpanRows = 2;
				// Keeps only the WordWrap bit of the column's header flags and clears every other
				// flag, so the two-line caption can wrap.
				hdr.TextFormatFlags = fGrid.Cols[0].ColHdrStyle.TextFormatFlags & iGStringFormatFlags.WordWrap;
				hdr.TextAlign = iGContentAlignment.MiddleCenter;

				hdr = fGrid.Header.Cells[1, 1];
				hdr.Value = "Column keys";
				// With 7 columns this spans 6, covering every keyed column.
				hdr.SpanCols = fGrid.Cols.Count - 1;
				hdr.TextAlign = iGContentAlignment.TopCenter;

				// Set column keys
				Random random = new System.Random();
                foreach (iGCol col in fGrid.Cols) {
                    if (col.Index > 0) {
                        col.Key = GetRandomString(random, 3);
                        col.Text = col.Key;
                    }
                }

                // Create rows
                fGrid.Rows.AddRange(1000);

                // Set row keys and cell contents
                foreach (iGRow row in fGrid.Rows) {
                    // For example, row 35 gets key "R35", the default text of the row key box.
                    row.Key = "R" + row.Index;
                    row.Cells[0].Value = row.Key;
                }

                foreach (iGCell cell in fGrid.Cells) {
                    if (cell.ColIndex != 0) {
                        // For example, the cell at row 35, column 2 shows "R35C2".
                        cell.Value = "R" + cell.RowIndex + "C" + cell.ColIndex;
                    }
                }
            } finally {
                fGrid.EndUpdate();
            }

            // Seeds the column key box with a real key so Find works at once.
            fTextBoxColKey.Text = fGrid.Cols[1].Key;
        }

        private string GetRandomString(System.Random random, int length) {
            StringBuilder builder = new System.Text.StringBuilder(length);

            // The capacity equals the requested length here, so the loop appends exactly that many
            // characters.
            for (int charIndex = 0; charIndex < builder.Capacity; charIndex++) {
                if (random.Next(0, 2) == 1) {
                    // The upper bound of Next is exclusive: 97..122 gives 'a'..'z', and 65..90
                    // gives 'A'..'Z'.
                    builder.Append((char)random.Next(97, 123));
                } else {
                    builder.Append((char)random.Next(65, 91));
                }
            }

            return builder.ToString();
        }

        private void fButtonFind_Click(object sender, System.EventArgs e) {
            try {
                fGrid.SetCurCell(fTextBoxRowKey.Text, fTextBoxColKey.Text);
                // Reached only when both keys resolved.
                fGrid.Focus();
            } catch {
                System.Windows.Forms.MessageBox.Show("Invalid column or row key");
            }
        }
    }
}
