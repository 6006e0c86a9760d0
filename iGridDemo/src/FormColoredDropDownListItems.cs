/*
 * Fills a drop-down list with colored items, two of them disabled, and gives it to the cells of
 * the Color column of a six-row grid. AddItem sets each item's colors and enabled state as it is
 * added. The Load handler then builds the columns and puts one enabled color name from
 * fEnabledColors into each row.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using EvteRio.Windows.iGridLib;

namespace iGridDemo.Samples
{
    /// <summary>
    /// A drop-down list whose items have their own text and background colors; some of its items
    /// are disabled and cannot be chosen.
    /// </summary>
    public class FormColoredDropDownListItems : Form
    {
        private IContainer components;

        private iGrid fGrid;
        private iGDropDownList fDropDownList;
        private Label fLabelDescription;
        private Panel fPanel;

        public FormColoredDropDownListItems()
        {
            InitializeComponent();
        }

        private void FormColoredDropDownListItems_Load(object sender, EventArgs e)
        {
            AddItem("Red", Color.White, Color.Red, true);
            AddItem("Green", Color.White, Color.Green, true);
            AddItem("Blue", Color.White, Color.Blue, true);
            AddItem("Yellow", Color.Black, Color.Yellow, true);
            // Items with the list's own colors; the disabled ones are drawn greyed and cannot be
            // chosen with the mouse or the keyboard.
            AddItem("Black (out of stock)", Color.Empty, Color.Empty, false);
            AddItem("White (out of stock)", Color.Empty, Color.Empty, false);
            AddItem("Orange", Color.Black, Color.Orange, true);

            // EndUpdate is in the finally block, so the grid leaves update mode even if filling it
            // throws.
            fGrid.BeginUpdate();
            try
            {
                fGrid.Cols.Add("Item", "Item", 120);
                iGCellStyle cs = fGrid.Cols.Add("Color", "Color", 180).CellStyle;
                cs.DropDownControl = fDropDownList;
                cs.TypeFlags = iGCellTypeFlags.ShowDropDownButton;

                fGrid.Rows.Count = 6;
                // With five enabled names and six rows, the values wrap around: row 5 gets 5 % 5 =
                // 0, which is "Red" again.
                for (int i = 0; i < fGrid.Rows.Count; i++)
                {
                    fGrid.Cells[i, "Item"].Value = "Item " + (i + 1).ToString();
                    // Only the enabled items are given to cells, one after another.
                    fGrid.Cells[i, "Color"].Value = fEnabledColors[i % fEnabledColors.Length];
                }
            }
            finally
            {
                fGrid.EndUpdate();
            }
        }

        /// <summary>
        /// This holds the names of the items added with enabled set to true, in the same order. As
        /// a field initializer it runs before the constructor, so Load can read it.
        /// </summary>
        private readonly string[] fEnabledColors = { "Red", "Green", "Blue", "Yellow", "Orange" };

        private void AddItem(string value, Color foreColor, Color backColor, bool enabled)
        {
            // Colors and Enabled are set on the item that Add returns, so each call changes only
            // the newest item.
            iGDropDownListItem item = fDropDownList.Items.Add(value);
            item.ForeColor = foreColor;
            item.BackColor = backColor;
            item.Enabled = enabled;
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
            this.fDropDownList = new EvteRio.Windows.iGridLib.iGDropDownList(this.components);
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
            this.fLabelDescription.Text = "Open the list in a Color cell: its items are colored, and the greyed ones cannot be chosen.";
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
            // FormColoredDropDownListItems
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(384, 291);
            this.Controls.Add(this.fPanel);
            this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.Name = "FormColoredDropDownListItems";
            this.Text = "Colored Drop-Down List Items";
            this.Load += new System.EventHandler(this.FormColoredDropDownListItems_Load);
            ((System.ComponentModel.ISupportInitialize)(this.fGrid)).EndInit();
            this.fPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
