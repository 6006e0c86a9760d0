/*
 * On load nothing is filled; each of the three buttons refills the same read-only grid with the
 * sample table, given as a data reader, as the table itself, or as a view sorted by Company. A
 * second click replaces the grid's contents through the same FillWithData call.
 */
using System;
using EvteRio.Windows.iGridLib;

namespace iGridDemo
{
	public class TutorialsFillWithData1 : System.Windows.Forms.Form
	{
        private System.ComponentModel.IContainer components = null;

		public TutorialsFillWithData1()
		{
			InitializeComponent();
		}

		private void fButtonDataReader_Click(object sender, System.EventArgs e)
		{
			// fill iGrid with a DataReader
			System.Data.IDataReader dr = DemoTools.GetSampleDataTable().CreateDataReader();
			this.fGrid.FillWithData(dr);
		}

		private void fButtonDataTable_Click(object sender, System.EventArgs e)
		{
			// fill iGrid with a DataTable
			System.Data.DataTable dt = DemoTools.GetSampleDataTable();
			this.fGrid.FillWithData(dt);
	
		}

		private void fButtonDataView_Click(object sender, System.EventArgs e)
		{
			// fill iGrid with a DataView
			System.Data.DataView dv = new System.Data.DataView(DemoTools.GetSampleDataTable());
			// Only the view is sorted, so the grid rows come in Company order while the table
			// keeps its own row order.
			dv.Sort = "Company";
			this.fGrid.FillWithData(dv);
		}

		protected override void Dispose(bool disposing)
		{
			// InitializeComponent never assigns components in this form, so it stays null and only
			// the base dispose runs.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region WC Designer generated code
		private void InitializeComponent()
		{
            this.fGrid = new EvteRio.Windows.iGridLib.iGrid();
            this.fGroupBox = new System.Windows.Forms.GroupBox();
            this.fButtonDataReader = new System.Windows.Forms.Button();
            this.fButtonDataView = new System.Windows.Forms.Button();
            this.fButtonDataTable = new System.Windows.Forms.Button();
            this.fPanelPopulate = new System.Windows.Forms.Panel();
            this.fPanelGrid = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.fGrid)).BeginInit();
            this.fGroupBox.SuspendLayout();
            this.fPanelPopulate.SuspendLayout();
            this.fPanelGrid.SuspendLayout();
            this.SuspendLayout();
            // 
            // fGrid
            // 
            this.fGrid.BorderStyle = EvteRio.Windows.iGridLib.iGBorderStyle.Flat;
            this.fGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fGrid.Location = new System.Drawing.Point(8, 8);
            this.fGrid.Name = "fGrid";
            this.fGrid.ReadOnly = true;
            this.fGrid.Size = new System.Drawing.Size(560, 311);
            this.fGrid.TabIndex = 0;
            // 
            // fGroupBox
            // 
            this.fGroupBox.Controls.Add(this.fButtonDataReader);
            this.fGroupBox.Controls.Add(this.fButtonDataView);
            this.fGroupBox.Controls.Add(this.fButtonDataTable);
            this.fGroupBox.Location = new System.Drawing.Point(8, 8);
            this.fGroupBox.Name = "fGroupBox";
            this.fGroupBox.Size = new System.Drawing.Size(149, 156);
            this.fGroupBox.TabIndex = 1;
            this.fGroupBox.TabStop = false;
            this.fGroupBox.Text = "Populate with...";
            // 
            // fButtonDataReader
            // 
            this.fButtonDataReader.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.fButtonDataReader.Location = new System.Drawing.Point(9, 108);
            this.fButtonDataReader.Name = "fButtonDataReader";
            this.fButtonDataReader.Size = new System.Drawing.Size(131, 28);
            this.fButtonDataReader.TabIndex = 2;
            this.fButtonDataReader.Text = "DataReader";
            this.fButtonDataReader.Click += new System.EventHandler(this.fButtonDataReader_Click);
            // 
            // fButtonDataView
            // 
            this.fButtonDataView.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.fButtonDataView.Location = new System.Drawing.Point(9, 69);
            this.fButtonDataView.Name = "fButtonDataView";
            this.fButtonDataView.Size = new System.Drawing.Size(131, 28);
            this.fButtonDataView.TabIndex = 1;
            this.fButtonDataView.Text = "DataView";
            this.fButtonDataView.Click += new System.EventHandler(this.fButtonDataView_Click);
            // 
            // fButtonDataTable
            // 
            this.fButtonDataTable.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.fButtonDataTable.Location = new System.Drawing.Point(9, 30);
            this.fButtonDataTable.Name = "fButtonDataTable";
            this.fButtonDataTable.Size = new System.Drawing.Size(131, 28);
            this.fButtonDataTable.TabIndex = 0;
            this.fButtonDataTable.Text = "DataTable";
            this.fButtonDataTable.Click += new System.EventHandler(this.fButtonDataTable_Click);
            // 
            // fPanelPopulate
            // 
            this.fPanelPopulate.Controls.Add(this.fGroupBox);
            this.fPanelPopulate.Dock = System.Windows.Forms.DockStyle.Right;
            this.fPanelPopulate.Location = new System.Drawing.Point(572, 0);
            this.fPanelPopulate.Name = "fPanelPopulate";
            this.fPanelPopulate.Size = new System.Drawing.Size(165, 327);
            this.fPanelPopulate.TabIndex = 2;
            // 
            // fPanelGrid
            // 
            this.fPanelGrid.Controls.Add(this.fGrid);
            this.fPanelGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fPanelGrid.Location = new System.Drawing.Point(0, 0);
            this.fPanelGrid.Name = "fPanelGrid";
            this.fPanelGrid.Padding = new System.Windows.Forms.Padding(8, 8, 4, 8);
            this.fPanelGrid.Size = new System.Drawing.Size(572, 327);
            this.fPanelGrid.TabIndex = 3;
            // 
            // TutorialsFillWithData1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(737, 327);
            this.Controls.Add(this.fPanelGrid);
            this.Controls.Add(this.fPanelPopulate);
            this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
            this.Name = "TutorialsFillWithData1";
            this.Text = "Sample #1: FillWithData Classic";
            ((System.ComponentModel.ISupportInitialize)(this.fGrid)).EndInit();
            this.fGroupBox.ResumeLayout(false);
            this.fPanelPopulate.ResumeLayout(false);
            this.fPanelGrid.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion

        #region Control Declarations
        internal EvteRio.Windows.iGridLib.iGrid fGrid;
        internal System.Windows.Forms.GroupBox fGroupBox;
        internal System.Windows.Forms.Button fButtonDataTable, fButtonDataView, fButtonDataReader;
        private System.Windows.Forms.Panel fPanelPopulate;
        private System.Windows.Forms.Panel fPanelGrid;
        #endregion

    }
}
