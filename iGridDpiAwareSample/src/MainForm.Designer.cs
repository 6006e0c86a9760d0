namespace iGridDpiAwareSample
{
	partial class MainForm
	{
		#region fields

		// Required designer variable.
		private System.ComponentModel.IContainer components = null;

		private System.Windows.Forms.ImageList imageList16;
		private System.Windows.Forms.ImageList imageList32;
		private System.Windows.Forms.ImageList imageList24;
		private System.Windows.Forms.ImageList imageList48;

		private System.Windows.Forms.Button buttonMisc;
		internal EvteRio.Windows.iGridLib.iGrid iGrid1;
		internal EvteRio.Windows.iGridLib.iGDropDownList iGDropDownList1;

		private System.Windows.Forms.Button buttonAppearance;
		private System.Windows.Forms.Button buttonGroupBox;
		private System.Windows.Forms.StatusStrip statusStrip1;
		private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelScreenParams;
		private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelDemoInfo;
		private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
		private System.Windows.Forms.Panel panel1;

		private System.Windows.Forms.Button buttonPresets;
		#endregion

		#region Dispose()

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && (components != null) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}
		#endregion

		#region InitializeComponent() & other designer stuff

		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();

			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));

			EvteRio.Windows.iGridLib.iGDropDownListItem iGCBL_StaticListValue19 = new EvteRio.Windows.iGridLib.iGDropDownListItem();
			EvteRio.Windows.iGridLib.iGDropDownListItem iGCBL_StaticListValue20 = new EvteRio.Windows.iGridLib.iGDropDownListItem();
			EvteRio.Windows.iGridLib.iGDropDownListItem iGCBL_StaticListValue21 = new EvteRio.Windows.iGridLib.iGDropDownListItem();
			this.imageList16 = new System.Windows.Forms.ImageList(this.components);
			this.imageList32 = new System.Windows.Forms.ImageList(this.components);
			this.iGrid1 = new EvteRio.Windows.iGridLib.iGrid();
			this.iGDropDownList1 = new EvteRio.Windows.iGridLib.iGDropDownList(this.components);
			this.imageList24 = new System.Windows.Forms.ImageList(this.components);
			this.imageList48 = new System.Windows.Forms.ImageList(this.components);
			this.buttonMisc = new System.Windows.Forms.Button();
			this.buttonAppearance = new System.Windows.Forms.Button();
			this.buttonGroupBox = new System.Windows.Forms.Button();
			this.statusStrip1 = new System.Windows.Forms.StatusStrip();
			this.toolStripStatusLabelScreenParams = new System.Windows.Forms.ToolStripStatusLabel();
			this.toolStripStatusLabelDemoInfo = new System.Windows.Forms.ToolStripStatusLabel();
			this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
			this.buttonPresets = new System.Windows.Forms.Button();
			this.panel1 = new System.Windows.Forms.Panel();
			((System.ComponentModel.ISupportInitialize)(this.iGrid1)).BeginInit();
			this.statusStrip1.SuspendLayout();
			this.flowLayoutPanel1.SuspendLayout();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// imageList16
			// 
			this.imageList16.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList16.ImageStream")));
			this.imageList16.TransparentColor = System.Drawing.Color.Transparent;
			this.imageList16.Images.SetKeyName(0, "sign-check-icon-16x16.png");
			this.imageList16.Images.SetKeyName(1, "Device-blockdevice-cubes-icon-16x16.png");
			// 
			// imageList32
			// 
			this.imageList32.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList32.ImageStream")));
			this.imageList32.TransparentColor = System.Drawing.Color.Transparent;
			this.imageList32.Images.SetKeyName(0, "sign-check-icon-32-32.png");
			this.imageList32.Images.SetKeyName(1, "Device-blockdevice-cubes-icon-32x32.png");
			// 
			// iGrid1
			// 
			this.iGrid1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
			this.iGrid1.Header.Height = 16;
			this.iGrid1.Location = new System.Drawing.Point(10, 12);
			this.iGrid1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.iGrid1.Name = "iGrid1";
			this.iGrid1.Size = new System.Drawing.Size(512, 321);
			this.iGrid1.TabIndex = 0;
			iGCBL_StaticListValue19.Value = "Value1";
			iGCBL_StaticListValue20.Value = "Value2";
			iGCBL_StaticListValue21.Value = "Value3";
			this.iGDropDownList1.Items.AddRange(new EvteRio.Windows.iGridLib.iGDropDownListItem[] {
            iGCBL_StaticListValue19,
            iGCBL_StaticListValue20,
            iGCBL_StaticListValue21});
			// 
			// imageList24
			// 
			this.imageList24.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList24.ImageStream")));
			this.imageList24.TransparentColor = System.Drawing.Color.Transparent;
			this.imageList24.Images.SetKeyName(0, "sign-check-icon-24x24.png");
			this.imageList24.Images.SetKeyName(1, "Device-blockdevice-cubes-icon-24x24.png");
			// 
			// imageList48
			// 
			this.imageList48.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList48.ImageStream")));
			this.imageList48.TransparentColor = System.Drawing.Color.Transparent;
			this.imageList48.Images.SetKeyName(0, "sign-check-icon-48-48.png");
			this.imageList48.Images.SetKeyName(1, "Device-blockdevice-cubes-icon-48x48.png");
			// 
			// buttonMisc
			// 
			this.buttonMisc.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.buttonMisc.Location = new System.Drawing.Point(244, 8);
			this.buttonMisc.Margin = new System.Windows.Forms.Padding(7, 8, 7, 8);
			this.buttonMisc.Name = "buttonMisc";
			this.buttonMisc.Size = new System.Drawing.Size(103, 39);
			this.buttonMisc.TabIndex = 2;
			this.buttonMisc.Text = "Misc.";
			this.buttonMisc.UseVisualStyleBackColor = true;
			this.buttonMisc.Click += new System.EventHandler(this.buttonMisc_Click);
			// 
			// buttonAppearance
			// 
			this.buttonAppearance.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.buttonAppearance.Location = new System.Drawing.Point(10, 8);
			this.buttonAppearance.Margin = new System.Windows.Forms.Padding(10, 8, 7, 8);
			this.buttonAppearance.Name = "buttonAppearance";
			this.buttonAppearance.Size = new System.Drawing.Size(103, 39);
			this.buttonAppearance.TabIndex = 0;
			this.buttonAppearance.Text = "Appearance";
			this.buttonAppearance.UseVisualStyleBackColor = true;
			this.buttonAppearance.Click += new System.EventHandler(this.buttonAppearance_Click);
			// 
			// buttonGroupBox
			// 
			this.buttonGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.buttonGroupBox.Location = new System.Drawing.Point(127, 8);
			this.buttonGroupBox.Margin = new System.Windows.Forms.Padding(7, 8, 7, 8);
			this.buttonGroupBox.Name = "buttonGroupBox";
			this.buttonGroupBox.Size = new System.Drawing.Size(103, 39);
			this.buttonGroupBox.TabIndex = 1;
			this.buttonGroupBox.Text = "Group Box";
			this.buttonGroupBox.UseVisualStyleBackColor = true;
			this.buttonGroupBox.Click += new System.EventHandler(this.buttonGroupBox_Click);
			// 
			// statusStrip1
			// 
			this.statusStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Visible;
			this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabelScreenParams,
            this.toolStripStatusLabelDemoInfo});
			this.statusStrip1.Location = new System.Drawing.Point(0, 388);
			this.statusStrip1.Name = "statusStrip1";
			this.statusStrip1.Padding = new System.Windows.Forms.Padding(1, 0, 16, 0);
			this.statusStrip1.Size = new System.Drawing.Size(533, 25);
			this.statusStrip1.TabIndex = 2;
			this.statusStrip1.Text = "statusStrip1";
			// 
			// toolStripStatusLabelScreenParams
			// 
			this.toolStripStatusLabelScreenParams.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
			this.toolStripStatusLabelScreenParams.Margin = new System.Windows.Forms.Padding(9, 3, 0, 3);
			this.toolStripStatusLabelScreenParams.Name = "toolStripStatusLabelScreenParams";
			this.toolStripStatusLabelScreenParams.Size = new System.Drawing.Size(407, 19);
			this.toolStripStatusLabelScreenParams.Spring = true;
			this.toolStripStatusLabelScreenParams.Text = "Screen:";
			this.toolStripStatusLabelScreenParams.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// toolStripStatusLabelDemoInfo
			// 
			this.toolStripStatusLabelDemoInfo.IsLink = true;
			this.toolStripStatusLabelDemoInfo.Margin = new System.Windows.Forms.Padding(12, 3, 18, 3);
			this.toolStripStatusLabelDemoInfo.Name = "toolStripStatusLabelDemoInfo";
			this.toolStripStatusLabelDemoInfo.Size = new System.Drawing.Size(70, 19);
			this.toolStripStatusLabelDemoInfo.Text = "Sample Info";
			this.toolStripStatusLabelDemoInfo.Click += new System.EventHandler(this.toolStripStatusLabelDemoInfo_Click);
			// 
			// flowLayoutPanel1
			// 
			this.flowLayoutPanel1.AutoSize = true;
			this.flowLayoutPanel1.Controls.Add(this.buttonAppearance);
			this.flowLayoutPanel1.Controls.Add(this.buttonGroupBox);
			this.flowLayoutPanel1.Controls.Add(this.buttonMisc);
			this.flowLayoutPanel1.Controls.Add(this.buttonPresets);
			this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.flowLayoutPanel1.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 333);
			this.flowLayoutPanel1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.flowLayoutPanel1.Name = "flowLayoutPanel1";
			this.flowLayoutPanel1.Size = new System.Drawing.Size(533, 55);
			this.flowLayoutPanel1.TabIndex = 1;
			// 
			// buttonPresets
			// 
			this.buttonPresets.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.buttonPresets.Location = new System.Drawing.Point(361, 8);
			this.buttonPresets.Margin = new System.Windows.Forms.Padding(7, 8, 7, 8);
			this.buttonPresets.Name = "buttonPresets";
			this.buttonPresets.Size = new System.Drawing.Size(103, 39);
			this.buttonPresets.TabIndex = 3;
			this.buttonPresets.Text = "Presets";
			this.buttonPresets.UseVisualStyleBackColor = true;
			this.buttonPresets.Click += new System.EventHandler(this.buttonPresets_Click);
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.iGrid1);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(533, 333);
			this.panel1.TabIndex = 0;
			// 
			// MainForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.ClientSize = new System.Drawing.Size(533, 413);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.flowLayoutPanel1);
			this.Controls.Add(this.statusStrip1);
			this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.Name = "MainForm";
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "iGrid.NET DPI-Aware Sample";
			this.Load += new System.EventHandler(this.Form_Load);
			((System.ComponentModel.ISupportInitialize)(this.iGrid1)).EndInit();
			this.statusStrip1.ResumeLayout(false);
			this.statusStrip1.PerformLayout();
			this.flowLayoutPanel1.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

	}
}
