using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Data.Common;
using System.Windows.Forms;
using EvteRio.Windows.iGridLib;

namespace iGridDemo {
    /// <summary>
    /// This FormStaySorted class demonstrates how to use the iGrid.StaySorted feature.
    /// It will sort the grid automatically after changing cells (or cell values) in the sorted columns.
    /// </summary>
    public class FormStaySorted : Form {
        private System.ComponentModel.IContainer components;
        private EvteRio.Windows.iGridLib.iGrid fGrid;
        /// <summary>
        /// Created here rather than in InitializeComponent. It joins the shared toolbar on Load.
        /// </summary>
        private ToolStripButton fToolStripButtonKeepSorted = new ToolStripButton();

        public FormStaySorted() {
            //
            // Required for Windows Forms Designer support
            //
            InitializeComponent();
        }

        private void FormStaySorted_Load(object sender, EventArgs e) {
            // Create a Tool Bar Button to toggle the 'KeepSorted' mode.  Turns it ON by default.
            fToolStripButtonKeepSorted.Text = "Keep Grid Sorted";
            fToolStripButtonKeepSorted.ToolTipText = "Sort the grid automatically after changing cells in sorted columns.";
            fToolStripButtonKeepSorted.Image = new Bitmap(typeof(DemoTools), "Graphics.Toolbar.StaySorted.sort-az.png");
            // Starts checked to match StaySorted = true below. The click handler flips both
            // together, so they must begin in agreement.
            fToolStripButtonKeepSorted.Checked = true;
            fToolStripButtonKeepSorted.Click += new EventHandler(this.fToolStripButtonKeepSorted_Click);
            
            // Add a toolbar button.
            DemoTools.CommonToolbarInsertItem(this, fToolStripButtonKeepSorted);

            // Populate the grid.
            fGrid.BeginUpdate();
            // EndUpdate sits in finally so the grid resumes drawing even if loading the sample
            // data throws.
            try {
                // Create iGrid columns.
                fGrid.Cols.Add("Company", "Company");
                fGrid.Cols.Add("First Name", "First Name");
                fGrid.Cols.Add("Last Name", "Last Name");

                DataTable table = DemoTools.GetSampleDataTable();
                fGrid.FillWithData(table, true); 

                // Sized after filling so rows and columns fit the loaded text.
                fGrid.Rows.AutoHeight();
                fGrid.Cols.AutoWidth();

                // Sort the initial grid data.
                fGrid.SortObject.Add("company");

                // Turn on the stay sorted mode for the grid.
                fGrid.StaySorted = true;

            } finally {
                fGrid.EndUpdate();
            }
        }

        /// <summary>
        /// Toggle the 'KeepSorted' mode.
        /// </summary>
        private void fToolStripButtonKeepSorted_Click(object sender, EventArgs e) {
            // The button does not check itself on click, so the state is flipped here and the grid
            // mode copies it.
            fToolStripButtonKeepSorted.Checked = !fToolStripButtonKeepSorted.Checked;
            fGrid.StaySorted = fToolStripButtonKeepSorted.Checked;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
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
            ((System.ComponentModel.ISupportInitialize)(this.fGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // fGrid
            // 
            this.fGrid.BorderStyle = EvteRio.Windows.iGridLib.iGBorderStyle.ThreeD;
            this.fGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fGrid.Location = new System.Drawing.Point(0, 0);
            this.fGrid.Name = "fGrid";
            this.fGrid.Size = new System.Drawing.Size(495, 441);
            this.fGrid.TabIndex = 1;
            // 
            // FormStaySorted
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(495, 441);
            this.Controls.Add(this.fGrid);
            this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.Name = "FormStaySorted";
            this.Text = "Stay Sorted Mode";
            this.Load += new System.EventHandler(this.FormStaySorted_Load);
            ((System.ComponentModel.ISupportInitialize)(this.fGrid)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
