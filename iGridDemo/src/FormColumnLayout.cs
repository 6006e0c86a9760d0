/*
 * A demo form fills an iGrid with six columns and fifty rows of random values, adds one visibility
 * check box per column, and saves and restores the grid's column layout as text. Both button
 * handlers call SetLayoutFlags first, so the layout object's Flags follow the five Save/Restore
 * check boxes. Saving copies LayoutObject.Text into fLayoutString, and restoring writes it back
 * and clears it. Only one of the two buttons is enabled at a time. The flag check boxes stay
 * disabled while a layout is held, so the flags cannot change between a save and its restore.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace iGridDemo
{
    public class FormColumnLayout : System.Windows.Forms.Form
    {
        /// <summary>
        /// Holds the saved layout text from a Save click until the next Restore click. It is null
        /// at start and after each restore.
        /// </summary>
        private string fLayoutString;

        private System.ComponentModel.IContainer components;

        private EvteRio.Windows.iGridLib.iGrid fGrid;
        private System.Windows.Forms.CheckBox fCheckBoxOrder;
        private System.Windows.Forms.CheckBox fCheckBoxWidth;
        private System.Windows.Forms.CheckBox fCheckBoxGrouping;
        private System.Windows.Forms.CheckBox fCeckBoxSorting;
        private System.Windows.Forms.GroupBox fGroupBoxSaveRestore;
        private System.Windows.Forms.GroupBox fGroupBoxVisibleCols;
        private System.Windows.Forms.Panel fPanelControlBoard;
        private System.Windows.Forms.CheckBox fCheckBoxVisibility;
        private System.Windows.Forms.Panel fPanelGrid;
        internal System.Windows.Forms.Panel fPanelSaveRestore;
        private System.Windows.Forms.Button fButtonRestoreLayout;
        private System.Windows.Forms.Button fButtonSaveLayout;
        internal System.Windows.Forms.Label Label2;
        internal System.Windows.Forms.Label Label1;

        public FormColumnLayout()
        {
            InitializeComponent();
        }


        private void FormLayout_Load(object sender, System.EventArgs e)
        {
            this.fGrid.Cols.AddRange(6);
            this.fGrid.Rows.AddRange(50);

            foreach (EvteRio.Windows.iGridLib.iGCol col in this.fGrid.Cols)
                col.Text = "Col" + col.Index.ToString();

            Random r = new Random();
            foreach (EvteRio.Windows.iGridLib.iGCell cell in this.fGrid.Cells)
                cell.Value = r.Next(20);

            // x is used as the Y position of each new check box and starts at the visibility box's
            // Y (22). dy is the gap between the first two Save/Restore boxes (48 - 22 = 26), so
            // the six column boxes land at Y 22, 48, 74, and so on.
            int x = this.fCheckBoxVisibility.Location.Y;
            int dy = this.fCheckBoxOrder.Location.Y - this.fCheckBoxVisibility.Location.Y;

            this.fGroupBoxVisibleCols.SuspendLayout();
            foreach (EvteRio.Windows.iGridLib.iGCol col in this.fGrid.Cols)
            {
                CheckBox chk = new CheckBox();
                // The Tag links the box to its column, and both CheckBoxColVisible_CheckedChanged
                // and AdjustColVisibibleCheckBoxes cast it back to iGCol.
                chk.Tag = col;
                chk.Text = col.Text as string;
                chk.Location = new System.Drawing.Point(this.fCheckBoxVisibility.Location.X, x);
                // Checked is set before the handler is attached two lines below, so this
                // assignment does not fire CheckBoxColVisible_CheckedChanged.
                chk.Checked = true;
                chk.FlatStyle = System.Windows.Forms.FlatStyle.System;
                chk.CheckedChanged += new System.EventHandler(CheckBoxColVisible_CheckedChanged);
                x += dy;
                this.fGroupBoxVisibleCols.Controls.Add(chk);
            }
            this.fGroupBoxVisibleCols.ResumeLayout();

            AdjustSaveRestoreCheckBoxes(true);
        }

        private void fButtonSaveLayout_Click(System.Object sender, System.EventArgs e)
        {
            SetLayoutFlags();

            // Flags are assigned before Text is read, and restore keeps the same order before Text
            // is written.
            fLayoutString = fGrid.LayoutObject.Text;
            AdjustSaveRestoreCheckBoxes(false);
            fButtonSaveLayout.Enabled = false;
            fButtonRestoreLayout.Enabled = true;
        }

        private void fButtonRestoreLayout_Click(System.Object sender, System.EventArgs e)
        {
            SetLayoutFlags();

            fGrid.LayoutObject.Text = fLayoutString;
            fLayoutString = null;

            // A restore can change column visibility, so the boxes are resynced. Each Checked
            // change fires CheckedChanged, which writes the same Visible value back to its column.
            AdjustColVisibibleCheckBoxes();
            AdjustSaveRestoreCheckBoxes(true);
            fButtonSaveLayout.Enabled = true;
            fButtonRestoreLayout.Enabled = false;
        }

        private void SetLayoutFlags()
        {
            // Starts with no flags, and each checked box ORs in one aspect. With every box
            // unchecked, Flags becomes 0.
            EvteRio.Windows.iGridLib.iGLayoutFlags flags = 0;
            if (fCheckBoxVisibility.Checked)
                flags |= EvteRio.Windows.iGridLib.iGLayoutFlags.Visibility;
            if (fCheckBoxOrder.Checked)
                flags |= EvteRio.Windows.iGridLib.iGLayoutFlags.Order;
            if (fCheckBoxWidth.Checked)
                flags |= EvteRio.Windows.iGridLib.iGLayoutFlags.Width;
            if (fCheckBoxGrouping.Checked)
                flags |= EvteRio.Windows.iGridLib.iGLayoutFlags.Grouping;
            if (fCeckBoxSorting.Checked)
                flags |= EvteRio.Windows.iGridLib.iGLayoutFlags.Sorting;
            fGrid.LayoutObject.Flags = flags;
        }

        private void AdjustSaveRestoreCheckBoxes(bool enabled)
        {
            foreach (object ctrl in this.fGroupBoxSaveRestore.Controls)
            {
                // The `as` cast with a null check skips any child of the group box that is not a
                // CheckBox.
                CheckBox chk = ctrl as CheckBox;
                if (chk != null)
                    chk.Enabled = enabled;
            }
        }


        private void CheckBoxColVisible_CheckedChanged(object sender, System.EventArgs e)
        {
            CheckBox chk = sender as CheckBox;
            (chk.Tag as EvteRio.Windows.iGridLib.iGCol).Visible = chk.Checked;
        }


        private void AdjustColVisibibleCheckBoxes()
        {
            // The foreach casts every child to CheckBox. This works because the only children this
            // group box gets are the check boxes created in FormLayout_Load.
            foreach (CheckBox chk in this.fGroupBoxVisibleCols.Controls)
                chk.Checked = (chk.Tag as EvteRio.Windows.iGridLib.iGCol).Visible;
        }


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

        private void InitializeComponent()
        {
            this.fGrid = new EvteRio.Windows.iGridLib.iGrid();
            this.fGroupBoxSaveRestore = new System.Windows.Forms.GroupBox();
            this.fCheckBoxWidth = new System.Windows.Forms.CheckBox();
            this.fCheckBoxOrder = new System.Windows.Forms.CheckBox();
            this.fCheckBoxVisibility = new System.Windows.Forms.CheckBox();
            this.fCheckBoxGrouping = new System.Windows.Forms.CheckBox();
            this.fCeckBoxSorting = new System.Windows.Forms.CheckBox();
            this.fPanelControlBoard = new System.Windows.Forms.Panel();
            this.fGroupBoxVisibleCols = new System.Windows.Forms.GroupBox();
            this.fPanelGrid = new System.Windows.Forms.Panel();
            this.fPanelSaveRestore = new System.Windows.Forms.Panel();
            this.fButtonRestoreLayout = new System.Windows.Forms.Button();
            this.fButtonSaveLayout = new System.Windows.Forms.Button();
            this.Label2 = new System.Windows.Forms.Label();
            this.Label1 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.fGrid)).BeginInit();
            this.fGroupBoxSaveRestore.SuspendLayout();
            this.fPanelControlBoard.SuspendLayout();
            this.fPanelGrid.SuspendLayout();
            this.fPanelSaveRestore.SuspendLayout();
            this.SuspendLayout();
            //
            //fGrid
            //
            this.fGrid.BorderStyle = EvteRio.Windows.iGridLib.iGBorderStyle.Flat;
            this.fGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fGrid.GroupBox.Visible = true;
            this.fGrid.Location = new System.Drawing.Point(8, 8);
            this.fGrid.Name = "fGrid";
            this.fGrid.Size = new System.Drawing.Size(490, 387);
            this.fGrid.TabIndex = 0;
            //
            //fGroupBoxSaveRestore
            //
            this.fGroupBoxSaveRestore.Controls.Add(this.fCheckBoxWidth);
            this.fGroupBoxSaveRestore.Controls.Add(this.fCheckBoxOrder);
            this.fGroupBoxSaveRestore.Controls.Add(this.fCheckBoxVisibility);
            this.fGroupBoxSaveRestore.Controls.Add(this.fCheckBoxGrouping);
            this.fGroupBoxSaveRestore.Controls.Add(this.fCeckBoxSorting);
            this.fGroupBoxSaveRestore.Location = new System.Drawing.Point(8, 203);
            this.fGroupBoxSaveRestore.Name = "fGroupBoxSaveRestore";
            this.fGroupBoxSaveRestore.Size = new System.Drawing.Size(142, 155);
            this.fGroupBoxSaveRestore.TabIndex = 1;
            this.fGroupBoxSaveRestore.TabStop = false;
            this.fGroupBoxSaveRestore.Text = "Save/Restore";
            //
            //fCheckBoxWidth
            //
            this.fCheckBoxWidth.Checked = true;
            this.fCheckBoxWidth.CheckState = System.Windows.Forms.CheckState.Checked;
            this.fCheckBoxWidth.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.fCheckBoxWidth.Location = new System.Drawing.Point(9, 74);
            this.fCheckBoxWidth.Name = "fCheckBoxWidth";
            this.fCheckBoxWidth.Size = new System.Drawing.Size(127, 20);
            this.fCheckBoxWidth.TabIndex = 2;
            this.fCheckBoxWidth.Text = "Column Width";
            //
            //fCheckBoxOrder
            //
            this.fCheckBoxOrder.Checked = true;
            this.fCheckBoxOrder.CheckState = System.Windows.Forms.CheckState.Checked;
            this.fCheckBoxOrder.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.fCheckBoxOrder.Location = new System.Drawing.Point(9, 48);
            this.fCheckBoxOrder.Name = "fCheckBoxOrder";
            this.fCheckBoxOrder.Size = new System.Drawing.Size(127, 20);
            this.fCheckBoxOrder.TabIndex = 1;
            this.fCheckBoxOrder.Text = "Column Order";
            //
            //fCheckBoxVisibility
            //
            this.fCheckBoxVisibility.Checked = true;
            this.fCheckBoxVisibility.CheckState = System.Windows.Forms.CheckState.Checked;
            this.fCheckBoxVisibility.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.fCheckBoxVisibility.Location = new System.Drawing.Point(9, 22);
            this.fCheckBoxVisibility.Name = "fCheckBoxVisibility";
            this.fCheckBoxVisibility.Size = new System.Drawing.Size(127, 20);
            this.fCheckBoxVisibility.TabIndex = 0;
            this.fCheckBoxVisibility.Text = "Column Visibility";
            //
            //fCheckBoxGrouping
            //
            this.fCheckBoxGrouping.Checked = true;
            this.fCheckBoxGrouping.CheckState = System.Windows.Forms.CheckState.Checked;
            this.fCheckBoxGrouping.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.fCheckBoxGrouping.Location = new System.Drawing.Point(9, 100);
            this.fCheckBoxGrouping.Name = "fCheckBoxGrouping";
            this.fCheckBoxGrouping.Size = new System.Drawing.Size(127, 20);
            this.fCheckBoxGrouping.TabIndex = 3;
            this.fCheckBoxGrouping.Text = "Grouping";
            //
            //fCeckBoxSorting
            //
            this.fCeckBoxSorting.Checked = true;
            this.fCeckBoxSorting.CheckState = System.Windows.Forms.CheckState.Checked;
            this.fCeckBoxSorting.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.fCeckBoxSorting.Location = new System.Drawing.Point(9, 126);
            this.fCeckBoxSorting.Name = "fCeckBoxSorting";
            this.fCeckBoxSorting.Size = new System.Drawing.Size(127, 20);
            this.fCeckBoxSorting.TabIndex = 4;
            this.fCeckBoxSorting.Text = "Sorting";
            //
            //fPanelControlBoard
            //
            this.fPanelControlBoard.Controls.Add(this.fGroupBoxSaveRestore);
            this.fPanelControlBoard.Controls.Add(this.fGroupBoxVisibleCols);
            this.fPanelControlBoard.Dock = System.Windows.Forms.DockStyle.Right;
            this.fPanelControlBoard.Location = new System.Drawing.Point(506, 74);
            this.fPanelControlBoard.Name = "fPanelControlBoard";
            this.fPanelControlBoard.Size = new System.Drawing.Size(158, 403);
            this.fPanelControlBoard.TabIndex = 1;
            //
            //fGroupBoxVisibleCols
            //
            this.fGroupBoxVisibleCols.Location = new System.Drawing.Point(8, 4);
            this.fGroupBoxVisibleCols.Name = "fGroupBoxVisibleCols";
            this.fGroupBoxVisibleCols.Size = new System.Drawing.Size(142, 191);
            this.fGroupBoxVisibleCols.TabIndex = 0;
            this.fGroupBoxVisibleCols.TabStop = false;
            this.fGroupBoxVisibleCols.Text = "Visible Columns";
            //
            //fPanelGrid
            //
            this.fPanelGrid.Controls.Add(this.fGrid);
            this.fPanelGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fPanelGrid.Location = new System.Drawing.Point(0, 74);
            this.fPanelGrid.Name = "fPanelGrid";
            this.fPanelGrid.Padding = new System.Windows.Forms.Padding(8);
            this.fPanelGrid.Size = new System.Drawing.Size(506, 403);
            this.fPanelGrid.TabIndex = 2;
            //
            //fPanelSaveRestore
            //
            this.fPanelSaveRestore.Controls.Add(this.fButtonRestoreLayout);
            this.fPanelSaveRestore.Controls.Add(this.fButtonSaveLayout);
            this.fPanelSaveRestore.Controls.Add(this.Label2);
            this.fPanelSaveRestore.Controls.Add(this.Label1);
            this.fPanelSaveRestore.Dock = System.Windows.Forms.DockStyle.Top;
            this.fPanelSaveRestore.Location = new System.Drawing.Point(0, 0);
            this.fPanelSaveRestore.Name = "fPanelSaveRestore";
            this.fPanelSaveRestore.Size = new System.Drawing.Size(664, 74);
            this.fPanelSaveRestore.TabIndex = 4;
            //
            //fButtonRestoreLayout
            //
            this.fButtonRestoreLayout.Enabled = false;
            this.fButtonRestoreLayout.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.fButtonRestoreLayout.Location = new System.Drawing.Point(544, 40);
            this.fButtonRestoreLayout.Name = "fButtonRestoreLayout";
            this.fButtonRestoreLayout.Size = new System.Drawing.Size(112, 28);
            this.fButtonRestoreLayout.TabIndex = 6;
            this.fButtonRestoreLayout.Text = "Restore Layout";
            this.fButtonRestoreLayout.Click += new System.EventHandler(fButtonRestoreLayout_Click);
            //
            //fButtonSaveLayout
            //
            this.fButtonSaveLayout.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.fButtonSaveLayout.Location = new System.Drawing.Point(544, 8);
            this.fButtonSaveLayout.Name = "fButtonSaveLayout";
            this.fButtonSaveLayout.Size = new System.Drawing.Size(112, 28);
            this.fButtonSaveLayout.TabIndex = 5;
            this.fButtonSaveLayout.Text = "Save Layout";
            this.fButtonSaveLayout.Click += new System.EventHandler(fButtonSaveLayout_Click);
            //
            //Label2
            //
            this.Label2.AutoSize = true;
            this.Label2.Location = new System.Drawing.Point(8, 43);
            this.Label2.Name = "Label2";
            this.Label2.Size = new System.Drawing.Size(470, 16);
            this.Label2.TabIndex = 1;
            this.Label2.Text = "Reorganize columns again and click Restore Layout to return to the saved layout.";
            //
            //Label1
            //
            this.Label1.AutoSize = true;
            this.Label1.Location = new System.Drawing.Point(8, 14);
            this.Label1.Name = "Label1";
            this.Label1.Size = new System.Drawing.Size(514, 16);
            this.Label1.TabIndex = 0;
            this.Label1.Text = "Reorder, resize, hide, sort, group columns; then click Save Layout to save your c" +
                "hanges.";
            //
            //FormColumnLayout
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(7.0f, 16.0f);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(664, 477);
            this.Controls.Add(this.fPanelGrid);
            this.Controls.Add(this.fPanelControlBoard);
            this.Controls.Add(this.fPanelSaveRestore);
            this.Font = new System.Drawing.Font("Tahoma", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)(204));
            this.Name = "FormColumnLayout";
            this.Text = "Save/Restore Column Layout";
            this.Load += new System.EventHandler(this.FormLayout_Load);
            ((System.ComponentModel.ISupportInitialize)(this.fGrid)).EndInit();
            this.fGroupBoxSaveRestore.ResumeLayout(false);
            this.fPanelControlBoard.ResumeLayout(false);
            this.fPanelGrid.ResumeLayout(false);
            this.fPanelSaveRestore.ResumeLayout(false);
            this.fPanelSaveRestore.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
