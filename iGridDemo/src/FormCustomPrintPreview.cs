/*
 * Builds a demo grid of eleven styled columns with random content and shows it beside a print
 * preview of the same grid. The Load handler defines the columns, the two-row spanned header and
 * the first 100 rows, then groups the rows and wires up printing. FillCells and the
 * random-appearance helpers share one Random per fill pass, and the Populate button reruns
 * FillCells for a chosen row count. A single print manager is bound to the grid, and its Document
 * feeds the preview control, the print dialog and the begin/end print handlers.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

using EvteRio.Windows.iGridLib; // iGrid core types
using EvteRio.Windows.iGridLib.Printing; // iGPrintManager

namespace iGridDemo
{
    /// <summary>
    /// Form that shows a grid together with a custom print preview of it.
    /// </summary>
    public class FormCustomPrintPreview : System.Windows.Forms.Form
    {
        System.ComponentModel.IContainer components;
        iGrid fGrid;
        System.Windows.Forms.Splitter fSplitter;
        System.Windows.Forms.Panel fPanelPrinting;
        System.Windows.Forms.GroupBox fGroupBoxPupulate;
        System.Windows.Forms.NumericUpDown fNumericUpDownRowCount;
        System.Windows.Forms.Button fButtonPopulate;
        System.Windows.Forms.Label fLabelRowCount;
        System.Windows.Forms.ImageList fImageListLarge;
        System.Windows.Forms.ImageList fImageListSmall;
        /// <summary>
        /// Shared by the "Drop-Down List" and "Combo" columns. Load reads Items[0] for their
        /// default value, so the list must hold at least one item; the designer code adds four.
        /// </summary>
        iGDropDownList fDropDownList;
        System.Windows.Forms.Button fButtonPreview;
        /// <summary>
        /// Bound to fGrid in InitializeComponent. Its Document object is the same one handed to the
        /// preview control and the print dialog, so page setup and preferences apply to both
        /// preview and print.
        /// </summary>
        iGPrintManager fPrintManager;
        System.Windows.Forms.PrintPreviewControl fPrintPreviewControl;
        System.Windows.Forms.GroupBox fGroupBoxPrinting;
        System.Windows.Forms.Label fLabelPageNumber;
        /// <summary>
        /// Shows a one-based page number. The preview button sets its maximum from the page count,
        /// and its ValueChanged handler converts it to the zero-based StartPage.
        /// </summary>
        System.Windows.Forms.NumericUpDown fNumericUpDownPageNumber;
        System.Windows.Forms.Label fLabelPageCount;
        System.Windows.Forms.ComboBox fComboBoxZoom;
        System.Windows.Forms.Button fButtonPageSetup;
        System.Windows.Forms.Button fButtonPrint;
        System.Windows.Forms.Button fButtonPreferences;
        System.Windows.Forms.Panel fPanelGrid;
        System.Windows.Forms.Splitter splitter1;
        System.Windows.Forms.Splitter splitter2;
        internal System.Windows.Forms.Label fLabelZoom;

        public FormCustomPrintPreview()
        {
            InitializeComponent();
        }

        #region Form Event Handlers

        private void FormCustomPrintPreview_Load(object sender, System.EventArgs e)
        {
            // Batching all column, header and row changes between BeginUpdate and EndUpdate lets
            // the grid redraw once. The finally block ensures drawing resumes even if a step
            // throws.
            fGrid.BeginUpdate();

            try
            {
                // Makes each row tall enough for one text line plus a large image plus 5 pixels.
                // For example, a 16-pixel font and 32-pixel images give rows 53 pixels high.
                fGrid.DefaultRow.Height = fGrid.Font.Height + fImageListLarge.ImageSize.Height + 5;

                iGCol col;

                // Column order sets the indices that the header spans below rely on: 0 Icon, 1
                // File Name, 2 Type, 3 Modified, 4 Drop-Down List, 5 Combo, 6 Multiline, 7
                // Currency, 8 and 9 the check columns, 10 Description.
                col = fGrid.Cols.Add("Icon" /*key*/, "Icon" /*caption*/);
                col.DefaultCellImageIndex = 0;
                col.SortType = iGSortType.Int;
                col.CellStyle.ReadOnly = iGBool.True;

                col = fGrid.Cols.Add("File Name", "File Name");
                col.CellStyle.ValueType = typeof(string);
                col.DefaultCellValue = "12345.bak";

                col = fGrid.Cols.Add("Type", "Type");
                col.CellStyle.TypeFlags = iGCellTypeFlags.NoColTextAsCellText;
                col.CellStyle.ValueType = typeof(string);
                col.DefaultCellValue = "Type0";
                col.DefaultCellImageIndex = 0;

                col = fGrid.Cols.Add("Modified", "Modified");
                col.CellStyle.FormatString = "{0:D}";
                col.CellStyle.ValueType = typeof(DateTime);
                col.DefaultCellValue = DateTime.Today;

                col = fGrid.Cols.Add("Drop-Down List", "Drop-Down List");
                col.CellStyle.DropDownControl = fDropDownList;
                col.CellStyle.TypeFlags = iGCellTypeFlags.DropDownList;
                // Takes the first drop-down item's value, which is "Value1" with the designer's
                // items, so new cells start on a value the list can show.
                col.DefaultCellValue = fDropDownList.Items[0].Value;

                col = fGrid.Cols.Add("Combo", "Combo");
                col.CellStyle.TypeFlags = iGCellTypeFlags.NoColTextAsCellText;
                col.CellStyle.DropDownControl = fDropDownList;
                col.CellStyle.ValueType = typeof(string);
                col.DefaultCellValue = fDropDownList.Items[0].Value;

                col = fGrid.Cols.Add("Multiline", "Multiline");
                col.CellStyle.TextFormatFlags = iGStringFormatFlags.WordWrap;
                col.CellStyle.ValueType = typeof(string);
                col.DefaultCellValue = "Row #X\r\nCol #Y";

                col = fGrid.Cols.Add("Currency", "Currency");
                col.CellStyle.FormatString = "{0:c}";
                col.CellStyle.Font = new Font(Font, FontStyle.Bold);
                col.CellStyle.TextAlign = iGContentAlignment.TopRight;
                col.CellStyle.ValueType = typeof(decimal);
                col.DefaultCellValue = 1234567;
                col.SortType = iGSortType.Decimal;

                col = fGrid.Cols.Add("Check Three State", "Check Three State");
                col.CellStyle.Type = iGCellType.Check;
                col.CellStyle.TypeFlags = iGCellTypeFlags.ThreeState;
                col.DefaultCellValue = System.Windows.Forms.CheckState.Indeterminate;

                col = fGrid.Cols.Add("Check Two State", "Check Two State");
                col.CellStyle.Type = iGCellType.Check;
                col.DefaultCellValue = System.Windows.Forms.CheckState.Checked;

                col = fGrid.Cols.Add("Description", "Description");
                col.CellStyle.TextFormatFlags = iGStringFormatFlags.WordWrap;
                col.CellStyle.TextTrimming = iGStringTrimming.EllipsisCharacter;
                col.CellStyle.ValueType = typeof(string);
                col.DefaultCellValue = "This is a longer piece of text which can" +
                    " wrap onto a second line if the WordWrap flag is included into the" +
                    " value of the TextFormatFlags property of the cell.";

                // Two lines for column headers.
                fGrid.Header.Rows.Add(50);

                Random random = new Random();
                // Runs before the spans are set, so each of the 22 header cells (11 columns times
                // 2 rows) gets a random text position, alignment and image, including cells that
                // spans later cover.
                foreach (iGColHdr colHdr in fGrid.Header.Cells)
                {
                    // Set basic image and text alignment.
                    SetRandomImageAndTextAlignment(colHdr, random);
                    SetRandomImageListAndIndex(colHdr, random);
                }

                // Set Up Header Spannings.
                fGrid.Header.Cells[0, 0].SpanRows = 2;

                // Header cells are addressed as [row, column]. This cell spans columns 1 to 3
                // (File Name, Type, Modified) under one "File Info" caption, while the
                // single-column headers at 0, 4 to 7 and 10 span both header rows.
                fGrid.Header.Cells[1, 1].SpanCols = 3;
                fGrid.Header.Cells[1, 1].Value = "File Info";

                fGrid.Header.Cells[0, 4].SpanRows = 2;
                fGrid.Header.Cells[0, 5].SpanRows = 2;

                fGrid.Header.Cells[0, 6].SpanRows = 2;
                fGrid.Header.Cells[0, 7].SpanRows = 2;

                // Spans columns 8 and 9, the two check-box columns, under one caption.
                fGrid.Header.Cells[1, 8].SpanCols = 2;
                fGrid.Header.Cells[1, 8].Value = "Check Box Columns";

                fGrid.Header.Cells[0, 10].SpanRows = 2;

                // Populate.
                fGrid.Rows.AddRange(100);
                // FillCells needs the rows to exist first, because it walks the cells of existing
                // rows and columns.
                FillCells();

                // AutoSize.
                fGrid.Cols.AutoWidth();
                // Halves the width of the last column, Description, after auto-sizing. For
                // example, a 600-pixel auto width becomes 300, so its long text wraps and trims
                // instead of widening the grid.
                fGrid.Cols[fGrid.Cols.Count - 1].Width = fGrid.Cols[fGrid.Cols.Count - 1].Width / 2;

                // Create Group headers on Grouping.
                fGrid.GroupObject.Add(0);
                // Groups by column 0 (Icon). Every group row the grid creates raises
                // AfterAutoGroupRowCreated, which resizes that row.
                fGrid.Group();

                // Printing.
                InitializePrinting();
            }
            finally
            {
                fGrid.EndUpdate();
            }

            // Runs after EndUpdate and outside the try block, so the form is maximized only after
            // grid setup finishes without an exception.
            this.WindowState = FormWindowState.Maximized;
            DemoTools.ShowPrintInfoIfNeeded();
        }

        /// <summary>
        /// Auto-sizes the height of each group row as soon as the grouping creates it, so group
        /// rows show their full content.
        /// </summary>
        private void fGrid_AfterAutoGroupRowCreated(object sender,
            EvteRio.Windows.iGridLib.iGAfterAutoGroupRowCreatedEventArgs e)
        {
            // Resize Group row.
            fGrid.Rows[e.AutoGroupRowIndex].AutoHeight();
        }

        /// <summary>
        /// Fills every existing row with random values, colours, images and alignments, column by
        /// column by key, then gives rows 0 to 4 a fixed look. It is called after rows are added,
        /// both from Load and from the Populate button.
        /// </summary>
        private void FillCells()
        {
            Random random = new Random();

            // Randomize cell backcolor.
            foreach (iGCell cell in fGrid.Cells)
            {
                // Next(3) returns 0, 1 or 2, so about one cell in three gets a random known
                // colour.
                if (random.Next(3) == 0)
                {
                    cell.BackColor = cell.BackColor = Color.FromKnownColor((KnownColor)random.Next(166));
                }
            }

            foreach (iGCell cell in fGrid.Cols["Icon"].Cells)
            {
                SetRandomImageListAndIndex(cell, random);
                cell.ImageAlign = GetRandomContentAlignment(random, true, true, true);
            }

            foreach (iGCell cell in fGrid.Cols["File Name"].Cells)
            {
                // Next(999999) yields 0 to 999998, giving names such as "48213.bak".
                int random1 = random.Next(999999);
                cell.Value = random1.ToString() + ".bak";
                cell.TextAlign = GetRandomContentAlignment(random, true, true, true);
            }

            foreach (iGCell cell in fGrid.Cols["Type"].Cells)
            {
                SetRandomImageAndTextAlignment(cell, random);
                SetRandomImageListAndIndex(cell, random);
                // Reads ImageIndex after SetRandomImageListAndIndex has picked it, so the text
                // matches the image. For example, index 5 gives "Type5".
                cell.Value = "Type" + cell.ImageIndex.ToString();
            }

            foreach (iGCell cell in fGrid.Cols["Drop-Down List"].Cells)
            {
                SetRandomImageAndTextAlignment(cell, random);
                SetRandomDropDownValue(cell, random);
            }

            foreach (iGCell cell in fGrid.Cols["Combo"].Cells)
            {
                SetRandomImageAndTextAlignment(cell, random);
                SetRandomDropDownValue(cell, random);
            }

            foreach (iGCell cell in fGrid.Cols["Modified"].Cells)
            {
                // Produces a year from 2000 to 2004, a month from 1 to 12 and a day from 1 to 27.
                // The day cap means every combination is a valid date, even in February.
                cell.Value = new DateTime(random.Next(2000, 2005), random.Next(1, 13), random.Next(1, 28));
            }

            foreach (iGCell cell in fGrid.Cols["Multiline"].Cells)
            {
                // Writes the cell's own coordinates on two lines. For example, row 7 gives "Row
                // #7\r\nCol #6", because Multiline is column 6.
                cell.Value = string.Format("Row #{0}\r\nCol #{1}", cell.RowIndex, cell.ColIndex);
            }

            foreach (iGCell cell in fGrid.Cols["Currency"].Cells)
            {
                cell.Value = random.Next(1000000);
                // The red component is 100 to 255 with no green or blue, so every currency value
                // is drawn in some shade of red.
                cell.ForeColor = Color.FromArgb(random.Next(100, 256), 0, 0);
            }

            foreach (iGCell cell in fGrid.Cols["Check Three State"].Cells)
            {
                // Values 0, 1 and 2 cast to Unchecked, Checked and Indeterminate, so all three
                // states appear.
                cell.Value = (CheckState)random.Next(3);
                // Places the check box at the top, middle or bottom, always centred horizontally.
                int random1 = random.Next(3);
                switch (random1)
                {
                    case 0:
                        cell.ImageAlign = iGContentAlignment.TopCenter;
                        break;
                    case 1:
                        cell.ImageAlign = iGContentAlignment.MiddleCenter;
                        break;
                    case 2:
                        cell.ImageAlign = iGContentAlignment.BottomCenter;
                        break;
                }
            }

            foreach (iGCell cell in fGrid.Cols["Check Two State"].Cells)
            {
                cell.Value = random.Next(2) == 1;
                cell.ImageAlign = GetRandomContentAlignment(random, true, true, true);
            }

            foreach (iGCell cell in fGrid.Cols["Description"].Cells)
            {
                // Picks an index from 0 to 10 in the cell's image list. The alignment flags allow
                // only vertical centring, so the image sits at a left or right edge or at the top
                // or bottom.
                cell.ImageIndex = random.Next(11);
                cell.ImageAlign = GetRandomContentAlignment(random, false, false, true);
            }

            // Customize row appearance for illustrating printing abilities of the 10Tec PrintManager.
            if (fGrid.Rows.Count > 4)
            {
                Font fontBold = new Font("Tahoma", 10f, FontStyle.Bold);
                foreach (iGCell cell in fGrid.Rows[1].Cells)
                    cell.Font = fontBold;

                Font fontStrikeout = new Font("Times New Roman", 10f, FontStyle.Strikeout);
                foreach (iGCell cell in fGrid.Rows[4].Cells)
                    cell.Font = fontStrikeout;

                // Cells are addressed as [row, column]. These three back colours run along a
                // diagonal, and the fore colours below repeat it one row lower.
                fGrid.Cells[1, 1].BackColor = Color.Salmon;
                fGrid.Cells[2, 2].BackColor = Color.SkyBlue;
                fGrid.Cells[3, 3].BackColor = Color.Violet;

                fGrid.Cells[2, 1].ForeColor = Color.Salmon;
                fGrid.Cells[3, 2].ForeColor = Color.SkyBlue;
                fGrid.Cells[4, 3].ForeColor = Color.Violet;

                fGrid.Cells[0, 1].Font = new Font("Tahoma", 14f, FontStyle.Bold);
                fGrid.Cells[0, 1].ForeColor = Color.Indigo;
                fGrid.Cells[0, 1].ImageIndex = 3;
                fGrid.Cells[0, 1].ImageAlign = iGContentAlignment.MiddleCenter;
                fGrid.Cells[0, 1].TextAlign = iGContentAlignment.MiddleCenter;

                fGrid.Cells[3, 1].Font = new Font("Times New Roman", 12f, FontStyle.Bold);
                fGrid.Cells[3, 1].ForeColor = Color.Navy;
                fGrid.Cells[3, 1].ImageIndex = 7;
                fGrid.Cells[3, 1].ImageAlign = iGContentAlignment.MiddleCenter;
                fGrid.Cells[3, 1].TextAlign = iGContentAlignment.MiddleCenter;
            }
        }

        /// <summary>
        /// Rebuilds the grid with the row count from the numeric box, which allows 0 to 100000 in
        /// steps of 30. A count of 0 leaves the grid with no rows.
        /// </summary>
        private void fButtonPopulate_Click(object sender, System.EventArgs e)
        {
            fGrid.BeginUpdate();

            try
            {
                // Removes every row, including group rows from the last grouping, so Group must
                // run again after refilling.
                fGrid.Rows.Clear();

                int rowCount = (int)fNumericUpDownRowCount.Value;

                if (rowCount > 0)
                {
                    fGrid.Rows.AddRange(rowCount);
                    FillCells();
                }

                // Re-applies the grouping on column 0 set in Load. It runs even when no rows were
                // added.
                fGrid.Group();
            }
            finally
            {
                fGrid.EndUpdate();
            }

        }

        #endregion

        #region Random Cell Appearance

        private void SetRandomDropDownValue(iGCell cell, Random random)
        {
            // Next(Count) gives an index from 0 to Count - 1. With the designer's four items, the
            // value is one of Value1 to Value4.
            cell.Value = fDropDownList.Items[random.Next(fDropDownList.Items.Count)].Value;
        }

        /// <summary>
        /// Either switches the cell to the small image list and picks an index within it, or leaves
        /// the ImageList property unset and picks an index within the range of the grid's image
        /// list (the large list).
        /// </summary>
        private void SetRandomImageListAndIndex(iGCell cell, Random random)
        {
            if (random.Next(2) == 1)
            {
                cell.ImageList = fImageListSmall;
                cell.ImageIndex = random.Next(fImageListSmall.Images.Count);
            }
            else
            {
                // The index range comes from fGrid.ImageList, which InitializeComponent sets to
                // fImageListLarge.
                cell.ImageIndex = random.Next(fGrid.ImageList.Images.Count);
            }
        }

        /// <summary>
        /// Header counterpart of the cell overload. Its fallback range comes from the header's
        /// image list, which the designer code also sets to fImageListLarge.
        /// </summary>
        private void SetRandomImageListAndIndex(iGColHdr colHdr, Random random)
        {
            if (random.Next(2) == 1)
            {
                colHdr.ImageList = fImageListSmall;
                colHdr.ImageIndex = random.Next(fImageListSmall.Images.Count);
            }
            else
            {
                colHdr.ImageIndex = random.Next(fGrid.Header.ImageList.Images.Count);
            }
        }

        /// <summary>
        /// Chooses where the text sits relative to the image, then limits the image alignment to
        /// match. Horizontal placement allows only left or right edges, with vertical middle
        /// allowed. Vertical placement allows top or bottom, with horizontal centre allowed. The
        /// text alignment is fully random.
        /// </summary>
        private void SetRandomImageAndTextAlignment(iGCell cell, Random random)
        {
            cell.TextPosToImage = GetRandomTextPosToImage(random);
            if (cell.TextPosToImage == iGTextPosToImage.Horizontally)
            {
                cell.ImageAlign = GetRandomContentAlignment(random, false, false, true);
            }
            else
            {
                cell.ImageAlign = GetRandomContentAlignment(random, false, true, false);
            }
            cell.TextAlign = GetRandomContentAlignment(random, true, true, true);
        }

        /// <summary>
        /// Same steps as the cell overload, applied to a column header cell.
        /// </summary>
        private void SetRandomImageAndTextAlignment(iGColHdr colHdr, Random random)
        {
            colHdr.TextPosToImage = GetRandomTextPosToImage(random);
            if (colHdr.TextPosToImage == iGTextPosToImage.Horizontally)
            {
                colHdr.ImageAlign = GetRandomContentAlignment(random, false, false, true);
            }
            else
            {
                colHdr.ImageAlign = GetRandomContentAlignment(random, false, true, false);
            }
            colHdr.TextAlign = GetRandomContentAlignment(random, true, true, true);
        }

        /// <summary>
        /// Returns either value with even odds.
        /// </summary>
        private iGTextPosToImage GetRandomTextPosToImage(Random random)
        {
            if (random.Next(2) == 0)
            {
                return iGTextPosToImage.Horizontally;
            }
            else
            {
                return iGTextPosToImage.Vertically;
            }
        }

        /// <summary>
        /// Maps nine equally likely outcomes to alignments. A disallowed centred result falls back
        /// to a corner or edge. For example, with allowCenter=false, allowHCenter=false and
        /// allowVCenter=true, outcome 0 gives BottomLeft, 3 gives TopLeft, 4 gives MiddleLeft and 6
        /// gives TopLeft. MiddleCenter is possible only when all three flags are true.
        /// </summary>
        private iGContentAlignment GetRandomContentAlignment(Random random, bool allowCenter,
                                                             bool allowHCenter, bool allowVCenter)
        {
            switch (random.Next(9))
            {
                case 0:
                    return allowHCenter ? iGContentAlignment.BottomCenter : iGContentAlignment.BottomLeft;
                case 1:
                    return iGContentAlignment.BottomLeft;
                case 2:
                    return iGContentAlignment.BottomRight;
                case 3:
                    return (allowCenter && allowVCenter && allowHCenter) ? iGContentAlignment.MiddleCenter : iGContentAlignment.TopLeft;
                case 4:
                    return allowVCenter ? iGContentAlignment.MiddleLeft : iGContentAlignment.TopLeft;
                case 5:
                    return allowVCenter ? iGContentAlignment.MiddleRight : iGContentAlignment.TopRight;
                case 6:
                    return allowHCenter ? iGContentAlignment.TopCenter : iGContentAlignment.TopLeft;
                case 7:
                    return iGContentAlignment.TopLeft;
                // Handles outcome 8, the last value Next(9) can return.
                default:
                    return iGContentAlignment.TopRight;
            }
        }
        #endregion

        #region iGrid Events

        /// <summary>
        /// For the Currency column, the editor starts with the raw value's ToString instead of the
        /// "{0:c}" display text. For example, 1234567 is edited as "1234567", and an empty cell
        /// starts with an empty string.
        /// </summary>
        private void fGrid_RequestEdit(object sender, iGRequestEditEventArgs e)
        {
            if (fGrid.Cols.GetKey(e.ColIndex) == "Currency")
            {
                object tag = fGrid.Cells[e.RowIndex, e.ColIndex].Value;
                if (tag != null)
                {
                    e.Text = tag.ToString();
                }
                else
                {
                    e.Text = string.Empty;
                }
            }
        }

        private void fGrid_CellEllipsisButtonClick(object sender, iGEllipsisButtonClickEventArgs e)
        {
            // Keeps the grid drawn as focused while the modal message box has focus, then clears
            // the flag once the box closes.
            fGrid.DrawAsFocused = true;
            MessageBox.Show("Ellipsis button is pressed");
            fGrid.DrawAsFocused = false;
        }

        #endregion

        #region 10Tec PrintManager

        /// <summary>
        /// Selecting "100%" raises SelectedIndexChanged, which runs AdjustZoom. The handlers are
        /// attached to the shared print document, so they fire for preview rendering as well as for
        /// real printing.
        /// </summary>
        private void InitializePrinting()
        {
            fComboBoxZoom.SelectedItem = "100%";
            fPrintManager.Document.BeginPrint += new PrintEventHandler(Document_BeginPrint);
            fPrintManager.Document.EndPrint += new PrintEventHandler(Document_EndPrint);
        }

        private void fButtonPreferences_Click(object sender, System.EventArgs e)
        {
            // The preferences form gets the same print manager instance, so settings changed there
            // take effect on the next preview or print.
            FormPrintingPreferences form = new FormPrintingPreferences(fPrintManager);
            form.ShowDialog();
        }

        private void fButtonPageSetup_Click(object sender, System.EventArgs e)
        {
            // Page setup, preview and print each stop with an error box when no printer is
            // installed.
            if (PrinterSettings.InstalledPrinters.Count == 0)
            {
                MessageBox.Show("No printers installed.", Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            fPrintManager.PageSetup();
        }

        private void fButtonPreview_Click(object sender, System.EventArgs e)
        {
            if (PrinterSettings.InstalledPrinters.Count == 0)
            {
                MessageBox.Show("No printers installed.", Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            AdjustZoom();
            // Resets the page to 1 before setting Maximum from the recalculated page count, then
            // shows that count as "Of N".
            fNumericUpDownPageNumber.Value = 1;
            fNumericUpDownPageNumber.Maximum = fPrintManager.CalcPageCount();
            fLabelPageCount.Text = string.Format("Of {0}", fNumericUpDownPageNumber.Maximum);

            // Set the document for preview.
            fPrintPreviewControl.Document = fPrintManager.Document;
            fPrintPreviewControl.InvalidatePreview();
        }

        private void fButtonPrint_Click(object sender, System.EventArgs e)
        {
            if (PrinterSettings.InstalledPrinters.Count == 0)
            {
                MessageBox.Show("No printers installed.", Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            PrintDialog printDialog = new PrintDialog();
            // Binding the dialog to the print manager's document means the printer chosen in the
            // dialog is the one Print uses.
            printDialog.Document = fPrintManager.Document;

            if (printDialog.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    fPrintManager.Print();
                }
                catch (Exception ex)
                {
                    // Any exception from printing is reported in a message box instead of leaving
                    // the click handler.
                    MessageBox.Show(ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        private void fComboBoxZoom_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            AdjustZoom();
        }

        private void fNumericUpDownPageNumber_ValueChanged(object sender, System.EventArgs e)
        {
            // Page starts at 0
            fPrintPreviewControl.StartPage = (int)fNumericUpDownPageNumber.Value - 1;
        }

        /// <summary>
        /// Converts the selected zoom text to a factor, for example "75%" to 0.75. "Auto" sets
        /// AutoZoom. A selection that matches no case, such as null, leaves the zoom unchanged.
        /// </summary>
        private void AdjustZoom()
        {
            switch(fComboBoxZoom.SelectedItem as string)
            {
                case "Auto":
                    fPrintPreviewControl.AutoZoom = true;
                    break;
                case "500%":
                    fPrintPreviewControl.Zoom = 5;
                    break;
                case "200%":
                    fPrintPreviewControl.Zoom = 2;
                    break;
                case "150%":
                    fPrintPreviewControl.Zoom = 1.5;
                    break;
                case "100%":
                    fPrintPreviewControl.Zoom = 1;
                    break;
                case "75%":
                    fPrintPreviewControl.Zoom = .75;
                    break;
                case "50%":
                    fPrintPreviewControl.Zoom = .5;
                    break;
                case "25%":
                    fPrintPreviewControl.Zoom = .25;
                    break;
                case "10%":
                    fPrintPreviewControl.Zoom = .1;
                    break;
            }
        }

        private void Document_BeginPrint(object sender, PrintEventArgs e)
        {
            // Set current date & time.
            fPrintManager.DocumentFooter.RightSection.Text = DateTime.Now.ToString();
        }

        private void Document_EndPrint(object sender, PrintEventArgs e)
        {
            // Brings this form back to the front when printing or preview rendering finishes.
            this.Activate();
        }

        #endregion

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer's component container only on explicit disposal. The image
            // lists and drop-down list were created with that container.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormCustomPrintPreview));
            EvteRio.Windows.iGridLib.iGDropDownListItem iGDropDownListItem1 = new EvteRio.Windows.iGridLib.iGDropDownListItem();
            EvteRio.Windows.iGridLib.iGDropDownListItem iGDropDownListItem2 = new EvteRio.Windows.iGridLib.iGDropDownListItem();
            EvteRio.Windows.iGridLib.iGDropDownListItem iGDropDownListItem3 = new EvteRio.Windows.iGridLib.iGDropDownListItem();
            EvteRio.Windows.iGridLib.iGDropDownListItem iGDropDownListItem4 = new EvteRio.Windows.iGridLib.iGDropDownListItem();
            this.fGrid = new EvteRio.Windows.iGridLib.iGrid();
            this.fImageListLarge = new System.Windows.Forms.ImageList(this.components);
            this.fDropDownList = new EvteRio.Windows.iGridLib.iGDropDownList(this.components);
            this.fSplitter = new System.Windows.Forms.Splitter();
            this.fPanelPrinting = new System.Windows.Forms.Panel();
            this.fPrintPreviewControl = new System.Windows.Forms.PrintPreviewControl();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.fGroupBoxPrinting = new System.Windows.Forms.GroupBox();
            this.fLabelZoom = new System.Windows.Forms.Label();
            this.fComboBoxZoom = new System.Windows.Forms.ComboBox();
            this.fLabelPageCount = new System.Windows.Forms.Label();
            this.fNumericUpDownPageNumber = new System.Windows.Forms.NumericUpDown();
            this.fLabelPageNumber = new System.Windows.Forms.Label();
            this.fButtonPreview = new System.Windows.Forms.Button();
            this.fButtonPageSetup = new System.Windows.Forms.Button();
            this.fButtonPrint = new System.Windows.Forms.Button();
            this.fButtonPreferences = new System.Windows.Forms.Button();
            this.fGroupBoxPupulate = new System.Windows.Forms.GroupBox();
            this.fNumericUpDownRowCount = new System.Windows.Forms.NumericUpDown();
            this.fButtonPopulate = new System.Windows.Forms.Button();
            this.fLabelRowCount = new System.Windows.Forms.Label();
            this.fImageListSmall = new System.Windows.Forms.ImageList(this.components);
            this.fPrintManager = new EvteRio.Windows.iGridLib.Printing.iGPrintManager();
            this.fPanelGrid = new System.Windows.Forms.Panel();
            this.splitter2 = new System.Windows.Forms.Splitter();
            ((System.ComponentModel.ISupportInitialize)(this.fGrid)).BeginInit();
            this.fPanelPrinting.SuspendLayout();
            this.fGroupBoxPrinting.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fNumericUpDownPageNumber)).BeginInit();
            this.fGroupBoxPupulate.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fNumericUpDownRowCount)).BeginInit();
            this.fPanelGrid.SuspendLayout();
            this.SuspendLayout();
            // 
            // fGrid
            // 
            this.fGrid.BorderStyle = EvteRio.Windows.iGridLib.iGBorderStyle.Standard3D;
            this.fGrid.CurCellBackColor = System.Drawing.Color.Transparent;
            this.fGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fGrid.GroupBox.Visible = true;
            this.fGrid.Header.ImageList = this.fImageListLarge;
            this.fGrid.ImageList = this.fImageListLarge;
            this.fGrid.Location = new System.Drawing.Point(8, 114);
            this.fGrid.Name = "fGrid";
            this.fGrid.SelCellsBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(100)))), ((int)(((byte)(100)))), ((int)(((byte)(200)))));
            this.fGrid.SelCellsBackColorNoFocus = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(100)))), ((int)(((byte)(100)))), ((int)(((byte)(200)))));
            this.fGrid.SelCellsForeColor = System.Drawing.SystemColors.ControlText;
            this.fGrid.Size = new System.Drawing.Size(405, 534);
            this.fGrid.TabIndex = 0;
            this.fGrid.RequestEdit += new EvteRio.Windows.iGridLib.iGRequestEditEventHandler(this.fGrid_RequestEdit);
            this.fGrid.CellEllipsisButtonClick += new EvteRio.Windows.iGridLib.iGEllipsisButtonClickEventHandler(this.fGrid_CellEllipsisButtonClick);
            this.fGrid.AfterAutoGroupRowCreated += new EvteRio.Windows.iGridLib.iGAfterAutoGroupRowCreatedEventHandler(this.fGrid_AfterAutoGroupRowCreated);
            // 
            // fImageListLarge
            // 
            this.fImageListLarge.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("fImageListLarge.ImageStream")));
            this.fImageListLarge.TransparentColor = System.Drawing.Color.Transparent;
            this.fImageListLarge.Images.SetKeyName(0, "backward.png");
            this.fImageListLarge.Images.SetKeyName(1, "calendar.png");
            this.fImageListLarge.Images.SetKeyName(2, "cut.png");
            this.fImageListLarge.Images.SetKeyName(3, "favorite_love.png");
            this.fImageListLarge.Images.SetKeyName(4, "home.png");
            this.fImageListLarge.Images.SetKeyName(5, "opened.png");
            this.fImageListLarge.Images.SetKeyName(6, "options_2.png");
            this.fImageListLarge.Images.SetKeyName(7, "pie-chart_diagram.png");
            this.fImageListLarge.Images.SetKeyName(8, "plus.png");
            this.fImageListLarge.Images.SetKeyName(9, "rss.png");
            this.fImageListLarge.Images.SetKeyName(10, "save_as.png");
            this.fImageListLarge.Images.SetKeyName(11, "unlock.png");
            // 
            // fDropDownList
            // 
            this.fDropDownList.ImageList = this.fImageListLarge;
            iGDropDownListItem1.ImageIndex = 0;
            iGDropDownListItem1.Value = "Value1";
            iGDropDownListItem2.ImageIndex = 1;
            iGDropDownListItem2.Value = "Value2";
            iGDropDownListItem3.ImageIndex = 2;
            iGDropDownListItem3.Value = "Value3";
            iGDropDownListItem4.ImageIndex = 3;
            iGDropDownListItem4.Value = "Value4";
            this.fDropDownList.Items.AddRange(new EvteRio.Windows.iGridLib.iGDropDownListItem[] {
            iGDropDownListItem1,
            iGDropDownListItem2,
            iGDropDownListItem3,
            iGDropDownListItem4});
            // 
            // fSplitter
            // 
            this.fSplitter.Dock = System.Windows.Forms.DockStyle.Right;
            this.fSplitter.Location = new System.Drawing.Point(417, 0);
            this.fSplitter.Name = "fSplitter";
            this.fSplitter.Size = new System.Drawing.Size(4, 656);
            this.fSplitter.TabIndex = 2;
            this.fSplitter.TabStop = false;
            // 
            // fPanelPrinting
            // 
            this.fPanelPrinting.Controls.Add(this.fPrintPreviewControl);
            this.fPanelPrinting.Controls.Add(this.splitter1);
            this.fPanelPrinting.Controls.Add(this.fGroupBoxPrinting);
            this.fPanelPrinting.Dock = System.Windows.Forms.DockStyle.Right;
            this.fPanelPrinting.Location = new System.Drawing.Point(421, 0);
            this.fPanelPrinting.Name = "fPanelPrinting";
            this.fPanelPrinting.Padding = new System.Windows.Forms.Padding(4, 8, 8, 8);
            this.fPanelPrinting.Size = new System.Drawing.Size(596, 656);
            this.fPanelPrinting.TabIndex = 3;
            // 
            // fPrintPreviewControl
            // 
            this.fPrintPreviewControl.AutoZoom = false;
            this.fPrintPreviewControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fPrintPreviewControl.Location = new System.Drawing.Point(4, 114);
            this.fPrintPreviewControl.Name = "fPrintPreviewControl";
            this.fPrintPreviewControl.Size = new System.Drawing.Size(584, 534);
            this.fPrintPreviewControl.TabIndex = 0;
            this.fPrintPreviewControl.Zoom = 1;
            // 
            // splitter1
            // 
            this.splitter1.Dock = System.Windows.Forms.DockStyle.Top;
            this.splitter1.Enabled = false;
            this.splitter1.Location = new System.Drawing.Point(4, 106);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(584, 8);
            this.splitter1.TabIndex = 2;
            this.splitter1.TabStop = false;
            // 
            // fGroupBoxPrinting
            // 
            this.fGroupBoxPrinting.Controls.Add(this.fLabelZoom);
            this.fGroupBoxPrinting.Controls.Add(this.fComboBoxZoom);
            this.fGroupBoxPrinting.Controls.Add(this.fLabelPageCount);
            this.fGroupBoxPrinting.Controls.Add(this.fNumericUpDownPageNumber);
            this.fGroupBoxPrinting.Controls.Add(this.fLabelPageNumber);
            this.fGroupBoxPrinting.Controls.Add(this.fButtonPreview);
            this.fGroupBoxPrinting.Controls.Add(this.fButtonPageSetup);
            this.fGroupBoxPrinting.Controls.Add(this.fButtonPrint);
            this.fGroupBoxPrinting.Controls.Add(this.fButtonPreferences);
            this.fGroupBoxPrinting.Dock = System.Windows.Forms.DockStyle.Top;
            this.fGroupBoxPrinting.Location = new System.Drawing.Point(4, 8);
            this.fGroupBoxPrinting.Name = "fGroupBoxPrinting";
            this.fGroupBoxPrinting.Size = new System.Drawing.Size(584, 98);
            this.fGroupBoxPrinting.TabIndex = 1;
            this.fGroupBoxPrinting.TabStop = false;
            this.fGroupBoxPrinting.Text = "Printing";
            // 
            // fLabelZoom
            // 
            this.fLabelZoom.AutoSize = true;
            this.fLabelZoom.Location = new System.Drawing.Point(18, 69);
            this.fLabelZoom.Name = "fLabelZoom";
            this.fLabelZoom.Size = new System.Drawing.Size(45, 16);
            this.fLabelZoom.TabIndex = 9;
            this.fLabelZoom.Text = "Zoom:";
            // 
            // fComboBoxZoom
            // 
            this.fComboBoxZoom.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.fComboBoxZoom.Items.AddRange(new object[] {
            "Auto",
            "500%",
            "200%",
            "150%",
            "100%",
            "75%",
            "50%",
            "25%",
            "10%"});
            this.fComboBoxZoom.Location = new System.Drawing.Point(69, 66);
            this.fComboBoxZoom.Name = "fComboBoxZoom";
            this.fComboBoxZoom.Size = new System.Drawing.Size(65, 24);
            this.fComboBoxZoom.TabIndex = 1;
            this.fComboBoxZoom.SelectedIndexChanged += new System.EventHandler(this.fComboBoxZoom_SelectedIndexChanged);
            // 
            // fLabelPageCount
            // 
            this.fLabelPageCount.AutoSize = true;
            this.fLabelPageCount.Location = new System.Drawing.Point(338, 69);
            this.fLabelPageCount.Name = "fLabelPageCount";
            this.fLabelPageCount.Size = new System.Drawing.Size(32, 16);
            this.fLabelPageCount.TabIndex = 7;
            this.fLabelPageCount.Text = "Of 0";
            // 
            // fNumericUpDownPageNumber
            // 
            this.fNumericUpDownPageNumber.Location = new System.Drawing.Point(272, 67);
            this.fNumericUpDownPageNumber.Maximum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.fNumericUpDownPageNumber.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.fNumericUpDownPageNumber.Name = "fNumericUpDownPageNumber";
            this.fNumericUpDownPageNumber.Size = new System.Drawing.Size(60, 23);
            this.fNumericUpDownPageNumber.TabIndex = 6;
            this.fNumericUpDownPageNumber.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.fNumericUpDownPageNumber.ValueChanged += new System.EventHandler(this.fNumericUpDownPageNumber_ValueChanged);
            // 
            // fLabelPageNumber
            // 
            this.fLabelPageNumber.AutoSize = true;
            this.fLabelPageNumber.Location = new System.Drawing.Point(176, 69);
            this.fLabelPageNumber.Name = "fLabelPageNumber";
            this.fLabelPageNumber.Size = new System.Drawing.Size(90, 16);
            this.fLabelPageNumber.TabIndex = 5;
            this.fLabelPageNumber.Text = "Page Number:";
            // 
            // fButtonPreview
            // 
            this.fButtonPreview.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.fButtonPreview.Location = new System.Drawing.Point(12, 22);
            this.fButtonPreview.Name = "fButtonPreview";
            this.fButtonPreview.Size = new System.Drawing.Size(101, 30);
            this.fButtonPreview.TabIndex = 1;
            this.fButtonPreview.Text = "Preview";
            this.fButtonPreview.Click += new System.EventHandler(this.fButtonPreview_Click);
            // 
            // fButtonPageSetup
            // 
            this.fButtonPageSetup.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.fButtonPageSetup.Location = new System.Drawing.Point(263, 23);
            this.fButtonPageSetup.Name = "fButtonPageSetup";
            this.fButtonPageSetup.Size = new System.Drawing.Size(101, 30);
            this.fButtonPageSetup.TabIndex = 2;
            this.fButtonPageSetup.Text = "Page Setup";
            this.fButtonPageSetup.Click += new System.EventHandler(this.fButtonPageSetup_Click);
            // 
            // fButtonPrint
            // 
            this.fButtonPrint.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.fButtonPrint.Location = new System.Drawing.Point(118, 22);
            this.fButtonPrint.Name = "fButtonPrint";
            this.fButtonPrint.Size = new System.Drawing.Size(101, 30);
            this.fButtonPrint.TabIndex = 3;
            this.fButtonPrint.Text = "Print";
            this.fButtonPrint.Click += new System.EventHandler(this.fButtonPrint_Click);
            // 
            // fButtonPreferences
            // 
            this.fButtonPreferences.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.fButtonPreferences.Location = new System.Drawing.Point(369, 23);
            this.fButtonPreferences.Name = "fButtonPreferences";
            this.fButtonPreferences.Size = new System.Drawing.Size(101, 30);
            this.fButtonPreferences.TabIndex = 0;
            this.fButtonPreferences.Text = "Preferences";
            this.fButtonPreferences.Click += new System.EventHandler(this.fButtonPreferences_Click);
            // 
            // fGroupBoxPupulate
            // 
            this.fGroupBoxPupulate.Controls.Add(this.fNumericUpDownRowCount);
            this.fGroupBoxPupulate.Controls.Add(this.fButtonPopulate);
            this.fGroupBoxPupulate.Controls.Add(this.fLabelRowCount);
            this.fGroupBoxPupulate.Dock = System.Windows.Forms.DockStyle.Top;
            this.fGroupBoxPupulate.Location = new System.Drawing.Point(8, 8);
            this.fGroupBoxPupulate.Name = "fGroupBoxPupulate";
            this.fGroupBoxPupulate.Size = new System.Drawing.Size(405, 98);
            this.fGroupBoxPupulate.TabIndex = 1;
            this.fGroupBoxPupulate.TabStop = false;
            this.fGroupBoxPupulate.Text = "Grid to Print";
            // 
            // fNumericUpDownRowCount
            // 
            this.fNumericUpDownRowCount.Increment = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.fNumericUpDownRowCount.Location = new System.Drawing.Point(92, 21);
            this.fNumericUpDownRowCount.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.fNumericUpDownRowCount.Name = "fNumericUpDownRowCount";
            this.fNumericUpDownRowCount.Size = new System.Drawing.Size(75, 23);
            this.fNumericUpDownRowCount.TabIndex = 1;
            this.fNumericUpDownRowCount.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            // 
            // fButtonPopulate
            // 
            this.fButtonPopulate.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.fButtonPopulate.Location = new System.Drawing.Point(190, 16);
            this.fButtonPopulate.Name = "fButtonPopulate";
            this.fButtonPopulate.Size = new System.Drawing.Size(155, 30);
            this.fButtonPopulate.TabIndex = 2;
            this.fButtonPopulate.Text = "Populate";
            this.fButtonPopulate.Click += new System.EventHandler(this.fButtonPopulate_Click);
            // 
            // fLabelRowCount
            // 
            this.fLabelRowCount.AutoSize = true;
            this.fLabelRowCount.Location = new System.Drawing.Point(9, 23);
            this.fLabelRowCount.Name = "fLabelRowCount";
            this.fLabelRowCount.Size = new System.Drawing.Size(75, 16);
            this.fLabelRowCount.TabIndex = 0;
            this.fLabelRowCount.Text = "Row Count:";
            this.fLabelRowCount.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // fImageListSmall
            // 
            this.fImageListSmall.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("fImageListSmall.ImageStream")));
            this.fImageListSmall.TransparentColor = System.Drawing.Color.Transparent;
            this.fImageListSmall.Images.SetKeyName(0, "Chart-Bar-Big-icon.png");
            this.fImageListSmall.Images.SetKeyName(1, "Chart-Pie-icon.png");
            this.fImageListSmall.Images.SetKeyName(2, "Checkmark-icon.png");
            this.fImageListSmall.Images.SetKeyName(3, "Clipboard-Empty-icon.png");
            this.fImageListSmall.Images.SetKeyName(4, "Fav-icon.png");
            this.fImageListSmall.Images.SetKeyName(5, "Folder-Empty-icon.png");
            this.fImageListSmall.Images.SetKeyName(6, "Info-icon.png");
            this.fImageListSmall.Images.SetKeyName(7, "Mail-Gmail-icon.png");
            this.fImageListSmall.Images.SetKeyName(8, "User-2-icon.png");
            this.fImageListSmall.Images.SetKeyName(9, "Valid-icon.png");
            this.fImageListSmall.Images.SetKeyName(10, "Warning-2-icon.png");
            this.fImageListSmall.Images.SetKeyName(11, "Windows-icon.png");
            // 
            // fPrintManager
            // 
            this.fPrintManager.DocumentFooter.LeftSection.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.fPrintManager.DocumentFooter.LeftSection.Text = "Printed by 10Tec PrintManager";
            this.fPrintManager.DocumentFooter.RightSection.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.fPrintManager.DocumentHeader.MiddleSection.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.fPrintManager.DocumentHeader.MiddleSection.Text = "iGrid.NET Print Preview Demo";
            this.fPrintManager.Grid = this.fGrid;
            this.fPrintManager.PageFooter.MiddleSection.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.fPrintManager.PageFooter.MiddleSection.Text = "- Page %[PageNumber] of %[PageCount] -";
            this.fPrintManager.PageHeader.MiddleSection.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.fPrintManager.PageHeader.MiddleSection.Text = "- 10Tec PrintManager Output -";
            this.fPrintManager.PrintCellControls = ((EvteRio.Windows.iGridLib.Printing.iGPrintCellControls)((((EvteRio.Windows.iGridLib.Printing.iGPrintCellControls.ComboButton | EvteRio.Windows.iGridLib.Printing.iGPrintCellControls.EllipsisButton) 
            | EvteRio.Windows.iGridLib.Printing.iGPrintCellControls.TreeButton) 
            | EvteRio.Windows.iGridLib.Printing.iGPrintCellControls.XButton)));
            this.fPrintManager.PrintGroupBox = EvteRio.Windows.iGridLib.Printing.iGPrintGroupBox.OnFirstPage;
            this.fPrintManager.PrintingOptions = EvteRio.Windows.iGridLib.Printing.iGPrintingOptions.All;
            // 
            // fPanelGrid
            // 
            this.fPanelGrid.Controls.Add(this.fGrid);
            this.fPanelGrid.Controls.Add(this.splitter2);
            this.fPanelGrid.Controls.Add(this.fGroupBoxPupulate);
            this.fPanelGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fPanelGrid.Location = new System.Drawing.Point(0, 0);
            this.fPanelGrid.Name = "fPanelGrid";
            this.fPanelGrid.Padding = new System.Windows.Forms.Padding(8, 8, 4, 8);
            this.fPanelGrid.Size = new System.Drawing.Size(417, 656);
            this.fPanelGrid.TabIndex = 4;
            // 
            // splitter2
            // 
            this.splitter2.Dock = System.Windows.Forms.DockStyle.Top;
            this.splitter2.Enabled = false;
            this.splitter2.Location = new System.Drawing.Point(8, 106);
            this.splitter2.Name = "splitter2";
            this.splitter2.Size = new System.Drawing.Size(405, 8);
            this.splitter2.TabIndex = 2;
            this.splitter2.TabStop = false;
            // 
            // FormCustomPrintPreview
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1017, 656);
            this.Controls.Add(this.fPanelGrid);
            this.Controls.Add(this.fSplitter);
            this.Controls.Add(this.fPanelPrinting);
            this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.Name = "FormCustomPrintPreview";
            this.Text = "Custom Print Preview";
            this.Load += new System.EventHandler(this.FormCustomPrintPreview_Load);
            ((System.ComponentModel.ISupportInitialize)(this.fGrid)).EndInit();
            this.fPanelPrinting.ResumeLayout(false);
            this.fGroupBoxPrinting.ResumeLayout(false);
            this.fGroupBoxPrinting.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fNumericUpDownPageNumber)).EndInit();
            this.fGroupBoxPupulate.ResumeLayout(false);
            this.fGroupBoxPupulate.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fNumericUpDownRowCount)).EndInit();
            this.fPanelGrid.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
