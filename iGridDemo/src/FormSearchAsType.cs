/*
 * Shows the grid's search-as-type feature on a read-only list of culture names. The load handler
 * fills the grid, sorts it and turns on seek mode, and the option controls switch the grid's
 * search settings while it runs. Columns 0 and 1 hold the same names and column 2 random numbers;
 * fGrid_RequestSearchAsTypeMatchRule gives each column its own match rule. Column 2 gets the
 * Custom rule, and fGrid_SearchAsTypeCustomCompare decides its matches with a numeric "greater
 * than" test, caching the parsed search text in three fields between calls.
 */
using System;
using System.Windows.Forms;
using EvteRio.Windows.iGridLib;
using System.Globalization;

namespace iGridDemo
{
    public class FormSearchAsType : Form
    {
        /// <summary>
        /// These three fields cache the last search text and what parsing it gave, so the text is
        /// parsed once per change, not once per cell compared.
        /// </summary>
        string fLastSearchText;
        int fLastSearchNumber;
        bool fLastSearchNumberIsIncorrect;

        public FormSearchAsType()
        {
            InitializeComponent();
        }

        private void FormSearchAsType_Load(object sender, EventArgs e)
        {
            // BeginUpdate/EndUpdate bracket the bulk fill, and the finally ensures EndUpdate runs
            // even if filling throws.
            fGrid.BeginUpdate();
            try
            {
                fGrid.ReadOnly = true;

                fGrid.Cols.Add("Starts With").Width = 180;
                fGrid.Cols.Add("Contains").Width = 180;
                // Column 2 holds numbers, so it is right-aligned, unlike the two name columns.
                fGrid.Cols.Add("Greater than", 100).CellStyle.TextAlign = iGContentAlignment.MiddleRight;

                // One row per culture, with the same display name in columns 0 and 1, so both
                // match rules can be tried on identical text.
                foreach (CultureInfo ci in CultureInfo.GetCultures(CultureTypes.AllCultures))
                {
                    iGRow row = fGrid.Rows.Add();
                    iGCell cellName1 = row.Cells[0];
                    iGCell cellName2 = row.Cells[1];

                    string displayName = ci.DisplayName;
                    cellName1.Value = cellName2.Value = (object)displayName;
                }

                Random rand = new Random();
                // Column 2 spans every row added above. Each cell draws one of three ranges, so
                // the values range from 1 to 3 digits: Next(1000) gives 0–999, Next(100) 0–99 and
                // Next(10) 0–9.
                foreach (iGCell cell in fGrid.Cols[2].Cells)
                {
                    switch (rand.Next(3))
                    {
                        case 0:
                            cell.Value = rand.Next(1000);
                            break;
                        case 1:
                            cell.Value = rand.Next(100);
                            break;
                        default:
                            cell.Value = rand.Next(10);
                            break;
                    }
                }

                // Sorts the rows by the name in column 0.
                fGrid.SortObject.Add(0);
                fGrid.Sort();

                fGrid.SearchAsType.Mode = iGSearchAsTypeMode.Seek;
            }
            finally
            {
                fGrid.EndUpdate();
            }

            // Runs after EndUpdate and puts the current cell on the first row of the sorted grid.
            fGrid.SetCurCell(0, 0);
        }

        private void fGrid_RequestSearchAsTypeMatchRule(object sender, iGRequestSearchAsTypeMatchRuleEventArgs e)
        {
            // Column indexes outside 0–2 are left at the event's default rule.
            switch (e.ColIndex)
            {
                case 0:
                    e.MatchRule = iGMatchRule.Start;
                    break;
                case 1:
                    e.MatchRule = iGMatchRule.Contains;
                    break;
                case 2:
                    e.MatchRule = iGMatchRule.Custom;
                    break;
            }
        }

