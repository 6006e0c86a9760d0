/*
 * A demo form shows ellipsis buttons in every iGrid cell across five columns (text, check, combo
 * and two custom-drawn) and ten rows of random values from 0 to 2. The Load handler adds a toolbar
 * toggle that sets the grid's EllipsisButtonGlyph to the image of a hidden picture box or back to
 * null. Clicking any ellipsis button shows a message box. Two custom-draw handlers repaint the
 * button background in the second-to-last column and the button foreground in the last column, and
 * turn off default drawing there.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

namespace iGridDemo
{
    public class FormEllipsisButtons : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;

        private EvteRio.Windows.iGridLib.iGrid fGrid;
        private System.Windows.Forms.Panel fPanel;
        private System.Windows.Forms.PictureBox fPictureBox;
        /// <summary>
        /// Created at field initialization rather than in InitializeComponent, so it already exists
        /// when the Load handler sets it up and inserts it into the toolbar.
        /// </summary>
        private System.Windows.Forms.ToolStripButton fToolStripButtonCustomGlyph = new System.Windows.Forms.ToolStripButton();

        public FormEllipsisButtons()
        {
            InitializeComponent();
        }

        void FormEllipsisButtons_Load(object sender, System.EventArgs e)
        {
            this.fToolStripButtonCustomGlyph.Text = "Use Custom Ellipsis Glyph";
            this.fToolStripButtonCustomGlyph.ToolTipText = "Use custom glyph for ellipsis buttons\n(except custom-draw foreground).";
            // The Bitmap(Type, string) constructor loads an embedded resource whose name is scoped
            // by the namespace of DemoTools.
            this.fToolStripButtonCustomGlyph.Image = new Bitmap(typeof(DemoTools), "Graphics.Toolbar.EllipsisButtons.ellipsis-search.png");
            this.fToolStripButtonCustomGlyph.Click += fToolStripButtonCustomGlyph_Click;

            DemoTools.CommonToolbarInsertItem(this, this.fToolStripButtonCustomGlyph);

            // EndUpdate sits in a finally block, so the grid leaves update mode even if setup
            // throws.
            this.fGrid.BeginUpdate();
            try {
                this.fGrid.ShowControlsInAllCells = true;
                this.fGrid.SingleClickEdit = true;

                // The ellipsis flag is set on DefaultCol before any column is added, and the
                // columns created below start from it.
                this.fGrid.DefaultCol.CellStyle.TypeFlags = EvteRio.Windows.iGridLib.iGCellTypeFlags.ShowEllipsisButton;

                this.fGrid.Cols.Add("Text");

                EvteRio.Windows.iGridLib.iGCellStyle cs;

                cs = this.fGrid.Cols.Add("Check").CellStyle;
                cs.Type = EvteRio.Windows.iGridLib.iGCellType.Check;
                cs.ImageAlign = EvteRio.Windows.iGridLib.iGContentAlignment.TopLeft;

                EvteRio.Windows.iGridLib.iGDropDownList dd = new EvteRio.Windows.iGridLib.iGDropDownList();
                // The items 0, 1 and 2 match the values that rnd.Next(3) puts into the cells.
                dd.Items.Add(0);
                dd.Items.Add(1);
                dd.Items.Add(2);

                cs = this.fGrid.Cols.Add("Combo").CellStyle;
                cs.DropDownControl = dd;
                // The |= operator adds the drop-down button flag without clearing any flag already
                // on this style.
                cs.TypeFlags |= EvteRio.Windows.iGridLib.iGCellTypeFlags.ShowDropDownButton;

                // The \r\n gives two-line headers. These become columns 3 and 4, which the draw
                // handlers find as Count - 2 and Count - 1.
                this.fGrid.Cols.Add("Custom Draw\r\nBackground");
                this.fGrid.Cols.Add("Custom Draw\r\nForeground");

                // The height is set on DefaultRow before the ten rows are added, so those rows use
                // it.
                this.fGrid.DefaultRow.Height = this.fGrid.GetPreferredRowHeight(true, false);
                this.fGrid.Rows.AddRange(10);

                Random rnd = new Random();
                foreach (EvteRio.Windows.iGridLib.iGCell cell in this.fGrid.Cells)
                    cell.Value = rnd.Next(3);

                this.fGrid.Cols[3].AutoWidth();
                this.fGrid.Cols[4].AutoWidth();
            }
            finally {
                this.fGrid.EndUpdate();
            }
        }

        void fGrid_CellEllipsisButtonClick(object sender, EvteRio.Windows.iGridLib.iGEllipsisButtonClickEventArgs e)
        {
            // DrawAsFocused stays true while the modal message box holds focus. Focus is then
            // returned to the grid before the flag is reset.
            this.fGrid.DrawAsFocused = true;
            MessageBox.Show("An ellipsis button is clicked.");
            this.fGrid.Focus();
            this.fGrid.DrawAsFocused = false;
        }

        void fToolStripButtonCustomGlyph_Click(object sender, EventArgs e)
        {
            // The button's checked state is flipped here on each click, and the glyph follows it.
            this.fToolStripButtonCustomGlyph.Checked = !this.fToolStripButtonCustomGlyph.Checked;
            if (this.fToolStripButtonCustomGlyph.Checked) {
                this.fGrid.EllipsisButtonGlyph = this.fPictureBox.Image;
            }
            else {
                this.fGrid.EllipsisButtonGlyph = null;
            }
        }

        void fGrid_CustomDrawCellEllipsisButtonBackground(object sender, EvteRio.Windows.iGridLib.iGCustomDrawEllipsisButtonEventArgs e)
        {
            // With five columns, Count - 2 is column 3, the "Custom Draw Background" column. Any
            // other column keeps default drawing.
            if (e.ColIndex == this.fGrid.Cols.Count - 2) {
                Color color1, color2;
                // The default branch covers every state other than Hot and Pressed. Pressed swaps
                // the light and dark colors of the normal state.
                switch (e.State) {
                    default:
                        color1 = SystemColors.ControlLightLight;
                        color2 = SystemColors.Control;
                        break;
                    case EvteRio.Windows.iGridLib.iGControlState.Hot:
                        color1 = SystemColors.ControlLightLight;
                        color2 = SystemColors.ControlDark;
                        break;
                    case EvteRio.Windows.iGridLib.iGControlState.Pressed:
                        color1 = SystemColors.ControlDark;
                        color2 = SystemColors.ControlLightLight;
                        break;
                }
                LinearGradientBrush brush = new LinearGradientBrush(e.Bounds, color1, color2, 45);
                e.Graphics.FillRectangle(brush, e.Bounds);
                // One pixel is taken off the width and height because DrawRectangle's outline
                // reaches one pixel past them, which keeps the border inside e.Bounds.
                e.Graphics.DrawRectangle(SystemPens.ControlDark, e.Bounds.X, e.Bounds.Y, e.Bounds.Width - 1, e.Bounds.Height - 1);
                e.DoDefault = false;    // Use only custom-drawn background.
            }
        }

        void fGrid_CustomDrawCellEllipsisButtonForeground(object sender, EvteRio.Windows.iGridLib.iGCustomDrawEllipsisButtonEventArgs e)
        {
            // Count - 1 is column 4, the last column.
            if (e.ColIndex == this.fGrid.Cols.Count - 1) {
                Rectangle rect = e.Bounds;
                // Inflate(-4, -4) trims 4 pixels from each side, so 20x20 bounds become 12x12.
                // Bounds 8 pixels or smaller in either direction leave an empty rectangle, and
                // then DoDefault stays true and the default foreground is drawn.
                rect.Inflate(-4, -4);
                if (rect.Width > 0 && rect.Height > 0) {
                    Color color1, color2;
                    // The Hot state uses a brighter red gradient than the other states.
                    if (e.State == EvteRio.Windows.iGridLib.iGControlState.Hot) {
                        color1 = Color.FromArgb(255, 205, 205);
                        color2 = Color.FromArgb(255, 000, 000);
                    }
                    else {
                        color1 = Color.FromArgb(205, 205, 205);
                        color2 = Color.FromArgb(205, 000, 000);
                    }
                    LinearGradientBrush brush = new LinearGradientBrush(rect, color1, color2, 45);
                    e.Graphics.FillRectangle(brush, rect);
                    e.Graphics.DrawRectangle(Pens.DarkRed, rect.X, rect.Y, rect.Width - 1, rect.Height - 1);
                    e.DoDefault = false;    // Use only custom-drawn button.
                }
            }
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

        /// <summary>
        /// fPictureBox is hidden and only supplies, from the form's resources, the image used as
        /// the custom ellipsis glyph.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormEllipsisButtons));
            this.fGrid = new EvteRio.Windows.iGridLib.iGrid();
            this.fPanel = new System.Windows.Forms.Panel();
            this.fPictureBox = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.fGrid)).BeginInit();
            this.fPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fPictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // fGrid
            // 
            this.fGrid.BorderStyle = EvteRio.Windows.iGridLib.iGBorderStyle.Flat;
            this.fGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fGrid.Location = new System.Drawing.Point(8, 8);
            this.fGrid.Name = "fGrid";
            this.fGrid.Size = new System.Drawing.Size(418, 395);
            this.fGrid.TabIndex = 0;
            this.fGrid.CustomDrawCellEllipsisButtonBackground += new EvteRio.Windows.iGridLib.iGCustomDrawEllipsisButtonEventHandler(this.fGrid_CustomDrawCellEllipsisButtonBackground);
            this.fGrid.CustomDrawCellEllipsisButtonForeground += new EvteRio.Windows.iGridLib.iGCustomDrawEllipsisButtonEventHandler(this.fGrid_CustomDrawCellEllipsisButtonForeground);
            this.fGrid.CellEllipsisButtonClick += new EvteRio.Windows.iGridLib.iGEllipsisButtonClickEventHandler(this.fGrid_CellEllipsisButtonClick);
            // 
            // fPanel
            // 
            this.fPanel.Controls.Add(this.fGrid);
            this.fPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fPanel.Location = new System.Drawing.Point(0, 0);
            this.fPanel.Name = "fPanel";
            this.fPanel.Padding = new System.Windows.Forms.Padding(8);
            this.fPanel.Size = new System.Drawing.Size(434, 411);
            this.fPanel.TabIndex = 1;
            // 
            // fPictureBox
            // 
            this.fPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("fPictureBox.Image")));
            this.fPictureBox.Location = new System.Drawing.Point(75, 128);
            this.fPictureBox.Name = "fPictureBox";
            this.fPictureBox.Size = new System.Drawing.Size(47, 39);
            this.fPictureBox.TabIndex = 2;
            this.fPictureBox.TabStop = false;
            this.fPictureBox.Visible = false;
            // 
            // FormEllipsisButtons
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(434, 411);
            this.Controls.Add(this.fPictureBox);
            this.Controls.Add(this.fPanel);
            this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.Name = "FormEllipsisButtons";
            this.Text = "Ellipsis Buttons";
            this.Load += new System.EventHandler(this.FormEllipsisButtons_Load);
            ((System.ComponentModel.ISupportInitialize)(this.fGrid)).EndInit();
            this.fPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.fPictureBox)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
