/*
 * Shows the grid's line settings on a small grouped grid and lets the user edit them live in a
 * property grid beside it. On load it adds a reset button to the shared toolbar and builds 8
 * columns by 10 rows of values from 0 to 2, grouped by the first column. It then sets a color and
 * width for each kind of line, and only after that binds the property grid to GridLines. The
 * button's handler restores GridLines to its defaults and refreshes the property grid to match.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

using EvteRio.Windows.iGridLib;

#pragma warning disable 1591

namespace iGridDemo {
    public partial class FormGridLines : Form {
        public FormGridLines() {
            InitializeComponent();
        }

        private void FormGridLines_Load(object sender, EventArgs e) {
            // The image is loaded from an embedded resource whose name is resolved relative to the
            // DemoTools type's namespace.
            fToolStripButtonResetGridLines.Image = new Bitmap(typeof(DemoTools), "Graphics.Toolbar.GridLines.reset.png");
            fToolStripButtonResetGridLines.Text = "Reset Grid Lines";
            fToolStripButtonResetGridLines.ToolTipText = "Reset grid line settings to default";
            fToolStripButtonResetGridLines.Click += new System.EventHandler(this.fToolStripButtonResetGridLines_Click);
            DemoTools.CommonToolbarInsertItem(this, fToolStripButtonResetGridLines);

            fGrid.Cols.AddRange(8);
            foreach (iGCol col in fGrid.Cols)
                col.Text = "Col" + col.Index.ToString();

            fGrid.Rows.AddRange(10);
            Random random = new Random();
            // Values of 0, 1 or 2 leave column 0 with at most three distinct values, so grouping
            // on it yields only a few group rows.
            foreach (iGCell cell in fGrid.Cells)
                cell.Value = random.Next(3);

            fGrid.GroupObject.Add(0);
            fGrid.Group();

            fGrid.GridLines.ExtendMode = iGGridLinesMode.HorizontalVertical;

            fGrid.GridLines.Vertical.Color = Color.PeachPuff;
            fGrid.GridLines.Vertical.Width = 2;
            fGrid.GridLines.VerticalLastCol.Color = Color.Red;
            fGrid.GridLines.VerticalLastCol.Width = 2;
            fGrid.GridLines.VerticalExtended.Color = Color.PeachPuff;
            fGrid.GridLines.VerticalExtended.DashStyle = DashStyle.Dot;
            fGrid.GridLines.VerticalExtended.Width = 2;

            fGrid.GridLines.Horizontal.Color = Color.LightBlue;
            fGrid.GridLines.Horizontal.Width = 2;
            fGrid.GridLines.HorizontalLastRow.Color = Color.Blue;
            fGrid.GridLines.HorizontalLastRow.Width = 2;
            fGrid.GridLines.HorizontalExtended.Color = Color.LightBlue;
            fGrid.GridLines.HorizontalExtended.DashStyle = DashStyle.Dot;
            fGrid.GridLines.HorizontalExtended.Width = 2;

            fGrid.GridLines.GroupRows.Color = Color.Green;
            fGrid.GridLines.GroupRows.Width = 2;

            fGrid.Rows.AutoHeight();
            fGrid.Cols.AutoWidth();

            // Bound last, so the property grid opens showing the values set above rather than the
            // defaults.
            fPropertyGrid.SelectedObject = fGrid.GridLines;
        }

        private void fToolStripButtonResetGridLines_Click(object sender, EventArgs e) {
            // Resets the grid's GridLines property by name; the property grid is then refreshed so
            // it displays the restored values.
            iGPropertyManager.ResetProperty(fGrid, "GridLines");
            fPropertyGrid.Refresh();
        }
    }
}

#pragma warning restore 1591
