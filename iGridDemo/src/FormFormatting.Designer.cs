#pragma warning disable 1591

namespace iGridDemo {
    partial class FormFormatting {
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
            EvteRio.Windows.iGridLib.iGColPattern iGColPattern1 = new EvteRio.Windows.iGridLib.iGColPattern();
            EvteRio.Windows.iGridLib.iGColPattern iGColPattern2 = new EvteRio.Windows.iGridLib.iGColPattern();
            EvteRio.Windows.iGridLib.iGColPattern iGColPattern3 = new EvteRio.Windows.iGridLib.iGColPattern();
            EvteRio.Windows.iGridLib.iGColPattern iGColPattern4 = new EvteRio.Windows.iGridLib.iGColPattern();
            this.fCellStyleCurrency = new EvteRio.Windows.iGridLib.iGCellStyle(true);
            this.fColHdrStyle = new EvteRio.Windows.iGridLib.iGColHdrStyle(true);
            this.fCellStyleDate = new EvteRio.Windows.iGridLib.iGCellStyle(true);
            this.fCellStylePhoneNumber = new EvteRio.Windows.iGridLib.iGCellStyle(true);
            this.fCellStyleIPAddress = new EvteRio.Windows.iGridLib.iGCellStyle(true);
            this.fGrid = new EvteRio.Windows.iGridLib.iGrid();
            ((System.ComponentModel.ISupportInitialize)(this.fGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // fCellStyleCurrency
            // 
            this.fCellStyleCurrency.FormatString = "{0:c}";
            this.fCellStyleCurrency.SingleClickEdit = EvteRio.Windows.iGridLib.iGBool.False;
            this.fCellStyleCurrency.TextAlign = EvteRio.Windows.iGridLib.iGContentAlignment.MiddleRight;
            // 
            // fCellStyleDate
            // 
            this.fCellStyleDate.FormatString = "The date is {0:yyyy/MM/dd}, the time is {0:hh:mm:ss}.";
            this.fCellStyleDate.SingleClickEdit = EvteRio.Windows.iGridLib.iGBool.False;
            // 
            // fCellStylePhoneNumber
            // 
            this.fCellStylePhoneNumber.FormatString = "{0:(000) 000-00-00}";
            this.fCellStylePhoneNumber.SingleClickEdit = EvteRio.Windows.iGridLib.iGBool.False;
            // 
            // fCellStyleIPAddress
            // 
            this.fCellStyleIPAddress.FormatString = "{0:ip}";
            this.fCellStyleIPAddress.SingleClickEdit = EvteRio.Windows.iGridLib.iGBool.False;
            // 
            // fGrid
            // 
            this.fGrid.BorderStyle = EvteRio.Windows.iGridLib.iGBorderStyle.Raised3D;
            iGColPattern1.CellStyle = this.fCellStyleCurrency;
            iGColPattern1.ColHdrStyle = this.fColHdrStyle;
            iGColPattern1.Text = "Currency";
            iGColPattern1.Width = 90;
            iGColPattern2.CellStyle = this.fCellStyleDate;
            iGColPattern2.ColHdrStyle = this.fColHdrStyle;
            iGColPattern2.ImageIndex = 0;
            iGColPattern2.Text = "Date";
            iGColPattern2.Width = 290;
            iGColPattern3.CellStyle = this.fCellStylePhoneNumber;
            iGColPattern3.ColHdrStyle = this.fColHdrStyle;
            iGColPattern3.ImageIndex = 2;
            iGColPattern3.Text = "Phone number";
            iGColPattern3.Width = 130;
            iGColPattern4.CellStyle = this.fCellStyleIPAddress;
            iGColPattern4.ColHdrStyle = this.fColHdrStyle;
            iGColPattern4.ImageIndex = 1;
            iGColPattern4.Text = "IP Address";
            iGColPattern4.Width = 120;
            this.fGrid.Cols.AddRange(new EvteRio.Windows.iGridLib.iGColPattern[] {
            iGColPattern1,
            iGColPattern2,
            iGColPattern3,
            iGColPattern4});
            this.fGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fGrid.Location = new System.Drawing.Point(0, 0);
            this.fGrid.Name = "fGrid";
            this.fGrid.ReadOnly = true;
            this.fGrid.Size = new System.Drawing.Size(700, 390);
            this.fGrid.TabIndex = 0;
            // 
            // FormFormatting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(700, 390);
            this.Controls.Add(this.fGrid);
            this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.Name = "FormFormatting";
            this.Text = "Formatting Sample";
            this.Load += new System.EventHandler(this.FormFormatting_Load);
            ((System.ComponentModel.ISupportInitialize)(this.fGrid)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private EvteRio.Windows.iGridLib.iGrid fGrid;
        private EvteRio.Windows.iGridLib.iGCellStyle fCellStyleCurrency;
        private EvteRio.Windows.iGridLib.iGCellStyle fCellStyleDate;
        private EvteRio.Windows.iGridLib.iGCellStyle fCellStylePhoneNumber;
        private EvteRio.Windows.iGridLib.iGCellStyle fCellStyleIPAddress;
        private EvteRio.Windows.iGridLib.iGColHdrStyle fColHdrStyle;
    }
}
