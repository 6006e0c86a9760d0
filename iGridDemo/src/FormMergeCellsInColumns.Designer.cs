using System.Drawing;
using System.Windows.Forms;

namespace iGridDemo
{
    partial class FormMergeCellsInColumns
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        private EvteRio.Windows.iGridLib.iGrid fGrid;
        private EvteRio.Windows.iGridLib.iGCellStyle iGrid1DefaultCellStyle;
        private EvteRio.Windows.iGridLib.iGColHdrStyle iGrid1DefaultColHdrStyle;
        private EvteRio.Windows.iGridLib.iGCellStyle iGrid1RowTextColCellStyle;
        private Button fButtonMergeCells;
        private Button fButtonUnmergeCells;
        private Panel fPanel;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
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
            this.iGrid1DefaultCellStyle = new EvteRio.Windows.iGridLib.iGCellStyle(true);
            this.iGrid1DefaultColHdrStyle = new EvteRio.Windows.iGridLib.iGColHdrStyle(true);
            this.iGrid1RowTextColCellStyle = new EvteRio.Windows.iGridLib.iGCellStyle(true);
            this.fButtonMergeCells = new Button();
            this.fButtonUnmergeCells = new Button();
            this.fPanel = new Panel();
            ((System.ComponentModel.ISupportInitialize)(this.fGrid)).BeginInit();
            this.fPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // fGrid
            // 
            this.fGrid.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            this.fGrid.BorderStyle = EvteRio.Windows.iGridLib.iGBorderStyle.Sunken;
            this.fGrid.DefaultCol.CellStyle = this.iGrid1DefaultCellStyle;
            this.fGrid.DefaultCol.ColHdrStyle = this.iGrid1DefaultColHdrStyle;
            this.fGrid.Location = new System.Drawing.Point(8, 8);
            this.fGrid.Name = "fGrid";
            this.fGrid.Size = new System.Drawing.Size(463, 466);
            this.fGrid.TabIndex = 0;
            // 
            // fButtonMergeCells
            // 
            this.fButtonMergeCells.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.fButtonMergeCells.Location = new System.Drawing.Point(8, 482);
            this.fButtonMergeCells.Name = "fButtonMergeCells";
            this.fButtonMergeCells.Size = new System.Drawing.Size(315, 28);
            this.fButtonMergeCells.TabIndex = 1;
            this.fButtonMergeCells.Text = "Merge Cells in the Customer and Order Columns";
            this.fButtonMergeCells.UseVisualStyleBackColor = true;
            this.fButtonMergeCells.Click += new System.EventHandler(this.fButtonMergeCells_Click);
            // 
            // fButtonUnmergeCells
            // 
            this.fButtonUnmergeCells.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.fButtonUnmergeCells.Enabled = false;
            this.fButtonUnmergeCells.Location = new System.Drawing.Point(351, 482);
            this.fButtonUnmergeCells.Name = "fButtonUnmergeCells";
            this.fButtonUnmergeCells.Size = new System.Drawing.Size(120, 28);
            this.fButtonUnmergeCells.TabIndex = 2;
            this.fButtonUnmergeCells.Text = "Unmerge Cells";
            this.fButtonUnmergeCells.UseVisualStyleBackColor = true;
            this.fButtonUnmergeCells.Click += new System.EventHandler(this.fButtonUnmergeCells_Click);
            // 
            // fPanel
            // 
            this.fPanel.Controls.Add(this.fGrid);
            this.fPanel.Controls.Add(this.fButtonUnmergeCells);
            this.fPanel.Controls.Add(this.fButtonMergeCells);
            this.fPanel.Dock = DockStyle.Fill;
            this.fPanel.Location = new System.Drawing.Point(0, 0);
            this.fPanel.Name = "fPanel";
            this.fPanel.Size = new System.Drawing.Size(479, 518);
            this.fPanel.TabIndex = 0;
            // 
            // FormMergeCellsInColumns
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(479, 518);
            this.Controls.Add(this.fPanel);
            this.Font = new System.Drawing.Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.Name = "FormMergeCellsInColumns";
            this.Text = "Merge Cells in Columns";
            this.Load += new System.EventHandler(this.FormMergeCellsInColumns_Load);
            ((System.ComponentModel.ISupportInitialize)(this.fGrid)).EndInit();
            this.fPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
