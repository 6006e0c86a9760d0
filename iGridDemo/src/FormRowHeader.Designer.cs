namespace iGridDemo
{
	partial class FormRowHeader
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
			this.fGrid = new EvteRio.Windows.iGridLib.iGrid();
			this.fCheckBoxImmediateRowResizing = new System.Windows.Forms.CheckBox();
			this.fGroupBoxAppearance = new System.Windows.Forms.GroupBox();
			this.fRadioButtonFlat = new System.Windows.Forms.RadioButton();
			this.fRadioButtonDefault = new System.Windows.Forms.RadioButton();
			this.fRadioButton3D = new System.Windows.Forms.RadioButton();
			this.fGroupBoxRowResizeMode = new System.Windows.Forms.GroupBox();
			this.fRadioButtonRowHeaderAndAllCols = new System.Windows.Forms.RadioButton();
			this.fRadioButtonRowHeader = new System.Windows.Forms.RadioButton();
			this.fRadioButtonNotAllowed = new System.Windows.Forms.RadioButton();
			this.fPanelOptions = new System.Windows.Forms.Panel();
			this.fPanelGrid = new System.Windows.Forms.Panel();
			((System.ComponentModel.ISupportInitialize)(this.fGrid)).BeginInit();
			this.fGroupBoxAppearance.SuspendLayout();
			this.fGroupBoxRowResizeMode.SuspendLayout();
			this.fPanelOptions.SuspendLayout();
			this.fPanelGrid.SuspendLayout();
			this.SuspendLayout();
			// 
			// fGrid
			// 
			this.fGrid.BorderStyle = EvteRio.Windows.iGridLib.iGBorderStyle.Flat3D;
			this.fGrid.Dock = System.Windows.Forms.DockStyle.Fill;
			this.fGrid.Location = new System.Drawing.Point(8, 8);
			this.fGrid.Name = "fGrid";
			this.fGrid.Size = new System.Drawing.Size(450, 345);
			this.fGrid.TabIndex = 0;
			this.fGrid.RequestRowResize += new EvteRio.Windows.iGridLib.iGRequestRowResizeEventHandler(this.fGrid_RequestRowResize);
			this.fGrid.RowHdrDynamicBackColor += new EvteRio.Windows.iGridLib.iGRowHdrDynamicColorEventHandler(this.fGrid_RowHdrDynamicBackColor);
			this.fGrid.CustomDrawRowHdrBackground += new EvteRio.Windows.iGridLib.iGCustomDrawRowHdrBackgroundEventHandler(this.fGrid_CustomDrawRowHdrBackground);
			this.fGrid.CustomDrawRowHdrForeground += new EvteRio.Windows.iGridLib.iGCustomDrawRowHdrForegroundEventHandler(this.fGrid_CustomDrawRowHdrForeground);
			// 
			// fCheckBoxImmediateRowResizing
			// 
			this.fCheckBoxImmediateRowResizing.AutoSize = true;
			this.fCheckBoxImmediateRowResizing.Checked = true;
			this.fCheckBoxImmediateRowResizing.CheckState = System.Windows.Forms.CheckState.Checked;
			this.fCheckBoxImmediateRowResizing.Location = new System.Drawing.Point(8, 108);
			this.fCheckBoxImmediateRowResizing.Name = "fCheckBoxImmediateRowResizing";
			this.fCheckBoxImmediateRowResizing.Size = new System.Drawing.Size(157, 20);
			this.fCheckBoxImmediateRowResizing.TabIndex = 3;
			this.fCheckBoxImmediateRowResizing.Text = "Immediate Row Resize";
			this.fCheckBoxImmediateRowResizing.UseVisualStyleBackColor = true;
			this.fCheckBoxImmediateRowResizing.CheckedChanged += new System.EventHandler(this.fCheckBoxImmediateRowResizing_CheckedChanged);
			// 
			// fGroupBoxAppearance
			// 
			this.fGroupBoxAppearance.Controls.Add(this.fRadioButtonFlat);
			this.fGroupBoxAppearance.Controls.Add(this.fRadioButtonDefault);
			this.fGroupBoxAppearance.Controls.Add(this.fRadioButton3D);
			this.fGroupBoxAppearance.Location = new System.Drawing.Point(8, 8);
			this.fGroupBoxAppearance.Name = "fGroupBoxAppearance";
			this.fGroupBoxAppearance.Size = new System.Drawing.Size(211, 112);
			this.fGroupBoxAppearance.TabIndex = 0;
			this.fGroupBoxAppearance.TabStop = false;
			this.fGroupBoxAppearance.Text = "Row Header Appearance";
			// 
			// fRadioButtonFlat
			// 
			this.fRadioButtonFlat.AutoSize = true;
			this.fRadioButtonFlat.Location = new System.Drawing.Point(8, 79);
			this.fRadioButtonFlat.Name = "fRadioButtonFlat";
			this.fRadioButtonFlat.Size = new System.Drawing.Size(46, 20);
			this.fRadioButtonFlat.TabIndex = 2;
			this.fRadioButtonFlat.Text = "Flat";
			this.fRadioButtonFlat.UseVisualStyleBackColor = true;
			this.fRadioButtonFlat.CheckedChanged += new System.EventHandler(this.fRadioButtonAppearance_CheckedChanged);
			// 
			// fRadioButtonDefault
			// 
			this.fRadioButtonDefault.AutoSize = true;
			this.fRadioButtonDefault.Checked = true;
			this.fRadioButtonDefault.Location = new System.Drawing.Point(8, 23);
			this.fRadioButtonDefault.Name = "fRadioButtonDefault";
			this.fRadioButtonDefault.Size = new System.Drawing.Size(65, 20);
			this.fRadioButtonDefault.TabIndex = 0;
			this.fRadioButtonDefault.TabStop = true;
			this.fRadioButtonDefault.Text = "Default";
			this.fRadioButtonDefault.UseVisualStyleBackColor = true;
			this.fRadioButtonDefault.CheckedChanged += new System.EventHandler(this.fRadioButtonAppearance_CheckedChanged);
			// 
			// fRadioButton3D
			// 
			this.fRadioButton3D.AutoSize = true;
			this.fRadioButton3D.Location = new System.Drawing.Point(8, 51);
			this.fRadioButton3D.Name = "fRadioButton3D";
			this.fRadioButton3D.Size = new System.Drawing.Size(40, 20);
			this.fRadioButton3D.TabIndex = 1;
			this.fRadioButton3D.Text = "3D";
			this.fRadioButton3D.UseVisualStyleBackColor = true;
			this.fRadioButton3D.CheckedChanged += new System.EventHandler(this.fRadioButtonAppearance_CheckedChanged);
			// 
			// fGroupBoxRowResizeMode
			// 
			this.fGroupBoxRowResizeMode.Controls.Add(this.fRadioButtonRowHeaderAndAllCols);
			this.fGroupBoxRowResizeMode.Controls.Add(this.fRadioButtonRowHeader);
			this.fGroupBoxRowResizeMode.Controls.Add(this.fCheckBoxImmediateRowResizing);
			this.fGroupBoxRowResizeMode.Controls.Add(this.fRadioButtonNotAllowed);
			this.fGroupBoxRowResizeMode.Location = new System.Drawing.Point(8, 130);
			this.fGroupBoxRowResizeMode.Name = "fGroupBoxRowResizeMode";
			this.fGroupBoxRowResizeMode.Size = new System.Drawing.Size(211, 140);
			this.fGroupBoxRowResizeMode.TabIndex = 1;
			this.fGroupBoxRowResizeMode.TabStop = false;
			this.fGroupBoxRowResizeMode.Text = "Row Resize Mode";
			// 
			// fRadioButtonRowHeaderAndAllCols
			// 
			this.fRadioButtonRowHeaderAndAllCols.AutoSize = true;
			this.fRadioButtonRowHeaderAndAllCols.Location = new System.Drawing.Point(8, 79);
			this.fRadioButtonRowHeaderAndAllCols.Name = "fRadioButtonRowHeaderAndAllCols";
			this.fRadioButtonRowHeaderAndAllCols.Size = new System.Drawing.Size(191, 20);
			this.fRadioButtonRowHeaderAndAllCols.TabIndex = 2;
			this.fRadioButtonRowHeaderAndAllCols.Text = "Row Header and All Columns";
			this.fRadioButtonRowHeaderAndAllCols.UseVisualStyleBackColor = true;
			this.fRadioButtonRowHeaderAndAllCols.CheckedChanged += new System.EventHandler(this.fRadioButtonRowResizeArea_CheckedChanged);
			// 
			// fRadioButtonRowHeader
			// 
			this.fRadioButtonRowHeader.AutoSize = true;
			this.fRadioButtonRowHeader.Checked = true;
			this.fRadioButtonRowHeader.Location = new System.Drawing.Point(8, 51);
			this.fRadioButtonRowHeader.Name = "fRadioButtonRowHeader";
			this.fRadioButtonRowHeader.Size = new System.Drawing.Size(95, 20);
			this.fRadioButtonRowHeader.TabIndex = 1;
			this.fRadioButtonRowHeader.TabStop = true;
			this.fRadioButtonRowHeader.Text = "Row Header";
			this.fRadioButtonRowHeader.UseVisualStyleBackColor = true;
			this.fRadioButtonRowHeader.CheckedChanged += new System.EventHandler(this.fRadioButtonRowResizeArea_CheckedChanged);
			// 
			// fRadioButtonNotAllowed
			// 
			this.fRadioButtonNotAllowed.AutoSize = true;
			this.fRadioButtonNotAllowed.Location = new System.Drawing.Point(8, 23);
			this.fRadioButtonNotAllowed.Name = "fRadioButtonNotAllowed";
			this.fRadioButtonNotAllowed.Size = new System.Drawing.Size(93, 20);
			this.fRadioButtonNotAllowed.TabIndex = 0;
			this.fRadioButtonNotAllowed.Text = "Not Allowed";
			this.fRadioButtonNotAllowed.UseVisualStyleBackColor = true;
			this.fRadioButtonNotAllowed.CheckedChanged += new System.EventHandler(this.fRadioButtonRowResizeArea_CheckedChanged);
			// 
			// fPanelOptions
			// 
			this.fPanelOptions.Controls.Add(this.fGroupBoxRowResizeMode);
			this.fPanelOptions.Controls.Add(this.fGroupBoxAppearance);
			this.fPanelOptions.Dock = System.Windows.Forms.DockStyle.Right;
			this.fPanelOptions.Location = new System.Drawing.Point(462, 0);
			this.fPanelOptions.Name = "fPanelOptions";
			this.fPanelOptions.Size = new System.Drawing.Size(227, 361);
			this.fPanelOptions.TabIndex = 1;
			// 
			// fPanelGrid
			// 
			this.fPanelGrid.Controls.Add(this.fGrid);
			this.fPanelGrid.Dock = System.Windows.Forms.DockStyle.Fill;
			this.fPanelGrid.Location = new System.Drawing.Point(0, 0);
			this.fPanelGrid.Name = "fPanelGrid";
			this.fPanelGrid.Padding = new System.Windows.Forms.Padding(8, 8, 4, 8);
			this.fPanelGrid.Size = new System.Drawing.Size(462, 361);
			this.fPanelGrid.TabIndex = 0;
			// 
			// FormRowHeader
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(689, 361);
			this.Controls.Add(this.fPanelGrid);
			this.Controls.Add(this.fPanelOptions);
			this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.Name = "FormRowHeader";
			this.Text = "Row Header and Row Resizing";
			this.Load += new System.EventHandler(this.FormRowHeader_Load);
			((System.ComponentModel.ISupportInitialize)(this.fGrid)).EndInit();
			this.fGroupBoxAppearance.ResumeLayout(false);
			this.fGroupBoxAppearance.PerformLayout();
			this.fGroupBoxRowResizeMode.ResumeLayout(false);
			this.fGroupBoxRowResizeMode.PerformLayout();
			this.fPanelOptions.ResumeLayout(false);
			this.fPanelGrid.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion

		private EvteRio.Windows.iGridLib.iGrid fGrid;
		private System.Windows.Forms.CheckBox fCheckBoxImmediateRowResizing;
		private System.Windows.Forms.GroupBox fGroupBoxAppearance;
		private System.Windows.Forms.RadioButton fRadioButtonFlat;
		private System.Windows.Forms.RadioButton fRadioButtonDefault;
		private System.Windows.Forms.RadioButton fRadioButton3D;
		private System.Windows.Forms.GroupBox fGroupBoxRowResizeMode;
		private System.Windows.Forms.RadioButton fRadioButtonRowHeaderAndAllCols;
		private System.Windows.Forms.RadioButton fRadioButtonRowHeader;
		private System.Windows.Forms.RadioButton fRadioButtonNotAllowed;
		private System.Windows.Forms.Panel fPanelOptions;
		private System.Windows.Forms.Panel fPanelGrid;
	}
}
