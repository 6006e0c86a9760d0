/*
 * A Windows Forms demo that fills an iGrid with sample numbers and text and lets the user switch
 * between four footer layouts with a combo box, while check boxes and buttons change grid options
 * live. The Load handler styles the grid, builds 7 columns by 12 rows, ticks four check boxes and
 * fills the combo. Setting the combo's index at the end of Load runs the footer builder, which
 * builds the first layout. Each later choice in the combo first clears the footer rows, detaches
 * every footer event handler and restores the saved auto-height setting, then builds the chosen
 * layout. That clearing step is what keeps layouts from leaking into each other.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using EvteRio.Windows.iGridLib;


namespace iGridDemo {
    public class FormFooterSection : Form {

        #region Constants
        /// <summary>
        /// Placed in every cell of column 6, and in layout 1 multiplied by the row count for the
        /// footer's numeric cells, so 12 rows give 100010.01 × 12 = 1200120.12.
        /// </summary>
        private const double TEST_NUM_VALUE = 100010.01;
        #endregion Constants

        #region Fields

        /// <summary>
        /// The footer's AutoHeightEvents as it was at load time. Layout 1 switches it to None, so
        /// the footer builder copies this value back before every rebuild.
        /// </summary>
        private iGAutoHeightEvents fDefaultFooterAutoHeightEvents;

        /// <summary>
        /// Owns the two ImageLists created in InitializeComponent and is disposed in Dispose.
        /// </summary>
        private IContainer components;
        private iGrid fGrid;
        private Button buttonAddMoreRows;
        private Button btnAddMoreColumns;
        private CheckBox checkBoxRowHeaders;
        private CheckBox checkBoxRightToLeft;
        private CheckBox checkBoxFrozenColumns;
        private CheckBox checkBoxFrozenRows;
        private GroupBox groupBoxOptions;
        private CheckBox checkBoxShowColumn3;
        private CheckBox checkBoxExtendGridLines;
        private ImageList imagelistCells;
        private ImageList imagelistFooter;
        private CheckBox checkBoxFooterVisible;
        private iGCellStyle iGrid2DefaultCellStyle;
        private iGColHdrStyle iGrid2DefaultColHdrStyle;
        private iGCellStyle iGrid2RowTextColCellStyle;
        private CheckBox checkBoxShowRow3;
        private Label labelFooterStyle;
        private ComboBox comboBoxFooterStyle;
        private Panel fPanelOptions;
        private Panel fPanelGrid;

        #endregion Fields

        public FormFooterSection() {
            InitializeComponent();
        }

        /// <summary>
        /// Runs once through the form's Load event, wired in InitializeComponent, after all
        /// controls exist.
        /// </summary>
        private void FooterRowsTester_Load(object sender, EventArgs e) {

            // Read before any footer layout is built, so it holds the untouched value.
            fDefaultFooterAutoHeightEvents = fGrid.Footer.AutoHeightEvents;

            // Batches the styling and filling below so the grid does not redraw per change until
            // EndUpdate.
            fGrid.BeginUpdate();

            // Set frozen edges
            fGrid.FrozenArea.RowsEdge.Width = 3;
            fGrid.FrozenArea.RowsEdge.Color = Color.DarkOrange;
            fGrid.FrozenArea.ColsEdge.Width = 3;
            fGrid.FrozenArea.ColsEdge.Color = Color.DarkOrange;

            // Set grid lines colors
            fGrid.GridLines.ZOrder = iGGridLinesZOrder.Behind;
            fGrid.GridLines.Vertical.Color = Color.Teal;
            fGrid.GridLines.VerticalLastCol.Color = Color.Firebrick;
            fGrid.GridLines.HorizontalLastRow.Color = Color.Firebrick;
            fGrid.GridLines.HorizontalExtended.Color = Color.AliceBlue;
            fGrid.GridLines.VerticalExtended.Color = Color.AliceBlue;

            // Pupulate test values
            fGrid.Cols.Count = 7;
            fGrid.Cols[0].DefaultCellImageIndex = 0;
            fGrid.Rows.Count = 12;

            fGrid.MarginAfterLastRow = 10;

            fGrid.Footer.SeparatingLine.Width = 3;

            // Prepare SUM column style
            iGCellStyle styleSum = fGrid.Cols[fGrid.Cols.Count - 1].CellStyle;
            styleSum.BackColor = Color.PapayaWhip;
            styleSum.TextAlign = iGContentAlignment.MiddleRight;
            styleSum.ContentIndent = new iGIndent(10, 0, 0, 0);
            styleSum.TextTrimming = iGStringTrimming.None;
            styleSum.FormatString = "{0:#,##.00}";
            styleSum.Font = new Font("Courier New", 9f, FontStyle.Italic);
            styleSum.Enabled = iGBool.False;
            styleSum.TypeFlags = iGCellTypeFlags.Numeric;

            foreach (iGCol col in fGrid.Cols)
                col.Text = string.Format("Col {0}", col.Index);

            // Columns 0–1 get text such as R3C1, columns 2–5 the integer row index (0 to 11) and
            // column 6 the constant. No other columns exist yet.
            foreach (iGCell cell in fGrid.Cells) {
                switch (cell.ColIndex) {
                    case 0: case 1:
                        cell.Value = string.Format("R{0}C{1}", cell.RowIndex, cell.ColIndex);
                        break;

                    case 2: case 3: case 4: case 5:
                        cell.Value = cell.RowIndex;
                        break;

                    case 6:
                        cell.Value = TEST_NUM_VALUE;
                        break;
                }
            }
            fGrid.EndUpdate();

            // Set some option to the checkboxes
            checkBoxRowHeaders.Checked = true;
            checkBoxFooterVisible.Checked = true;
            checkBoxShowColumn3.Checked = true;
            checkBoxShowRow3.Checked = true;

            // Add footer types to combo box
            comboBoxFooterStyle.Items.Add("Simple Footer with 1 Row");
            comboBoxFooterStyle.Items.Add("Footer with 3 Rows of Different Height and Custom Draw Cells");
            comboBoxFooterStyle.Items.Add("Basic Totals Demo");
            comboBoxFooterStyle.Items.Add("Advanced Totals Demo");
            // Moving from no selection to index 0 raises SelectedIndexChanged, building the simple
            // footer. It has to come after the items are added and after the grid is filled.
            comboBoxFooterStyle.SelectedIndex = 0;
        }

        #region Event Handlers

        /// <summary>
        /// Appends 10 rows and shades only the new ones. lastCount is the first new index, so 12
        /// rows give indices 12 to 21. The new cells stay empty.
        /// </summary>
        private void buttonAddMoreRows_Click(object sender, EventArgs e) {

            fGrid.BeginUpdate();

            int lastCount = fGrid.Rows.Count;

            fGrid.Rows.Count += 10;
            
            for (int i = lastCount; i < fGrid.Rows.Count; i++)
                fGrid.Rows[i].CellStyle.BackColor = Color.LightBlue;

            fGrid.EndUpdate();
        }

        /// <summary>
        /// Appends 5 columns and fills only their cells with text such as R0C7. Column 6 keeps the
        /// SUM style, and the new columns get no style.
        /// </summary>
        private void btnAddMoreColumns_Click(object sender, EventArgs e) {

            fGrid.BeginUpdate();

            int lastCount = fGrid.Cols.Count;

            fGrid.Cols.Count += 5;

            for (int c = lastCount; c < fGrid.Cols.Count; c++) {
                foreach (iGCell cell in fGrid.Cols[c].Cells) {
                    cell.Value = string.Format("R{0}C{1}", cell.RowIndex, cell.ColIndex);
                }
            }

            fGrid.EndUpdate();
        }

        private void checkBoxRowHeaders_CheckedChanged(object sender, EventArgs e) {
            fGrid.RowHeader.Visible = checkBoxRowHeaders.Checked;
        }

        private void checkBoxRightToLeft_CheckedChanged(object sender, EventArgs e) {
            fGrid.RightToLeft = checkBoxRightToLeft.Checked ? RightToLeft.Yes : RightToLeft.No;
        }

        private void checkBoxFrozenColumns_CheckedChanged(object sender, EventArgs e) {
            // Freezes the two leftmost columns or none.
            fGrid.FrozenArea.ColCount = checkBoxFrozenColumns.Checked ? 2 : 0;
        }

        private void checkBoxFrozenRows_CheckedChanged(object sender, EventArgs e) {
            // Freezes the top three rows or none.
            fGrid.FrozenArea.RowCount = checkBoxFrozenRows.Checked ? 3 : 0;
        }

        private void checkBoxFooterVisible_CheckedChanged(object sender, EventArgs e) {
            fGrid.Footer.Visible = checkBoxFooterVisible.Checked;
        }

        private void checkBoxExtendGridLines_CheckedChanged(object sender, EventArgs e) {
            fGrid.GridLines.ExtendMode = checkBoxExtendGridLines.Checked ? iGGridLinesMode.ExtendHorizontal | iGGridLinesMode.ExtendVertical : iGGridLinesMode.None;
        }

        private void checkBoxShowColumn3_CheckedChanged(object sender, EventArgs e) {
            // Index 2 is the third column, matching the check box text. The same holds for Rows[2]
            // below.
            fGrid.Cols[2].Visible = checkBoxShowColumn3.Checked;
        }

        private void checkBoxShowRow3_CheckedChanged(object sender, EventArgs e) {
            fGrid.Rows[2].Visible = checkBoxShowRow3.Checked;
        }

        #endregion Event Handlers

        /// <summary>
        /// Builds the footer layout picked in the combo. Every layout starts from the same reset
        /// state set up first.
        /// </summary>
        private void comboBoxFooterStyle_SelectedIndexChanged(object sender, EventArgs e) {

            fGrid.BeginUpdate();

            // Reset all custom draw footer events
            fGrid.Footer.Rows.Reset();
            fGrid.CustomDrawFooterCellBackground -= new iGCustomDrawFooterCellEventHandler(fGrid_CustomDrawFooterCellBackground);
            fGrid.CustomDrawFooterCellForeground -= new iGCustomDrawFooterCellEventHandler(fGrid_CustomDrawFooterCellForeground);
            fGrid.CustomDrawFooterCellGetHeight -= new iGCustomDrawFooterCellGetHeightEventHandler(fGrid_CustomDrawFooterCellGetHeight);
            fGrid.CustomDrawFooterCellGetWidth -= new iGCustomDrawFooterCellGetWidthEventHandler(fGrid_CustomDrawFooterCellGetWidth);
            fGrid.CustomDrawFooterRowHdr -= new iGCustomDrawFooterRowHdrEventHandler(fGrid_CustomDrawFooterRowHdr);
            fGrid.IncludeCellInFooterSummary -= new iGIncludeCellInFooterSummaryEventHandler(fGrid_IncludeCellInFooterSummary);
            fGrid.Footer.AutoHeightEvents = fDefaultFooterAutoHeightEvents;

            switch (comboBoxFooterStyle.SelectedIndex) { 
                
                // Simple Footer with 1 Row
                case 0:
                // Layout 0 uses only the rows left after Reset and writes each cell's (row,
                // column) pair as text.
                foreach (iGFooterCell cell in fGrid.Footer.Cells) {
                    cell.Value = string.Format("({0}, {1})", cell.RowIndex, cell.ColIndex);
                }
                break;

                // 3 Different Rows 
                case 1:
                // Add 3 footer rows of different heights
                fGrid.Footer.Rows.Count = 3;

                // Disable auto height events
                fGrid.Footer.AutoHeightEvents = iGAutoHeightEvents.None;

                // Set footer rows height
                fGrid.Footer.Rows[0].Height = 30;
                fGrid.Footer.Rows[1].Height = 20;
                fGrid.Footer.Rows[2].Height = 40;

                foreach (iGFooterCell cell in fGrid.Footer.Cells) {
                    // Columns 0–5 show coordinates. Column 6 and any added columns show the
                    // constant times the current row count, so 22 rows give 2200220.22, with a
                    // 5-pixel indent on every side.
                    if (cell.ColIndex < 6) {
                        cell.Value = string.Format("({0}, {1})", cell.RowIndex, cell.ColIndex);
                    }
                    else {
                        cell.Value = TEST_NUM_VALUE * fGrid.Rows.Count;
                        cell.ContentIndent = new iGIndent(5, 5, 5, 5);
                    }
                }

                // Add some cooperation between cells
                iGFooterCell footerCell = fGrid.Footer.Cells[0, 0];
                footerCell.ImageIndex = 0;
                footerCell.AuxValue = "abcd";
                iGFooterCellStyle footerCellStyle = new iGFooterCellStyle();
                footerCellStyle.ForeColor = Color.Red;
                footerCell.Style = footerCellStyle;
                footerCell.Font = new Font("Arial", 16, FontStyle.Bold);

                // do multispan
                footerCell.SpanCols = 2;
                footerCell.SpanRows = 2;

                // Check that span anything to a simple cell "fixes" it and uses text alignment and auto width properly
                iGFooterCell fcg = fGrid.Footer.Cells[0, 3];
                fcg.Value = "Long long long value";
                fcg.SpanCols = 2;
                fcg.SpanRows = 3;
                fcg.TextAlign = iGContentAlignment.MiddleCenter;
                
                // Check that normalizing of footer events works!
                fGrid.Footer.Cells[2, 0].SpanCols = 2;

                // Add some custom events on row header and some cells
                fGrid.Footer.Cells[0, 2].CustomDrawFlags = iGCustomDrawFlags.Background;
                fGrid.CustomDrawFooterCellBackground += new iGCustomDrawFooterCellEventHandler(fGrid_CustomDrawFooterCellBackground);

                fGrid.Footer.Cells[1, 2].CustomDrawFlags = iGCustomDrawFlags.Foreground;
                fGrid.CustomDrawFooterCellForeground += new iGCustomDrawFooterCellEventHandler(fGrid_CustomDrawFooterCellForeground);
                fGrid.CustomDrawFooterCellGetHeight += new iGCustomDrawFooterCellGetHeightEventHandler(fGrid_CustomDrawFooterCellGetHeight);
                fGrid.CustomDrawFooterCellGetWidth += new iGCustomDrawFooterCellGetWidthEventHandler(fGrid_CustomDrawFooterCellGetWidth);

                fGrid.CustomDrawFooterRowHdr += new iGCustomDrawFooterRowHdrEventHandler(fGrid_CustomDrawFooterRowHdr);
                break;

                // Basic Totals
                case 2:
                // Range header row
                fGrid.Footer.Rows.Add();

                fGrid.Footer.Cells[0, 0].Value = "Aggr. func.";
                fGrid.Footer.Cells[0, 0].SpanCols = 2;

                fGrid.Footer.Cells[1, 0].Value = "Result";
                fGrid.Footer.Cells[1, 0].SpanCols = 2;

                fGrid.Footer.Cells[0, 2].Value = "CNT";
                // With the 12 loaded rows, the results are: count 12 in column 2, minimum 0 in
                // column 3, maximum 11 in column 4, average 5.5 in column 5 and sum 1200120.12 in
                // column 6.
                fGrid.Footer.Cells[1, 2].SummaryType = iGSummaryType.Count;

                fGrid.Footer.Cells[0, 3].Value = "MIN";
                fGrid.Footer.Cells[1, 3].SummaryType = iGSummaryType.Min;

                fGrid.Footer.Cells[0, 4].Value = "MAX";
                fGrid.Footer.Cells[1, 4].SummaryType = iGSummaryType.Max;

                fGrid.Footer.Cells[0, 5].Value = "AVG";
                fGrid.Footer.Cells[1, 5].SummaryType = iGSummaryType.Average;

                fGrid.Footer.Cells[0, 6].Value = "SUM";
                fGrid.Footer.Cells[1, 6].SummaryType = iGSummaryType.Sum;
                break;

                // Advanced Totals
                case 3:
                // Range header row
                fGrid.Footer.Rows.Count = 3;

                fGrid.Footer.Cells[0, 0].Value = "Aggr. func.";
                fGrid.Footer.Cells[0, 0].SpanCols = 2;

                fGrid.Footer.Cells[1, 0].Value = "Even rows";
                fGrid.Footer.Cells[1, 0].SpanCols = 2;

                fGrid.Footer.Cells[2, 0].Value = "All rows";
                fGrid.Footer.Cells[2, 0].SpanCols = 2;

                fGrid.Footer.Cells[0, 2].Value = "CNT";
                fGrid.Footer.Cells[1, 2].SummaryType = iGSummaryType.Count;
                fGrid.Footer.Cells[2, 2].SummaryType = iGSummaryType.Count;

                fGrid.Footer.Cells[0, 3].Value = "MIN";
                fGrid.Footer.Cells[1, 3].SummaryType = iGSummaryType.Min;
                fGrid.Footer.Cells[2, 3].SummaryType = iGSummaryType.Min;

                fGrid.Footer.Cells[0, 4].Value = "MAX";
                fGrid.Footer.Cells[1, 4].SummaryType = iGSummaryType.Max;
                fGrid.Footer.Cells[2, 4].SummaryType = iGSummaryType.Max;

                fGrid.Footer.Cells[0, 5].Value = "AVG";
                fGrid.Footer.Cells[1, 5].SummaryType = iGSummaryType.Average;
                fGrid.Footer.Cells[2, 5].SummaryType = iGSummaryType.Average;

                fGrid.Footer.Cells[0, 6].Value = "SUM";
                fGrid.Footer.Cells[1, 6].SummaryType = iGSummaryType.Sum;
                fGrid.Footer.Cells[2, 6].SummaryType = iGSummaryType.Sum;

                fGrid.IncludeCellInFooterSummary += new iGIncludeCellInFooterSummaryEventHandler(fGrid_IncludeCellInFooterSummary);
                break;
            }

            // Runs after every layout, once EndUpdate has computed the summaries, so the columns fit
            // the new footer content, including the spanned cells and the custom-drawn widths.
            fGrid.EndUpdate();
            // Must follow EndUpdate, per the comment above.
            fGrid.Cols.AutoWidth(); 
        }

        /// <summary>
        /// Draws a blue sigma with the footer font inside the bounds of the footer row header.
        /// </summary>
        private void fGrid_CustomDrawFooterRowHdr(object sender, iGCustomDrawFooterRowHdrEventArgs e) {

            e.Graphics.DrawString("Σ", fGrid.Footer.Font, Brushes.Blue, e.Bounds);

        }

        private void fGrid_CustomDrawFooterCellGetWidth(object sender, iGCustomDrawFooterCellGetWidthEventArgs e) {
            // Reports a fixed 70-pixel width for every call. The AutoWidth call after each rebuild
            // takes this into account for the custom-drawn cell.
            e.Width = 70;
        }

        /// <summary>
        /// Reports a fixed 30-pixel height for every call.
        /// </summary>
        private void fGrid_CustomDrawFooterCellGetHeight(object sender, iGCustomDrawFooterCellGetHeightEventArgs e) {
            e.Height = 30;
        }

        private void fGrid_CustomDrawFooterCellForeground(object sender, iGCustomDrawFooterCellEventArgs e) {

            // The Graphics belongs to the grid's painting, so the previous smoothing mode is
            // restored afterwards. This keeps anti-aliasing from reaching later drawing.
            System.Drawing.Drawing2D.SmoothingMode lastSmooth = e.Graphics.SmoothingMode;
            e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;

            Rectangle r = e.Bounds;
            // Shrinks the rectangle by 2 pixels on each side, so a 70×30 cell gets a 66×26
            // ellipse.
            r.Inflate(-2, -2);
            e.Graphics.FillEllipse(Brushes.Lime, r);

            e.Graphics.SmoothingMode = lastSmooth;
        }

        private void fGrid_CustomDrawFooterCellBackground(object sender, iGCustomDrawFooterCellEventArgs e) {
            
            // The brush is disposed by using. The gradient runs left to right across the cell
            // bounds.
            using (System.Drawing.Drawing2D.LinearGradientBrush b = new System.Drawing.Drawing2D.LinearGradientBrush(e.Bounds, Color.Azure, Color.Violet, System.Drawing.Drawing2D.LinearGradientMode.Horizontal))
                e.Graphics.FillRectangle(b, e.Bounds);
        }

        /// <summary>
        /// Only footer row 1 is filtered. DoDefault becomes true just for even grid rows, so of 12
        /// rows it keeps 0, 2, …, 10, matching the "Even rows" label. For those rows: count 6,
        /// minimum 0, maximum 10, average 5 and sum 600060.06. Other footer rows leave DoDefault
        /// untouched.
        /// </summary>
        private void fGrid_IncludeCellInFooterSummary(object sender, iGIncludeCellInFooterSummaryEventArgs e) {

            if (e.FooterRowIndex == 1) {
                e.DoDefault = ((e.RowIndex % 2 == 0));
            }
        }

        /// <summary>
        /// Disposes the components container, and with it the ImageLists, before the base form
        /// cleans up.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Creates and lays out the controls and wires every event handler, including Load. The
        /// grid is set up between BeginInit and EndInit, and the footer's font and image list are
        /// assigned here.
        /// </summary>
        private void InitializeComponent() {
            components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FormFooterSection));
            buttonAddMoreRows = new Button();
            btnAddMoreColumns = new Button();
            checkBoxRowHeaders = new CheckBox();
            checkBoxRightToLeft = new CheckBox();
            checkBoxFrozenColumns = new CheckBox();
            checkBoxFrozenRows = new CheckBox();
            groupBoxOptions = new GroupBox();
            checkBoxShowRow3 = new CheckBox();
            checkBoxFooterVisible = new CheckBox();
            checkBoxExtendGridLines = new CheckBox();
            checkBoxShowColumn3 = new CheckBox();
            imagelistFooter = new ImageList(components);
            imagelistCells = new ImageList(components);
            fGrid = new iGrid();
            iGrid2DefaultCellStyle = new iGCellStyle(true);
            iGrid2DefaultColHdrStyle = new iGColHdrStyle(true);
            iGrid2RowTextColCellStyle = new iGCellStyle(true);
            labelFooterStyle = new Label();
            comboBoxFooterStyle = new ComboBox();
            fPanelOptions = new Panel();
            fPanelGrid = new Panel();
            groupBoxOptions.SuspendLayout();
            ((ISupportInitialize)fGrid).BeginInit();
            fPanelOptions.SuspendLayout();
            fPanelGrid.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonAddMoreRows
            // 
            buttonAddMoreRows.Location = new Point(8, 236);
            buttonAddMoreRows.Name = "buttonAddMoreRows";
            buttonAddMoreRows.Size = new Size(145, 28);
            buttonAddMoreRows.TabIndex = 8;
            buttonAddMoreRows.Text = "Add More Rows";
            buttonAddMoreRows.UseVisualStyleBackColor = true;
            buttonAddMoreRows.Click += new EventHandler(buttonAddMoreRows_Click);
            // 
            // btnAddMoreColumns
            // 
            btnAddMoreColumns.Location = new Point(8, 201);
            btnAddMoreColumns.Name = "btnAddMoreColumns";
            btnAddMoreColumns.Size = new Size(145, 28);
            btnAddMoreColumns.TabIndex = 7;
            btnAddMoreColumns.Text = "Add More Columns";
            btnAddMoreColumns.UseVisualStyleBackColor = true;
            btnAddMoreColumns.Click += new EventHandler(btnAddMoreColumns_Click);
            // 
            // checkBoxRowHeaders
            // 
            checkBoxRowHeaders.AutoSize = true;
            checkBoxRowHeaders.Location = new Point(8, 23);
            checkBoxRowHeaders.Name = "checkBoxRowHeaders";
            checkBoxRowHeaders.Size = new Size(103, 20);
            checkBoxRowHeaders.TabIndex = 0;
            checkBoxRowHeaders.Text = "Row Headers";
            checkBoxRowHeaders.UseVisualStyleBackColor = true;
            checkBoxRowHeaders.CheckedChanged += new EventHandler(checkBoxRowHeaders_CheckedChanged);
            // 
            // checkBoxRightToLeft
            // 
            checkBoxRightToLeft.AutoSize = true;
            checkBoxRightToLeft.Location = new Point(8, 137);
            checkBoxRightToLeft.Name = "checkBoxRightToLeft";
            checkBoxRightToLeft.Size = new Size(102, 20);
            checkBoxRightToLeft.TabIndex = 5;
            checkBoxRightToLeft.Text = "Right-To-Left";
            checkBoxRightToLeft.UseVisualStyleBackColor = true;
            checkBoxRightToLeft.CheckedChanged += new EventHandler(checkBoxRightToLeft_CheckedChanged);
            // 
            // checkBoxFrozenColumns
            // 
            checkBoxFrozenColumns.AutoSize = true;
            checkBoxFrozenColumns.Location = new Point(8, 80);
            checkBoxFrozenColumns.Name = "checkBoxFrozenColumns";
            checkBoxFrozenColumns.Size = new Size(119, 20);
            checkBoxFrozenColumns.TabIndex = 3;
            checkBoxFrozenColumns.Text = "Frozen Columns";
            checkBoxFrozenColumns.UseVisualStyleBackColor = true;
            checkBoxFrozenColumns.CheckedChanged += new EventHandler(checkBoxFrozenColumns_CheckedChanged);
            // 
            // checkBoxFrozenRows
            // 
            checkBoxFrozenRows.AutoSize = true;
            checkBoxFrozenRows.Location = new Point(8, 108);
            checkBoxFrozenRows.Name = "checkBoxFrozenRows";
            checkBoxFrozenRows.Size = new Size(101, 20);
            checkBoxFrozenRows.TabIndex = 4;
            checkBoxFrozenRows.Text = "Frozen Rows";
            checkBoxFrozenRows.UseVisualStyleBackColor = true;
            checkBoxFrozenRows.CheckedChanged += new EventHandler(checkBoxFrozenRows_CheckedChanged);
            // 
            // groupBoxOptions
            // 
            groupBoxOptions.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            groupBoxOptions.Controls.Add(checkBoxShowRow3);
            groupBoxOptions.Controls.Add(checkBoxFooterVisible);
            groupBoxOptions.Controls.Add(checkBoxExtendGridLines);
            groupBoxOptions.Controls.Add(checkBoxShowColumn3);
            groupBoxOptions.Controls.Add(checkBoxRowHeaders);
            groupBoxOptions.Controls.Add(checkBoxFrozenRows);
            groupBoxOptions.Controls.Add(checkBoxRightToLeft);
            groupBoxOptions.Controls.Add(checkBoxFrozenColumns);
            groupBoxOptions.Controls.Add(btnAddMoreColumns);
            groupBoxOptions.Controls.Add(buttonAddMoreRows);
            groupBoxOptions.Location = new Point(8, 8);
            groupBoxOptions.Name = "groupBoxOptions";
            groupBoxOptions.Size = new Size(160, 431);
            groupBoxOptions.TabIndex = 1;
            groupBoxOptions.TabStop = false;
            groupBoxOptions.Text = "Options";
            // 
            // checkBoxShowRow3
            // 
            checkBoxShowRow3.AutoSize = true;
            checkBoxShowRow3.Location = new Point(8, 308);
            checkBoxShowRow3.Name = "checkBoxShowRow3";
            checkBoxShowRow3.Size = new Size(111, 20);
            checkBoxShowRow3.TabIndex = 10;
            checkBoxShowRow3.Text = "Show 3rd Row";
            checkBoxShowRow3.UseVisualStyleBackColor = true;
            checkBoxShowRow3.CheckedChanged += new EventHandler(checkBoxShowRow3_CheckedChanged);
            // 
            // checkBoxFooterVisible
            // 
            checkBoxFooterVisible.AutoSize = true;
            checkBoxFooterVisible.Location = new Point(8, 52);
            checkBoxFooterVisible.Name = "checkBoxFooterVisible";
            checkBoxFooterVisible.Size = new Size(64, 20);
            checkBoxFooterVisible.TabIndex = 2;
            checkBoxFooterVisible.Text = "Footer";
            checkBoxFooterVisible.UseVisualStyleBackColor = true;
            checkBoxFooterVisible.CheckedChanged += new EventHandler(checkBoxFooterVisible_CheckedChanged);
            // 
            // checkBoxExtendGridLines
            // 
            checkBoxExtendGridLines.AutoSize = true;
            checkBoxExtendGridLines.Location = new Point(8, 165);
            checkBoxExtendGridLines.Name = "checkBoxExtendGridLines";
            checkBoxExtendGridLines.Size = new Size(125, 20);
            checkBoxExtendGridLines.TabIndex = 6;
            checkBoxExtendGridLines.Text = "Extend Grid Lines";
            checkBoxExtendGridLines.UseVisualStyleBackColor = true;
            checkBoxExtendGridLines.CheckedChanged += new EventHandler(checkBoxExtendGridLines_CheckedChanged);
            // 
            // checkBoxShowColumn3
            // 
            checkBoxShowColumn3.AutoSize = true;
            checkBoxShowColumn3.Location = new Point(8, 279);
            checkBoxShowColumn3.Name = "checkBoxShowColumn3";
            checkBoxShowColumn3.Size = new Size(129, 20);
            checkBoxShowColumn3.TabIndex = 9;
            checkBoxShowColumn3.Text = "Show 3rd Column";
            checkBoxShowColumn3.UseVisualStyleBackColor = true;
            checkBoxShowColumn3.CheckedChanged += new EventHandler(checkBoxShowColumn3_CheckedChanged);
            // 
            // imagelistFooter
            // 
            imagelistFooter.ImageStream = (ImageListStreamer)resources.GetObject("imagelistFooter.ImageStream");
            imagelistFooter.TransparentColor = Color.Transparent;
            imagelistFooter.Images.SetKeyName(0, "exclamation-mark-red-icon.png");
            // 
            // imagelistCells
            // 
            imagelistCells.ImageStream = (ImageListStreamer)resources.GetObject("imagelistCells.ImageStream");
            imagelistCells.TransparentColor = Color.Transparent;
            imagelistCells.Images.SetKeyName(0, "tick-button-icon iGrid.png");
            // 
            // fGrid
            // 
            fGrid.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            fGrid.BorderStyle = iGBorderStyle.System;
            fGrid.Footer.Font = new Font("Arial", 9f, FontStyle.Bold, GraphicsUnit.Point, 204);
            fGrid.Footer.ImageList = imagelistFooter;
            fGrid.ImageList = imagelistCells;
            fGrid.Location = new Point(8, 45);
            fGrid.Name = "fGrid";
            fGrid.Size = new Size(544, 393);
            fGrid.TabIndex = 0;
            // 
            // labelFooterStyle
            // 
            labelFooterStyle.AutoSize = true;
            labelFooterStyle.Location = new Point(8, 15);
            labelFooterStyle.Name = "labelFooterStyle";
            labelFooterStyle.Size = new Size(82, 16);
            labelFooterStyle.TabIndex = 2;
            labelFooterStyle.Text = "Footer Style:";
            // 
            // comboBoxFooterStyle
            // 
            comboBoxFooterStyle.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            comboBoxFooterStyle.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBoxFooterStyle.FormattingEnabled = true;
            comboBoxFooterStyle.Location = new Point(96, 12);
            comboBoxFooterStyle.Name = "comboBoxFooterStyle";
            comboBoxFooterStyle.Size = new Size(456, 24);
            comboBoxFooterStyle.TabIndex = 3;
            comboBoxFooterStyle.SelectedIndexChanged += new EventHandler(comboBoxFooterStyle_SelectedIndexChanged);
            // 
            // fPanelOptions
            // 
            fPanelOptions.Controls.Add(groupBoxOptions);
            fPanelOptions.Dock = DockStyle.Right;
            fPanelOptions.Location = new Point(558, 0);
            fPanelOptions.Name = "fPanelOptions";
            fPanelOptions.Size = new Size(176, 446);
            fPanelOptions.TabIndex = 11;
            // 
            // fPanelGrid
            // 
            fPanelGrid.Controls.Add(labelFooterStyle);
            fPanelGrid.Controls.Add(comboBoxFooterStyle);
            fPanelGrid.Controls.Add(fGrid);
            fPanelGrid.Dock = DockStyle.Fill;
            fPanelGrid.Location = new Point(0, 0);
            fPanelGrid.Name = "fPanelGrid";
            fPanelGrid.Size = new Size(558, 446);
            fPanelGrid.TabIndex = 11;
            // 
            // FormFooterSection
            // 
            this.AutoScaleDimensions = new SizeF(7f, 16f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(734, 446);
            this.Controls.Add(fPanelGrid);
            this.Controls.Add(fPanelOptions);
            this.Font = new Font("Tahoma", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 204);
            this.Name = "FormFooterSection";
            this.Text = "Footer Section";
            this.Load += new EventHandler(FooterRowsTester_Load);
            groupBoxOptions.ResumeLayout(false);
            groupBoxOptions.PerformLayout();
            ((ISupportInitialize)fGrid).EndInit();
            fPanelOptions.ResumeLayout(false);
            fPanelGrid.ResumeLayout(false);
            fPanelGrid.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion Windows Form Designer generated code

    } // class
} // namespace
