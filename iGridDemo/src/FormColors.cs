/*
 * Builds a window with one grid that fills the form, all set up in InitializeComponent. Five
 * columns get their own header colours, button cells in the first column and a three-item
 * drop-down list in the third. Thirteen rows form a two-level group tree over taller data rows,
 * and four shared cell styles colour chosen cells.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using EvteRio.Windows.iGridLib;

namespace iGridDemo
{
    public class FormColors : Form
    {
        /// <summary>
        /// Owns the drop-down list, which is created with this container, so Dispose releases it
        /// too.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private iGrid fGrid;
        private iGColHdrStyle iGrid1DefaultColHdrStyle;
        private iGCellStyle iGrid1Col0CellStyle;
        private iGColHdrStyle iGrid1Col0ColHdrStyle;
        private iGColHdrStyle iGrid1Col1ColHdrStyle;
        private iGCellStyle iGrid1Col2CellStyle;
        private iGColHdrStyle iGrid1Col2ColHdrStyle;
        private iGColHdrStyle iGrid1Col3ColHdrStyle;
        private iGColHdrStyle iGrid1Col4ColHdrStyle;
        private iGCellStyleDesign fCellStyleGold;
        private iGCellStyleDesign fCellStyleYellowGreen;
        private iGCellStyleDesign fCellStyleTeal;
        private iGCellStyleDesign fCellStyleFuchsia;
        private iGDropDownList fDropDownList;

        public FormColors()
        {
            // Every grid, style and list field is assigned only here, so the constructor must run
            // it before any of them are used.
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            // The container is disposed only on an explicit Dispose call, never from a finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            iGDropDownListItem iGDropDownListItem1 = new iGDropDownListItem();
            iGDropDownListItem iGDropDownListItem2 = new iGDropDownListItem();
            iGDropDownListItem iGDropDownListItem3 = new iGDropDownListItem();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormColors));
            iGColPattern iGCP1 = new iGColPattern();
            iGColPattern iGCP2 = new iGColPattern();
            iGColPattern iGCP3 = new iGColPattern();
            iGColPattern iGCP4 = new iGColPattern();
            iGColPattern iGCP5 = new iGColPattern();
            iGRowPattern iGRP1 = new iGRowPattern();
            iGRowPattern iGRP2 = new iGRowPattern();
            iGRowPattern iGRP3 = new iGRowPattern();
            iGRowPattern iGRP4 = new iGRowPattern();
            iGRowPattern iGRP5 = new iGRowPattern();
            iGRowPattern iGRP6 = new iGRowPattern();
            iGRowPattern iGRP7 = new iGRowPattern();
            iGRowPattern iGRP8 = new iGRowPattern();
            iGRowPattern iGRP9 = new iGRowPattern();
            iGRowPattern iGRP10 = new iGRowPattern();
            iGRowPattern iGRP11 = new iGRowPattern();
            iGRowPattern iGRP12 = new iGRowPattern();
            iGRowPattern iGRP13 = new iGRowPattern();
            iGCellPattern iGCellP1 = new iGCellPattern();
            iGCellPattern iGCellP2 = new iGCellPattern();
            iGCellPattern iGCellP3 = new iGCellPattern();
            iGCellPattern iGCellP4 = new iGCellPattern();
            iGCellPattern iGCellP5 = new iGCellPattern();
            iGCellPattern iGCellP6 = new iGCellPattern();
            iGCellPattern iGCellP7 = new iGCellPattern();
            iGCellPattern iGCellP8 = new iGCellPattern();
            iGCellPattern iGCellP9 = new iGCellPattern();
            iGCellPattern iGCellP10 = new iGCellPattern();
            iGCellPattern iGCellP11 = new iGCellPattern();
            iGCellPattern iGCellP12 = new iGCellPattern();
            iGCellPattern iGCellP13 = new iGCellPattern();
            iGCellPattern iGCellP14 = new iGCellPattern();
            iGCellPattern iGCellP15 = new iGCellPattern();
            iGCellPattern iGCellP16 = new iGCellPattern();
            iGCellPattern iGCellP17 = new iGCellPattern();
            iGCellPattern iGCellP18 = new iGCellPattern();
            iGCellPattern iGCellP19 = new iGCellPattern();
            iGCellPattern iGCellP20 = new iGCellPattern();
            iGCellPattern iGCellP21 = new iGCellPattern();
            iGCellPattern iGCellP22 = new iGCellPattern();
            iGCellPattern iGCellP23 = new iGCellPattern();
            iGCellPattern iGCellP24 = new iGCellPattern();
            iGCellPattern iGCellP25 = new iGCellPattern();
            iGCellPattern iGCellP26 = new iGCellPattern();
            iGCellPattern iGCellP27 = new iGCellPattern();
            iGCellPattern iGCellP28 = new iGCellPattern();
            iGCellPattern iGCellP29 = new iGCellPattern();
            iGCellPattern iGCellP30 = new iGCellPattern();
            iGCellPattern iGCellP31 = new iGCellPattern();
            iGCellPattern iGCellP32 = new iGCellPattern();
            iGCellPattern iGCellP33 = new iGCellPattern();
            iGCellPattern iGCellP34 = new iGCellPattern();
            iGCellPattern iGCellP35 = new iGCellPattern();
            iGCellPattern iGCellP36 = new iGCellPattern();
            iGCellPattern iGCellP37 = new iGCellPattern();
            iGCellPattern iGCellP38 = new iGCellPattern();
            iGCellPattern iGCellP39 = new iGCellPattern();
            iGCellPattern iGCellP40 = new iGCellPattern();
            iGCellPattern iGCellP41 = new iGCellPattern();
            iGCellPattern iGCellP42 = new iGCellPattern();
            iGCellPattern iGCellP43 = new iGCellPattern();
            iGCellPattern iGCellP44 = new iGCellPattern();
            iGCellPattern iGCellP45 = new iGCellPattern();
            iGCellPattern iGCellP46 = new iGCellPattern();
            iGCellPattern iGCellP47 = new iGCellPattern();
            iGCellPattern iGCellP48 = new iGCellPattern();
            iGCellPattern iGCellP49 = new iGCellPattern();
            iGCellPattern iGCellP50 = new iGCellPattern();
            iGCellPattern iGCellP51 = new iGCellPattern();
            iGCellPattern iGCellP52 = new iGCellPattern();
            iGCellPattern iGCellP53 = new iGCellPattern();
            iGCellPattern iGCellP54 = new iGCellPattern();
            iGCellPattern iGCellP55 = new iGCellPattern();
            iGCellPattern iGCellP56 = new iGCellPattern();
            iGCellPattern iGCellP57 = new iGCellPattern();
            iGCellPattern iGCellP58 = new iGCellPattern();
            iGCellPattern iGCellP59 = new iGCellPattern();
            iGCellPattern iGCellP60 = new iGCellPattern();
            iGCellPattern iGCellP61 = new iGCellPattern();
            iGCellPattern iGCellP62 = new iGCellPattern();
            iGCellPattern iGCellP63 = new iGCellPattern();
            iGCellPattern iGCellP64 = new iGCellPattern();
            iGCellPattern iGCellP65 = new iGCellPattern();
            iGCellPattern iGCellP66 = new iGCellPattern();
            iGCellPattern iGCellP67 = new iGCellPattern();
            iGCellPattern iGCellP68 = new iGCellPattern();
            iGCellPattern iGCellP69 = new iGCellPattern();
            iGCellPattern iGCellP70 = new iGCellPattern();
            iGCellPattern iGCellP71 = new iGCellPattern();
            iGCellPattern iGCellP72 = new iGCellPattern();
            iGCellPattern iGCellP73 = new iGCellPattern();
            iGCellPattern iGCellP74 = new iGCellPattern();
            iGCellPattern iGCellP75 = new iGCellPattern();
            iGCellPattern iGCellP76 = new iGCellPattern();
            iGCellPattern iGCellP77 = new iGCellPattern();
            iGCellPattern iGCellP78 = new iGCellPattern();
            this.iGrid1Col0CellStyle = new EvteRio.Windows.iGridLib.iGCellStyle(true);
            this.iGrid1Col0ColHdrStyle = new EvteRio.Windows.iGridLib.iGColHdrStyle(true);
            this.iGrid1Col2CellStyle = new EvteRio.Windows.iGridLib.iGCellStyle(true);
            this.fDropDownList = new EvteRio.Windows.iGridLib.iGDropDownList(this.components);
            this.iGrid1Col2ColHdrStyle = new EvteRio.Windows.iGridLib.iGColHdrStyle(true);
            this.iGrid1Col3ColHdrStyle = new EvteRio.Windows.iGridLib.iGColHdrStyle(true);
            this.fCellStyleGold = new EvteRio.Windows.iGridLib.iGCellStyleDesign();
            this.fCellStyleFuchsia = new EvteRio.Windows.iGridLib.iGCellStyleDesign();
            this.fCellStyleTeal = new EvteRio.Windows.iGridLib.iGCellStyleDesign();
            this.fCellStyleYellowGreen = new EvteRio.Windows.iGridLib.iGCellStyleDesign();
            this.iGrid1Col1ColHdrStyle = new EvteRio.Windows.iGridLib.iGColHdrStyle(true);
            this.iGrid1Col4ColHdrStyle = new EvteRio.Windows.iGridLib.iGColHdrStyle(true);
            this.fGrid = new EvteRio.Windows.iGridLib.iGrid();
            this.iGrid1DefaultColHdrStyle = new EvteRio.Windows.iGridLib.iGColHdrStyle(true);
            ((System.ComponentModel.ISupportInitialize)(this.fGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // iGrid1Col0CellStyle
            // 
            this.iGrid1Col0CellStyle.Type = EvteRio.Windows.iGridLib.iGCellType.Button;
            // 
            // iGrid1Col0ColHdrStyle
            // 
            this.iGrid1Col0ColHdrStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            // 
            // iGrid1Col2CellStyle
            // 
            this.iGrid1Col2CellStyle.DropDownControl = this.fDropDownList;
            iGDropDownListItem1.Value = "Text1";
            iGDropDownListItem2.Value = "Text2";
            iGDropDownListItem3.Value = "Text3";
            this.fDropDownList.Items.AddRange(new EvteRio.Windows.iGridLib.iGDropDownListItem[] {
            iGDropDownListItem1,
            iGDropDownListItem2,
            iGDropDownListItem3});
            // 
            // iGrid1Col2ColHdrStyle
            // 
            this.iGrid1Col2ColHdrStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            // 
            // iGrid1Col3ColHdrStyle
            // 
            this.iGrid1Col3ColHdrStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            // 
            // fCellStyleGold
            // 
            this.fCellStyleGold.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(255)))), ((int)(((byte)(215)))), ((int)(((byte)(0)))));
            this.fCellStyleGold.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.fCellStyleGold.ForeColor = System.Drawing.Color.RoyalBlue;
            // 
            // fCellStyleFuchsia
            // 
            this.fCellStyleFuchsia.BackColor = System.Drawing.Color.Fuchsia;
            this.fCellStyleFuchsia.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.fCellStyleFuchsia.ForeColor = System.Drawing.Color.Yellow;
            // 
            // fCellStyleTeal
            // 
            this.fCellStyleTeal.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(0)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.fCellStyleTeal.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.fCellStyleTeal.ForeColor = System.Drawing.Color.White;
            // 
            // fCellStyleYellowGreen
            // 
            this.fCellStyleYellowGreen.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(154)))), ((int)(((byte)(205)))), ((int)(((byte)(50)))));
            this.fCellStyleYellowGreen.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.fCellStyleYellowGreen.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            // 
            // fGrid
            // 
            this.fGrid.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("fGrid.BackgroundImage")));
            this.fGrid.BorderStyle = EvteRio.Windows.iGridLib.iGBorderStyle.ThreeDDeep;
            this.fGrid.CellCtrlBackColor = System.Drawing.Color.SkyBlue;
            this.fGrid.CellCtrlForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            iGCP1.CellStyle = this.iGrid1Col0CellStyle;
            iGCP1.ColHdrStyle = this.iGrid1Col0ColHdrStyle;
            iGCP1.Text = "Header";
            iGCP1.Width = 98;
            iGCP2.Text = "Header";
            iGCP2.Width = 80;
            iGCP3.CellStyle = this.iGrid1Col2CellStyle;
            iGCP3.ColHdrStyle = this.iGrid1Col2ColHdrStyle;
            iGCP3.Text = "Header";
            iGCP3.Width = 80;
            iGCP4.ColHdrStyle = this.iGrid1Col3ColHdrStyle;
            iGCP4.Text = "Header";
            iGCP4.Width = 80;
            iGCP5.Text = "Header";
            iGCP5.Width = 80;
            this.fGrid.Cols.AddRange(new EvteRio.Windows.iGridLib.iGColPattern[] {
            iGCP1,
            iGCP2,
            iGCP3,
            iGCP4,
            iGCP5});
            this.fGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fGrid.Header.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(128)))));
            this.fGrid.Header.Height = 21;
            this.fGrid.Header.HotTrackFlagsFlatStyle = (EvteRio.Windows.iGridLib.iGHdrHotTrackFlags)(((EvteRio.Windows.iGridLib.iGHdrHotTrackFlags.Cells | EvteRio.Windows.iGridLib.iGHdrHotTrackFlags.Col)
                        | EvteRio.Windows.iGridLib.iGHdrHotTrackFlags.Frozen));
            this.fGrid.Location = new System.Drawing.Point(0, 0);
            this.fGrid.Name = "fGrid";
            iGRP1.Height = 22;
            iGRP1.TreeButton = EvteRio.Windows.iGridLib.iGTreeButtonState.Visible;
            iGRP1.Type = EvteRio.Windows.iGridLib.iGRowType.GroupRow;
            iGRP2.Height = 22;
            iGRP2.Level = 1;
            iGRP2.TreeButton = EvteRio.Windows.iGridLib.iGTreeButtonState.Visible;
            iGRP2.Type = EvteRio.Windows.iGridLib.iGRowType.GroupRow;
            iGRP3.Height = 50;
            iGRP3.Level = 2;
            iGRP4.Height = 50;
            iGRP4.Level = 2;
            iGRP5.Height = 22;
            iGRP5.TreeButton = EvteRio.Windows.iGridLib.iGTreeButtonState.Visible;
            iGRP5.Type = EvteRio.Windows.iGridLib.iGRowType.GroupRow;
            iGRP6.Height = 22;
            iGRP6.Level = 1;
            iGRP6.TreeButton = EvteRio.Windows.iGridLib.iGTreeButtonState.Visible;
            iGRP6.Type = EvteRio.Windows.iGridLib.iGRowType.GroupRow;
            iGRP7.Height = 50;
            iGRP7.Level = 2;
            iGRP8.Height = 50;
            iGRP8.Level = 2;
            iGRP9.Height = 50;
            iGRP9.Level = 2;
            iGRP10.Height = 22;
            iGRP10.TreeButton = EvteRio.Windows.iGridLib.iGTreeButtonState.Visible;
            iGRP10.Type = EvteRio.Windows.iGridLib.iGRowType.GroupRow;
            iGRP11.Height = 22;
            iGRP11.Level = 1;
            iGRP11.TreeButton = EvteRio.Windows.iGridLib.iGTreeButtonState.Visible;
            iGRP11.Type = EvteRio.Windows.iGridLib.iGRowType.GroupRow;
            iGRP12.Height = 50;
            iGRP12.Level = 2;
            iGRP13.Height = 50;
            iGRP13.Level = 2;
            iGCellP1.Style = this.fCellStyleGold;
            iGCellP1.Value = "Group Row";
            iGCellP7.Style = this.fCellStyleFuchsia;
            iGCellP7.Value = "Group Row";
            iGCellP14.Value = "Text";
            iGCellP15.Style = this.fCellStyleGold;
            iGCellP15.Value = "Text";
            iGCellP16.Value = "Text";
            iGCellP17.Value = "Text";
            iGCellP18.Value = "Text";
            iGCellP20.Style = this.fCellStyleTeal;
            iGCellP20.Value = "Text";
            iGCellP21.Value = "Text";
            iGCellP22.Value = "Text";
            iGCellP23.Value = "Text";
            iGCellP24.Value = "Text";
            iGCellP25.Style = this.fCellStyleYellowGreen;
            iGCellP25.Value = "Group Row";
            iGCellP31.Style = this.fCellStyleGold;
            iGCellP31.Value = "Group Row";
            iGCellP38.Value = "Text";
            iGCellP39.Value = "Text";
            iGCellP40.Style = this.fCellStyleYellowGreen;
            iGCellP40.Value = "Text";
            iGCellP41.Value = "Text";
            iGCellP42.Value = "Text";
            iGCellP44.Value = "Text";
            iGCellP45.Value = "Text";
            iGCellP46.Value = "Text";
            iGCellP47.Value = "Text";
            iGCellP48.Style = this.fCellStyleFuchsia;
            iGCellP48.Value = "Text";
            iGCellP50.Value = "Text";
            iGCellP51.Value = "Text";
            iGCellP52.Value = "Text";
            iGCellP53.Style = this.fCellStyleGold;
            iGCellP53.Value = "Text";
            iGCellP54.Value = "Text";
            iGCellP55.Style = this.fCellStyleFuchsia;
            iGCellP55.Value = "Group Row";
            iGCellP61.Style = this.fCellStyleTeal;
            iGCellP61.Value = "Group Row";
            iGCellP68.Style = this.fCellStyleGold;
            iGCellP68.Value = "Text";
            iGCellP69.Value = "Text";
            iGCellP70.Value = "Text";
            iGCellP71.Value = "Text";
            iGCellP72.Value = "Text";
            iGCellP74.Value = "Text";
            iGCellP75.Value = "Text";
            iGCellP76.Style = this.fCellStyleTeal;
            iGCellP76.Value = "Text";
            iGCellP77.Value = "Text";
            iGCellP78.Value = "Text";
            this.fGrid.Rows.AddRange(new EvteRio.Windows.iGridLib.iGRowPattern[] {
            iGRP1,
            iGRP2,
            iGRP3,
            iGRP4,
            iGRP5,
            iGRP6,
            iGRP7,
            iGRP8,
            iGRP9,
            iGRP10,
            iGRP11,
            iGRP12,
            iGRP13}, new EvteRio.Windows.iGridLib.iGCellPattern[] {
            iGCellP1,
            iGCellP2,
            iGCellP3,
            iGCellP4,
            iGCellP5,
            iGCellP6,
            iGCellP7,
            iGCellP8,
            iGCellP9,
            iGCellP10,
            iGCellP11,
            iGCellP12,
            iGCellP13,
            iGCellP14,
            iGCellP15,
            iGCellP16,
            iGCellP17,
            iGCellP18,
            iGCellP19,
            iGCellP20,
            iGCellP21,
            iGCellP22,
            iGCellP23,
            iGCellP24,
            iGCellP25,
            iGCellP26,
            iGCellP27,
            iGCellP28,
            iGCellP29,
            iGCellP30,
            iGCellP31,
            iGCellP32,
            iGCellP33,
            iGCellP34,
            iGCellP35,
            iGCellP36,
            iGCellP37,
            iGCellP38,
            iGCellP39,
            iGCellP40,
            iGCellP41,
            iGCellP42,
            iGCellP43,
            iGCellP44,
            iGCellP45,
            iGCellP46,
            iGCellP47,
            iGCellP48,
            iGCellP49,
            iGCellP50,
            iGCellP51,
            iGCellP52,
            iGCellP53,
            iGCellP54,
            iGCellP55,
            iGCellP56,
            iGCellP57,
            iGCellP58,
            iGCellP59,
            iGCellP60,
            iGCellP61,
            iGCellP62,
            iGCellP63,
            iGCellP64,
            iGCellP65,
            iGCellP66,
            iGCellP67,
            iGCellP68,
            iGCellP69,
            iGCellP70,
            iGCellP71,
            iGCellP72,
            iGCellP73,
            iGCellP74,
            iGCellP75,
            iGCellP76,
            iGCellP77,
            iGCellP78});
            this.fGrid.RenderStyle = iGRenderStyle.Flat;
            this.fGrid.ScrollBarSettings.BackColor = System.Drawing.Color.LightSalmon;
            this.fGrid.ScrollBarSettings.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.fGrid.Size = new System.Drawing.Size(477, 446);
            this.fGrid.TabIndex = 0;
            // 
            // FormColors
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(477, 446);
            this.Controls.Add(this.fGrid);
            this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.Name = "FormColors";
            this.Text = "Colors";
            ((System.ComponentModel.ISupportInitialize)(this.fGrid)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
