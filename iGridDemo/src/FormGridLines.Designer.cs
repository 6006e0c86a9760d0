#pragma warning disable 1591

namespace iGridDemo {
    partial class FormGridLines {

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
            this.fGrid = new EvteRio.Windows.iGridLib.iGrid();
            this.fPropertyGrid = new System.Windows.Forms.PropertyGrid();
            this.fPanelProperties = new System.Windows.Forms.Panel();
            this.fPanelGrid = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.fGrid)).BeginInit();
            this.fPanelProperties.SuspendLayout();
            this.fPanelGrid.SuspendLayout();
            this.SuspendLayout();
            // 
            // fGrid
            // 
            this.fGrid.BorderStyle = EvteRio.Windows.iGridLib.iGBorderStyle.Single;
            this.fGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fGrid.Location = new System.Drawing.Point(8, 8);
            this.fGrid.Name = "fGrid";
            this.fGrid.Size = new System.Drawing.Size(355, 383);
            this.fGrid.TabIndex = 0;
            // 
            // fPropertyGrid
            // 
            this.fPropertyGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fPropertyGrid.HelpVisible = false;
            this.fPropertyGrid.LineColor = System.Drawing.SystemColors.ScrollBar;
            this.fPropertyGrid.Location = new System.Drawing.Point(8, 8);
            this.fPropertyGrid.Name = "fPropertyGrid";
            this.fPropertyGrid.PropertySort = System.Windows.Forms.PropertySort.Alphabetical;
            this.fPropertyGrid.Size = new System.Drawing.Size(280, 383);
            this.fPropertyGrid.TabIndex = 1;
            this.fPropertyGrid.ToolbarVisible = false;
            // 
            // fPanelProperties
            // 
            this.fPanelProperties.Controls.Add(this.fPropertyGrid);
            this.fPanelProperties.Dock = System.Windows.Forms.DockStyle.Right;
            this.fPanelProperties.Location = new System.Drawing.Point(367, 0);
            this.fPanelProperties.Name = "fPanelProperties";
            this.fPanelProperties.Padding = new System.Windows.Forms.Padding(8);
            this.fPanelProperties.Size = new System.Drawing.Size(296, 399);
            this.fPanelProperties.TabIndex = 2;
            // 
            // fPanelGrid
            // 
            this.fPanelGrid.Controls.Add(this.fGrid);
            this.fPanelGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fPanelGrid.Location = new System.Drawing.Point(0, 0);
            this.fPanelGrid.Name = "fPanelGrid";
            this.fPanelGrid.Padding = new System.Windows.Forms.Padding(8, 8, 4, 8);
            this.fPanelGrid.Size = new System.Drawing.Size(367, 399);
            this.fPanelGrid.TabIndex = 2;
            // 
            // FormGridLines
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(663, 399);
            this.Controls.Add(this.fPanelGrid);
            this.Controls.Add(this.fPanelProperties);
            this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.Name = "FormGridLines";
            this.Text = "Grid Lines Demo";
            this.Load += new System.EventHandler(this.FormGridLines_Load);
            ((System.ComponentModel.ISupportInitialize)(this.fGrid)).EndInit();
            this.fPanelProperties.ResumeLayout(false);
            this.fPanelGrid.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private EvteRio.Windows.iGridLib.iGrid fGrid;
        private System.Windows.Forms.PropertyGrid fPropertyGrid;
        private System.Windows.Forms.Panel fPanelProperties;
        private System.Windows.Forms.Panel fPanelGrid;
        private System.Windows.Forms.ToolStripButton fToolStripButtonResetGridLines = new System.Windows.Forms.ToolStripButton();
    }
}
