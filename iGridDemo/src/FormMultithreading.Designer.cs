using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using EvteRio.Windows.iGridLib;

namespace iGridDemo
{
    partial class FormMultithreading
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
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
            this.components = new System.ComponentModel.Container();
            this.fGrid = new EvteRio.Windows.iGridLib.iGrid();
            this.fLabelDescription = new System.Windows.Forms.Label();
            this.fTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.fTimerShowMessages = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.fGrid)).BeginInit();
            this.fTableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // fGrid
            // 
            this.fGrid.BorderStyle = EvteRio.Windows.iGridLib.iGBorderStyle.Flat;
            this.fGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fGrid.Location = new System.Drawing.Point(8, 64);
            this.fGrid.Margin = new System.Windows.Forms.Padding(8, 0, 8, 8);
            this.fGrid.Name = "fGrid";
            this.fGrid.ReadOnly = true;
            this.fGrid.Size = new System.Drawing.Size(292, 387);
            this.fGrid.TabIndex = 0;
            // 
            // fLabelDescription
            // 
            this.fLabelDescription.AutoSize = true;
            this.fLabelDescription.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fLabelDescription.Location = new System.Drawing.Point(8, 8);
            this.fLabelDescription.Margin = new System.Windows.Forms.Padding(8);
            this.fLabelDescription.Name = "fLabelDescription";
            this.fLabelDescription.Size = new System.Drawing.Size(292, 48);
            this.fLabelDescription.TabIndex = 1;
            this.fLabelDescription.Text = "The grid below receives messages from three different threads. They are posting m" +
    "essages with different frequencies.";
            // 
            // fTableLayoutPanel
            // 
            this.fTableLayoutPanel.ColumnCount = 1;
            this.fTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.fTableLayoutPanel.Controls.Add(this.fLabelDescription, 0, 0);
            this.fTableLayoutPanel.Controls.Add(this.fGrid, 0, 1);
            this.fTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fTableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.fTableLayoutPanel.Name = "fTableLayoutPanel";
            this.fTableLayoutPanel.RowCount = 2;
            this.fTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.fTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.fTableLayoutPanel.Size = new System.Drawing.Size(308, 459);
            this.fTableLayoutPanel.TabIndex = 2;
            // 
            // fTimerShowMessages
            // 
            this.fTimerShowMessages.Tick += new System.EventHandler(this.fTimerShowMessages_Tick);
            // 
            // FormMultithreading
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(308, 459);
            this.Controls.Add(this.fTableLayoutPanel);
            this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.Name = "FormMultithreading";
            this.Text = "Multithreading";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormMultithreading_FormClosing);
            this.Load += new System.EventHandler(this.FormMultithreading_Load);
            ((System.ComponentModel.ISupportInitialize)(this.fGrid)).EndInit();
            this.fTableLayoutPanel.ResumeLayout(false);
            this.fTableLayoutPanel.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private EvteRio.Windows.iGridLib.iGrid fGrid;
        private System.Windows.Forms.Label fLabelDescription;
        private System.Windows.Forms.TableLayoutPanel fTableLayoutPanel;
        private System.Windows.Forms.Timer fTimerShowMessages;
    }
}
