/*
 * Builds a demo grid with a frozen row-number column and seven data columns, fills it with random
 * test data, and drives an iGAutoFilterManager bound to that grid. Load adds the columns before
 * calling PopulateGrid, which looks cells up by column key, so that order must hold. The option
 * controls push their settings into the manager. The buttons save and restore the whole grid
 * filter as named memory presets or a file, and the String column's filter as an XML string. The
 * manager's events report filter results in the status bar and copy its settings back into the
 * checkboxes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Collections.Generic;
using System.Text.RegularExpressions;

// for iGrid
using EvteRio.Windows.iGridLib;
using EvteRio.Windows.iGridLib.Filtering;

namespace iGridDemo
{
    public partial class FormAutoFilterTester : Form
    {
        /// <summary>
        /// The file name is relative, so File.Exists, save and restore all resolve it against the
        /// process's current directory.
        /// </summary>
        const string SAVE_FILTER_FILE_NAME = "iGrid_Filter.xml";
        /// <summary>
        /// Load, CellDynamicContents and CreateColAutoFilter all identify the row-number column by
        /// this key, so they must agree.
        /// </summary>
        const string ROW_NO_COL_KEY = "rowno";

        /// <summary>
        /// One drop-down list is shared by every cell of the Combo column; Load fills its items
        /// before PopulateGrid picks values from them.
        /// </summary>
        iGDropDownList fDropDownList = new iGDropDownList();
        
        /// <summary>
        /// Stays null until the String filter Save button runs; the Restore button starts disabled,
        /// so it is not clicked before this is set.
        /// </summary>
        string fSaveCol1Filter;
        /// <summary>
        /// Twelve values from which the String column draws; repeats are deliberate so the filter
        /// box lists few distinct items.
        /// </summary>
        List<string> fTestStrings = new List<string>() { "Apple", "Apricot", "Banana", "Coconut", "Grape", "Kiwi",
                                                          "Lemon", "Mango", "Melon", "Orange", "Peach", "Watermelon" };

        public FormAutoFilterTester()
        {
            InitializeComponent();
        }

        // SB_IGRID_AUTOFILTER_BEGIN Sample_Code

        // Run this when your Form has been loaded
        private void FormAutoFilterTester_Load(object sender, EventArgs e)
        {
            // File restore is offered only if a file from an earlier save already exists.
            fButtonRestoreFilterFromFile.Enabled = File.Exists(SAVE_FILTER_FILE_NAME);

            // "(none)" occupies index 0, so the selection handler subtracts one from the index to
            // get the operator value.
            fComboCustomConditionSuggestion.Items.Add("(none)");
            string[] names = Enum.GetNames(typeof(iGFilterConditionOperator));
            int i;
            string[] parts;
			int j;
            for (i = 0; i < names.Length; i++)
            {
                // Splits before each capital except the first character; e.g. "AbCd" gives "Ab",
                // "Cd", and the loop below makes it "Ab cd". Consecutive capitals split
                // individually, so "ABc" becomes "A bc".
                parts = Regex.Split(names[i], "(?<!^)(?=[A-Z])");
                // Starts at 1 so the first word keeps its capital.
                for (j = 1; j < parts.Length; ++j)
                    parts[j] = parts[j].ToLower();
                names[i] = string.Join(" ", parts);
            }
            fComboCustomConditionSuggestion.Items.AddRange(names);
            fComboCustomConditionSuggestion.SelectedIndex = 0;

            for (int itemNo = 1; itemNo <= 6; itemNo++)
                fDropDownList.Items.Add("Item " + itemNo);

            // Suspends redraw while columns are built; PopulateGrid nests its own
            // BeginUpdate/EndUpdate pair inside this one.
            fGrid.BeginUpdate();

            // Create the row No col
            // and make it not selectable
            iGCol rowNoCol = fGrid.Cols.Add(ROW_NO_COL_KEY, "Row #");
            rowNoCol.ColHdrStyle.BackColor = SystemColors.Control;
            rowNoCol.CellStyle.BackColor = SystemColors.Control;
            // A non-selectable column keeps the current cell off the row-number column.
            rowNoCol.CellStyle.Selectable = iGBool.False;
            // Freezes the row-number column so it stays visible when scrolling horizontally.
            fGrid.FrozenArea.ColCount = 1;
            fGrid.FrozenArea.ColsEdge.Width = 2;

            fGrid.Cols.Add("int", "Integer").CellStyle.TextAlign = iGContentAlignment.MiddleRight;
            iGCol strCol = fGrid.Cols.Add("str", "String");
            strCol.SortType = iGSortType.StringCaseInsensitive;
            fGrid.Cols.Add("date", "Date").CellStyle.FormatString = "{0:D}";
            iGCellStyle checkColStyle = fGrid.Cols.Add("chk2", "2-state bool").CellStyle;
            checkColStyle.Type = iGCellType.Check;
            checkColStyle.ImageAlign = iGContentAlignment.MiddleCenter;
            checkColStyle = fGrid.Cols.Add("chk3", "3-state int").CellStyle;
            // This column stores ints 0, 1 and 2 rather than bools, one per check state.
            checkColStyle.Type = iGCellType.Check; ;
            checkColStyle.TypeFlags = iGCellTypeFlags.ThreeState;
            checkColStyle.ImageAlign = iGContentAlignment.MiddleCenter;
            fGrid.Cols.Add("mix", "Mixed");
            iGCol comboCol = fGrid.Cols.Add("combo", "Combo");
            comboCol.CellStyle.DropDownControl = fDropDownList;
            comboCol.SortType = iGSortType.OrdinalCaseInsensitive;

            // Set before PopulateGrid creates rows so the new rows take this height.
            fGrid.DefaultRow.Height = fGrid.GetPreferredRowHeight(true, false);
            PopulateGrid();
            fGrid.EndUpdate();

            DemoTools.ShowAutofilterInfoIfNeeded();
        }

        // Run this to populate the grid with random test data
        private void PopulateGrid()
        {
            Random random = new Random();
            // Date drops the time of day, so every generated date is a whole day.
            DateTime now = DateTime.Now.Date;

            SetStatusBarText("Populating the grid...");
            Cursor = Cursors.WaitCursor;
            // Lets the status text and wait cursor paint before the long fill blocks the UI
            // thread.
            Application.DoEvents();

            fGrid.BeginUpdate();

            fGrid.Rows.Clear();
            // With zero rows the whole fill is skipped, including SetCurCell(0, 1), which needs
            // row 0 to exist.
            if (fNumTotalGridRows.Value > 0)
            {
                fGrid.Rows.Count = (int)fNumTotalGridRows.Value;

                // Populate text column
                int type;
                foreach (iGCell cell in fGrid.Cols["str"].Cells)
                {
                    // Values 0..9: three in ten cells get DBNull, null or an empty string, the
                    // other seven a fruit, so the filter sees every kind of blank value.
                    type = random.Next(0, 10);

                    switch (type)
                    {
                        case 0:
                            cell.Value = System.DBNull.Value;
                            break;

                        case 1:
                            cell.Value = null;
                            break;

                        case 2:
                            cell.Value = string.Empty;
                            break;

                        default:
                            cell.Value = fTestStrings[random.Next(fTestStrings.Count)];
                            break;
                    }
                }

                // Populate integer column
                foreach (iGCell cell in fGrid.Cols["int"].Cells)
                    cell.Value = random.Next((int)fNumUniqueIntegers.Value);
                // Fixed rows get DBNull (row 7) and null (row 9), guarded by the row count; with 8
                // rows only row 7 is changed.
                if (fGrid.Rows.Count > 7)
                    fGrid.Cols["int"].Cells[7].Value = System.DBNull.Value;
                if (fGrid.Rows.Count > 9)
                    fGrid.Cols["int"].Cells[9].Value = null;

                // Populate date column
                foreach (iGCell cell in fGrid.Cols["date"].Cells)
                    cell.Value = now.AddDays(-random.Next(100));

                // Populate 2-state CheckBox column
                foreach (iGCell cell in fGrid.Cols["chk2"].Cells)
                    cell.Value = (random.Next(2) == 1);

                // Populate 3-state CheckBox column
                foreach (iGCell cell in fGrid.Cols["chk3"].Cells)
                    cell.Value = random.Next(3);

                // Populate mixed content column
                foreach (iGCell cell in fGrid.Cols["mix"].Cells)
                {
                    // Values 0..7 give a mix of types in one column: 1/8 DBNull, 2/8 check, 1/8
                    // date, 2/8 integer, 2/8 string.
                    type = random.Next(0, 8);
                    switch (type)
                    {
                        case 0:
                            cell.Value = System.DBNull.Value;
                            break;

                        case 1:
                        case 2:
                            // Setting the type on the cell overrides the column's default text
                            // type for that cell only.
                            cell.Type = iGCellType.Check;
                            cell.Value = random.Next(2);
                            cell.ImageAlign = iGContentAlignment.MiddleCenter;
                            break;

                        case 3:
                            // Days back are 0, 3, 6, 9 or 12, so few distinct dates appear.
                            cell.Value = now.AddDays(-random.Next(5) * 3);
                            cell.FormatString = "{0:d}";
                            break;

                        case 4:
                        case 5:
                            // Integer division: Next(8) returns 0..4 → 0 and 5..7 → 1, so the
                            // value is 100 or 101.
                            cell.Value = 100 + random.Next(8) / 5;
                            cell.TextAlign = iGContentAlignment.MiddleRight;
                            break;

                        default:
                            // Produces "str1" to "str5".
                            cell.Value = "str" + (random.Next(5) + 1);
                            break;
                    }
                }

                // Populate dropdown list column using AuxValue
                int count = fDropDownList.Items.Count;
                foreach (iGCell cell in fGrid.Cols["combo"].Cells)
                    cell.AuxValue = fDropDownList.Items[random.Next(count)];

                fGrid.Cols.AutoWidth();
                // Row 0, column 1 is the Integer column, the first selectable one.
                fGrid.SetCurCell(0, 1);
            }
            fGrid.EndUpdate();

            SetStatusBarText("Grid population finished");
            Cursor = Cursors.Default;
            Application.DoEvents();
        }

        void fGrid_CellDynamicContents(object sender, iGCellDynamicContentsEventArgs e)
        {
            // The row number is computed each time the cell's contents are requested; it is not
            // stored in the cell, e.g. RowIndex 0 shows "1".
            if (fGrid.Cols.GetKey(e.ColIndex) == ROW_NO_COL_KEY)
            {
                // Fill in row number
                e.Text = (e.RowIndex + 1).ToString();
            }
        }

        void fAutoFilterManager_CreateColAutoFilter(object sender,
                                                    iGCreateColAutoFilterEventArgs e)
        {
            // Don't create auto-filter object for the row No col
            if (fGrid.Cols.GetKey(e.ColIndex) == ROW_NO_COL_KEY)
                e.DoDefault = false;
        }

        void fAutoFilterManager_FilterApplied(object sender,
                                              iGFilterAppliedEventArgs e)
        {
            // e.g. "Filtered rows: 120 of 1000".
            SetStatusBarText(string.Format("Filtered rows: {0} of {1}", e.FilteredRowCount, e.ProcessedRowCount));
        }

        void fAutoFilterManager_FilterBoxClosed(object sender,
                                                iGFilterBoxVisibilityChangedEventArgs e)
        {
            // Copies the manager's current values into the checkboxes; setting Checked raises
            // CheckedChanged, which writes the same value back to the manager.
            fCheckBoxKeepAbsentCheckedItems.Checked = fAutoFilterManager.KeepAbsentCheckedItems;
            fCheckBoxReapplyFilterAfterEditing.Checked = fAutoFilterManager.ReapplyFilterAfterEditing;
        }

        // The iGrid and its AutoFilterManager object will interact themselves.
        // All that remains for our sample application is updating
        // the status bar text.
        private void SetStatusBarText(string statusBarText)
        {
            // Items[0] is the strip's only item, ToolStripStatusLabel1.
            fStatusStrip.Items[0].Text = statusBarText;
        }


        private void fButtonRepopulate_Click(object sender, EventArgs e)
        {
            // The outer update pair spans both repopulation and the filter step, so the grid
            // redraws once; with "Do Not Filter Grid" neither branch runs.
            fGrid.BeginUpdate();
            PopulateGrid();

            // Post-op: keep grid filtered
            if (fRadioButtonKeepGridFiltered.Checked)
                fAutoFilterManager.ReapplyFilter();

            // Post-op: clear filter
            else if (fRadioButtonClearFilter.Checked)
                fAutoFilterManager.ClearFilter();

            fGrid.EndUpdate();
        }

        private void fButtonColStringFilterSave_Click(object sender, EventArgs e)
        {
            // Captures only the String column's filter, independent of the other columns.
            fSaveCol1Filter = fAutoFilterManager.ColAutoFilter("str").FilterAsXmlString;
            fButtonColStringFilterRestore.Enabled = true;
        }

        private void fButtonColStringFilterRestore_Click(object sender, EventArgs e)
        {
            // Assigning the XML alone does not filter the rows; ReapplyFilter applies it.
            fAutoFilterManager.ColAutoFilter("str").FilterAsXmlString = fSaveCol1Filter;
            fAutoFilterManager.ReapplyFilter();
        }

        private void fButtonColStringFilterClear_Click(object sender, EventArgs e)
        {
            // Unlike Restore, this does not call ReapplyFilter here.
            fAutoFilterManager.ColAutoFilter("str").Clear();
        }

        private void fButtonColStringFilterDisplay_Click(object sender, EventArgs e)
        {
            fAutoFilterManager.ColAutoFilter("str").ShowFilterBox();
        }

        private void fButtonSaveMemPreset1_Click(object sender, EventArgs e)
        {
            // Presets are held by name in the manager; each Restore button is enabled only after
            // its first save.
            fAutoFilterManager.SaveFilterToMemory("preset1");
            fButtonRestoreMemPreset1.Enabled = true;
        }

        private void fButtonRestoreMemPreset1_Click(object sender, EventArgs e)
        {
            fAutoFilterManager.RestoreFilterFromMemory("preset1");
        }

        private void fButtonSaveMemPreset2_Click(object sender, EventArgs e)
        {
            fAutoFilterManager.SaveFilterToMemory("preset2");
            fButtonRestoreMemPreset2.Enabled = true;
        }

        private void fButtonRestoreMemPreset2_Click(object sender, EventArgs e)
        {
            fAutoFilterManager.RestoreFilterFromMemory("preset2");
        }

        private void fButtonSaveFilterToFile_Click(object sender, EventArgs e)
        {
            // Overwrites any earlier save file.
            fAutoFilterManager.SaveFilterToFile(SAVE_FILTER_FILE_NAME);
            fButtonRestoreFilterFromFile.Enabled = true;
            MessageBox.Show("The current grid filter has been saved\r\nto the file '" + SAVE_FILTER_FILE_NAME + "'\r\nin the app's folder.", Text, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        private void fButtonRestoreFilterFromFile_Click(object sender, EventArgs e)
        {
            // Checked again because the file can disappear after the button was enabled; the
            // button is then disabled.
            if (!File.Exists(SAVE_FILTER_FILE_NAME))
            {
                MessageBox.Show("The filter save file '" + SAVE_FILTER_FILE_NAME + "'\r\nis not found in the app's folder!", Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                fButtonRestoreFilterFromFile.Enabled = false;
                return;
            }
            fAutoFilterManager.RestoreFilterFromFile(SAVE_FILTER_FILE_NAME);
        }

        private void fGrid_KeyDown(object sender, KeyEventArgs e)
        {
            // Compares KeyData, so modified keys such as Shift+F3 do not match; Handled stops
            // further default processing of F3.
            if (e.KeyData == Keys.F3)
            {
                e.Handled = true;
                // CurCell is null when there is no current cell, e.g. after repopulating with zero
                // rows.
                if (fGrid.CurCell != null)
                    fAutoFilterManager.ColAutoFilter(fGrid.CurCell.ColIndex).ShowFilterBox();
            }
        }

        private void fComboCustomConditionSuggestion_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 clears the suggestion; otherwise index 3, for example, becomes operator
            // value 2.
            if (fComboCustomConditionSuggestion.SelectedIndex == 0)
                fAutoFilterManager.CustomConditionSuggestion = null;
            else
                fAutoFilterManager.CustomConditionSuggestion = (iGFilterConditionOperator)(fComboCustomConditionSuggestion.SelectedIndex - 1);
        }

        private void fCheckBoxKeepAbsentCheckedItems_CheckedChanged(object sender, EventArgs e)
        {
            fAutoFilterManager.KeepAbsentCheckedItems = fCheckBoxKeepAbsentCheckedItems.Checked;
        }

        private void fCheckBoxFilterBoxTitleBar_CheckedChanged(object sender, EventArgs e)
        {
            fAutoFilterManager.FilterBoxTitleBar = fCheckBoxFilterBoxTitleBar.Checked;
        }

        private void fCheckBoxReapplyFilterAfterEditing_CheckedChanged(object sender, EventArgs e)
        {
            fAutoFilterManager.ReapplyFilterAfterEditing = fCheckBoxReapplyFilterAfterEditing.Checked;
        }

        private void fButtonReapplyFilter_Click(object sender, EventArgs e)
        {
            fAutoFilterManager.ReapplyFilter();
        }

        private void fButtonClearFilter_Click(object sender, EventArgs e)
        {
            fAutoFilterManager.ClearFilter();
        }

        private void fCheckBoxFilterBoxCustomAppearance_CheckedChanged(object sender, EventArgs e)
        {
            if (fCheckBoxFilterBoxCustomAppearance.Checked)
            {
                // A new Font is created on each check; unchecking resets the property to its
                // default.
                fAutoFilterManager.FilterBoxFont = new Font("Trebuchet MS", 10);
                iGFilterBoxColors colors = fAutoFilterManager.FilterBoxColors;
                colors.BackColor = Color.PowderBlue;
                colors.ItemBackColor = Color.Honeydew;
                // Supplies the custom color table below for the filter box's tool strips.
                colors.ToolStripColorTable = new ProColorTable();
            }
            else
            {
                // Resets both appearance properties by name to their default values.
                iGPropertyManager.ResetProperty(this.fAutoFilterManager, "FilterBoxFont");
                iGPropertyManager.ResetProperty(this.fAutoFilterManager, "FilterBoxColors");
            }
        }

        /// <summary>
        /// Overrides only the menu-item highlight, selected-button and tool-strip gradient colors;
        /// every other color comes from ProfessionalColorTable.
        /// </summary>
        private class ProColorTable : ProfessionalColorTable
        {
            public override Color MenuItemSelected
            {
                get
                {
                    return Color.LightPink;
                }
            }

            public override Color ButtonSelectedGradientBegin
            {
                get
                {
                    return Color.GhostWhite;
                }
            }

            public override Color ButtonSelectedGradientMiddle
            {
                get
                {
                    return Color.GhostWhite;
                }
            }

            public override Color ButtonSelectedGradientEnd
            {
                get
                {
                    return Color.DarkSeaGreen;
                }
            }

            public override Color ToolStripGradientBegin
            {
                get
                {
                    return Color.MistyRose;
                }
            }

            public override Color ToolStripGradientMiddle
            {
                get
                {
                    return Color.MistyRose;
                }
            }

            public override Color ToolStripGradientEnd
            {
                get
                {
                    return Color.Violet;
                }
            }
        }
        // SB_IGRID_AUTOFILTER_END
    }
}