        private void fRadioButtonSeekFilter_CheckedChanged(object sender, EventArgs e)
        {
            // Both radio buttons share this handler, and it fires for the button being unchecked
            // as well as the one being checked. Reading Checked, instead of using sender, sets the
            // mode from whichever button is now on.
            if (fRadioButtonSeek.Checked)
                fGrid.SearchAsType.Mode = iGSearchAsTypeMode.Seek;
            else if (fRadioButtonFilter.Checked)
                fGrid.SearchAsType.Mode = iGSearchAsTypeMode.Filter;
        }

        private void fCheckBoxKeyboardHint_CheckedChanged(object sender, EventArgs e)
        {
            fGrid.SearchAsType.DisplayKeyboardHint = fCheckBoxKeyboardHint.Checked;
        }

        private void fCheckBoxStartFromCurRow_CheckedChanged(object sender, EventArgs e)
        {
            fGrid.SearchAsType.StartFromCurRow = fCheckBoxStartFromCurRow.Checked;
        }

        private void fGrid_SearchAsTypeCustomCompare(object sender, iGSearchAsTypeCustomCompareEventArgs e)
        {
            // Reparses only when the text differs from the cached text. If parsing fails, the flag
            // makes every cell a non-match until the text changes; for example, "5a" matches
            // nothing.
            if (e.SearchText != this.fLastSearchText)
            {
                this.fLastSearchText = e.SearchText;
                try
                {
                    this.fLastSearchNumber = int.Parse(e.SearchText);
                    this.fLastSearchNumberIsIncorrect = false;
                }
                catch
                {
                    this.fLastSearchNumberIsIncorrect = true;
                }
            }

            if (this.fLastSearchNumberIsIncorrect)
                e.Match = false;
            else
            {
                // A cell matches when its value is strictly greater than the typed number. For
                // example, typing "50" matches 73 but not 50 or 7, and empty cells never match.
                object cellValue = this.fGrid.Cells[e.RowIndex, e.ColIndex].Value;

                if (cellValue == null)
                    e.Match = false;
                else
                    e.Match = Convert.ToDecimal(cellValue) > this.fLastSearchNumber;
            }
        }

