/*
 * A read-only grid whose columns and rows are built in the designer to show selection rules: the
 * first column is left out of selection, and a gray style with Selectable set to False marks some
 * cells and group rows as non-selectable beside normal ones.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using EvteRio.Windows.iGridLib;

namespace iGridDemo
{
	public class FormNonSelectable : Form
    {
		public FormNonSelectable()
        {
            // Must run first, since it creates the rows that AutoHeight sizes below.
            InitializeComponent();

            // adjust the row heights so all info is visible
			this.fGrid.Rows.AutoHeight();
		}

		protected override void Dispose(bool disposing)
        {
            if(disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

		private void InitializeComponent()
        {
            EvteRio.Windows.iGridLib.iGColPattern iGColPattern1 = new EvteRio.Windows.iGridLib.iGColPattern();
            EvteRio.Windows.iGridLib.iGColPattern iGColPattern2 = new EvteRio.Windows.iGridLib.iGColPattern();
            EvteRio.Windows.iGridLib.iGColPattern iGColPattern3 = new EvteRio.Windows.iGridLib.iGColPattern();
            EvteRio.Windows.iGridLib.iGRowPattern iGRowPattern1 = new EvteRio.Windows.iGridLib.iGRowPattern();
            EvteRio.Windows.iGridLib.iGRowPattern iGRowPattern2 = new EvteRio.Windows.iGridLib.iGRowPattern();
            EvteRio.Windows.iGridLib.iGRowPattern iGRowPattern3 = new EvteRio.Windows.iGridLib.iGRowPattern();
            EvteRio.Windows.iGridLib.iGRowPattern iGRowPattern4 = new EvteRio.Windows.iGridLib.iGRowPattern();
            EvteRio.Windows.iGridLib.iGRowPattern iGRowPattern5 = new EvteRio.Windows.iGridLib.iGRowPattern();
            EvteRio.Windows.iGridLib.iGRowPattern iGRowPattern6 = new EvteRio.Windows.iGridLib.iGRowPattern();
            EvteRio.Windows.iGridLib.iGRowPattern iGRowPattern7 = new EvteRio.Windows.iGridLib.iGRowPattern();
            EvteRio.Windows.iGridLib.iGRowPattern iGRowPattern8 = new EvteRio.Windows.iGridLib.iGRowPattern();
            EvteRio.Windows.iGridLib.iGRowPattern iGRowPattern9 = new EvteRio.Windows.iGridLib.iGRowPattern();
            EvteRio.Windows.iGridLib.iGRowPattern iGRowPattern10 = new EvteRio.Windows.iGridLib.iGRowPattern();
            EvteRio.Windows.iGridLib.iGRowPattern iGRowPattern11 = new EvteRio.Windows.iGridLib.iGRowPattern();
            EvteRio.Windows.iGridLib.iGRowPattern iGRowPattern12 = new EvteRio.Windows.iGridLib.iGRowPattern();
            EvteRio.Windows.iGridLib.iGRowPattern iGRowPattern13 = new EvteRio.Windows.iGridLib.iGRowPattern();
            EvteRio.Windows.iGridLib.iGRowPattern iGRowPattern14 = new EvteRio.Windows.iGridLib.iGRowPattern();
            EvteRio.Windows.iGridLib.iGRowPattern iGRowPattern15 = new EvteRio.Windows.iGridLib.iGRowPattern();
            EvteRio.Windows.iGridLib.iGRowPattern iGRowPattern16 = new EvteRio.Windows.iGridLib.iGRowPattern();
            EvteRio.Windows.iGridLib.iGRowPattern iGRowPattern17 = new EvteRio.Windows.iGridLib.iGRowPattern();
            EvteRio.Windows.iGridLib.iGRowPattern iGRowPattern18 = new EvteRio.Windows.iGridLib.iGRowPattern();
            EvteRio.Windows.iGridLib.iGRowPattern iGRowPattern19 = new EvteRio.Windows.iGridLib.iGRowPattern();
            EvteRio.Windows.iGridLib.iGCellPattern iGCellPattern1 = new EvteRio.Windows.iGridLib.iGCellPattern();
            EvteRio.Windows.iGridLib.iGCellPattern iGCellPattern2 = new EvteRio.Windows.iGridLib.iGCellPattern();
            EvteRio.Windows.iGridLib.iGCellPattern iGCellPattern3 = new EvteRio.Windows.iGridLib.iGCellPattern();
            EvteRio.Windows.iGridLib.iGCellPattern iGCellPattern4 = new EvteRio.Windows.iGridLib.iGCellPattern();
            EvteRio.Windows.iGridLib.iGCellPattern iGCellPattern5 = new EvteRio.Windows.iGridLib.iGCellPattern();
            EvteRio.Windows.iGridLib.iGCellPattern iGCellPattern6 = new EvteRio.Windows.iGridLib.iGCellPattern();
            EvteRio.Windows.iGridLib.iGCellPattern iGCellPattern7 = new EvteRio.Windows.iGridLib.iGCellPattern();
            EvteRio.Windows.iGridLib.iGCellPattern iGCellPattern8 = new EvteRio.Windows.iGridLib.iGCellPattern();
            EvteRio.Windows.iGridLib.iGCellPattern iGCellPattern9 = new EvteRio.Windows.iGridLib.iGCellPattern();
            EvteRio.Windows.iGridLib.iGCellPattern iGCellPattern10 = new EvteRio.Windows.iGridLib.iGCellPattern();
            EvteRio.Windows.iGridLib.iGCellPattern iGCellPattern11 = new EvteRio.Windows.iGridLib.iGCellPattern();
            EvteRio.Windows.iGridLib.iGCellPattern iGCellPattern12 = new EvteRio.Windows.iGridLib.iGCellPattern();
            EvteRio.Windows.iGridLib.iGCellPattern iGCellPattern13 = new EvteRio.Windows.iGridLib.iGCellPattern();
            EvteRio.Windows.iGridLib.iGCellPattern iGCellPattern14 = new EvteRio.Windows.iGridLib.iGCellPattern();
            EvteRio.Windows.iGridLib.iGCellPattern iGCellPattern15 = new EvteRio.Windows.iGridLib.iGCellPattern();
            EvteRio.Windows.iGridLib.iGCellPattern iGCellPattern16 = new EvteRio.Windows.iGridLib.iGCellPattern();
            EvteRio.Windows.iGridLib.iGCellPattern iGCellPattern17 = new EvteRio.Windows.iGridLib.iGCellPattern();
            EvteRio.Windows.iGridLib.iGCellPattern iGCellPattern18 = new EvteRio.Windows.iGridLib.iGCellPattern();
            EvteRio.Windows.iGridLib.iGCellPattern iGCellPattern19 = new EvteRio.Windows.iGridLib.iGCellPattern();
            EvteRio.Windows.iGridLib.iGCellPattern iGCellPattern20 = new EvteRio.Windows.iGridLib.iGCellPattern();
            EvteRio.Windows.iGridLib.iGCellPattern iGCellPattern21 = new EvteRio.Windows.iGridLib.iGCellPattern();
            EvteRio.Windows.iGridLib.iGCellPattern iGCellPattern22 = new EvteRio.Windows.iGridLib.iGCellPattern();
            EvteRio.Windows.iGridLib.iGCellPattern iGCellPattern23 = new EvteRio.Windows.iGridLib.iGCellPattern();
            EvteRio.Windows.iGridLib.iGCellPattern iGCellPattern24 = new EvteRio.Windows.iGridLib.iGCellPattern();
            EvteRio.Windows.iGridLib.iGCellPattern iGCellPattern25 = new EvteRio.Windows.iGridLib.iGCellPattern();
            EvteRio.Windows.iGridLib.iGCellPattern iGCellPattern26 = new EvteRio.Windows.iGridLib.iGCellPattern();
            EvteRio.Windows.iGridLib.iGCellPattern iGCellPattern27 = new EvteRio.Windows.iGridLib.iGCellPattern();
            EvteRio.Windows.iGridLib.iGCellPattern iGCellPattern28 = new EvteRio.Windows.iGridLib.iGCellPattern();
            EvteRio.Windows.iGridLib.iGCellPattern iGCellPattern29 = new EvteRio.Windows.iGridLib.iGCellPattern();
            EvteRio.Windows.iGridLib.iGCellPattern iGCellPattern30 = new EvteRio.Windows.iGridLib.iGCellPattern();
            EvteRio.Windows.iGridLib.iGCellPattern iGCellPattern31 = new EvteRio.Windows.iGridLib.iGCellPattern();
            EvteRio.Windows.iGridLib.iGCellPattern iGCellPattern32 = new EvteRio.Windows.iGridLib.iGCellPattern();
            EvteRio.Windows.iGridLib.iGCellPattern iGCellPattern33 = new EvteRio.Windows.iGridLib.iGCellPattern();
            EvteRio.Windows.iGridLib.iGCellPattern iGCellPattern34 = new EvteRio.Windows.iGridLib.iGCellPattern();
            EvteRio.Windows.iGridLib.iGCellPattern iGCellPattern35 = new EvteRio.Windows.iGridLib.iGCellPattern();
            EvteRio.Windows.iGridLib.iGCellPattern iGCellPattern36 = new EvteRio.Windows.iGridLib.iGCellPattern();
            EvteRio.Windows.iGridLib.iGCellPattern iGCellPattern37 = new EvteRio.Windows.iGridLib.iGCellPattern();
            EvteRio.Windows.iGridLib.iGCellPattern iGCellPattern38 = new EvteRio.Windows.iGridLib.iGCellPattern();
            EvteRio.Windows.iGridLib.iGCellPattern iGCellPattern39 = new EvteRio.Windows.iGridLib.iGCellPattern();
            EvteRio.Windows.iGridLib.iGCellPattern iGCellPattern40 = new EvteRio.Windows.iGridLib.iGCellPattern();
            EvteRio.Windows.iGridLib.iGCellPattern iGCellPattern41 = new EvteRio.Windows.iGridLib.iGCellPattern();
            EvteRio.Windows.iGridLib.iGCellPattern iGCellPattern42 = new EvteRio.Windows.iGridLib.iGCellPattern();
            EvteRio.Windows.iGridLib.iGCellPattern iGCellPattern43 = new EvteRio.Windows.iGridLib.iGCellPattern();
            EvteRio.Windows.iGridLib.iGCellPattern iGCellPattern44 = new EvteRio.Windows.iGridLib.iGCellPattern();
            EvteRio.Windows.iGridLib.iGCellPattern iGCellPattern45 = new EvteRio.Windows.iGridLib.iGCellPattern();
            EvteRio.Windows.iGridLib.iGCellPattern iGCellPattern46 = new EvteRio.Windows.iGridLib.iGCellPattern();
            EvteRio.Windows.iGridLib.iGCellPattern iGCellPattern47 = new EvteRio.Windows.iGridLib.iGCellPattern();
            EvteRio.Windows.iGridLib.iGCellPattern iGCellPattern48 = new EvteRio.Windows.iGridLib.iGCellPattern();
            EvteRio.Windows.iGridLib.iGCellPattern iGCellPattern49 = new EvteRio.Windows.iGridLib.iGCellPattern();
            EvteRio.Windows.iGridLib.iGCellPattern iGCellPattern50 = new EvteRio.Windows.iGridLib.iGCellPattern();
            EvteRio.Windows.iGridLib.iGCellPattern iGCellPattern51 = new EvteRio.Windows.iGridLib.iGCellPattern();
            EvteRio.Windows.iGridLib.iGCellPattern iGCellPattern52 = new EvteRio.Windows.iGridLib.iGCellPattern();
            EvteRio.Windows.iGridLib.iGCellPattern iGCellPattern53 = new EvteRio.Windows.iGridLib.iGCellPattern();
            EvteRio.Windows.iGridLib.iGCellPattern iGCellPattern54 = new EvteRio.Windows.iGridLib.iGCellPattern();
            EvteRio.Windows.iGridLib.iGCellPattern iGCellPattern55 = new EvteRio.Windows.iGridLib.iGCellPattern();
            EvteRio.Windows.iGridLib.iGCellPattern iGCellPattern56 = new EvteRio.Windows.iGridLib.iGCellPattern();
            EvteRio.Windows.iGridLib.iGCellPattern iGCellPattern57 = new EvteRio.Windows.iGridLib.iGCellPattern();
            EvteRio.Windows.iGridLib.iGCellPattern iGCellPattern58 = new EvteRio.Windows.iGridLib.iGCellPattern();
            EvteRio.Windows.iGridLib.iGCellPattern iGCellPattern59 = new EvteRio.Windows.iGridLib.iGCellPattern();
            EvteRio.Windows.iGridLib.iGCellPattern iGCellPattern60 = new EvteRio.Windows.iGridLib.iGCellPattern();
            EvteRio.Windows.iGridLib.iGCellPattern iGCellPattern61 = new EvteRio.Windows.iGridLib.iGCellPattern();
            EvteRio.Windows.iGridLib.iGCellPattern iGCellPattern62 = new EvteRio.Windows.iGridLib.iGCellPattern();
            EvteRio.Windows.iGridLib.iGCellPattern iGCellPattern63 = new EvteRio.Windows.iGridLib.iGCellPattern();
            EvteRio.Windows.iGridLib.iGCellPattern iGCellPattern64 = new EvteRio.Windows.iGridLib.iGCellPattern();
            EvteRio.Windows.iGridLib.iGCellPattern iGCellPattern65 = new EvteRio.Windows.iGridLib.iGCellPattern();
            EvteRio.Windows.iGridLib.iGCellPattern iGCellPattern66 = new EvteRio.Windows.iGridLib.iGCellPattern();
            EvteRio.Windows.iGridLib.iGCellPattern iGCellPattern67 = new EvteRio.Windows.iGridLib.iGCellPattern();
            EvteRio.Windows.iGridLib.iGCellPattern iGCellPattern68 = new EvteRio.Windows.iGridLib.iGCellPattern();
            EvteRio.Windows.iGridLib.iGCellPattern iGCellPattern69 = new EvteRio.Windows.iGridLib.iGCellPattern();
            EvteRio.Windows.iGridLib.iGCellPattern iGCellPattern70 = new EvteRio.Windows.iGridLib.iGCellPattern();
            EvteRio.Windows.iGridLib.iGCellPattern iGCellPattern71 = new EvteRio.Windows.iGridLib.iGCellPattern();
            EvteRio.Windows.iGridLib.iGCellPattern iGCellPattern72 = new EvteRio.Windows.iGridLib.iGCellPattern();
            EvteRio.Windows.iGridLib.iGCellPattern iGCellPattern73 = new EvteRio.Windows.iGridLib.iGCellPattern();
            EvteRio.Windows.iGridLib.iGCellPattern iGCellPattern74 = new EvteRio.Windows.iGridLib.iGCellPattern();
            EvteRio.Windows.iGridLib.iGCellPattern iGCellPattern75 = new EvteRio.Windows.iGridLib.iGCellPattern();
            EvteRio.Windows.iGridLib.iGCellPattern iGCellPattern76 = new EvteRio.Windows.iGridLib.iGCellPattern();
            this.fCellStyleNonSelectable = new EvteRio.Windows.iGridLib.iGCellStyleDesign();
            this.fCellStyleSelectableGroupRow = new EvteRio.Windows.iGridLib.iGCellStyleDesign();
            this.fCellStyleCol0 = new EvteRio.Windows.iGridLib.iGCellStyle(true);
            this.fGrid = new EvteRio.Windows.iGridLib.iGrid();
            ((System.ComponentModel.ISupportInitialize)(this.fGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // fCellStyleNonSelectable
            // 
            this.fCellStyleNonSelectable.BackColor = System.Drawing.Color.Gray;
            this.fCellStyleNonSelectable.ForeColor = System.Drawing.Color.White;
            this.fCellStyleNonSelectable.Selectable = EvteRio.Windows.iGridLib.iGBool.False;
            // 
            // fCellStyleSelectableGroupRow
            // 
            this.fCellStyleSelectableGroupRow.BackColor = System.Drawing.SystemColors.ControlLight;
            // 
            // fGrid
            // 
            this.fGrid.BorderStyle = EvteRio.Windows.iGridLib.iGBorderStyle.Thin3D;
            iGColPattern1.CellStyle = this.fCellStyleCol0;
            iGColPattern1.IncludeInSelect = false;
            iGColPattern1.Text = "IncludeInSelect = false";
            iGColPattern1.Width = 158;
            iGColPattern2.Text = "Column 2";
            iGColPattern2.Width = 127;
            iGColPattern3.Text = "Column 3";
            iGColPattern3.Width = 142;
            this.fGrid.Cols.AddRange(new EvteRio.Windows.iGridLib.iGColPattern[] {
            iGColPattern1,
            iGColPattern2,
            iGColPattern3});
            this.fGrid.DefaultAutoGroupRow.Height = 21;
            this.fGrid.DefaultRow.Height = 21;
            this.fGrid.DefaultRow.NormalCellHeight = 21;
            this.fGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fGrid.Header.Height = 21;
            this.fGrid.Location = new System.Drawing.Point(0, 0);
            this.fGrid.Name = "fGrid";
            this.fGrid.ReadOnly = true;
            iGRowPattern1.Height = 19;
            iGRowPattern1.Sortable = false;
            iGRowPattern1.Type = EvteRio.Windows.iGridLib.iGRowType.AutoGroupRow;
            iGRowPattern2.Height = 19;
            iGRowPattern2.Type = EvteRio.Windows.iGridLib.iGRowType.AutoGroupRow;
            iGRowPattern3.Height = 19;
            iGRowPattern4.Height = 19;
            iGRowPattern5.Height = 19;
            iGRowPattern6.Height = 19;
            iGRowPattern6.Sortable = false;
            iGRowPattern7.Height = 19;
            iGRowPattern8.Height = 19;
            iGRowPattern9.Height = 19;
            iGRowPattern10.Height = 19;
            iGRowPattern10.Sortable = false;
            iGRowPattern11.Height = 19;
            iGRowPattern12.Height = 19;
            iGRowPattern13.Height = 19;
            iGRowPattern14.Height = 19;
            iGRowPattern14.Sortable = false;
            iGRowPattern15.Height = 19;
            iGRowPattern16.Height = 19;
            iGRowPattern17.Height = 19;
            iGRowPattern18.Height = 19;
            iGRowPattern18.Sortable = false;
            iGRowPattern18.Type = EvteRio.Windows.iGridLib.iGRowType.AutoGroupRow;
            iGRowPattern19.Height = 19;
            iGRowPattern19.Type = EvteRio.Windows.iGridLib.iGRowType.AutoGroupRow;
            iGCellPattern1.Style = this.fCellStyleNonSelectable;
            iGCellPattern1.Value = "Non-selectable group row";
            iGCellPattern5.Style = this.fCellStyleSelectableGroupRow;
            iGCellPattern5.Value = "Selectable (normal) group row";
            iGCellPattern10.Value = "Cell";
            iGCellPattern11.Value = "c";
            iGCellPattern12.Value = "Cell";
            iGCellPattern14.Value = "Cell";
            iGCellPattern15.Value = "b";
            iGCellPattern16.Value = "Cell";
            iGCellPattern18.Value = "Cell";
            iGCellPattern19.Value = "a";
            iGCellPattern20.Value = "Cell";
            iGCellPattern22.Value = "Cell";
            iGCellPattern23.Style = this.fCellStyleNonSelectable;
            iGCellPattern23.Value = "Non-selectable";
            iGCellPattern24.Value = "Cell";
            iGCellPattern26.Value = "Cell";
            iGCellPattern27.Value = "f";
            iGCellPattern28.Value = "Cell";
            iGCellPattern30.Value = "Cell";
            iGCellPattern31.Value = "e";
            iGCellPattern32.Value = "Cell";
            iGCellPattern34.Value = "Cell";
            iGCellPattern35.Value = "d";
            iGCellPattern36.Value = "Cell";
            iGCellPattern38.Value = "Cell";
            iGCellPattern39.Style = this.fCellStyleNonSelectable;
            iGCellPattern39.Value = "Non-selectable";
            iGCellPattern40.Value = "Cell";
            iGCellPattern42.Value = "Cell";
            iGCellPattern43.Value = "i";
            iGCellPattern44.Value = "Cell";
            iGCellPattern46.Value = "Cell";
            iGCellPattern47.Value = "h";
            iGCellPattern48.Value = "Cell";
            iGCellPattern50.Value = "Cell";
            iGCellPattern51.Value = "g";
            iGCellPattern52.Value = "Cell";
            iGCellPattern54.Value = "Cell";
            iGCellPattern55.Style = this.fCellStyleNonSelectable;
            iGCellPattern55.Value = "Non-selectable";
            iGCellPattern56.Value = "Cell";
            iGCellPattern58.Value = "Cell";
            iGCellPattern59.Value = "l";
            iGCellPattern60.Value = "Cell";
            iGCellPattern62.Value = "Cell";
            iGCellPattern63.Value = "k";
            iGCellPattern64.Value = "Cell";
            iGCellPattern66.Value = "Cell";
            iGCellPattern67.Value = "j";
            iGCellPattern68.Value = "Cell";
            iGCellPattern69.Style = this.fCellStyleNonSelectable;
            iGCellPattern69.Value = "Non-selectable group row";
            iGCellPattern73.Style = this.fCellStyleSelectableGroupRow;
            iGCellPattern73.Value = "Selectable (normal) group row";
            this.fGrid.Rows.AddRange(new EvteRio.Windows.iGridLib.iGRowPattern[] {
            iGRowPattern1,
            iGRowPattern2,
            iGRowPattern3,
            iGRowPattern4,
            iGRowPattern5,
            iGRowPattern6,
            iGRowPattern7,
            iGRowPattern8,
            iGRowPattern9,
            iGRowPattern10,
            iGRowPattern11,
            iGRowPattern12,
            iGRowPattern13,
            iGRowPattern14,
            iGRowPattern15,
            iGRowPattern16,
            iGRowPattern17,
            iGRowPattern18,
            iGRowPattern19}, new EvteRio.Windows.iGridLib.iGCellPattern[] {
            iGCellPattern1,
            iGCellPattern2,
            iGCellPattern3,
            iGCellPattern4,
            iGCellPattern5,
            iGCellPattern6,
            iGCellPattern7,
            iGCellPattern8,
            iGCellPattern9,
            iGCellPattern10,
            iGCellPattern11,
            iGCellPattern12,
            iGCellPattern13,
            iGCellPattern14,
            iGCellPattern15,
            iGCellPattern16,
            iGCellPattern17,
            iGCellPattern18,
            iGCellPattern19,
            iGCellPattern20,
            iGCellPattern21,
            iGCellPattern22,
            iGCellPattern23,
            iGCellPattern24,
            iGCellPattern25,
            iGCellPattern26,
            iGCellPattern27,
            iGCellPattern28,
            iGCellPattern29,
            iGCellPattern30,
            iGCellPattern31,
            iGCellPattern32,
            iGCellPattern33,
            iGCellPattern34,
            iGCellPattern35,
            iGCellPattern36,
            iGCellPattern37,
            iGCellPattern38,
            iGCellPattern39,
            iGCellPattern40,
            iGCellPattern41,
            iGCellPattern42,
            iGCellPattern43,
            iGCellPattern44,
            iGCellPattern45,
            iGCellPattern46,
            iGCellPattern47,
            iGCellPattern48,
            iGCellPattern49,
            iGCellPattern50,
            iGCellPattern51,
            iGCellPattern52,
            iGCellPattern53,
            iGCellPattern54,
            iGCellPattern55,
            iGCellPattern56,
            iGCellPattern57,
            iGCellPattern58,
            iGCellPattern59,
            iGCellPattern60,
            iGCellPattern61,
            iGCellPattern62,
            iGCellPattern63,
            iGCellPattern64,
            iGCellPattern65,
            iGCellPattern66,
            iGCellPattern67,
            iGCellPattern68,
            iGCellPattern69,
            iGCellPattern70,
            iGCellPattern71,
            iGCellPattern72,
            iGCellPattern73,
            iGCellPattern74,
            iGCellPattern75,
            iGCellPattern76});
            this.fGrid.Size = new System.Drawing.Size(523, 480);
            this.fGrid.TabIndex = 0;
            // 
            // fCellStyleCol0
            // 
            this.fCellStyleCol0.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            // 
            // FormNonSelectable
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(523, 480);
            this.Controls.Add(this.fGrid);
            this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.Name = "FormNonSelectable";
            this.Text = "Non-Selectable Columns and Cells";
            ((System.ComponentModel.ISupportInitialize)(this.fGrid)).EndInit();
            this.ResumeLayout(false);

        }

        private System.ComponentModel.IContainer components = null;
        private iGCellStyleDesign fCellStyleNonSelectable;
        private iGCellStyleDesign fCellStyleSelectableGroupRow;
        private iGCellStyle fCellStyleCol0;
        private iGrid fGrid;
	}
}
