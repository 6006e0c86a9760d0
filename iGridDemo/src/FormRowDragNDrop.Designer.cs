using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using EvteRio.Windows.iGridLib;

namespace iGridDemo
{
    partial class FormRowDragNDrop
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
            this.fGrid1 = new EvteRio.Windows.iGridLib.iGrid();
            this.fGrid2 = new EvteRio.Windows.iGridLib.iGrid();
            this.fPanelOptions = new System.Windows.Forms.Panel();
            this.fLabelAllowMoveWithinOneGrid = new System.Windows.Forms.Label();
            this.fLabelMoveMode = new System.Windows.Forms.Label();
            this.fGroupBoxMoveMode = new System.Windows.Forms.GroupBox();
            this.fLabelAllowCopy = new System.Windows.Forms.Label();
            this.fLabelAllowInsert = new System.Windows.Forms.Label();
            this.fCheckBoxAllowInsert = new System.Windows.Forms.CheckBox();
            this.fCheckBoxAllowMoveWithinOneGrid = new System.Windows.Forms.CheckBox();
            this.fCheckBoxAllowMove = new System.Windows.Forms.CheckBox();
            this.fCheckBoxAllowCopy = new System.Windows.Forms.CheckBox();
            this.fLabelAllowMoveCopy = new System.Windows.Forms.Label();
            this.fLabelAllowMove = new System.Windows.Forms.Label();
            this.fLabelTop = new System.Windows.Forms.Label();
            this.fPanelTop = new System.Windows.Forms.Panel();
            this.fTableLayoutPanelGrids = new System.Windows.Forms.TableLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)(this.fGrid1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fGrid2)).BeginInit();
            this.fPanelOptions.SuspendLayout();
            this.fPanelTop.SuspendLayout();
            this.fTableLayoutPanelGrids.SuspendLayout();
            this.SuspendLayout();
            // 
            // fGrid1
            // 
            this.fGrid1.BorderStyle = EvteRio.Windows.iGridLib.iGBorderStyle.Flat;
            this.fGrid1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fGrid1.Location = new System.Drawing.Point(11, 11);
            this.fGrid1.Name = "fGrid1";
            this.fGrid1.Size = new System.Drawing.Size(321, 260);
            this.fGrid1.TabIndex = 0;
            // 
            // fGrid2
            // 
            this.fGrid2.BorderStyle = EvteRio.Windows.iGridLib.iGBorderStyle.Flat;
            this.fGrid2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fGrid2.Location = new System.Drawing.Point(358, 11);
            this.fGrid2.Name = "fGrid2";
            this.fGrid2.Size = new System.Drawing.Size(322, 260);
            this.fGrid2.TabIndex = 1;
            // 
            // fPanelOptions
            // 
            this.fPanelOptions.Controls.Add(this.fLabelAllowMoveWithinOneGrid);
            this.fPanelOptions.Controls.Add(this.fLabelMoveMode);
            this.fPanelOptions.Controls.Add(this.fGroupBoxMoveMode);
            this.fPanelOptions.Controls.Add(this.fLabelAllowCopy);
            this.fPanelOptions.Controls.Add(this.fLabelAllowInsert);
            this.fPanelOptions.Controls.Add(this.fCheckBoxAllowInsert);
            this.fPanelOptions.Controls.Add(this.fCheckBoxAllowMoveWithinOneGrid);
            this.fPanelOptions.Controls.Add(this.fCheckBoxAllowMove);
            this.fPanelOptions.Controls.Add(this.fCheckBoxAllowCopy);
            this.fPanelOptions.Controls.Add(this.fLabelAllowMoveCopy);
            this.fPanelOptions.Controls.Add(this.fLabelAllowMove);
            this.fPanelOptions.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.fPanelOptions.Location = new System.Drawing.Point(0, 314);
            this.fPanelOptions.Name = "fPanelOptions";
            this.fPanelOptions.Size = new System.Drawing.Size(691, 187);
            this.fPanelOptions.TabIndex = 3;
            // 
            // fLabelAllowMoveWithinOneGrid
            // 
            this.fLabelAllowMoveWithinOneGrid.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fLabelAllowMoveWithinOneGrid.AutoSize = true;
            this.fLabelAllowMoveWithinOneGrid.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.fLabelAllowMoveWithinOneGrid.Location = new System.Drawing.Point(224, 35);
            this.fLabelAllowMoveWithinOneGrid.Name = "fLabelAllowMoveWithinOneGrid";
            this.fLabelAllowMoveWithinOneGrid.Size = new System.Drawing.Size(428, 16);
            this.fLabelAllowMoveWithinOneGrid.TabIndex = 7;
            this.fLabelAllowMoveWithinOneGrid.Text = "Allows you to reorder rows in the same grid (copying is possible as well).";
            this.fLabelAllowMoveWithinOneGrid.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // fLabelMoveMode
            // 
            this.fLabelMoveMode.AutoSize = true;
            this.fLabelMoveMode.Location = new System.Drawing.Point(37, 65);
            this.fLabelMoveMode.Name = "fLabelMoveMode";
            this.fLabelMoveMode.Size = new System.Drawing.Size(73, 16);
            this.fLabelMoveMode.TabIndex = 5;
            this.fLabelMoveMode.Text = "Move Mode";
            this.fLabelMoveMode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // fGroupBoxMoveMode
            // 
            this.fGroupBoxMoveMode.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fGroupBoxMoveMode.Location = new System.Drawing.Point(9, 72);
            this.fGroupBoxMoveMode.Name = "fGroupBoxMoveMode";
            this.fGroupBoxMoveMode.Size = new System.Drawing.Size(672, 5);
            this.fGroupBoxMoveMode.TabIndex = 4;
            this.fGroupBoxMoveMode.TabStop = false;
            this.fGroupBoxMoveMode.Text = "fGroupBoxMoveMode";
            // 
            // fLabelAllowCopy
            // 
            this.fLabelAllowCopy.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fLabelAllowCopy.AutoSize = true;
            this.fLabelAllowCopy.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.fLabelAllowCopy.Location = new System.Drawing.Point(224, 98);
            this.fLabelAllowCopy.Name = "fLabelAllowCopy";
            this.fLabelAllowCopy.Size = new System.Drawing.Size(404, 16);
            this.fLabelAllowCopy.TabIndex = 2;
            this.fLabelAllowCopy.Text = "If AllowCopy is on, you can copy rows by holding down the CTRL key.";
            this.fLabelAllowCopy.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // fLabelAllowInsert
            // 
            this.fLabelAllowInsert.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fLabelAllowInsert.AutoSize = true;
            this.fLabelAllowInsert.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.fLabelAllowInsert.Location = new System.Drawing.Point(224, 6);
            this.fLabelAllowInsert.Name = "fLabelAllowInsert";
            this.fLabelAllowInsert.Size = new System.Drawing.Size(384, 16);
            this.fLabelAllowInsert.TabIndex = 1;
            this.fLabelAllowInsert.Text = "When turned off, dragged rows are added only to the end of grid.";
            this.fLabelAllowInsert.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // fCheckBoxAllowInsert
            // 
            this.fCheckBoxAllowInsert.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.fCheckBoxAllowInsert.Location = new System.Drawing.Point(19, 0);
            this.fCheckBoxAllowInsert.Name = "fCheckBoxAllowInsert";
            this.fCheckBoxAllowInsert.Size = new System.Drawing.Size(103, 30);
            this.fCheckBoxAllowInsert.TabIndex = 0;
            this.fCheckBoxAllowInsert.Text = "Allow Insert";
            this.fCheckBoxAllowInsert.CheckedChanged += new System.EventHandler(this.fCheckBoxAllowInsert_CheckedChanged);
            // 
            // fCheckBoxAllowMoveWithinOneGrid
            // 
            this.fCheckBoxAllowMoveWithinOneGrid.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.fCheckBoxAllowMoveWithinOneGrid.Location = new System.Drawing.Point(19, 29);
            this.fCheckBoxAllowMoveWithinOneGrid.Name = "fCheckBoxAllowMoveWithinOneGrid";
            this.fCheckBoxAllowMoveWithinOneGrid.Size = new System.Drawing.Size(196, 30);
            this.fCheckBoxAllowMoveWithinOneGrid.TabIndex = 0;
            this.fCheckBoxAllowMoveWithinOneGrid.Text = "Allow Move Within One Grid";
            this.fCheckBoxAllowMoveWithinOneGrid.CheckedChanged += new System.EventHandler(this.fCheckBoxAllowMoveWithinOneGrid_CheckedChanged);
            // 
            // fCheckBoxAllowMove
            // 
            this.fCheckBoxAllowMove.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.fCheckBoxAllowMove.Location = new System.Drawing.Point(19, 122);
            this.fCheckBoxAllowMove.Name = "fCheckBoxAllowMove";
            this.fCheckBoxAllowMove.Size = new System.Drawing.Size(103, 30);
            this.fCheckBoxAllowMove.TabIndex = 0;
            this.fCheckBoxAllowMove.Text = "Allow Move";
            this.fCheckBoxAllowMove.CheckedChanged += new System.EventHandler(this.fCheckBoxAllowMove_CheckedChanged);
            // 
            // fCheckBoxAllowCopy
            // 
            this.fCheckBoxAllowCopy.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.fCheckBoxAllowCopy.Location = new System.Drawing.Point(19, 92);
            this.fCheckBoxAllowCopy.Name = "fCheckBoxAllowCopy";
            this.fCheckBoxAllowCopy.Size = new System.Drawing.Size(103, 30);
            this.fCheckBoxAllowCopy.TabIndex = 0;
            this.fCheckBoxAllowCopy.Text = "Allow Copy";
            this.fCheckBoxAllowCopy.CheckedChanged += new System.EventHandler(this.fCheckBoxAllowCopy_CheckedChanged);
            // 
            // fLabelAllowMoveCopy
            // 
            this.fLabelAllowMoveCopy.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fLabelAllowMoveCopy.AutoSize = true;
            this.fLabelAllowMoveCopy.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.fLabelAllowMoveCopy.Location = new System.Drawing.Point(19, 159);
            this.fLabelAllowMoveCopy.Name = "fLabelAllowMoveCopy";
            this.fLabelAllowMoveCopy.Size = new System.Drawing.Size(619, 16);
            this.fLabelAllowMoveCopy.TabIndex = 2;
            this.fLabelAllowMoveCopy.Text = "You can temporarily turn off any drag operations by turning off both the AllowMov" +
    "e and AllowCopy options.";
            this.fLabelAllowMoveCopy.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // fLabelAllowMove
            // 
            this.fLabelAllowMove.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fLabelAllowMove.AutoSize = true;
            this.fLabelAllowMove.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.fLabelAllowMove.Location = new System.Drawing.Point(224, 128);
            this.fLabelAllowMove.Name = "fLabelAllowMove";
            this.fLabelAllowMove.Size = new System.Drawing.Size(320, 16);
            this.fLabelAllowMove.TabIndex = 2;
            this.fLabelAllowMove.Text = "If only AllowCopy is on, rows are copied automatically.";
            this.fLabelAllowMove.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // fLabelTop
            // 
            this.fLabelTop.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fLabelTop.AutoSize = true;
            this.fLabelTop.Location = new System.Drawing.Point(8, 8);
            this.fLabelTop.Name = "fLabelTop";
            this.fLabelTop.Size = new System.Drawing.Size(667, 16);
            this.fLabelTop.TabIndex = 4;
            this.fLabelTop.Text = "You can drag rows from one grid to another and within one grid. Use checkboxes be" +
    "low to adjust dragging options.";
            // 
            // fPanelTop
            // 
            this.fPanelTop.Controls.Add(this.fLabelTop);
            this.fPanelTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.fPanelTop.Location = new System.Drawing.Point(0, 0);
            this.fPanelTop.Name = "fPanelTop";
            this.fPanelTop.Size = new System.Drawing.Size(691, 32);
            this.fPanelTop.TabIndex = 5;
            // 
            // fTableLayoutPanelGrids
            // 
            this.fTableLayoutPanelGrids.ColumnCount = 3;
            this.fTableLayoutPanelGrids.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.fTableLayoutPanelGrids.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.fTableLayoutPanelGrids.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.fTableLayoutPanelGrids.Controls.Add(this.fGrid1, 0, 0);
            this.fTableLayoutPanelGrids.Controls.Add(this.fGrid2, 2, 0);
            this.fTableLayoutPanelGrids.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fTableLayoutPanelGrids.Location = new System.Drawing.Point(0, 32);
            this.fTableLayoutPanelGrids.Name = "fTableLayoutPanelGrids";
            this.fTableLayoutPanelGrids.Padding = new System.Windows.Forms.Padding(8);
            this.fTableLayoutPanelGrids.RowCount = 1;
            this.fTableLayoutPanelGrids.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.fTableLayoutPanelGrids.Size = new System.Drawing.Size(691, 282);
            this.fTableLayoutPanelGrids.TabIndex = 8;
            // 
            // FormRowDragNDrop
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(691, 501);
            this.Controls.Add(this.fTableLayoutPanelGrids);
            this.Controls.Add(this.fPanelOptions);
            this.Controls.Add(this.fPanelTop);
            this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.Name = "FormRowDragNDrop";
            this.Text = "Row Drag-and-Drop";
            this.Load += new System.EventHandler(this.FormDragDrop_Load);
            ((System.ComponentModel.ISupportInitialize)(this.fGrid1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fGrid2)).EndInit();
            this.fPanelOptions.ResumeLayout(false);
            this.fPanelOptions.PerformLayout();
            this.fPanelTop.ResumeLayout(false);
            this.fPanelTop.PerformLayout();
            this.fTableLayoutPanelGrids.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private EvteRio.Windows.iGridLib.iGrid fGrid1;
        private EvteRio.Windows.iGridLib.iGrid fGrid2;
        private System.Windows.Forms.Panel fPanelOptions;
        private System.Windows.Forms.CheckBox fCheckBoxAllowInsert;
        private System.Windows.Forms.CheckBox fCheckBoxAllowMoveWithinOneGrid;
        private System.Windows.Forms.CheckBox fCheckBoxAllowMove;
        private System.Windows.Forms.CheckBox fCheckBoxAllowCopy;
        private System.Windows.Forms.Label fLabelTop;
        private System.Windows.Forms.Panel fPanelTop;
        private System.Windows.Forms.Label fLabelMoveMode;
        private System.Windows.Forms.GroupBox fGroupBoxMoveMode;
        private System.Windows.Forms.Label fLabelAllowMoveWithinOneGrid;
        private System.Windows.Forms.Label fLabelAllowCopy;
        private System.Windows.Forms.Label fLabelAllowInsert;
        private System.Windows.Forms.Label fLabelAllowMoveCopy;
        private System.Windows.Forms.Label fLabelAllowMove;
        private TableLayoutPanel fTableLayoutPanelGrids;
    }
}