        protected override void Dispose(bool disposing)
        {
            // components owns fToolTip, so disposing the container releases it with the form.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components;
        private EvteRio.Windows.iGridLib.iGrid fGrid;
        private System.Windows.Forms.ToolTip fToolTip;
        private System.Windows.Forms.CheckBox fCheckBoxStartFromCurRow;
        private System.Windows.Forms.CheckBox fCheckBoxKeyboardHint;
        private System.Windows.Forms.Label fLabelSearchMode;
        private System.Windows.Forms.RadioButton fRadioButtonFilter;
        private System.Windows.Forms.RadioButton fRadioButtonSeek;
        private System.Windows.Forms.Panel fPanelOptions;
        private System.Windows.Forms.Panel fPanelGrid;
        private System.Windows.Forms.GroupBox fGroupBoxOptions;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.fGrid = new EvteRio.Windows.iGridLib.iGrid();
            this.fToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.fCheckBoxStartFromCurRow = new System.Windows.Forms.CheckBox();
            this.fCheckBoxKeyboardHint = new System.Windows.Forms.CheckBox();
            this.fRadioButtonFilter = new System.Windows.Forms.RadioButton();
            this.fRadioButtonSeek = new System.Windows.Forms.RadioButton();
            this.fLabelSearchMode = new System.Windows.Forms.Label();
            this.fPanelOptions = new System.Windows.Forms.Panel();
            this.fPanelGrid = new System.Windows.Forms.Panel();
            this.fGroupBoxOptions = new System.Windows.Forms.GroupBox();

            ((System.ComponentModel.ISupportInitialize)(this.fGrid)).BeginInit();
            this.fPanelOptions.SuspendLayout();
            this.fPanelGrid.SuspendLayout();
            this.fGroupBoxOptions.SuspendLayout();

            this.SuspendLayout();

            // fGrid
            this.fGrid.BorderStyle = EvteRio.Windows.iGridLib.iGBorderStyle.Etched;
            this.fGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fGrid.Location = new System.Drawing.Point(8, 8);
            this.fGrid.Name = "fGrid";
            this.fGrid.Size = new System.Drawing.Size(484, 468);
            this.fGrid.TabIndex = 0;
            this.fGrid.RequestSearchAsTypeMatchRule += new EvteRio.Windows.iGridLib.iGRequestSearchAsTypeMatchRuleEventHandler(this.fGrid_RequestSearchAsTypeMatchRule);
            this.fGrid.SearchAsTypeCustomCompare += new EvteRio.Windows.iGridLib.iGSearchAsTypeCustomCompareEventHandler(this.fGrid_SearchAsTypeCustomCompare);
            // 
            // fCheckBoxStartFromCurRow
            // 
            this.fCheckBoxStartFromCurRow.AutoSize = true;
            this.fCheckBoxStartFromCurRow.Location = new System.Drawing.Point(10, 115);
            this.fCheckBoxStartFromCurRow.Name = "fCheckBoxStartFromCurRow";
            this.fCheckBoxStartFromCurRow.Size = new System.Drawing.Size(165, 20);
            this.fCheckBoxStartFromCurRow.TabIndex = 3;
            this.fCheckBoxStartFromCurRow.Text = "Start From Current Row";
            this.fToolTip.SetToolTip(this.fCheckBoxStartFromCurRow, "Indicates whether searching should be started from the current row or from the be" +
        "ginning of the grid.");
            this.fCheckBoxStartFromCurRow.UseVisualStyleBackColor = true;
            this.fCheckBoxStartFromCurRow.CheckedChanged += new System.EventHandler(this.fCheckBoxStartFromCurRow_CheckedChanged);
            // 
            // fCheckBoxKeyboardHint
            // 
            this.fCheckBoxKeyboardHint.AutoSize = true;
            this.fCheckBoxKeyboardHint.Checked = true;
            this.fCheckBoxKeyboardHint.CheckState = System.Windows.Forms.CheckState.Checked;
            this.fCheckBoxKeyboardHint.Location = new System.Drawing.Point(10, 141);
            this.fCheckBoxKeyboardHint.Name = "fCheckBoxKeyboardHint";
            this.fCheckBoxKeyboardHint.Size = new System.Drawing.Size(142, 20);
            this.fCheckBoxKeyboardHint.TabIndex = 4;
            this.fCheckBoxKeyboardHint.Text = "Show Keyboard Hint";
            this.fToolTip.SetToolTip(this.fCheckBoxKeyboardHint, "Indicates whether the keyboard hint, which displays the search hot keys, should " +
        "be displayed in the search window.");
            this.fCheckBoxKeyboardHint.UseVisualStyleBackColor = true;
            this.fCheckBoxKeyboardHint.CheckedChanged += new System.EventHandler(this.fCheckBoxKeyboardHint_CheckedChanged);
            // 
            // fRadioButtonFilter
            // 
            this.fRadioButtonFilter.AutoSize = true;
            this.fRadioButtonFilter.Location = new System.Drawing.Point(10, 73);
            this.fRadioButtonFilter.Name = "fRadioButtonFilter";
            this.fRadioButtonFilter.Size = new System.Drawing.Size(55, 20);
            this.fRadioButtonFilter.TabIndex = 2;
            this.fRadioButtonFilter.Text = "Filter";
            this.fToolTip.SetToolTip(this.fRadioButtonFilter, "If checked, the rows that do not match the search criteria are hidden.");
            this.fRadioButtonFilter.UseVisualStyleBackColor = true;
            this.fRadioButtonFilter.CheckedChanged += new System.EventHandler(this.fRadioButtonSeekFilter_CheckedChanged);
            // 
            // fRadioButtonSeek
            // 
            this.fRadioButtonSeek.AutoSize = true;
            this.fRadioButtonSeek.Checked = true;
            this.fRadioButtonSeek.Location = new System.Drawing.Point(10, 47);
            this.fRadioButtonSeek.Name = "fRadioButtonSeek";
            this.fRadioButtonSeek.Size = new System.Drawing.Size(54, 20);
            this.fRadioButtonSeek.TabIndex = 1;
            this.fRadioButtonSeek.TabStop = true;
            this.fRadioButtonSeek.Text = "Seek";
            this.fToolTip.SetToolTip(this.fRadioButtonSeek, "If checked, the current cell moves to the rows that match the search criteria.");
            this.fRadioButtonSeek.UseVisualStyleBackColor = true;
            this.fRadioButtonSeek.CheckedChanged += new System.EventHandler(this.fRadioButtonSeekFilter_CheckedChanged);
            // 
            // fLabelSearchMode
            // 
            this.fLabelSearchMode.AutoSize = true;
            this.fLabelSearchMode.Location = new System.Drawing.Point(7, 28);
            this.fLabelSearchMode.Name = "fLabelSearchMode";
            this.fLabelSearchMode.Size = new System.Drawing.Size(44, 16);
            this.fLabelSearchMode.TabIndex = 0;
            this.fLabelSearchMode.Text = "Mode:";
            // 
            // fPanelOptions
            // 
            this.fPanelOptions.Controls.Add(this.fGroupBoxOptions);
            this.fPanelOptions.Dock = System.Windows.Forms.DockStyle.Right;
            this.fPanelOptions.Location = new System.Drawing.Point(496, 0);
            this.fPanelOptions.Name = "fPanelOptions";
            this.fPanelOptions.Size = new System.Drawing.Size(204, 484);
            this.fPanelOptions.TabIndex = 1;
            // 
            // fPanelGrid
            // 
            this.fPanelGrid.Controls.Add(this.fGrid);
            this.fPanelGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fPanelGrid.Location = new System.Drawing.Point(0, 0);
            this.fPanelGrid.Name = "fPanelGrid";
            this.fPanelGrid.Padding = new System.Windows.Forms.Padding(8, 8, 4, 8);
            this.fPanelGrid.Size = new System.Drawing.Size(496, 484);
            this.fPanelGrid.TabIndex = 0;
            // 
            // fGroupBoxOptions
            // 
            this.fGroupBoxOptions.Controls.Add(this.fLabelSearchMode);
            this.fGroupBoxOptions.Controls.Add(this.fRadioButtonSeek);
            this.fGroupBoxOptions.Controls.Add(this.fRadioButtonFilter);
            this.fGroupBoxOptions.Controls.Add(this.fCheckBoxStartFromCurRow);
            this.fGroupBoxOptions.Controls.Add(this.fCheckBoxKeyboardHint);
            this.fGroupBoxOptions.Location = new System.Drawing.Point(8, 8);
            this.fGroupBoxOptions.Name = "fGroupBoxOptions";
            this.fGroupBoxOptions.Size = new System.Drawing.Size(188, 175);
            this.fGroupBoxOptions.TabIndex = 0;
            this.fGroupBoxOptions.TabStop = false;
            this.fGroupBoxOptions.Text = "Search-as-Type Options";
            // 
            // FormSearchAsType
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(700, 484);
            this.Controls.Add(this.fPanelGrid);
            this.Controls.Add(this.fPanelOptions);
            this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.Name = "FormSearchAsType";
            this.Text = "Search-as-Type";
            this.Load += new System.EventHandler(this.FormSearchAsType_Load);

            ((System.ComponentModel.ISupportInitialize)(this.fGrid)).EndInit();
            this.fPanelOptions.ResumeLayout(false);
            this.fPanelGrid.ResumeLayout(false);
            this.fGroupBoxOptions.ResumeLayout(false);
            this.fGroupBoxOptions.PerformLayout();

            this.ResumeLayout(false);
        }

        #endregion
    }
}
