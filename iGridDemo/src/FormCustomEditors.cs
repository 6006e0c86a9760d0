/*
 * Sets up a two-column grid whose Quantity cells are edited through a NumericUpDownCellEditor
 * attached to the column's cell style, while Product cells are read-only. All columns and rows are
 * added inside one BeginUpdate/EndUpdate pair, and each row gets sample data.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using EvteRio.Windows.iGridLib;

namespace iGridDemo.Samples
{
    /// <summary>
    /// Edits the cells of the Quantity column with an external control, a NumericUpDown
    /// (<see cref="NumericUpDownCellEditor"/>), instead of the grid's own text editor.
    /// </summary>
    public class FormCustomEditors : Form
    {
        private IContainer components;

        private iGrid fGrid;
        private Label fLabelDescription;
        private Panel fPanel;

        public FormCustomEditors()
        {
            InitializeComponent();
        }

        private void FormCustomEditors_Load(object sender, EventArgs e)
        {
            // The try/finally makes sure EndUpdate runs even if adding columns or filling cells
            // throws, so the grid never stays stuck in update mode.
            fGrid.BeginUpdate();
            try
            {
                // Only the Quantity column is editable, so the custom editor is the only way to
                // change data.
                fGrid.Cols.Add("Product", "Product", 120).CellStyle.ReadOnly = iGBool.True;

                iGCellStyle cs = fGrid.Cols.Add("Quantity", "Quantity (NumericUpDown)", 180).CellStyle;
                // Committed text is turned back into an int, so the column keeps numbers.
                cs.ValueType = typeof(int);
                cs.TextAlign = iGContentAlignment.TopRight;
                // The editor is attached to the column's cell style, so it applies to every cell
                // of the Quantity column.
                cs.CustomEditor = new NumericUpDownCellEditor();

                fGrid.Rows.Count = 8;
                for (int i = 0; i < fGrid.Rows.Count; i++)
                {
                    fGrid.Cells[i, "Product"].Value = "Product " + (i + 1).ToString();
                    // Quantities are 10, 20, … up to 80 for the eight rows.
                    fGrid.Cells[i, "Quantity"].Value = (i + 1) * 10;
                }
            }
            finally
            {
                fGrid.EndUpdate();
            }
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
            this.fGrid = new EvteRio.Windows.iGridLib.iGrid();
            this.fLabelDescription = new System.Windows.Forms.Label();
            this.fPanel = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.fGrid)).BeginInit();
            this.fPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // fGrid
            // 
            this.fGrid.BorderStyle = EvteRio.Windows.iGridLib.iGBorderStyle.Flat;
            this.fGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fGrid.Location = new System.Drawing.Point(8, 40);
            this.fGrid.Name = "fGrid";
            this.fGrid.Size = new System.Drawing.Size(368, 243);
            this.fGrid.TabIndex = 1;
            // 
            // fLabelDescription
            // 
            this.fLabelDescription.Dock = System.Windows.Forms.DockStyle.Top;
            this.fLabelDescription.Location = new System.Drawing.Point(8, 8);
            this.fLabelDescription.Name = "fLabelDescription";
            this.fLabelDescription.Size = new System.Drawing.Size(368, 32);
            this.fLabelDescription.TabIndex = 0;
            this.fLabelDescription.Text = "Cells of the Quantity column are edited with a NumericUpDown control.";
            // 
            // fPanel
            // 
            this.fPanel.Controls.Add(this.fGrid);
            this.fPanel.Controls.Add(this.fLabelDescription);
            this.fPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fPanel.Location = new System.Drawing.Point(0, 0);
            this.fPanel.Name = "fPanel";
            this.fPanel.Padding = new System.Windows.Forms.Padding(8);
            this.fPanel.Size = new System.Drawing.Size(384, 291);
            this.fPanel.TabIndex = 0;
            // 
            // FormCustomEditors
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(384, 291);
            this.Controls.Add(this.fPanel);
            this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.Name = "FormCustomEditors";
            this.Text = "Custom Editors";
            this.Load += new System.EventHandler(this.FormCustomEditors_Load);
            ((System.ComponentModel.ISupportInitialize)(this.fGrid)).EndInit();
            this.fPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
