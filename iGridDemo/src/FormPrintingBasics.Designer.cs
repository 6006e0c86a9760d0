namespace iGridDemo
{
	partial class FormPrintingBasics
	{
		private System.ComponentModel.IContainer components;
		private EvteRio.Windows.iGridLib.iGCellStyle iGrid1DefaultCellStyle;
		private EvteRio.Windows.iGridLib.iGColHdrStyle iGrid1DefaultColHdrStyle;
		private EvteRio.Windows.iGridLib.iGCellStyle iGrid1RowTextColCellStyle;
		private System.Windows.Forms.Button fButtonPrintPreview;
		private System.Windows.Forms.Button fButtonPrint;
		private System.Windows.Forms.Button fButtonPageSetup;
		private EvteRio.Windows.iGridLib.iGrid fGrid;
		private System.Windows.Forms.GroupBox fGroupBoxPrintingStyle;
		private System.Windows.Forms.RadioButton fRadioButtonScreen;
		private System.Windows.Forms.RadioButton fRadioButtonPlain;
		private EvteRio.Windows.iGridLib.Printing.iGPrintManager fPrintManager;
		private System.Windows.Forms.ImageList fImageList;
		private EvteRio.Windows.iGridLib.iGDropDownList fDropDownList;
		private System.Windows.Forms.Button fButtonCustomPreview;
		private System.Windows.Forms.Button fButtonPrintSettings;
		private System.Windows.Forms.Panel fPanelButtons;
		private System.Windows.Forms.Panel fPanelGrid;

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormPrintingBasics));
			EvteRio.Windows.iGridLib.iGDropDownListItem iGDropDownListItem1 = new EvteRio.Windows.iGridLib.iGDropDownListItem();
			EvteRio.Windows.iGridLib.iGDropDownListItem iGDropDownListItem2 = new EvteRio.Windows.iGridLib.iGDropDownListItem();
			EvteRio.Windows.iGridLib.iGDropDownListItem iGDropDownListItem3 = new EvteRio.Windows.iGridLib.iGDropDownListItem();
			EvteRio.Windows.iGridLib.iGDropDownListItem iGDropDownListItem4 = new EvteRio.Windows.iGridLib.iGDropDownListItem();
			EvteRio.Windows.iGridLib.iGDropDownListItem iGDropDownListItem5 = new EvteRio.Windows.iGridLib.iGDropDownListItem();
			this.fGrid = new EvteRio.Windows.iGridLib.iGrid();
			this.fImageList = new System.Windows.Forms.ImageList(this.components);
			this.iGrid1DefaultCellStyle = new EvteRio.Windows.iGridLib.iGCellStyle(true);
			this.iGrid1DefaultColHdrStyle = new EvteRio.Windows.iGridLib.iGColHdrStyle(true);
			this.iGrid1RowTextColCellStyle = new EvteRio.Windows.iGridLib.iGCellStyle(true);
			this.fButtonPrintPreview = new System.Windows.Forms.Button();
			this.fButtonPrint = new System.Windows.Forms.Button();
			this.fButtonPageSetup = new System.Windows.Forms.Button();
			this.fButtonPrintSettings = new System.Windows.Forms.Button();
			this.fRadioButtonScreen = new System.Windows.Forms.RadioButton();
			this.fRadioButtonPlain = new System.Windows.Forms.RadioButton();
			this.fGroupBoxPrintingStyle = new System.Windows.Forms.GroupBox();
			this.fPrintManager = new EvteRio.Windows.iGridLib.Printing.iGPrintManager();
			this.fDropDownList = new EvteRio.Windows.iGridLib.iGDropDownList(this.components);
			this.fButtonCustomPreview = new System.Windows.Forms.Button();
			this.fPanelButtons = new System.Windows.Forms.Panel();
			this.fPanelGrid = new System.Windows.Forms.Panel();
			((System.ComponentModel.ISupportInitialize)(this.fGrid)).BeginInit();
			this.fGroupBoxPrintingStyle.SuspendLayout();
			this.fPanelButtons.SuspendLayout();
			this.fPanelGrid.SuspendLayout();
			this.SuspendLayout();
			// 
			// fGrid
			// 
			this.fGrid.BorderStyle = EvteRio.Windows.iGridLib.iGBorderStyle.System;
			this.fGrid.Dock = System.Windows.Forms.DockStyle.Fill;
			this.fGrid.Header.ImageList = this.fImageList;
			this.fGrid.ImageList = this.fImageList;
			this.fGrid.Location = new System.Drawing.Point(8, 8);
			this.fGrid.Name = "fGrid";
			this.fGrid.Size = new System.Drawing.Size(415, 377);
			this.fGrid.TabIndex = 0;
			// 
			// fImageList
			// 
			this.fImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("fImageList.ImageStream")));
			this.fImageList.TransparentColor = System.Drawing.Color.Transparent;
			this.fImageList.Images.SetKeyName(0, "Chart-Bar-Big-icon.png");
			this.fImageList.Images.SetKeyName(1, "Chart-Pie-icon.png");
			this.fImageList.Images.SetKeyName(2, "Checkmark-icon.png");
			this.fImageList.Images.SetKeyName(3, "Clipboard-Empty-icon.png");
			this.fImageList.Images.SetKeyName(4, "Fav-icon.png");
			this.fImageList.Images.SetKeyName(5, "Folder-Empty-icon.png");
			this.fImageList.Images.SetKeyName(6, "Info-icon.png");
			this.fImageList.Images.SetKeyName(7, "Mail-Gmail-icon.png");
			this.fImageList.Images.SetKeyName(8, "User-2-icon.png");
			this.fImageList.Images.SetKeyName(9, "Valid-icon.png");
			this.fImageList.Images.SetKeyName(10, "Warning-2-icon.png");
			this.fImageList.Images.SetKeyName(11, "Windows-icon.png");
			// 
			// fButtonPrintPreview
			// 
			this.fButtonPrintPreview.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.fButtonPrintPreview.Location = new System.Drawing.Point(8, 40);
			this.fButtonPrintPreview.Name = "fButtonPrintPreview";
			this.fButtonPrintPreview.Size = new System.Drawing.Size(141, 30);
			this.fButtonPrintPreview.TabIndex = 2;
			this.fButtonPrintPreview.Text = "Print Preview";
			this.fButtonPrintPreview.Click += new System.EventHandler(this.fButtonPrintPreview_Click);
			// 
			// fButtonPrint
			// 
			this.fButtonPrint.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.fButtonPrint.Location = new System.Drawing.Point(8, 8);
			this.fButtonPrint.Name = "fButtonPrint";
			this.fButtonPrint.Size = new System.Drawing.Size(141, 30);
			this.fButtonPrint.TabIndex = 1;
			this.fButtonPrint.Text = "Print";
			this.fButtonPrint.Click += new System.EventHandler(this.fButtonPrint_Click);
			// 
			// fButtonPageSetup
			// 
			this.fButtonPageSetup.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.fButtonPageSetup.Location = new System.Drawing.Point(8, 104);
			this.fButtonPageSetup.Name = "fButtonPageSetup";
			this.fButtonPageSetup.Size = new System.Drawing.Size(141, 30);
			this.fButtonPageSetup.TabIndex = 4;
			this.fButtonPageSetup.Text = "Page Setup";
			this.fButtonPageSetup.Click += new System.EventHandler(this.fButtonPageSetup_Click);
			// 
			// fButtonPrintSettings
			// 
			this.fButtonPrintSettings.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.fButtonPrintSettings.Location = new System.Drawing.Point(8, 72);
			this.fButtonPrintSettings.Name = "fButtonPrintSettings";
			this.fButtonPrintSettings.Size = new System.Drawing.Size(141, 30);
			this.fButtonPrintSettings.TabIndex = 3;
			this.fButtonPrintSettings.Text = "Print Settings";
			this.fButtonPrintSettings.Click += new System.EventHandler(this.fButtonPrintSettings_Click);
			// 
			// fRadioButtonScreen
			// 
			this.fRadioButtonScreen.AutoSize = true;
			this.fRadioButtonScreen.Checked = true;
			this.fRadioButtonScreen.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.fRadioButtonScreen.Location = new System.Drawing.Point(8, 21);
			this.fRadioButtonScreen.Name = "fRadioButtonScreen";
			this.fRadioButtonScreen.Size = new System.Drawing.Size(108, 21);
			this.fRadioButtonScreen.TabIndex = 0;
			this.fRadioButtonScreen.TabStop = true;
			this.fRadioButtonScreen.Text = "As on Screen";
			this.fRadioButtonScreen.CheckedChanged += new System.EventHandler(this.fRadioButtonPrintingStyle_CheckedChanged);
			// 
			// fRadioButtonPlain
			// 
			this.fRadioButtonPlain.AutoSize = true;
			this.fRadioButtonPlain.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.fRadioButtonPlain.Location = new System.Drawing.Point(8, 48);
			this.fRadioButtonPlain.Name = "fRadioButtonPlain";
			this.fRadioButtonPlain.Size = new System.Drawing.Size(59, 21);
			this.fRadioButtonPlain.TabIndex = 1;
			this.fRadioButtonPlain.Text = "Plain";
			this.fRadioButtonPlain.CheckedChanged += new System.EventHandler(this.fRadioButtonPrintingStyle_CheckedChanged);
			// 
			// fGroupBoxPrintingStyle
			// 
			this.fGroupBoxPrintingStyle.Controls.Add(this.fRadioButtonScreen);
			this.fGroupBoxPrintingStyle.Controls.Add(this.fRadioButtonPlain);
			this.fGroupBoxPrintingStyle.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.fGroupBoxPrintingStyle.Location = new System.Drawing.Point(8, 153);
			this.fGroupBoxPrintingStyle.Name = "fGroupBoxPrintingStyle";
			this.fGroupBoxPrintingStyle.Size = new System.Drawing.Size(141, 80);
			this.fGroupBoxPrintingStyle.TabIndex = 5;
			this.fGroupBoxPrintingStyle.TabStop = false;
			this.fGroupBoxPrintingStyle.Text = "Printing Style";
			// 
			// fPrintManager
			// 
			this.fPrintManager.Grid = this.fGrid;
			// 
			// fDropDownList
			// 
			this.fDropDownList.ImageList = this.fImageList;
			iGDropDownListItem1.ImageIndex = 0;
			iGDropDownListItem1.Value = "Value1";
			iGDropDownListItem2.ImageIndex = 1;
			iGDropDownListItem2.Value = "Value2";
			iGDropDownListItem3.ImageIndex = 2;
			iGDropDownListItem3.Value = "Value3";
			iGDropDownListItem4.ImageIndex = 3;
			iGDropDownListItem4.Value = "Value4";
			iGDropDownListItem5.ImageIndex = 4;
			iGDropDownListItem5.Value = "Value5";
			this.fDropDownList.Items.AddRange(new EvteRio.Windows.iGridLib.iGDropDownListItem[] {
				iGDropDownListItem1,
				iGDropDownListItem2,
				iGDropDownListItem3,
				iGDropDownListItem4,
				iGDropDownListItem5});
			// 
			// fButtonCustomPreview
			// 
			this.fButtonCustomPreview.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.fButtonCustomPreview.Location = new System.Drawing.Point(8, 249);
			this.fButtonCustomPreview.Name = "fButtonCustomPreview";
			this.fButtonCustomPreview.Size = new System.Drawing.Size(141, 74);
			this.fButtonCustomPreview.TabIndex = 7;
			this.fButtonCustomPreview.Text = "Print Preview with Custom Grid Look";
			this.fButtonCustomPreview.Click += new System.EventHandler(this.fButtonCustomPreview_Click);
			// 
			// fPanelButtons
			// 
			this.fPanelButtons.Controls.Add(this.fButtonPrint);
			this.fPanelButtons.Controls.Add(this.fButtonPrintPreview);
			this.fPanelButtons.Controls.Add(this.fButtonPrintSettings);
			this.fPanelButtons.Controls.Add(this.fButtonPageSetup);
			this.fPanelButtons.Controls.Add(this.fGroupBoxPrintingStyle);
			this.fPanelButtons.Controls.Add(this.fButtonCustomPreview);
			this.fPanelButtons.Dock = System.Windows.Forms.DockStyle.Right;
			this.fPanelButtons.Location = new System.Drawing.Point(427, 0);
			this.fPanelButtons.Name = "fPanelButtons";
			this.fPanelButtons.Size = new System.Drawing.Size(157, 393);
			this.fPanelButtons.TabIndex = 8;
			// 
			// fPanelGrid
			// 
			this.fPanelGrid.Controls.Add(this.fGrid);
			this.fPanelGrid.Dock = System.Windows.Forms.DockStyle.Fill;
			this.fPanelGrid.Location = new System.Drawing.Point(0, 0);
			this.fPanelGrid.Name = "fPanelGrid";
			this.fPanelGrid.Padding = new System.Windows.Forms.Padding(8, 8, 4, 8);
			this.fPanelGrid.Size = new System.Drawing.Size(427, 393);
			this.fPanelGrid.TabIndex = 9;
			// 
			// FormPrintingBasics
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(584, 393);
			this.Controls.Add(this.fPanelGrid);
			this.Controls.Add(this.fPanelButtons);
			this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.Name = "FormPrintingBasics";
			this.Text = "Printing Basics";
			this.Load += new System.EventHandler(this.FormPrintingBasics_Load);
			((System.ComponentModel.ISupportInitialize)(this.fGrid)).EndInit();
			this.fGroupBoxPrintingStyle.ResumeLayout(false);
			this.fGroupBoxPrintingStyle.PerformLayout();
			this.fPanelButtons.ResumeLayout(false);
			this.fPanelGrid.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
