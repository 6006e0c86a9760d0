namespace iGridDemo
{
	partial class FormPrintingPreferences
	{
		private EvteRio.Windows.iGridLib.iGrid fGrid;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Button fButtonOK;
		private System.Windows.Forms.PropertyGrid fPropertyGrid;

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
			this.fPropertyGrid = new System.Windows.Forms.PropertyGrid();
			this.fButtonOK = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// fPropertyGrid
			// 
			this.fPropertyGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.fPropertyGrid.LineColor = System.Drawing.SystemColors.ScrollBar;
			this.fPropertyGrid.Location = new System.Drawing.Point(8, 8);
			this.fPropertyGrid.Name = "fPropertyGrid";
			this.fPropertyGrid.PropertySort = System.Windows.Forms.PropertySort.Alphabetical;
			this.fPropertyGrid.Size = new System.Drawing.Size(282, 400);
			this.fPropertyGrid.TabIndex = 0;
			this.fPropertyGrid.ToolbarVisible = false;
			// 
			// fButtonOK
			// 
			this.fButtonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.fButtonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.fButtonOK.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.fButtonOK.Location = new System.Drawing.Point(218, 415);
			this.fButtonOK.Name = "fButtonOK";
			this.fButtonOK.Size = new System.Drawing.Size(72, 24);
			this.fButtonOK.TabIndex = 1;
			this.fButtonOK.Text = "OK";
			// 
			// FormPrintingPreferences
			// 
			this.AcceptButton = this.fButtonOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(298, 447);
			this.Controls.Add(this.fPropertyGrid);
			this.Controls.Add(this.fButtonOK);
			this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormPrintingPreferences";
			this.Text = "Printing Preferences";
			this.Closed += new System.EventHandler(this.FormPrintingPreferences_Closed);
			this.Load += new System.EventHandler(this.FormPrintingPreferences_Load);
			this.ResumeLayout(false);
		}
	}
}
