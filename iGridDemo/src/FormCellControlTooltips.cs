/*
 * Builds a grid of three columns whose cells show a combo button, an ellipsis button or both, and
 * puts a combo button in every column header. The grid then asks two handlers for each button's
 * tooltip text: the cell handler builds it from the element control and the row, the header
 * handler from the column's header text. Load fills the grid after InitializeComponent has created
 * the two lists and wired the handlers.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using EvteRio.Windows.iGridLib;

namespace iGridDemo.Samples
{
    /// <summary>
    /// Gives the combo and ellipsis buttons of cells, and the combo buttons of column headers,
    /// tooltips of their own.
    /// </summary>
    public class FormCellControlTooltips : Form
    {
        private IContainer components;

        private iGrid fGrid;
        private iGDropDownList fDropDownListCell;
        private iGDropDownList fDropDownListHeader;
        private Label fLabelDescription;
        private Panel fPanel;

        public FormCellControlTooltips()
        {
            InitializeComponent();
        }

        private void FormCellControlTooltips_Load(object sender, EventArgs e)
        {
            // EndUpdate sits in the finally block, so the grid leaves update mode even if the
            // setup throws.
            fGrid.BeginUpdate();
            try
            {
                // The buttons are drawn in every cell, so each one can be pointed at without
                // entering the cell first.
                fGrid.ShowControlsInAllCells = true;

                iGCellStyle cs = fGrid.Cols.Add("Combo", "Combo Button").CellStyle;
                cs.DropDownControl = fDropDownListCell;
                cs.TypeFlags = iGCellTypeFlags.ShowDropDownButton;

                cs = fGrid.Cols.Add("Ellipsis", "Ellipsis Button").CellStyle;
                cs.TypeFlags = iGCellTypeFlags.ShowEllipsisButton;

                cs = fGrid.Cols.Add("Both", "Both Buttons").CellStyle;
                cs.DropDownControl = fDropDownListCell;
                cs.TypeFlags = iGCellTypeFlags.ShowDropDownButton | iGCellTypeFlags.ShowEllipsisButton;

                // Every column header gets the header list, so each shows a combo button.
                for (int i = 0; i < fGrid.Cols.Count; i++)
                    fGrid.Header.Cells[0, i].DropDownControl = fDropDownListHeader;

                // This is set before Rows.Count creates the eight rows.
                fGrid.DefaultRow.Height = fGrid.GetPreferredRowHeight(true, false);
                fGrid.Rows.Count = 8;
                // The values cycle through the three cell items, one step apart. For row 4, Combo
                // gets item 4 % 3 = 1, "Value 2", and Both gets item 5 % 3 = 2, "Value 3".
                for (int i = 0; i < fGrid.Rows.Count; i++)
                {
                    fGrid.Cells[i, "Combo"].Value = fDropDownListCell.Items[i % fDropDownListCell.Items.Count].Value;
                    fGrid.Cells[i, "Ellipsis"].Value = "Row " + (i + 1).ToString();
                    fGrid.Cells[i, "Both"].Value = fDropDownListCell.Items[(i + 1) % fDropDownListCell.Items.Count].Value;
                }

                // This runs after the values are filled, so the widths are fitted to them.
                fGrid.Cols.AutoWidth();
            }
            finally
            {
                fGrid.EndUpdate();
            }
        }

        private void fGrid_RequestCellElemControlToolTipText(object sender, iGRequestElemControlToolTipTextEventArgs e)
        {
            // The text names the row, so each button has a tooltip of its own.
            string row = " in row " + (e.RowIndex + 1).ToString();
            // RowIndex is zero-based, so row index 2 reads "in row 3". Any other element control
            // leaves e.Text as it was.
            switch (e.ElemControl)
            {
                case iGElemControl.ComboButton:
                    e.Text = "Open the list of values" + row;
                    break;
                case iGElemControl.EllipsisButton:
                    e.Text = "Ellipsis button" + row;
                    break;
            }
        }

        private void fGrid_RequestColHdrElemControlToolTipText(object sender, iGRequestElemControlToolTipTextEventArgs e)
        {
            // Only the combo button gets a header tooltip. Its text quotes the header text of the
            // column the button is in.
            if (e.ElemControl == iGElemControl.ComboButton)
                e.Text = "Open the list of the \"" + fGrid.Cols[e.ColIndex].Text + "\" column header";
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.fGrid = new EvteRio.Windows.iGridLib.iGrid();
            this.fDropDownListCell = new EvteRio.Windows.iGridLib.iGDropDownList(this.components);
            this.fDropDownListHeader = new EvteRio.Windows.iGridLib.iGDropDownList(this.components);
            this.fLabelDescription = new System.Windows.Forms.Label();
            this.fPanel = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.fGrid)).BeginInit();
            this.fPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // fDropDownListCell
            // 
            this.fDropDownListCell.Items.Add("Value 1");
            this.fDropDownListCell.Items.Add("Value 2");
            this.fDropDownListCell.Items.Add("Value 3");
            // 
            // fDropDownListHeader
            // 
            this.fDropDownListHeader.Items.Add("Header Item 1");
            this.fDropDownListHeader.Items.Add("Header Item 2");
            // 
            // fGrid
            // 
            this.fGrid.BorderStyle = EvteRio.Windows.iGridLib.iGBorderStyle.Flat;
            this.fGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fGrid.Location = new System.Drawing.Point(8, 40);
            this.fGrid.Name = "fGrid";
            this.fGrid.Size = new System.Drawing.Size(448, 283);
            this.fGrid.TabIndex = 1;
            this.fGrid.RequestCellElemControlToolTipText += new EvteRio.Windows.iGridLib.iGRequestElemControlToolTipTextEventHandler(this.fGrid_RequestCellElemControlToolTipText);
            this.fGrid.RequestColHdrElemControlToolTipText += new EvteRio.Windows.iGridLib.iGRequestElemControlToolTipTextEventHandler(this.fGrid_RequestColHdrElemControlToolTipText);
            // 
            // fLabelDescription
            // 
            this.fLabelDescription.Dock = System.Windows.Forms.DockStyle.Top;
            this.fLabelDescription.Location = new System.Drawing.Point(8, 8);
            this.fLabelDescription.Name = "fLabelDescription";
            this.fLabelDescription.Size = new System.Drawing.Size(448, 32);
            this.fLabelDescription.TabIndex = 0;
            this.fLabelDescription.Text = "Point at a combo or ellipsis button in a cell or at a combo button in a column header to see its tooltip.";
            // 
            // fPanel
            // 
            this.fPanel.Controls.Add(this.fGrid);
            this.fPanel.Controls.Add(this.fLabelDescription);
            this.fPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fPanel.Location = new System.Drawing.Point(0, 0);
            this.fPanel.Name = "fPanel";
            this.fPanel.Padding = new System.Windows.Forms.Padding(8);
            this.fPanel.Size = new System.Drawing.Size(464, 331);
            this.fPanel.TabIndex = 0;
            // 
            // FormCellControlTooltips
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(464, 331);
            this.Controls.Add(this.fPanel);
            this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.Name = "FormCellControlTooltips";
            this.Text = "Cell Control Tooltips";
            this.Load += new System.EventHandler(this.FormCellControlTooltips_Load);
            ((System.ComponentModel.ISupportInitialize)(this.fGrid)).EndInit();
            this.fPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
