namespace iGridDemo {
    partial class FormRowColumnKeys {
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
            this.fPanelFind = new System.Windows.Forms.Panel();
            this.fButtonFind = new System.Windows.Forms.Button();
            this.fLabelColKey = new System.Windows.Forms.Label();
            this.fTextBoxColKey = new System.Windows.Forms.TextBox();
            this.fLabelRowKey = new System.Windows.Forms.Label();
            this.fTextBoxRowKey = new System.Windows.Forms.TextBox();
            this.fPanelGrid = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.fGrid)).BeginInit();
            this.fPanelFind.SuspendLayout();
            this.fPanelGrid.SuspendLayout();
            this.SuspendLayout();
            // 
            // fGrid
            // 
            this.fGrid.BorderStyle = EvteRio.Windows.iGridLib.iGBorderStyle.FixedSingle;
            this.fGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fGrid.Location = new System.Drawing.Point(8, 8);
            this.fGrid.Name = "fGrid";
            this.fGrid.ReadOnly = true;
            this.fGrid.Size = new System.Drawing.Size(497, 360);
            this.fGrid.TabIndex = 1;
            // 
            // fPanelFind
            // 
            this.fPanelFind.Controls.Add(this.fButtonFind);
            this.fPanelFind.Controls.Add(this.fLabelColKey);
            this.fPanelFind.Controls.Add(this.fTextBoxColKey);
            this.fPanelFind.Controls.Add(this.fLabelRowKey);
            this.fPanelFind.Controls.Add(this.fTextBoxRowKey);
            this.fPanelFind.Dock = System.Windows.Forms.DockStyle.Top;
            this.fPanelFind.Location = new System.Drawing.Point(0, 0);
            this.fPanelFind.Name = "fPanelFind";
            this.fPanelFind.Size = new System.Drawing.Size(513, 34);
            this.fPanelFind.TabIndex = 0;
            // 
            // fButtonFind
            // 
            this.fButtonFind.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.fButtonFind.Location = new System.Drawing.Point(418, 6);
            this.fButtonFind.Name = "fButtonFind";
            this.fButtonFind.Size = new System.Drawing.Size(87, 28);
            this.fButtonFind.TabIndex = 4;
            this.fButtonFind.Text = "Find Cell";
            this.fButtonFind.Click += new System.EventHandler(this.fButtonFind_Click);
            // 
            // fLabelColKey
            // 
            this.fLabelColKey.AutoSize = true;
            this.fLabelColKey.Location = new System.Drawing.Point(197, 12);
            this.fLabelColKey.Name = "fLabelColKey";
            this.fLabelColKey.Size = new System.Drawing.Size(79, 16);
            this.fLabelColKey.TabIndex = 2;
            this.fLabelColKey.Text = "Column key:";
            // 
            // fTextBoxColKey
            // 
            this.fTextBoxColKey.Location = new System.Drawing.Point(280, 8);
            this.fTextBoxColKey.Name = "fTextBoxColKey";
            this.fTextBoxColKey.Size = new System.Drawing.Size(91, 23);
            this.fTextBoxColKey.TabIndex = 3;
            // 
            // fLabelRowKey
            // 
            this.fLabelRowKey.AutoSize = true;
            this.fLabelRowKey.Location = new System.Drawing.Point(8, 12);
            this.fLabelRowKey.Name = "fLabelRowKey";
            this.fLabelRowKey.Size = new System.Drawing.Size(61, 16);
            this.fLabelRowKey.TabIndex = 0;
            this.fLabelRowKey.Text = "Row key:";
            // 
            // fTextBoxRowKey
            // 
            this.fTextBoxRowKey.Location = new System.Drawing.Point(76, 8);
            this.fTextBoxRowKey.Name = "fTextBoxRowKey";
            this.fTextBoxRowKey.Size = new System.Drawing.Size(91, 23);
            this.fTextBoxRowKey.TabIndex = 1;
            this.fTextBoxRowKey.Text = "R35";
            // 
            // fPanelGrid
            // 
            this.fPanelGrid.Controls.Add(this.fGrid);
            this.fPanelGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fPanelGrid.Location = new System.Drawing.Point(0, 34);
            this.fPanelGrid.Name = "fPanelGrid";
            this.fPanelGrid.Padding = new System.Windows.Forms.Padding(8);
            this.fPanelGrid.Size = new System.Drawing.Size(513, 376);
            this.fPanelGrid.TabIndex = 2;
            // 
            // FormRowColumnKeys
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(513, 410);
            this.Controls.Add(this.fPanelGrid);
            this.Controls.Add(this.fPanelFind);
            this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.MinimumSize = new System.Drawing.Size(529, 449);
            this.Name = "FormRowColumnKeys";
            this.Text = "Row and Column Keys";
            this.Load += new System.EventHandler(this.FormRowColKeys_Load);
            ((System.ComponentModel.ISupportInitialize)(this.fGrid)).EndInit();
            this.fPanelFind.ResumeLayout(false);
            this.fPanelFind.PerformLayout();
            this.fPanelGrid.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private EvteRio.Windows.iGridLib.iGrid fGrid;
        private System.Windows.Forms.Panel fPanelFind;
        private System.Windows.Forms.Label fLabelRowKey;
        private System.Windows.Forms.Label fLabelColKey;
        private System.Windows.Forms.TextBox fTextBoxRowKey;
        private System.Windows.Forms.TextBox fTextBoxColKey;
        private System.Windows.Forms.Button fButtonFind;
        private System.Windows.Forms.Panel fPanelGrid;
    }
}
