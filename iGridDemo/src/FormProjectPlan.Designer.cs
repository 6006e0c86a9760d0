namespace iGridDemo
{
    partial class FormProjectPlan
    {
        private System.ComponentModel.IContainer components = null;
        private EvteRio.Windows.iGridLib.iGrid fGrid;
        private EvteRio.Windows.iGridLib.iGCellStyle iGrid1DefaultCellStyle;
        private EvteRio.Windows.iGridLib.iGColHdrStyle iGrid1DefaultColHdrStyle;
        private EvteRio.Windows.iGridLib.iGCellStyle iGrid1RowTextColCellStyle;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.fGrid = new EvteRio.Windows.iGridLib.iGrid();
            this.iGrid1DefaultCellStyle = new EvteRio.Windows.iGridLib.iGCellStyle(true);
            this.iGrid1DefaultColHdrStyle = new EvteRio.Windows.iGridLib.iGColHdrStyle(true);
            this.iGrid1RowTextColCellStyle = new EvteRio.Windows.iGridLib.iGCellStyle(true);
            ((System.ComponentModel.ISupportInitialize)(this.fGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // fGrid
            // 
            this.fGrid.BorderStyle = EvteRio.Windows.iGridLib.iGBorderStyle.System;
            this.fGrid.DefaultCol.CellStyle = this.iGrid1DefaultCellStyle;
            this.fGrid.DefaultCol.ColHdrStyle = this.iGrid1DefaultColHdrStyle;
            this.fGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fGrid.Location = new System.Drawing.Point(0, 0);
            this.fGrid.Name = "fGrid";
            this.fGrid.Size = new System.Drawing.Size(918, 527);
            this.fGrid.TabIndex = 0;
            this.fGrid.PostPaint += new EvteRio.Windows.iGridLib.iGCustomDrawControlEventHandler(this.fGrid_PostPaint);
            this.fGrid.ColHdrStartDrag += new EvteRio.Windows.iGridLib.iGColHdrStartDragEventHandler(this.fGrid_ColHdrStartDrag);
            // 
            // FormProjectPlan
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(918, 527);
            this.Controls.Add(this.fGrid);
            this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.Name = "FormProjectPlan";
            this.Text = "Project Plan Demo";
            ((System.ComponentModel.ISupportInitialize)(this.fGrid)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
