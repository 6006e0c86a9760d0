namespace iGridDemo
{
    partial class FormAutoFilterTester
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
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
            this.fStatusStrip = new System.Windows.Forms.StatusStrip();
            this.ToolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.fGrid = new EvteRio.Windows.iGridLib.iGrid();
            this.fCheckBoxFilterBoxTitleBar = new System.Windows.Forms.CheckBox();
            this.fLabelKeyboardHint = new System.Windows.Forms.Label();
            this.fRadioButtonDoNotFilterGrid = new System.Windows.Forms.RadioButton();
            this.fRadioButtonClearFilter = new System.Windows.Forms.RadioButton();
            this.fRadioButtonKeepGridFiltered = new System.Windows.Forms.RadioButton();
            this.fNumUniqueIntegers = new System.Windows.Forms.NumericUpDown();
            this.Label7 = new System.Windows.Forms.Label();
            this.fNumTotalGridRows = new System.Windows.Forms.NumericUpDown();
            this.Label6 = new System.Windows.Forms.Label();
            this.fButtonColStringFilterDisplay = new System.Windows.Forms.Button();
            this.fButtonRestoreFilterFromFile = new System.Windows.Forms.Button();
            this.fButtonSaveFilterToFile = new System.Windows.Forms.Button();
            this.fButtonRestoreMemPreset2 = new System.Windows.Forms.Button();
            this.fButtonSaveMemPreset2 = new System.Windows.Forms.Button();
            this.fButtonRestoreMemPreset1 = new System.Windows.Forms.Button();
            this.fButtonSaveMemPreset1 = new System.Windows.Forms.Button();
            this.fButtonClearFilter = new System.Windows.Forms.Button();
            this.fButtonReapplyFilter = new System.Windows.Forms.Button();
            this.fCheckBoxReapplyFilterAfterEditing = new System.Windows.Forms.CheckBox();
            this.fButtonColStringFilterClear = new System.Windows.Forms.Button();
            this.fButtonColStringFilterRestore = new System.Windows.Forms.Button();
            this.fButtonColStringFilterSave = new System.Windows.Forms.Button();
            this.fCheckBoxKeepAbsentCheckedItems = new System.Windows.Forms.CheckBox();
            this.fButtonRepopulate = new System.Windows.Forms.Button();
            this.fAutoFilterManager = new EvteRio.Windows.iGridLib.Filtering.iGAutoFilterManager(this.components);
            this.fTabControlFilterPresets = new System.Windows.Forms.TabControl();
            this.fTabPageGridFilter = new System.Windows.Forms.TabPage();
            this.fTabPageColumnFilter = new System.Windows.Forms.TabPage();
            this.label1 = new System.Windows.Forms.Label();
            this.fPanelGrid = new System.Windows.Forms.Panel();
            this.fPanelOptions = new System.Windows.Forms.Panel();
            this.fTabControlRepopulateMisc = new System.Windows.Forms.TabControl();
            this.fTabPageRepopulate = new System.Windows.Forms.TabPage();
            this.label2 = new System.Windows.Forms.Label();
            this.fTabPageMisc = new System.Windows.Forms.TabPage();
            this.fComboCustomConditionSuggestion = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.fCheckBoxFilterBoxCustomAppearance = new System.Windows.Forms.CheckBox();
            this.fStatusStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fNumUniqueIntegers)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fNumTotalGridRows)).BeginInit();
            this.fTabControlFilterPresets.SuspendLayout();
            this.fTabPageGridFilter.SuspendLayout();
            this.fTabPageColumnFilter.SuspendLayout();
            this.fPanelGrid.SuspendLayout();
            this.fPanelOptions.SuspendLayout();
            this.fTabControlRepopulateMisc.SuspendLayout();
            this.fTabPageRepopulate.SuspendLayout();
            this.fTabPageMisc.SuspendLayout();
            this.SuspendLayout();
            // 
            // fStatusStrip
            // 
            this.fStatusStrip.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.fStatusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripStatusLabel1});
            this.fStatusStrip.Location = new System.Drawing.Point(0, 639);
            this.fStatusStrip.Name = "fStatusStrip";
            this.fStatusStrip.Padding = new System.Windows.Forms.Padding(1, 0, 16, 0);
            this.fStatusStrip.Size = new System.Drawing.Size(1017, 22);
            this.fStatusStrip.TabIndex = 2;
            this.fStatusStrip.Text = "Filtered items:";
            // 
            // ToolStripStatusLabel1
            // 
            this.ToolStripStatusLabel1.Name = "ToolStripStatusLabel1";
            this.ToolStripStatusLabel1.Size = new System.Drawing.Size(132, 17);
            this.ToolStripStatusLabel1.Text = "ToolStripStatusLabel1";
            // 
            // fGrid
            // 
            this.fGrid.BorderStyle = EvteRio.Windows.iGridLib.iGBorderStyle.Fixed3D;
            this.fGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fGrid.GroupBox.Visible = true;
            this.fGrid.Location = new System.Drawing.Point(8, 8);
            this.fGrid.Name = "fGrid";
            this.fGrid.Size = new System.Drawing.Size(773, 623);
            this.fGrid.TabIndex = 0;
            this.fGrid.CellDynamicContents += new EvteRio.Windows.iGridLib.iGCellDynamicContentsEventHandler(this.fGrid_CellDynamicContents);
            this.fGrid.KeyDown += new System.Windows.Forms.KeyEventHandler(this.fGrid_KeyDown);
            // 
            // fCheckBoxFilterBoxTitleBar
            // 
            this.fCheckBoxFilterBoxTitleBar.AutoSize = true;
            this.fCheckBoxFilterBoxTitleBar.Checked = true;
            this.fCheckBoxFilterBoxTitleBar.CheckState = System.Windows.Forms.CheckState.Checked;
            this.fCheckBoxFilterBoxTitleBar.Location = new System.Drawing.Point(11, 91);
            this.fCheckBoxFilterBoxTitleBar.Name = "fCheckBoxFilterBoxTitleBar";
            this.fCheckBoxFilterBoxTitleBar.Size = new System.Drawing.Size(151, 20);
            this.fCheckBoxFilterBoxTitleBar.TabIndex = 3;
            this.fCheckBoxFilterBoxTitleBar.Text = "Filter box has title bar";
            this.fCheckBoxFilterBoxTitleBar.UseVisualStyleBackColor = true;
            this.fCheckBoxFilterBoxTitleBar.CheckedChanged += new System.EventHandler(this.fCheckBoxFilterBoxTitleBar_CheckedChanged);
            // 
            // fLabelKeyboardHint
            // 
            this.fLabelKeyboardHint.Location = new System.Drawing.Point(22, 571);
            this.fLabelKeyboardHint.Name = "fLabelKeyboardHint";
            this.fLabelKeyboardHint.Size = new System.Drawing.Size(189, 39);
            this.fLabelKeyboardHint.TabIndex = 2;
            this.fLabelKeyboardHint.Text = "Press F3 to open the filter box for the current column";
            // 
            // fRadioButtonDoNotFilterGrid
            // 
            this.fRadioButtonDoNotFilterGrid.Location = new System.Drawing.Point(12, 125);
            this.fRadioButtonDoNotFilterGrid.Name = "fRadioButtonDoNotFilterGrid";
            this.fRadioButtonDoNotFilterGrid.Size = new System.Drawing.Size(185, 21);
            this.fRadioButtonDoNotFilterGrid.TabIndex = 6;
            this.fRadioButtonDoNotFilterGrid.Text = "Do Not Filter Grid";
            this.fRadioButtonDoNotFilterGrid.UseVisualStyleBackColor = true;
            // 
            // fRadioButtonClearFilter
            // 
            this.fRadioButtonClearFilter.Location = new System.Drawing.Point(12, 152);
            this.fRadioButtonClearFilter.Name = "fRadioButtonClearFilter";
            this.fRadioButtonClearFilter.Size = new System.Drawing.Size(185, 21);
            this.fRadioButtonClearFilter.TabIndex = 7;
            this.fRadioButtonClearFilter.Text = "Clear Filter";
            this.fRadioButtonClearFilter.UseVisualStyleBackColor = true;
            // 
            // fRadioButtonKeepGridFiltered
            // 
            this.fRadioButtonKeepGridFiltered.Checked = true;
            this.fRadioButtonKeepGridFiltered.Location = new System.Drawing.Point(12, 98);
            this.fRadioButtonKeepGridFiltered.Name = "fRadioButtonKeepGridFiltered";
            this.fRadioButtonKeepGridFiltered.Size = new System.Drawing.Size(185, 21);
            this.fRadioButtonKeepGridFiltered.TabIndex = 5;
            this.fRadioButtonKeepGridFiltered.TabStop = true;
            this.fRadioButtonKeepGridFiltered.Text = "Keep Grid Filtered";
            this.fRadioButtonKeepGridFiltered.UseVisualStyleBackColor = true;
            // 
            // fNumUniqueIntegers
            // 
            this.fNumUniqueIntegers.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.fNumUniqueIntegers.Location = new System.Drawing.Point(118, 40);
            this.fNumUniqueIntegers.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.fNumUniqueIntegers.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.fNumUniqueIntegers.Name = "fNumUniqueIntegers";
            this.fNumUniqueIntegers.Size = new System.Drawing.Size(81, 23);
            this.fNumUniqueIntegers.TabIndex = 3;
            this.fNumUniqueIntegers.ThousandsSeparator = true;
            this.fNumUniqueIntegers.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            // 
            // Label7
            // 
            this.Label7.AutoSize = true;
            this.Label7.Location = new System.Drawing.Point(8, 42);
            this.Label7.Name = "Label7";
            this.Label7.Size = new System.Drawing.Size(102, 16);
            this.Label7.TabIndex = 2;
            this.Label7.Text = "Unique Integers:";
            // 
            // fNumTotalGridRows
            // 
            this.fNumTotalGridRows.Increment = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.fNumTotalGridRows.Location = new System.Drawing.Point(118, 11);
            this.fNumTotalGridRows.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.fNumTotalGridRows.Name = "fNumTotalGridRows";
            this.fNumTotalGridRows.Size = new System.Drawing.Size(81, 23);
            this.fNumTotalGridRows.TabIndex = 1;
            this.fNumTotalGridRows.ThousandsSeparator = true;
            this.fNumTotalGridRows.Value = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            // 
            // Label6
            // 
            this.Label6.AutoSize = true;
            this.Label6.Location = new System.Drawing.Point(8, 14);
            this.Label6.Name = "Label6";
            this.Label6.Size = new System.Drawing.Size(103, 16);
            this.Label6.TabIndex = 0;
            this.Label6.Text = "Total Grid Rows:";
            // 
            // fButtonColStringFilterDisplay
            // 
            this.fButtonColStringFilterDisplay.Location = new System.Drawing.Point(8, 104);
            this.fButtonColStringFilterDisplay.Name = "fButtonColStringFilterDisplay";
            this.fButtonColStringFilterDisplay.Size = new System.Drawing.Size(188, 28);
            this.fButtonColStringFilterDisplay.TabIndex = 3;
            this.fButtonColStringFilterDisplay.Text = "Display";
            this.fButtonColStringFilterDisplay.UseVisualStyleBackColor = true;
            this.fButtonColStringFilterDisplay.Click += new System.EventHandler(this.fButtonColStringFilterDisplay_Click);
            // 
            // fButtonRestoreFilterFromFile
            // 
            this.fButtonRestoreFilterFromFile.Location = new System.Drawing.Point(8, 188);
            this.fButtonRestoreFilterFromFile.Name = "fButtonRestoreFilterFromFile";
            this.fButtonRestoreFilterFromFile.Size = new System.Drawing.Size(188, 28);
            this.fButtonRestoreFilterFromFile.TabIndex = 5;
            this.fButtonRestoreFilterFromFile.Text = "Restore Filter from File";
            this.fButtonRestoreFilterFromFile.UseVisualStyleBackColor = true;
            this.fButtonRestoreFilterFromFile.Click += new System.EventHandler(this.fButtonRestoreFilterFromFile_Click);
            // 
            // fButtonSaveFilterToFile
            // 
            this.fButtonSaveFilterToFile.Location = new System.Drawing.Point(8, 152);
            this.fButtonSaveFilterToFile.Name = "fButtonSaveFilterToFile";
            this.fButtonSaveFilterToFile.Size = new System.Drawing.Size(188, 28);
            this.fButtonSaveFilterToFile.TabIndex = 4;
            this.fButtonSaveFilterToFile.Text = "Save Filter to File";
            this.fButtonSaveFilterToFile.UseVisualStyleBackColor = true;
            this.fButtonSaveFilterToFile.Click += new System.EventHandler(this.fButtonSaveFilterToFile_Click);
            // 
            // fButtonRestoreMemPreset2
            // 
            this.fButtonRestoreMemPreset2.Enabled = false;
            this.fButtonRestoreMemPreset2.Location = new System.Drawing.Point(8, 116);
            this.fButtonRestoreMemPreset2.Name = "fButtonRestoreMemPreset2";
            this.fButtonRestoreMemPreset2.Size = new System.Drawing.Size(188, 28);
            this.fButtonRestoreMemPreset2.TabIndex = 3;
            this.fButtonRestoreMemPreset2.Text = "Restore Memory Preset #2";
            this.fButtonRestoreMemPreset2.UseVisualStyleBackColor = true;
            this.fButtonRestoreMemPreset2.Click += new System.EventHandler(this.fButtonRestoreMemPreset2_Click);
            // 
            // fButtonSaveMemPreset2
            // 
            this.fButtonSaveMemPreset2.Location = new System.Drawing.Point(8, 80);
            this.fButtonSaveMemPreset2.Name = "fButtonSaveMemPreset2";
            this.fButtonSaveMemPreset2.Size = new System.Drawing.Size(188, 28);
            this.fButtonSaveMemPreset2.TabIndex = 2;
            this.fButtonSaveMemPreset2.Text = "Save as Memory Preset #2";
            this.fButtonSaveMemPreset2.UseVisualStyleBackColor = true;
            this.fButtonSaveMemPreset2.Click += new System.EventHandler(this.fButtonSaveMemPreset2_Click);
            // 
            // fButtonRestoreMemPreset1
            // 
            this.fButtonRestoreMemPreset1.Enabled = false;
            this.fButtonRestoreMemPreset1.Location = new System.Drawing.Point(8, 44);
            this.fButtonRestoreMemPreset1.Name = "fButtonRestoreMemPreset1";
            this.fButtonRestoreMemPreset1.Size = new System.Drawing.Size(188, 28);
            this.fButtonRestoreMemPreset1.TabIndex = 1;
            this.fButtonRestoreMemPreset1.Text = "Restore Memory Preset #1";
            this.fButtonRestoreMemPreset1.UseVisualStyleBackColor = true;
            this.fButtonRestoreMemPreset1.Click += new System.EventHandler(this.fButtonRestoreMemPreset1_Click);
            // 
            // fButtonSaveMemPreset1
            // 
            this.fButtonSaveMemPreset1.Location = new System.Drawing.Point(8, 8);
            this.fButtonSaveMemPreset1.Name = "fButtonSaveMemPreset1";
            this.fButtonSaveMemPreset1.Size = new System.Drawing.Size(188, 28);
            this.fButtonSaveMemPreset1.TabIndex = 0;
            this.fButtonSaveMemPreset1.Text = "Save as Memory Preset #1";
            this.fButtonSaveMemPreset1.UseVisualStyleBackColor = true;
            this.fButtonSaveMemPreset1.Click += new System.EventHandler(this.fButtonSaveMemPreset1_Click);
            // 
            // fButtonClearFilter
            // 
            this.fButtonClearFilter.Location = new System.Drawing.Point(8, 203);
            this.fButtonClearFilter.Name = "fButtonClearFilter";
            this.fButtonClearFilter.Size = new System.Drawing.Size(188, 28);
            this.fButtonClearFilter.TabIndex = 7;
            this.fButtonClearFilter.Text = "Clear Filter";
            this.fButtonClearFilter.UseVisualStyleBackColor = true;
            this.fButtonClearFilter.Click += new System.EventHandler(this.fButtonClearFilter_Click);
            // 
            // fButtonReapplyFilter
            // 
            this.fButtonReapplyFilter.Location = new System.Drawing.Point(8, 167);
            this.fButtonReapplyFilter.Name = "fButtonReapplyFilter";
            this.fButtonReapplyFilter.Size = new System.Drawing.Size(188, 28);
            this.fButtonReapplyFilter.TabIndex = 6;
            this.fButtonReapplyFilter.Text = "Reapply Filter";
            this.fButtonReapplyFilter.UseVisualStyleBackColor = true;
            this.fButtonReapplyFilter.Click += new System.EventHandler(this.fButtonReapplyFilter_Click);
            // 
            // fCheckBoxReapplyFilterAfterEditing
            // 
            this.fCheckBoxReapplyFilterAfterEditing.AutoSize = true;
            this.fCheckBoxReapplyFilterAfterEditing.Location = new System.Drawing.Point(11, 141);
            this.fCheckBoxReapplyFilterAfterEditing.Name = "fCheckBoxReapplyFilterAfterEditing";
            this.fCheckBoxReapplyFilterAfterEditing.Size = new System.Drawing.Size(174, 20);
            this.fCheckBoxReapplyFilterAfterEditing.TabIndex = 5;
            this.fCheckBoxReapplyFilterAfterEditing.Text = "Reapply filter after editing";
            this.fCheckBoxReapplyFilterAfterEditing.UseVisualStyleBackColor = true;
            this.fCheckBoxReapplyFilterAfterEditing.CheckedChanged += new System.EventHandler(this.fCheckBoxReapplyFilterAfterEditing_CheckedChanged);
            // 
            // fButtonColStringFilterClear
            // 
            this.fButtonColStringFilterClear.Location = new System.Drawing.Point(8, 140);
            this.fButtonColStringFilterClear.Name = "fButtonColStringFilterClear";
            this.fButtonColStringFilterClear.Size = new System.Drawing.Size(188, 28);
            this.fButtonColStringFilterClear.TabIndex = 4;
            this.fButtonColStringFilterClear.Text = "Clear";
            this.fButtonColStringFilterClear.UseVisualStyleBackColor = true;
            this.fButtonColStringFilterClear.Click += new System.EventHandler(this.fButtonColStringFilterClear_Click);
            // 
            // fButtonColStringFilterRestore
            // 
            this.fButtonColStringFilterRestore.Enabled = false;
            this.fButtonColStringFilterRestore.Location = new System.Drawing.Point(8, 68);
            this.fButtonColStringFilterRestore.Name = "fButtonColStringFilterRestore";
            this.fButtonColStringFilterRestore.Size = new System.Drawing.Size(188, 28);
            this.fButtonColStringFilterRestore.TabIndex = 2;
            this.fButtonColStringFilterRestore.Text = "Restore";
            this.fButtonColStringFilterRestore.UseVisualStyleBackColor = true;
            this.fButtonColStringFilterRestore.Click += new System.EventHandler(this.fButtonColStringFilterRestore_Click);
            // 
            // fButtonColStringFilterSave
            // 
            this.fButtonColStringFilterSave.Location = new System.Drawing.Point(8, 32);
            this.fButtonColStringFilterSave.Name = "fButtonColStringFilterSave";
            this.fButtonColStringFilterSave.Size = new System.Drawing.Size(188, 28);
            this.fButtonColStringFilterSave.TabIndex = 1;
            this.fButtonColStringFilterSave.Text = "Save";
            this.fButtonColStringFilterSave.UseVisualStyleBackColor = true;
            this.fButtonColStringFilterSave.Click += new System.EventHandler(this.fButtonColStringFilterSave_Click);
            // 
            // fCheckBoxKeepAbsentCheckedItems
            // 
            this.fCheckBoxKeepAbsentCheckedItems.AutoSize = true;
            this.fCheckBoxKeepAbsentCheckedItems.Checked = true;
            this.fCheckBoxKeepAbsentCheckedItems.CheckState = System.Windows.Forms.CheckState.Checked;
            this.fCheckBoxKeepAbsentCheckedItems.Location = new System.Drawing.Point(11, 66);
            this.fCheckBoxKeepAbsentCheckedItems.Name = "fCheckBoxKeepAbsentCheckedItems";
            this.fCheckBoxKeepAbsentCheckedItems.Size = new System.Drawing.Size(181, 20);
            this.fCheckBoxKeepAbsentCheckedItems.TabIndex = 2;
            this.fCheckBoxKeepAbsentCheckedItems.Text = "Keep absent checked items";
            this.fCheckBoxKeepAbsentCheckedItems.UseVisualStyleBackColor = true;
            this.fCheckBoxKeepAbsentCheckedItems.CheckedChanged += new System.EventHandler(this.fCheckBoxKeepAbsentCheckedItems_CheckedChanged);
            // 
            // fButtonRepopulate
            // 
            this.fButtonRepopulate.Location = new System.Drawing.Point(8, 181);
            this.fButtonRepopulate.Name = "fButtonRepopulate";
            this.fButtonRepopulate.Size = new System.Drawing.Size(188, 28);
            this.fButtonRepopulate.TabIndex = 8;
            this.fButtonRepopulate.Text = "Repopulate";
            this.fButtonRepopulate.UseVisualStyleBackColor = true;
            this.fButtonRepopulate.Click += new System.EventHandler(this.fButtonRepopulate_Click);
            // 
            // fAutoFilterManager
            // 
            this.fAutoFilterManager.Grid = this.fGrid;
            this.fAutoFilterManager.FilterApplied += new EvteRio.Windows.iGridLib.Filtering.iGFilterAppliedEventHandler(this.fAutoFilterManager_FilterApplied);
            this.fAutoFilterManager.FilterBoxClosed += new EvteRio.Windows.iGridLib.Filtering.iGFilterBoxVisibilityChangedEventHandler(this.fAutoFilterManager_FilterBoxClosed);
            this.fAutoFilterManager.CreateColAutoFilter += new EvteRio.Windows.iGridLib.Filtering.iGCreateColAutoFilterEventHandler(this.fAutoFilterManager_CreateColAutoFilter);
            // 
            // fTabControlFilterPresets
            // 
            this.fTabControlFilterPresets.Controls.Add(this.fTabPageGridFilter);
            this.fTabControlFilterPresets.Controls.Add(this.fTabPageColumnFilter);
            this.fTabControlFilterPresets.Location = new System.Drawing.Point(8, 8);
            this.fTabControlFilterPresets.Name = "fTabControlFilterPresets";
            this.fTabControlFilterPresets.SelectedIndex = 0;
            this.fTabControlFilterPresets.Size = new System.Drawing.Size(212, 254);
            this.fTabControlFilterPresets.TabIndex = 0;
            // 
            // fTabPageGridFilter
            // 
            this.fTabPageGridFilter.Controls.Add(this.fButtonSaveMemPreset1);
            this.fTabPageGridFilter.Controls.Add(this.fButtonRestoreMemPreset1);
            this.fTabPageGridFilter.Controls.Add(this.fButtonRestoreFilterFromFile);
            this.fTabPageGridFilter.Controls.Add(this.fButtonSaveMemPreset2);
            this.fTabPageGridFilter.Controls.Add(this.fButtonSaveFilterToFile);
            this.fTabPageGridFilter.Controls.Add(this.fButtonRestoreMemPreset2);
            this.fTabPageGridFilter.Location = new System.Drawing.Point(4, 25);
            this.fTabPageGridFilter.Name = "fTabPageGridFilter";
            this.fTabPageGridFilter.Padding = new System.Windows.Forms.Padding(3);
            this.fTabPageGridFilter.Size = new System.Drawing.Size(204, 225);
            this.fTabPageGridFilter.TabIndex = 0;
            this.fTabPageGridFilter.Text = "Grid Filter";
            this.fTabPageGridFilter.UseVisualStyleBackColor = true;
            // 
            // fTabPageColumnFilter
            // 
            this.fTabPageColumnFilter.Controls.Add(this.label1);
            this.fTabPageColumnFilter.Controls.Add(this.fButtonColStringFilterSave);
            this.fTabPageColumnFilter.Controls.Add(this.fButtonColStringFilterClear);
            this.fTabPageColumnFilter.Controls.Add(this.fButtonColStringFilterRestore);
            this.fTabPageColumnFilter.Controls.Add(this.fButtonColStringFilterDisplay);
            this.fTabPageColumnFilter.Location = new System.Drawing.Point(4, 25);
            this.fTabPageColumnFilter.Name = "fTabPageColumnFilter";
            this.fTabPageColumnFilter.Padding = new System.Windows.Forms.Padding(3);
            this.fTabPageColumnFilter.Size = new System.Drawing.Size(204, 225);
            this.fTabPageColumnFilter.TabIndex = 1;
            this.fTabPageColumnFilter.Text = "Column Filter";
            this.fTabPageColumnFilter.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(8, 8);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(166, 16);
            this.label1.TabIndex = 0;
            this.label1.Text = "Filter for the String column:";
            // 
            // fPanelGrid
            // 
            this.fPanelGrid.Controls.Add(this.fGrid);
            this.fPanelGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fPanelGrid.Location = new System.Drawing.Point(0, 0);
            this.fPanelGrid.Name = "fPanelGrid";
            this.fPanelGrid.Padding = new System.Windows.Forms.Padding(8);
            this.fPanelGrid.Size = new System.Drawing.Size(789, 639);
            this.fPanelGrid.TabIndex = 0;
            // 
            // fPanelOptions
            // 
            this.fPanelOptions.Controls.Add(this.fLabelKeyboardHint);
            this.fPanelOptions.Controls.Add(this.fTabControlFilterPresets);
            this.fPanelOptions.Controls.Add(this.fTabControlRepopulateMisc);
            this.fPanelOptions.Dock = System.Windows.Forms.DockStyle.Right;
            this.fPanelOptions.Location = new System.Drawing.Point(789, 0);
            this.fPanelOptions.Name = "fPanelOptions";
            this.fPanelOptions.Size = new System.Drawing.Size(228, 639);
            this.fPanelOptions.TabIndex = 1;
            // 
            // fTabControlRepopulateMisc
            // 
            this.fTabControlRepopulateMisc.Controls.Add(this.fTabPageRepopulate);
            this.fTabControlRepopulateMisc.Controls.Add(this.fTabPageMisc);
            this.fTabControlRepopulateMisc.Location = new System.Drawing.Point(8, 278);
            this.fTabControlRepopulateMisc.Name = "fTabControlRepopulateMisc";
            this.fTabControlRepopulateMisc.SelectedIndex = 0;
            this.fTabControlRepopulateMisc.Size = new System.Drawing.Size(212, 286);
            this.fTabControlRepopulateMisc.TabIndex = 1;
            // 
            // fTabPageRepopulate
            // 
            this.fTabPageRepopulate.Controls.Add(this.label2);
            this.fTabPageRepopulate.Controls.Add(this.Label6);
            this.fTabPageRepopulate.Controls.Add(this.fNumTotalGridRows);
            this.fTabPageRepopulate.Controls.Add(this.fRadioButtonKeepGridFiltered);
            this.fTabPageRepopulate.Controls.Add(this.fRadioButtonDoNotFilterGrid);
            this.fTabPageRepopulate.Controls.Add(this.fButtonRepopulate);
            this.fTabPageRepopulate.Controls.Add(this.Label7);
            this.fTabPageRepopulate.Controls.Add(this.fRadioButtonClearFilter);
            this.fTabPageRepopulate.Controls.Add(this.fNumUniqueIntegers);
            this.fTabPageRepopulate.Location = new System.Drawing.Point(4, 25);
            this.fTabPageRepopulate.Name = "fTabPageRepopulate";
            this.fTabPageRepopulate.Padding = new System.Windows.Forms.Padding(3);
            this.fTabPageRepopulate.Size = new System.Drawing.Size(204, 257);
            this.fTabPageRepopulate.TabIndex = 0;
            this.fTabPageRepopulate.Text = "Repopulate";
            this.fTabPageRepopulate.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(8, 74);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(118, 16);
            this.label2.TabIndex = 4;
            this.label2.Text = "After Repopulation:";
            // 
            // fTabPageMisc
            // 
            this.fTabPageMisc.Controls.Add(this.fCheckBoxFilterBoxCustomAppearance);
            this.fTabPageMisc.Controls.Add(this.fComboCustomConditionSuggestion);
            this.fTabPageMisc.Controls.Add(this.label3);
            this.fTabPageMisc.Controls.Add(this.fCheckBoxKeepAbsentCheckedItems);
            this.fTabPageMisc.Controls.Add(this.fButtonClearFilter);
            this.fTabPageMisc.Controls.Add(this.fButtonReapplyFilter);
            this.fTabPageMisc.Controls.Add(this.fCheckBoxFilterBoxTitleBar);
            this.fTabPageMisc.Controls.Add(this.fCheckBoxReapplyFilterAfterEditing);
            this.fTabPageMisc.Location = new System.Drawing.Point(4, 25);
            this.fTabPageMisc.Name = "fTabPageMisc";
            this.fTabPageMisc.Padding = new System.Windows.Forms.Padding(3);
            this.fTabPageMisc.Size = new System.Drawing.Size(204, 257);
            this.fTabPageMisc.TabIndex = 1;
            this.fTabPageMisc.Text = "Misc.";
            this.fTabPageMisc.UseVisualStyleBackColor = true;
            // 
            // fComboCustomConditionSuggestion
            // 
            this.fComboCustomConditionSuggestion.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.fComboCustomConditionSuggestion.FormattingEnabled = true;
            this.fComboCustomConditionSuggestion.Location = new System.Drawing.Point(11, 31);
            this.fComboCustomConditionSuggestion.Name = "fComboCustomConditionSuggestion";
            this.fComboCustomConditionSuggestion.Size = new System.Drawing.Size(181, 24);
            this.fComboCustomConditionSuggestion.TabIndex = 1;
            this.fComboCustomConditionSuggestion.SelectedIndexChanged += new System.EventHandler(this.fComboCustomConditionSuggestion_SelectedIndexChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(10, 12);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(179, 16);
            this.label3.TabIndex = 0;
            this.label3.Text = "Custom Condition Suggestion:";
            // 
            // fCheckBoxFilterBoxCustomAppearance
            // 
            this.fCheckBoxFilterBoxCustomAppearance.AutoSize = true;
            this.fCheckBoxFilterBoxCustomAppearance.Location = new System.Drawing.Point(11, 116);
            this.fCheckBoxFilterBoxCustomAppearance.Name = "fCheckBoxFilterBoxCustomAppearance";
            this.fCheckBoxFilterBoxCustomAppearance.Size = new System.Drawing.Size(164, 20);
            this.fCheckBoxFilterBoxCustomAppearance.TabIndex = 4;
            this.fCheckBoxFilterBoxCustomAppearance.Text = "Custom colors and fonts";
            this.fCheckBoxFilterBoxCustomAppearance.UseVisualStyleBackColor = true;
            this.fCheckBoxFilterBoxCustomAppearance.CheckedChanged += new System.EventHandler(this.fCheckBoxFilterBoxCustomAppearance_CheckedChanged);
            // 
            // FormAutoFilterTester
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1017, 661);
            this.Controls.Add(this.fPanelGrid);
            this.Controls.Add(this.fPanelOptions);
            this.Controls.Add(this.fStatusStrip);
            this.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.Name = "FormAutoFilterTester";
            this.Text = "AutoFilter Tester";
            this.Load += new System.EventHandler(this.FormAutoFilterTester_Load);
            this.fStatusStrip.ResumeLayout(false);
            this.fStatusStrip.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fNumUniqueIntegers)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fNumTotalGridRows)).EndInit();
            this.fTabControlFilterPresets.ResumeLayout(false);
            this.fTabPageGridFilter.ResumeLayout(false);
            this.fTabPageColumnFilter.ResumeLayout(false);
            this.fTabPageColumnFilter.PerformLayout();
            this.fPanelGrid.ResumeLayout(false);
            this.fPanelOptions.ResumeLayout(false);
            this.fTabControlRepopulateMisc.ResumeLayout(false);
            this.fTabPageRepopulate.ResumeLayout(false);
            this.fTabPageRepopulate.PerformLayout();
            this.fTabPageMisc.ResumeLayout(false);
            this.fTabPageMisc.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        internal System.Windows.Forms.StatusStrip fStatusStrip;
        internal System.Windows.Forms.ToolStripStatusLabel ToolStripStatusLabel1;
        private EvteRio.Windows.iGridLib.iGrid fGrid;
        internal System.Windows.Forms.CheckBox fCheckBoxFilterBoxTitleBar;
        internal System.Windows.Forms.Label fLabelKeyboardHint;
        internal System.Windows.Forms.RadioButton fRadioButtonDoNotFilterGrid;
        internal System.Windows.Forms.RadioButton fRadioButtonClearFilter;
        internal System.Windows.Forms.RadioButton fRadioButtonKeepGridFiltered;
        internal System.Windows.Forms.NumericUpDown fNumUniqueIntegers;
        internal System.Windows.Forms.Label Label7;
        internal System.Windows.Forms.NumericUpDown fNumTotalGridRows;
        internal System.Windows.Forms.Label Label6;
        internal System.Windows.Forms.Button fButtonColStringFilterDisplay;
        internal System.Windows.Forms.Button fButtonRestoreFilterFromFile;
        internal System.Windows.Forms.Button fButtonSaveFilterToFile;
        internal System.Windows.Forms.Button fButtonRestoreMemPreset2;
        internal System.Windows.Forms.Button fButtonSaveMemPreset2;
        internal System.Windows.Forms.Button fButtonRestoreMemPreset1;
        internal System.Windows.Forms.Button fButtonSaveMemPreset1;
        internal System.Windows.Forms.Button fButtonClearFilter;
        internal System.Windows.Forms.Button fButtonReapplyFilter;
        internal System.Windows.Forms.CheckBox fCheckBoxReapplyFilterAfterEditing;
        internal System.Windows.Forms.Button fButtonColStringFilterClear;
        internal System.Windows.Forms.Button fButtonColStringFilterRestore;
        internal System.Windows.Forms.Button fButtonColStringFilterSave;
        internal System.Windows.Forms.CheckBox fCheckBoxKeepAbsentCheckedItems;
        internal System.Windows.Forms.Button fButtonRepopulate;
        private EvteRio.Windows.iGridLib.Filtering.iGAutoFilterManager fAutoFilterManager;
        private System.Windows.Forms.Panel fPanelGrid;
        private System.Windows.Forms.Panel fPanelOptions;
        private System.Windows.Forms.TabControl fTabControlFilterPresets;
        private System.Windows.Forms.TabPage fTabPageGridFilter;
        private System.Windows.Forms.TabPage fTabPageColumnFilter;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TabControl fTabControlRepopulateMisc;
        private System.Windows.Forms.TabPage fTabPageRepopulate;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TabPage fTabPageMisc;
        private System.Windows.Forms.ComboBox fComboCustomConditionSuggestion;
        private System.Windows.Forms.Label label3;
        internal System.Windows.Forms.CheckBox fCheckBoxFilterBoxCustomAppearance;
    }
}
