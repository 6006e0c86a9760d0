namespace iGridDemo
{
	partial class TutorialsHowToStart1
	{
		private System.ComponentModel.IContainer components;
		internal EvteRio.Windows.iGridLib.iGrid fGrid;
		internal System.Windows.Forms.Label fLabelGrid;
		internal System.Windows.Forms.Label fLabelCode;
		internal System.Windows.Forms.RadioButton fRadioButtonCS;
		internal System.Windows.Forms.RadioButton fRadioButtonVB;
		private System.Windows.Forms.Panel fPanelGrid;
		private System.Windows.Forms.Panel fPanelCode;
		private iGridDemo.Tutorials.How_to_Start.FlatRichTextBox fFlatRichTextBox;

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			this.fGrid = new EvteRio.Windows.iGridLib.iGrid();
			this.fLabelGrid = new System.Windows.Forms.Label();
			this.fLabelCode = new System.Windows.Forms.Label();
			this.fRadioButtonCS = new System.Windows.Forms.RadioButton();
			this.fRadioButtonVB = new System.Windows.Forms.RadioButton();
			this.fPanelGrid = new System.Windows.Forms.Panel();
			this.fPanelCode = new System.Windows.Forms.Panel();
			this.fFlatRichTextBox = new iGridDemo.Tutorials.How_to_Start.FlatRichTextBox();
			((System.ComponentModel.ISupportInitialize)(this.fGrid)).BeginInit();
			this.fPanelGrid.SuspendLayout();
			this.fPanelCode.SuspendLayout();
			this.SuspendLayout();
			// 
			// fGrid
			// 
			this.fGrid.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left)));
			this.fGrid.BorderStyle = EvteRio.Windows.iGridLib.iGBorderStyle.Simple;
			this.fGrid.Location = new System.Drawing.Point(8, 32);
			this.fGrid.Name = "fGrid";
			this.fGrid.Size = new System.Drawing.Size(228, 488);
			this.fGrid.TabIndex = 1;
			// 
			// fLabelGrid
			// 
			this.fLabelGrid.AutoSize = true;
			this.fLabelGrid.Location = new System.Drawing.Point(8, 8);
			this.fLabelGrid.Name = "fLabelGrid";
			this.fLabelGrid.Size = new System.Drawing.Size(83, 16);
			this.fLabelGrid.TabIndex = 0;
			this.fLabelGrid.Text = "Sample Grid:";
			// 
			// fLabelCode
			// 
			this.fLabelCode.AutoSize = true;
			this.fLabelCode.Location = new System.Drawing.Point(8, 8);
			this.fLabelCode.Name = "fLabelCode";
			this.fLabelCode.Size = new System.Drawing.Size(86, 16);
			this.fLabelCode.TabIndex = 0;
			this.fLabelCode.Text = "Source Code:";
			// 
			// fRadioButtonCS
			// 
			this.fRadioButtonCS.AutoSize = true;
			this.fRadioButtonCS.Checked = true;
			this.fRadioButtonCS.Location = new System.Drawing.Point(124, 6);
			this.fRadioButtonCS.Name = "fRadioButtonCS";
			this.fRadioButtonCS.Size = new System.Drawing.Size(43, 20);
			this.fRadioButtonCS.TabIndex = 1;
			this.fRadioButtonCS.TabStop = true;
			this.fRadioButtonCS.Text = "C#";
			this.fRadioButtonCS.CheckedChanged += new System.EventHandler(this.fRadioButtonCS_CheckedChanged);
			// 
			// fRadioButtonVB
			// 
			this.fRadioButtonVB.AutoSize = true;
			this.fRadioButtonVB.Location = new System.Drawing.Point(173, 6);
			this.fRadioButtonVB.Name = "fRadioButtonVB";
			this.fRadioButtonVB.Size = new System.Drawing.Size(41, 20);
			this.fRadioButtonVB.TabIndex = 2;
			this.fRadioButtonVB.Text = "VB";
			this.fRadioButtonVB.CheckedChanged += new System.EventHandler(this.fRadioButtonVB_CheckedChanged);
			// 
			// fPanelGrid
			// 
			this.fPanelGrid.Controls.Add(this.fLabelGrid);
			this.fPanelGrid.Controls.Add(this.fGrid);
			this.fPanelGrid.Dock = System.Windows.Forms.DockStyle.Left;
			this.fPanelGrid.Location = new System.Drawing.Point(0, 0);
			this.fPanelGrid.Name = "fPanelGrid";
			this.fPanelGrid.Size = new System.Drawing.Size(240, 528);
			this.fPanelGrid.TabIndex = 0;
			// 
			// fPanelCode
			// 
			this.fPanelCode.Controls.Add(this.fFlatRichTextBox);
			this.fPanelCode.Controls.Add(this.fRadioButtonVB);
			this.fPanelCode.Controls.Add(this.fRadioButtonCS);
			this.fPanelCode.Controls.Add(this.fLabelCode);
			this.fPanelCode.Dock = System.Windows.Forms.DockStyle.Fill;
			this.fPanelCode.Location = new System.Drawing.Point(240, 0);
			this.fPanelCode.Name = "fPanelCode";
			this.fPanelCode.Size = new System.Drawing.Size(591, 528);
			this.fPanelCode.TabIndex = 1;
			// 
			// fFlatRichTextBox
			// 
			this.fFlatRichTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.fFlatRichTextBox.Location = new System.Drawing.Point(8, 32);
			this.fFlatRichTextBox.Name = "fFlatRichTextBox";
			this.fFlatRichTextBox.Padding = new System.Windows.Forms.Padding(1);
			this.fFlatRichTextBox.Size = new System.Drawing.Size(575, 488);
			this.fFlatRichTextBox.TabIndex = 3;
			// 
			// TutorialsHowToStart1
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(831, 528);
			this.Controls.Add(this.fPanelCode);
			this.Controls.Add(this.fPanelGrid);
			this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.Name = "TutorialsHowToStart1";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "How to Start: Sample #1";
			this.Load += new System.EventHandler(this.Form1_Load);
			((System.ComponentModel.ISupportInitialize)(this.fGrid)).EndInit();
			this.fPanelGrid.ResumeLayout(false);
			this.fPanelGrid.PerformLayout();
			this.fPanelCode.ResumeLayout(false);
			this.fPanelCode.PerformLayout();
			this.ResumeLayout(false);
		}

		#endregion
	}
}
