namespace iGridDemo {
    partial class FormRightToLeft {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            EvteRio.Windows.iGridLib.iGDropDownListItem iGDropDownListItemNew = new EvteRio.Windows.iGridLib.iGDropDownListItem();
            EvteRio.Windows.iGridLib.iGDropDownListItem iGDropDownListItem1 = new EvteRio.Windows.iGridLib.iGDropDownListItem();
            EvteRio.Windows.iGridLib.iGDropDownListItem iGDropDownListItem2 = new EvteRio.Windows.iGridLib.iGDropDownListItem();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormRightToLeft));
            EvteRio.Windows.iGridLib.iGColPattern iGColPattern1 = new EvteRio.Windows.iGridLib.iGColPattern();
            EvteRio.Windows.iGridLib.iGColPattern iGColPattern2 = new EvteRio.Windows.iGridLib.iGColPattern();
            EvteRio.Windows.iGridLib.iGColPattern iGColPattern3 = new EvteRio.Windows.iGridLib.iGColPattern();
            EvteRio.Windows.iGridLib.iGColPattern iGColPattern4 = new EvteRio.Windows.iGridLib.iGColPattern();
            EvteRio.Windows.iGridLib.iGColPattern iGColPattern5 = new EvteRio.Windows.iGridLib.iGColPattern();
            EvteRio.Windows.iGridLib.iGColPattern iGColPattern6 = new EvteRio.Windows.iGridLib.iGColPattern();
            EvteRio.Windows.iGridLib.iGColPattern iGColPattern7 = new EvteRio.Windows.iGridLib.iGColPattern();
            EvteRio.Windows.iGridLib.iGColPattern iGColPattern8 = new EvteRio.Windows.iGridLib.iGColPattern();
            this.fCellStyleHebrew = new EvteRio.Windows.iGridLib.iGCellStyle(true);
            this.fColHdrStyleHebrew = new EvteRio.Windows.iGridLib.iGColHdrStyle(true);
            this.fCellStylePersian = new EvteRio.Windows.iGridLib.iGCellStyle(true);
            this.fColHdrStylePersian = new EvteRio.Windows.iGridLib.iGColHdrStyle(true);
            this.fCellStyleArabic = new EvteRio.Windows.iGridLib.iGCellStyle(true);
            this.fColHdrStyleArabic = new EvteRio.Windows.iGridLib.iGColHdrStyle(true);
            this.fCellStyleTextImage = new EvteRio.Windows.iGridLib.iGCellStyle(true);
            this.fColHdrStyleTextImage = new EvteRio.Windows.iGridLib.iGColHdrStyle(true);
            this.fCellStyleCombo = new EvteRio.Windows.iGridLib.iGCellStyle(true);
            this.fDropDownList = new EvteRio.Windows.iGridLib.iGDropDownList(this.components);
            this.fImageList = new System.Windows.Forms.ImageList(this.components);
            this.fColHdrStyleCombo = new EvteRio.Windows.iGridLib.iGColHdrStyle(true);
            this.fCellStyleCheck = new EvteRio.Windows.iGridLib.iGCellStyle(true);
            this.fColHdrStyleCheck = new EvteRio.Windows.iGridLib.iGColHdrStyle(true);
            this.fCellStyleEllipsis = new EvteRio.Windows.iGridLib.iGCellStyle(true);
            this.fColHdrStyleEllipsis = new EvteRio.Windows.iGridLib.iGColHdrStyle(true);
            this.fCellStyleLTR = new EvteRio.Windows.iGridLib.iGCellStyle(true);
            this.fColHdrStyleLTR = new EvteRio.Windows.iGridLib.iGColHdrStyle(true);
            this.fCheckBoxRTL = new System.Windows.Forms.CheckBox();
            this.fGrid = new EvteRio.Windows.iGridLib.iGrid();
            this.fGroupBoxHintHebrew = new System.Windows.Forms.RadioButton();
            this.fGroupBoxHintPersian = new System.Windows.Forms.RadioButton();
            this.fGroupBoxHintArabic = new System.Windows.Forms.RadioButton();
            this.fGroupBoxHintEnglish = new System.Windows.Forms.RadioButton();
            this.Label1 = new System.Windows.Forms.Label();
            this.fPanelOptions = new System.Windows.Forms.Panel();
            this.splitter1 = new System.Windows.Forms.Splitter();
            ((System.ComponentModel.ISupportInitialize)(this.fGrid)).BeginInit();
            this.fPanelOptions.SuspendLayout();
            this.SuspendLayout();
            // 
            // fCellStyleCombo
            // 
            this.fCellStyleCombo.DropDownControl = this.fDropDownList;
            // 
            // fDropDownList
            // 
            this.fDropDownList.ImageList = this.fImageList;
            iGDropDownListItemNew.ImageIndex = 0;
            iGDropDownListItemNew.Value = "Value1";
            iGDropDownListItem1.ImageIndex = 0;
            iGDropDownListItem1.Value = "Value2";
            iGDropDownListItem2.ImageIndex = 0;
            iGDropDownListItem2.Value = "Value3";
            this.fDropDownList.Items.AddRange(new EvteRio.Windows.iGridLib.iGDropDownListItem[] {
            iGDropDownListItemNew,
            iGDropDownListItem1,
            iGDropDownListItem2});
            // 
            // fImageList
            // 
            this.fImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("fImageList.ImageStream")));
            this.fImageList.TransparentColor = System.Drawing.Color.White;
            this.fImageList.Images.SetKeyName(0, "");
            // 
            // fCellStyleCheck
            // 
            this.fCellStyleCheck.ImageAlign = EvteRio.Windows.iGridLib.iGContentAlignment.MiddleCenter;
            this.fCellStyleCheck.Type = EvteRio.Windows.iGridLib.iGCellType.Check;
            // 
            // fCellStyleEllipsis
            // 
            this.fCellStyleEllipsis.TypeFlags = EvteRio.Windows.iGridLib.iGCellTypeFlags.Ellipsis;
            // 
            // fCellStyleLTR
            // 
            this.fCellStyleLTR.TextFormatFlags = EvteRio.Windows.iGridLib.iGStringFormatFlags.DirectionLeftToRight;
            // 
            // fCheckBoxRTL
            // 
            this.fCheckBoxRTL.AutoSize = true;
            this.fCheckBoxRTL.Checked = true;
            this.fCheckBoxRTL.CheckState = System.Windows.Forms.CheckState.Checked;
            this.fCheckBoxRTL.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.fCheckBoxRTL.Location = new System.Drawing.Point(10, 13);
            this.fCheckBoxRTL.Name = "fCheckBoxRTL";
            this.fCheckBoxRTL.Size = new System.Drawing.Size(104, 21);
            this.fCheckBoxRTL.TabIndex = 1;
            this.fCheckBoxRTL.Text = "Right-to-Left";
            this.fCheckBoxRTL.CheckedChanged += new System.EventHandler(this.fCheckBoxRTL_CheckedChanged);
            // 
            // fGrid
            // 
            this.fGrid.BorderStyle = EvteRio.Windows.iGridLib.iGBorderStyle.Raised;
            iGColPattern1.CellStyle = this.fCellStyleHebrew;
            iGColPattern1.ColHdrStyle = this.fColHdrStyleHebrew;
            iGColPattern1.DefaultCellValue = "שלום!";
            iGColPattern1.ImageIndex = 0;
            iGColPattern1.Text = "Hebrew";
            iGColPattern1.Width = 80;
            iGColPattern2.CellStyle = this.fCellStylePersian;
            iGColPattern2.ColHdrStyle = this.fColHdrStylePersian;
            iGColPattern2.DefaultCellValue = "سلام!";
            iGColPattern2.ImageIndex = 0;
            iGColPattern2.Text = "Persian";
            iGColPattern2.Width = 80;
            iGColPattern3.CellStyle = this.fCellStyleArabic;
            iGColPattern3.ColHdrStyle = this.fColHdrStyleArabic;
            iGColPattern3.DefaultCellValue = "مرحبا!";
            iGColPattern3.ImageIndex = 0;
            iGColPattern3.Text = "Arabic";
            iGColPattern3.Width = 80;
            iGColPattern4.CellStyle = this.fCellStyleTextImage;
            iGColPattern4.ColHdrStyle = this.fColHdrStyleTextImage;
            iGColPattern4.DefaultCellImageIndex = 0;
            iGColPattern4.DefaultCellValue = "Hello!";
            iGColPattern4.ImageIndex = 0;
            iGColPattern4.Text = "Text+Image";
            iGColPattern4.Width = 100;
            iGColPattern5.CellStyle = this.fCellStyleCombo;
            iGColPattern5.ColHdrStyle = this.fColHdrStyleCombo;
            iGColPattern5.ImageIndex = 0;
            iGColPattern5.Text = "Combo";
            iGColPattern5.Width = 70;
            iGColPattern6.CellStyle = this.fCellStyleCheck;
            iGColPattern6.ColHdrStyle = this.fColHdrStyleCheck;
            iGColPattern6.DefaultCellImageIndex = 0;
            iGColPattern6.DefaultCellValue = "Checked";
            iGColPattern6.ImageIndex = 0;
            iGColPattern6.Text = "Check";
            iGColPattern6.Width = 70;
            iGColPattern7.CellStyle = this.fCellStyleEllipsis;
            iGColPattern7.ColHdrStyle = this.fColHdrStyleEllipsis;
            iGColPattern7.ImageIndex = 0;
            iGColPattern7.Text = "Ellipsis";
            iGColPattern7.Width = 70;
            iGColPattern8.CellStyle = this.fCellStyleLTR;
            iGColPattern8.ColHdrStyle = this.fColHdrStyleLTR;
            iGColPattern8.DefaultCellValue = "Hello!";
            iGColPattern8.Text = "LTR";
            iGColPattern8.Width = 90;
            this.fGrid.Cols.AddRange(new EvteRio.Windows.iGridLib.iGColPattern[] {
            iGColPattern1,
            iGColPattern2,
            iGColPattern3,
            iGColPattern4,
            iGColPattern5,
            iGColPattern6,
            iGColPattern7,
            iGColPattern8});
            this.fGrid.DefaultAutoGroupRow.Height = 21;
            this.fGrid.DefaultRow.Height = 21;
            this.fGrid.DefaultRow.NormalCellHeight = 21;
            this.fGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fGrid.FrozenArea.ColCount = 3;
            this.fGrid.FrozenArea.ColsEdge = new EvteRio.Windows.iGridLib.iGPenStyle(System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0))))), 2, System.Drawing.Drawing2D.DashStyle.Solid);
            this.fGrid.GroupBox.Visible = true;
            this.fGrid.Header.Height = 21;
            this.fGrid.Header.ImageList = this.fImageList;
            this.fGrid.ImageList = this.fImageList;
            this.fGrid.Location = new System.Drawing.Point(0, 43);
            this.fGrid.Name = "fGrid";
            this.fGrid.RenderStyle = EvteRio.Windows.iGridLib.iGRenderStyle.Stereo;
            this.fGrid.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.fGrid.RowHeader.Visible = true;
            this.fGrid.RowTextStartColNear = 1;
            this.fGrid.Size = new System.Drawing.Size(704, 467);
            this.fGrid.TabIndex = 0;
            // 
            // fGroupBoxHintHebrew
            // 
            this.fGroupBoxHintHebrew.Appearance = System.Windows.Forms.Appearance.Button;
            this.fGroupBoxHintHebrew.Location = new System.Drawing.Point(424, 8);
            this.fGroupBoxHintHebrew.Name = "fGroupBoxHintHebrew";
            this.fGroupBoxHintHebrew.Size = new System.Drawing.Size(61, 26);
            this.fGroupBoxHintHebrew.TabIndex = 6;
            this.fGroupBoxHintHebrew.Text = "Hebrew";
            this.fGroupBoxHintHebrew.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.fGroupBoxHintHebrew.UseVisualStyleBackColor = true;
            this.fGroupBoxHintHebrew.CheckedChanged += new System.EventHandler(this.fGroupBoxHintHebrew_CheckedChanged);
            // 
            // fGroupBoxHintPersian
            // 
            this.fGroupBoxHintPersian.Appearance = System.Windows.Forms.Appearance.Button;
            this.fGroupBoxHintPersian.Location = new System.Drawing.Point(358, 8);
            this.fGroupBoxHintPersian.Name = "fGroupBoxHintPersian";
            this.fGroupBoxHintPersian.Size = new System.Drawing.Size(61, 26);
            this.fGroupBoxHintPersian.TabIndex = 5;
            this.fGroupBoxHintPersian.Text = "Persian";
            this.fGroupBoxHintPersian.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.fGroupBoxHintPersian.UseVisualStyleBackColor = true;
            this.fGroupBoxHintPersian.CheckedChanged += new System.EventHandler(this.fGroupBoxHintPersian_CheckedChanged);
            // 
            // fGroupBoxHintArabic
            // 
            this.fGroupBoxHintArabic.Appearance = System.Windows.Forms.Appearance.Button;
            this.fGroupBoxHintArabic.Location = new System.Drawing.Point(292, 8);
            this.fGroupBoxHintArabic.Name = "fGroupBoxHintArabic";
            this.fGroupBoxHintArabic.Size = new System.Drawing.Size(61, 26);
            this.fGroupBoxHintArabic.TabIndex = 4;
            this.fGroupBoxHintArabic.Text = "Arabic";
            this.fGroupBoxHintArabic.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.fGroupBoxHintArabic.UseVisualStyleBackColor = true;
            this.fGroupBoxHintArabic.CheckedChanged += new System.EventHandler(this.fGroupBoxHintArabic_CheckedChanged);
            // 
            // fGroupBoxHintEnglish
            // 
            this.fGroupBoxHintEnglish.Appearance = System.Windows.Forms.Appearance.Button;
            this.fGroupBoxHintEnglish.Checked = true;
            this.fGroupBoxHintEnglish.Location = new System.Drawing.Point(225, 8);
            this.fGroupBoxHintEnglish.Name = "fGroupBoxHintEnglish";
            this.fGroupBoxHintEnglish.Size = new System.Drawing.Size(61, 26);
            this.fGroupBoxHintEnglish.TabIndex = 3;
            this.fGroupBoxHintEnglish.TabStop = true;
            this.fGroupBoxHintEnglish.Text = "English";
            this.fGroupBoxHintEnglish.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.fGroupBoxHintEnglish.UseVisualStyleBackColor = true;
            this.fGroupBoxHintEnglish.CheckedChanged += new System.EventHandler(this.fGroupBoxHintEnglish_CheckedChanged);
            // 
            // Label1
            // 
            this.Label1.AutoSize = true;
            this.Label1.Location = new System.Drawing.Point(124, 14);
            this.Label1.Name = "Label1";
            this.Label1.Size = new System.Drawing.Size(97, 16);
            this.Label1.TabIndex = 2;
            this.Label1.Text = "Group Box Hint:";
            // 
            // fPanelOptions
            // 
            this.fPanelOptions.Controls.Add(this.fCheckBoxRTL);
            this.fPanelOptions.Controls.Add(this.Label1);
            this.fPanelOptions.Controls.Add(this.fGroupBoxHintEnglish);
            this.fPanelOptions.Controls.Add(this.fGroupBoxHintArabic);
            this.fPanelOptions.Controls.Add(this.fGroupBoxHintPersian);
            this.fPanelOptions.Controls.Add(this.fGroupBoxHintHebrew);
            this.fPanelOptions.Dock = System.Windows.Forms.DockStyle.Top;
            this.fPanelOptions.Location = new System.Drawing.Point(0, 0);
            this.fPanelOptions.Name = "fPanelOptions";
            this.fPanelOptions.Size = new System.Drawing.Size(704, 42);
            this.fPanelOptions.TabIndex = 7;
            // 
            // splitter1
            // 
            this.splitter1.BackColor = System.Drawing.SystemColors.ControlDark;
            this.splitter1.Dock = System.Windows.Forms.DockStyle.Top;
            this.splitter1.Enabled = false;
            this.splitter1.Location = new System.Drawing.Point(0, 42);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(704, 1);
            this.splitter1.TabIndex = 8;
            this.splitter1.TabStop = false;
            // 
            // FormRightToLeft
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(704, 510);
            this.Controls.Add(this.fGrid);
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.fPanelOptions);
            this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.Name = "FormRightToLeft";
            this.Text = "Right-to-Left Mode";
            this.Load += new System.EventHandler(this.FormRightToLeft_Load);
            ((System.ComponentModel.ISupportInitialize)(this.fGrid)).EndInit();
            this.fPanelOptions.ResumeLayout(false);
            this.fPanelOptions.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.CheckBox fCheckBoxRTL;
        private EvteRio.Windows.iGridLib.iGrid fGrid;
        private System.Windows.Forms.ImageList fImageList;
        private EvteRio.Windows.iGridLib.iGCellStyle fCellStyleHebrew;
        private EvteRio.Windows.iGridLib.iGColHdrStyle fColHdrStyleHebrew;
        private EvteRio.Windows.iGridLib.iGCellStyle fCellStyleCheck;
        private EvteRio.Windows.iGridLib.iGColHdrStyle fColHdrStyleCheck;
        private EvteRio.Windows.iGridLib.iGCellStyle fCellStyleCombo;
        private EvteRio.Windows.iGridLib.iGColHdrStyle fColHdrStyleCombo;
        private EvteRio.Windows.iGridLib.iGCellStyle fCellStyleTextImage;
        private EvteRio.Windows.iGridLib.iGColHdrStyle fColHdrStyleTextImage;
        private EvteRio.Windows.iGridLib.iGCellStyle fCellStylePersian;
        private EvteRio.Windows.iGridLib.iGColHdrStyle fColHdrStylePersian;
        private EvteRio.Windows.iGridLib.iGCellStyle fCellStyleArabic;
        private EvteRio.Windows.iGridLib.iGColHdrStyle fColHdrStyleArabic;
        private EvteRio.Windows.iGridLib.iGCellStyle fCellStyleEllipsis;
        private EvteRio.Windows.iGridLib.iGColHdrStyle fColHdrStyleEllipsis;
        private EvteRio.Windows.iGridLib.iGCellStyle fCellStyleLTR;
        private EvteRio.Windows.iGridLib.iGColHdrStyle fColHdrStyleLTR;
        private EvteRio.Windows.iGridLib.iGDropDownList fDropDownList;
		internal System.Windows.Forms.RadioButton fGroupBoxHintHebrew;
		internal System.Windows.Forms.RadioButton fGroupBoxHintPersian;
		internal System.Windows.Forms.RadioButton fGroupBoxHintArabic;
		internal System.Windows.Forms.RadioButton fGroupBoxHintEnglish;
		internal System.Windows.Forms.Label Label1;
		private System.Windows.Forms.Panel fPanelOptions;
		private System.Windows.Forms.Splitter splitter1;

		#endregion
	}
}
