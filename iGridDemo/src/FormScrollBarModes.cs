/*
 * Shows a read-only six-by-six grid beside a PropertyGrid that edits the grid's render style and
 * scroll bar visibility live through the ScrollBarProperties wrapper. The vertical scroll bar
 * carries three custom buttons: go to first row, go to last row, and a custom one that opens the
 * grid's About box. On each grid resize, the first two buttons are enabled or disabled to match
 * the bar's Locked flag.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using EvteRio.Windows.iGridLib;

namespace iGridDemo {
    /// <summary>
    /// Scroll bar properties used for the property listing.
    /// </summary>
    internal class ScrollBarProperties {
        private iGrid fGrid;

        /// <summary>
        /// Keeps only the grid reference; every property reads and writes the grid directly, so
        /// edits apply at once.
        /// </summary>
        public ScrollBarProperties(iGrid igrid) {
            fGrid = igrid;
        }

        /// <summary>
        /// Returning false makes the PropertyGrid treat each value as its default, so it is never
        /// shown in bold; these methods are found by the ShouldSerialize naming convention.
        /// </summary>
        private bool ShouldSerializeRenderStyle() {
            return false;
        }

        private bool ShouldSerializeHScrollBar() {
            return false;
        }

        private bool ShouldSerializeVScrollBar() {
            return false;
        }

        [Category("Look")]
        public iGRenderStyle RenderStyle {
            get { return fGrid.RenderStyle; }

            set { fGrid.RenderStyle = value; }
        }

        [Category("Visibility")]
        public iGScrollBarVisibility HScrollBar {
            get { return fGrid.HScrollBar.Visibility; }

            set { fGrid.HScrollBar.Visibility = value; }
        }

        [Category("Visibility")]
        public iGScrollBarVisibility VScrollBar {
            get { return fGrid.VScrollBar.Visibility; }

            set { fGrid.VScrollBar.Visibility = value; }
        }
    }

    /// <summary>
    /// FormScrollBarModes.
    /// </summary>
    public class FormScrollBarModes : Form {
        private IContainer components;

        private ImageList fImageList;

        private Panel fPanelScrollBarProperties;
        private PropertyGrid fPropertyGrid;
        private Label fLabelScrollBarProperties;

        private iGrid fGrid;
        private iGCellStyle fCellStyle;
        private iGColHdrStyle fColHdrStyle;
        private Panel fPanelGrid;

        public FormScrollBarModes() {
            //
            // Required for Windows Forms Designer support
            //
            InitializeComponent();
        }

        private void FormScrollBarModes_Load(object sender, EventArgs e) {
            // Bound in Load, after InitializeComponent has created fGrid.
            fPropertyGrid.SelectedObject = new ScrollBarProperties(fGrid);
        }

        private void fGrid_VScrollBarCustomButtonClick(object sender, iGScrollBarCustomButtonClickEventArgs e) {
            // Index 2 is the third button, the one using iGActions.Custom; the other two run
            // built-in actions.
            if (e.Index == 2) {
                fGrid.About();
            }
        }

        private void fGrid_SizeChanged(object sender, EventArgs e) {
            // Guards the [0] and [1] indexing below against a shorter button list.
            if (fGrid.VScrollBar.CustomButtons.Count < 2) {
                return;
            }

            // The buttons are only re-synced to Locked here, on a size change.
            if (fGrid.VScrollBar.Locked) {
                fGrid.VScrollBar.CustomButtons[0].Enabled = false;
                fGrid.VScrollBar.CustomButtons[1].Enabled = false;
            } else {
                fGrid.VScrollBar.CustomButtons[0].Enabled = true;
                fGrid.VScrollBar.CustomButtons[1].Enabled = true;
            }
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormScrollBarModes));
            EvteRio.Windows.iGridLib.iGColPattern iGColPattern1 = new EvteRio.Windows.iGridLib.iGColPattern();
            EvteRio.Windows.iGridLib.iGColPattern iGColPattern2 = new EvteRio.Windows.iGridLib.iGColPattern();
            EvteRio.Windows.iGridLib.iGColPattern iGColPattern3 = new EvteRio.Windows.iGridLib.iGColPattern();
            EvteRio.Windows.iGridLib.iGColPattern iGColPattern4 = new EvteRio.Windows.iGridLib.iGColPattern();
            EvteRio.Windows.iGridLib.iGColPattern iGColPattern5 = new EvteRio.Windows.iGridLib.iGColPattern();
            EvteRio.Windows.iGridLib.iGColPattern iGColPattern6 = new EvteRio.Windows.iGridLib.iGColPattern();
            EvteRio.Windows.iGridLib.iGRowPattern iGRowPattern1 = new EvteRio.Windows.iGridLib.iGRowPattern();
            EvteRio.Windows.iGridLib.iGRowPattern iGRowPattern2 = new EvteRio.Windows.iGridLib.iGRowPattern();
            EvteRio.Windows.iGridLib.iGRowPattern iGRowPattern3 = new EvteRio.Windows.iGridLib.iGRowPattern();
            EvteRio.Windows.iGridLib.iGRowPattern iGRowPattern4 = new EvteRio.Windows.iGridLib.iGRowPattern();
            EvteRio.Windows.iGridLib.iGRowPattern iGRowPattern5 = new EvteRio.Windows.iGridLib.iGRowPattern();
            EvteRio.Windows.iGridLib.iGRowPattern iGRowPattern6 = new EvteRio.Windows.iGridLib.iGRowPattern();
            EvteRio.Windows.iGridLib.iGCellPattern iGCellPattern1 = new EvteRio.Windows.iGridLib.iGCellPattern();
            EvteRio.Windows.iGridLib.iGCellPattern iGCellPattern2 = new EvteRio.Windows.iGridLib.iGCellPattern();
            EvteRio.Windows.iGridLib.iGCellPattern iGCellPattern3 = new EvteRio.Windows.iGridLib.iGCellPattern();
            EvteRio.Windows.iGridLib.iGCellPattern iGCellPattern4 = new EvteRio.Windows.iGridLib.iGCellPattern();
            EvteRio.Windows.iGridLib.iGCellPattern iGCellPattern5 = new EvteRio.Windows.iGridLib.iGCellPattern();
            EvteRio.Windows.iGridLib.iGCellPattern iGCellPattern6 = new EvteRio.Windows.iGridLib.iGCellPattern();
            EvteRio.Windows.iGridLib.iGCellPattern iGCellPattern7 = new EvteRio.Windows.iGridLib.iGCellPattern();
            EvteRio.Windows.iGridLib.iGCellPattern iGCellPattern8 = new EvteRio.Windows.iGridLib.iGCellPattern();
            EvteRio.Windows.iGridLib.iGCellPattern iGCellPattern9 = new EvteRio.Windows.iGridLib.iGCellPattern();
            EvteRio.Windows.iGridLib.iGCellPattern iGCellPattern10 = new EvteRio.Windows.iGridLib.iGCellPattern();
            EvteRio.Windows.iGridLib.iGCellPattern iGCellPattern11 = new EvteRio.Windows.iGridLib.iGCellPattern();
            EvteRio.Windows.iGridLib.iGCellPattern iGCellPattern12 = new EvteRio.Windows.iGridLib.iGCellPattern();
            EvteRio.Windows.iGridLib.iGCellPattern iGCellPattern13 = new EvteRio.Windows.iGridLib.iGCellPattern();
            EvteRio.Windows.iGridLib.iGCellPattern iGCellPattern14 = new EvteRio.Windows.iGridLib.iGCellPattern();
            EvteRio.Windows.iGridLib.iGCellPattern iGCellPattern15 = new EvteRio.Windows.iGridLib.iGCellPattern();
            EvteRio.Windows.iGridLib.iGCellPattern iGCellPattern16 = new EvteRio.Windows.iGridLib.iGCellPattern();
            EvteRio.Windows.iGridLib.iGCellPattern iGCellPattern17 = new EvteRio.Windows.iGridLib.iGCellPattern();
            EvteRio.Windows.iGridLib.iGCellPattern iGCellPattern18 = new EvteRio.Windows.iGridLib.iGCellPattern();
            EvteRio.Windows.iGridLib.iGCellPattern iGCellPattern19 = new EvteRio.Windows.iGridLib.iGCellPattern();
            EvteRio.Windows.iGridLib.iGCellPattern iGCellPattern20 = new EvteRio.Windows.iGridLib.iGCellPattern();
            EvteRio.Windows.iGridLib.iGCellPattern iGCellPattern21 = new EvteRio.Windows.iGridLib.iGCellPattern();
            EvteRio.Windows.iGridLib.iGCellPattern iGCellPattern22 = new EvteRio.Windows.iGridLib.iGCellPattern();
            EvteRio.Windows.iGridLib.iGCellPattern iGCellPattern23 = new EvteRio.Windows.iGridLib.iGCellPattern();
            EvteRio.Windows.iGridLib.iGCellPattern iGCellPattern24 = new EvteRio.Windows.iGridLib.iGCellPattern();
            EvteRio.Windows.iGridLib.iGCellPattern iGCellPattern25 = new EvteRio.Windows.iGridLib.iGCellPattern();
            EvteRio.Windows.iGridLib.iGCellPattern iGCellPattern26 = new EvteRio.Windows.iGridLib.iGCellPattern();
            EvteRio.Windows.iGridLib.iGCellPattern iGCellPattern27 = new EvteRio.Windows.iGridLib.iGCellPattern();
            EvteRio.Windows.iGridLib.iGCellPattern iGCellPattern28 = new EvteRio.Windows.iGridLib.iGCellPattern();
            EvteRio.Windows.iGridLib.iGCellPattern iGCellPattern29 = new EvteRio.Windows.iGridLib.iGCellPattern();
            EvteRio.Windows.iGridLib.iGCellPattern iGCellPattern30 = new EvteRio.Windows.iGridLib.iGCellPattern();
            EvteRio.Windows.iGridLib.iGCellPattern iGCellPattern31 = new EvteRio.Windows.iGridLib.iGCellPattern();
            EvteRio.Windows.iGridLib.iGCellPattern iGCellPattern32 = new EvteRio.Windows.iGridLib.iGCellPattern();
            EvteRio.Windows.iGridLib.iGCellPattern iGCellPattern33 = new EvteRio.Windows.iGridLib.iGCellPattern();
            EvteRio.Windows.iGridLib.iGCellPattern iGCellPattern34 = new EvteRio.Windows.iGridLib.iGCellPattern();
            EvteRio.Windows.iGridLib.iGCellPattern iGCellPattern35 = new EvteRio.Windows.iGridLib.iGCellPattern();
            EvteRio.Windows.iGridLib.iGCellPattern iGCellPattern36 = new EvteRio.Windows.iGridLib.iGCellPattern();
            EvteRio.Windows.iGridLib.iGCellPattern iGCellPattern37 = new EvteRio.Windows.iGridLib.iGCellPattern();
            EvteRio.Windows.iGridLib.iGCellPattern iGCellPattern38 = new EvteRio.Windows.iGridLib.iGCellPattern();
            EvteRio.Windows.iGridLib.iGCellPattern iGCellPattern39 = new EvteRio.Windows.iGridLib.iGCellPattern();
            EvteRio.Windows.iGridLib.iGCellPattern iGCellPattern40 = new EvteRio.Windows.iGridLib.iGCellPattern();
            EvteRio.Windows.iGridLib.iGCellPattern iGCellPattern41 = new EvteRio.Windows.iGridLib.iGCellPattern();
            EvteRio.Windows.iGridLib.iGCellPattern iGCellPattern42 = new EvteRio.Windows.iGridLib.iGCellPattern();
            this.fCellStyle = new EvteRio.Windows.iGridLib.iGCellStyle(true);
            this.fColHdrStyle = new EvteRio.Windows.iGridLib.iGColHdrStyle(true);
            this.fImageList = new System.Windows.Forms.ImageList(this.components);
            this.fPanelScrollBarProperties = new System.Windows.Forms.Panel();
            this.fLabelScrollBarProperties = new System.Windows.Forms.Label();
            this.fPropertyGrid = new System.Windows.Forms.PropertyGrid();
            this.fGrid = new EvteRio.Windows.iGridLib.iGrid();
            this.fPanelGrid = new System.Windows.Forms.Panel();
            this.fPanelScrollBarProperties.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fGrid)).BeginInit();
            this.fPanelGrid.SuspendLayout();
            this.SuspendLayout();
            //
            // fCellStyle
            //
            this.fCellStyle.TextAlign = EvteRio.Windows.iGridLib.iGContentAlignment.MiddleCenter;
            //
            // fColHdrStyle
            //
            this.fColHdrStyle.TextAlign = EvteRio.Windows.iGridLib.iGContentAlignment.MiddleCenter;
            //
            // fImageList
            //
            this.fImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("fImageList.ImageStream")));
            this.fImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.fImageList.Images.SetKeyName(0, "");
            //
            // fPanelScrollBarProperties
            //
            this.fPanelScrollBarProperties.Controls.Add(this.fLabelScrollBarProperties);
            this.fPanelScrollBarProperties.Controls.Add(this.fPropertyGrid);
            this.fPanelScrollBarProperties.Dock = System.Windows.Forms.DockStyle.Right;
            this.fPanelScrollBarProperties.Location = new System.Drawing.Point(280, 0);
            this.fPanelScrollBarProperties.Name = "fPanelScrollBarProperties";
            this.fPanelScrollBarProperties.Size = new System.Drawing.Size(320, 277);
            this.fPanelScrollBarProperties.TabIndex = 1;
            //
            // fLabelScrollBarProperties
            //
            this.fLabelScrollBarProperties.AutoSize = true;
            this.fLabelScrollBarProperties.Location = new System.Drawing.Point(8, 8);
            this.fLabelScrollBarProperties.Name = "fLabelScrollBarProperties";
            this.fLabelScrollBarProperties.Size = new System.Drawing.Size(130, 16);
            this.fLabelScrollBarProperties.TabIndex = 0;
            this.fLabelScrollBarProperties.Text = "Scroll Bar Properties:";
            //
            // fPropertyGrid
            //
            this.fPropertyGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.fPropertyGrid.HelpVisible = false;
            this.fPropertyGrid.LineColor = System.Drawing.SystemColors.ScrollBar;
            this.fPropertyGrid.Location = new System.Drawing.Point(8, 32);
            this.fPropertyGrid.Name = "fPropertyGrid";
            this.fPropertyGrid.Size = new System.Drawing.Size(304, 239);
            this.fPropertyGrid.TabIndex = 1;
            this.fPropertyGrid.ToolbarVisible = false;
            //
            // fGrid
            //
            this.fGrid.BorderStyle = EvteRio.Windows.iGridLib.iGBorderStyle.Flat;
            iGColPattern1.CellStyle = this.fCellStyle;
            iGColPattern1.ColHdrStyle = this.fColHdrStyle;
            iGColPattern1.DefaultCellValue = "Cell";
            iGColPattern1.Text = "ColHdr";
            iGColPattern1.Width = 50;
            iGColPattern2.CellStyle = this.fCellStyle;
            iGColPattern2.ColHdrStyle = this.fColHdrStyle;
            iGColPattern2.DefaultCellValue = "Cell";
            iGColPattern2.Text = "ColHdr";
            iGColPattern2.Width = 50;
            iGColPattern3.CellStyle = this.fCellStyle;
            iGColPattern3.ColHdrStyle = this.fColHdrStyle;
            iGColPattern3.DefaultCellValue = "Cell";
            iGColPattern3.Text = "ColHdr";
            iGColPattern3.Width = 50;
            iGColPattern4.CellStyle = this.fCellStyle;
            iGColPattern4.ColHdrStyle = this.fColHdrStyle;
            iGColPattern4.DefaultCellValue = "Cell";
            iGColPattern4.Text = "ColHdr";
            iGColPattern4.Width = 50;
            iGColPattern5.CellStyle = this.fCellStyle;
            iGColPattern5.ColHdrStyle = this.fColHdrStyle;
            iGColPattern5.DefaultCellValue = "Cell";
            iGColPattern5.Text = "ColHdr";
            iGColPattern5.Width = 50;
            iGColPattern6.CellStyle = this.fCellStyle;
            iGColPattern6.ColHdrStyle = this.fColHdrStyle;
            iGColPattern6.DefaultCellValue = "Cell";
            iGColPattern6.Text = "ColHdr";
            iGColPattern6.Width = 50;
            this.fGrid.Cols.AddRange(new EvteRio.Windows.iGridLib.iGColPattern[] {
            iGColPattern1,
            iGColPattern2,
            iGColPattern3,
            iGColPattern4,
            iGColPattern5,
            iGColPattern6});
            this.fGrid.DefaultCol.DefaultCellValue = "Cell";
            this.fGrid.DefaultCol.Text = "ColHdr";
            this.fGrid.DefaultCol.Width = 50;
            this.fGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fGrid.Header.Height = 21;
            this.fGrid.HScrollBar.HeightOverride = null;
            this.fGrid.HScrollBar.Visibility = EvteRio.Windows.iGridLib.iGScrollBarVisibility.Show;
            this.fGrid.HScrollBar.WidthOverride = null;
            this.fGrid.Location = new System.Drawing.Point(8, 8);
            this.fGrid.Name = "fGrid";
            this.fGrid.ReadOnly = true;
            iGRowPattern1.Height = 50;
            iGRowPattern2.Height = 50;
            iGRowPattern3.Height = 50;
            iGRowPattern4.Height = 50;
            iGRowPattern5.Height = 50;
            iGRowPattern6.Height = 50;
            iGCellPattern2.Value = "Cell";
            iGCellPattern3.Value = "Cell";
            iGCellPattern4.Value = "Cell";
            iGCellPattern5.Value = "Cell";
            iGCellPattern6.Value = "Cell";
            iGCellPattern7.Value = "Cell";
            iGCellPattern9.Value = "Cell";
            iGCellPattern10.Value = "Cell";
            iGCellPattern11.Value = "Cell";
            iGCellPattern12.Value = "Cell";
            iGCellPattern13.Value = "Cell";
            iGCellPattern14.Value = "Cell";
            iGCellPattern16.Value = "Cell";
            iGCellPattern17.Value = "Cell";
            iGCellPattern18.Value = "Cell";
            iGCellPattern19.Value = "Cell";
            iGCellPattern20.Value = "Cell";
            iGCellPattern21.Value = "Cell";
            iGCellPattern23.Value = "Cell";
            iGCellPattern24.Value = "Cell";
            iGCellPattern25.Value = "Cell";
            iGCellPattern26.Value = "Cell";
            iGCellPattern27.Value = "Cell";
            iGCellPattern28.Value = "Cell";
            iGCellPattern30.Value = "Cell";
            iGCellPattern31.Value = "Cell";
            iGCellPattern32.Value = "Cell";
            iGCellPattern33.Value = "Cell";
            iGCellPattern34.Value = "Cell";
            iGCellPattern35.Value = "Cell";
            iGCellPattern37.Value = "Cell";
            iGCellPattern38.Value = "Cell";
            iGCellPattern39.Value = "Cell";
            iGCellPattern40.Value = "Cell";
            iGCellPattern41.Value = "Cell";
            iGCellPattern42.Value = "Cell";
            this.fGrid.Rows.AddRange(new EvteRio.Windows.iGridLib.iGRowPattern[] {
            iGRowPattern1,
            iGRowPattern2,
            iGRowPattern3,
            iGRowPattern4,
            iGRowPattern5,
            iGRowPattern6}, new EvteRio.Windows.iGridLib.iGCellPattern[] {
            iGCellPattern1,
            iGCellPattern2,
            iGCellPattern3,
            iGCellPattern4,
            iGCellPattern5,
            iGCellPattern6,
            iGCellPattern7,
            iGCellPattern8,
            iGCellPattern9,
            iGCellPattern10,
            iGCellPattern11,
            iGCellPattern12,
            iGCellPattern13,
            iGCellPattern14,
            iGCellPattern15,
            iGCellPattern16,
            iGCellPattern17,
            iGCellPattern18,
            iGCellPattern19,
            iGCellPattern20,
            iGCellPattern21,
            iGCellPattern22,
            iGCellPattern23,
            iGCellPattern24,
            iGCellPattern25,
            iGCellPattern26,
            iGCellPattern27,
            iGCellPattern28,
            iGCellPattern29,
            iGCellPattern30,
            iGCellPattern31,
            iGCellPattern32,
            iGCellPattern33,
            iGCellPattern34,
            iGCellPattern35,
            iGCellPattern36,
            iGCellPattern37,
            iGCellPattern38,
            iGCellPattern39,
            iGCellPattern40,
            iGCellPattern41,
            iGCellPattern42});
            this.fGrid.ScrollBarSettings.ImageList = this.fImageList;
            this.fGrid.Size = new System.Drawing.Size(264, 261);
            this.fGrid.TabIndex = 0;
            this.fGrid.VScrollBar.CustomButtons.AddRange(new EvteRio.Windows.iGridLib.iGScrollBarCustomButton[] {
			new EvteRio.Windows.iGridLib.iGScrollBarCustomButton(EvteRio.Windows.iGridLib.iGScrollBarCustomButtonAlign.Near, EvteRio.Windows.iGridLib.iGActions.GoFirstRow, -1, @"Go First Row", true, null),
			new EvteRio.Windows.iGridLib.iGScrollBarCustomButton(EvteRio.Windows.iGridLib.iGScrollBarCustomButtonAlign.Far, EvteRio.Windows.iGridLib.iGActions.GoLastRow, -1, @"Go Last Row", true, null),
			new EvteRio.Windows.iGridLib.iGScrollBarCustomButton(EvteRio.Windows.iGridLib.iGScrollBarCustomButtonAlign.Far, EvteRio.Windows.iGridLib.iGActions.Custom, 0, @"About", true, null)});
            this.fGrid.VScrollBar.HeightOverride = null;
            this.fGrid.VScrollBar.Visibility = EvteRio.Windows.iGridLib.iGScrollBarVisibility.Auto;
            this.fGrid.VScrollBar.WidthOverride = null;
            this.fGrid.VScrollBarCustomButtonClick += new EvteRio.Windows.iGridLib.iGScrollBarCustomButtonClickEventHandler(this.fGrid_VScrollBarCustomButtonClick);
            this.fGrid.SizeChanged += new System.EventHandler(this.fGrid_SizeChanged);
            //
            // fPanelGrid
            //
            this.fPanelGrid.Controls.Add(this.fGrid);
            this.fPanelGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fPanelGrid.Location = new System.Drawing.Point(0, 0);
            this.fPanelGrid.Name = "fPanelGrid";
            this.fPanelGrid.Padding = new System.Windows.Forms.Padding(8);
            this.fPanelGrid.Size = new System.Drawing.Size(280, 277);
            this.fPanelGrid.TabIndex = 2;
            //
            // FormScrollBarModes
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(600, 277);
            this.Controls.Add(this.fPanelGrid);
            this.Controls.Add(this.fPanelScrollBarProperties);
            this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.Name = "FormScrollBarModes";
            this.Text = "Scroll Bar Look and Visibility";
            this.Load += new System.EventHandler(this.FormScrollBarModes_Load);
            this.fPanelScrollBarProperties.ResumeLayout(false);
            this.fPanelScrollBarProperties.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fGrid)).EndInit();
            this.fPanelGrid.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
