namespace iGridDemo
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;
	using System.Drawing.Drawing2D;
	using EvteRio.Windows.iGridLib;

	//
	// This program demonstrates row header drawing and how to change the row and row header resizing behavior.
	//
	// It shows how to:
	//      - Change the color of the row header dynamically depending on the current row.
	//      - Draw row headers with a custom background.
	//      - Draw any content on the row header (in this case a custom check box).
	//      - Change the row resize mode to allow resizing the row by clicking on any column (instead of only on the
	//        row header).
	//      - Change resize parameters for individual rows (row minimal and maximal height and whether a given row is
	//        allowed to resize).
	//
	public partial class FormRowHeader : Form
	{
		private const string cMinMax = "MinMax";						 // row tag for showing how a row can/cannot be resized
		private const string cDynamicBackColor = "DynamicBackColor";	 // row tag for showing the dynamic header background color
		private const string cCustomBackground = "CustomBackground";	 // row tag for the custom background
		private const string cCustomForeground = "CustomForeground";	 // row tag for the custom foreground

		private const string cProhibitResize = "ProhibitResize";		 // row tag for showing how a row can/cannot be resized

		public FormRowHeader()
		{
			InitializeComponent();
		}

			#region Initializing

		private void FormRowHeader_Load(object sender, EventArgs e)
		{
			// EndUpdate sits in finally so the grid is not left suspended if building the rows
			// throws.
			fGrid.BeginUpdate();
			try
			{
				fGrid.ReadOnly = true;
				// The header must be visible or none of the row-header events below have anything
				// to draw.
				fGrid.RowHeader.Visible = true;

				// add a column and display some text on each row
				iGCol lCol = fGrid.Cols.Add();

				// allow multiline text
				lCol.CellStyle.TextFormatFlags = iGStringFormatFlags.LineBreak;

				// highlight the cells
				lCol.CellStyle.BackColor = SystemColors.Info;
				lCol.CellStyle.ForeColor = SystemColors.InfoText;

				// set a corresponding width
				lCol.Width = fGrid.ClientSize.Width - fGrid.RowHeader.Width - 20;

				// add some rows
				iGRow lRow = fGrid.Rows.Add();
				lRow.Cells[0].Value = "Double click the bottom edge of this row's header to fit its height to its contents.";
				// This row gets a fixed height instead of AutoHeight, so double-clicking its
				// header visibly changes it.
				lRow.Height = 50;

				// add a row with a custom min and max height
				lRow = fGrid.Rows.Add();
				lRow.Cells[0].Value = "The minimal and maximal heights of this row are 10 and 100 pixels respectively. Try to resize it (drag its header edge).";
				lRow.Tag = cMinMax;
				// set the row height to fit it's content
				lRow.AutoHeight();

				// add a row that cannot be resized by mouse
				lRow = fGrid.Rows.Add();
				lRow.Cells[0].Value = "Resizing of this row is prohibited.";
				lRow.Cells[0].ForeColor = Color.Red;
				lRow.Tag = cProhibitResize;
				// set the row height to fit it's content
				lRow.AutoHeight();

				// add a row with a dynamic background
				lRow = fGrid.Rows.Add();
				lRow.Cells[0].Value = "The background color of this row's header is specified dynamically in" +
				              	" the RowHdrDynamicBackColor event.";
				lRow.Tag = cDynamicBackColor;
				// set the row height to fit it's content
				lRow.AutoHeight();

				// add a row with a custom drawing background
				lRow = fGrid.Rows.Add();
				lRow.Cells[0].Value = "This row's header has a custom background. It is drawn in the" +
				              	" CustomDrawRowHdrBackground event.";
				lRow.Tag = cCustomBackground;
				// set the row height to fit it's content
				lRow.AutoHeight();

				// add a row with a custom drawing foreground
				lRow = fGrid.Rows.Add();
				lRow.Cells[0].Value = "This row's header has a custom image. It is drawn in the" +
				              	" CustomDrawRowHdrForeground event.";
				lRow.Tag = cCustomForeground;
				// set the row height to fit it's content
				lRow.AutoHeight();
			}
			finally
			{
				fGrid.EndUpdate();
			}
		}

			#endregion

			#region Events

		// fGrid.RequestRowResize event
		private void fGrid_RequestRowResize(System.Object sender, iGRequestRowResizeEventArgs e)
		{
			// Tag is typed as object, so == compares references, not text. A match relies on Tag
			// holding the same constant instance assigned in the Load handler; an equal string
			// built at runtime would not match. The same applies to the other Tag checks.
			if (fGrid.Rows[e.RowIndex].Tag == cMinMax)
			{
				// override the default behavior and set a custom min and max height for this row 
				e.MinHeight = 10;
				e.MaxHeight = 100;
			}
			else if (fGrid.Rows[e.RowIndex].Tag == cProhibitResize)
			{
				// override the default behavior and prohibit resizing of this row by mouse
				e.AllowResizing = false;
			}
		}


		// fGrid.RowHdrDynamicBackColor event
		private void fGrid_RowHdrDynamicBackColor(System.Object sender, iGRowHdrDynamicColorEventArgs e)
		{
			if (fGrid.Rows[e.RowIndex].Tag == cDynamicBackColor)
			{
				// Rows left untouched here keep the header color set by the render style.
				e.Color = Color.SkyBlue;
			}
		}


		// fGrid.CustomDrawRowHdrBackground event
		private void fGrid_CustomDrawRowHdrBackground(System.Object sender, iGCustomDrawRowHdrBackgroundEventArgs e)
		{
			if (fGrid.Rows[e.RowIndex].Tag == cCustomBackground)
			{
				Color lBackColor;
				// Selected rows use the highlight color as the hatch background so the selection
				// stays visible.
				if (e.Selected)
					lBackColor = SystemColors.Highlight;
				else
					lBackColor = Color.PeachPuff;

				// hatched background
				using (HatchBrush lBrush =
					new HatchBrush(HatchStyle.Vertical, Color.RosyBrown, lBackColor))
				{
					e.Graphics.FillRectangle(lBrush, e.Bounds);
				}

				// Without this the grid paints its own background over the hatch.
				e.DoDefault = false;
			}
		}


		// fGrid.CustomDrawRowHdrForeground event
		private void fGrid_CustomDrawRowHdrForeground(System.Object sender, iGCustomDrawRowHdrForegroundEventArgs e)
		{
			if (fGrid.Rows[e.RowIndex].Tag == cCustomForeground)
			{
				// CurRow can be null when no row is current, and then every tagged row shows the
				// unchecked glyph.
				if (fGrid.CurRow != null && fGrid.CurRow.Index == e.RowIndex)
				{
					fGrid.DrawRowHdrGlyph(e.Graphics, iGRowHdrGlyph.CheckedOne, e.GlyphAreaBounds.X, e.GlyphAreaBounds.Y, e.GlyphAreaBounds.Width, e.GlyphAreaBounds.Height);
				}
				else
				{
					fGrid.DrawRowHdrGlyph(e.Graphics, iGRowHdrGlyph.CheckedZero, e.GlyphAreaBounds.X, e.GlyphAreaBounds.Y, e.GlyphAreaBounds.Width, e.GlyphAreaBounds.Height);
				}
				// Keeps the grid from drawing its default header content over the glyph.
				e.DoDefault = false;
			}
		}

		#endregion

		private void fCheckBoxImmediateRowResizing_CheckedChanged(object sender, EventArgs e)
		{
			// set the ImmediateRowResizing mode
			fGrid.ImmediateRowResizing = fCheckBoxImmediateRowResizing.Checked;
		}


		/// <summary>
		/// Runs twice per switch for the same reason, and ends on the same style both times.
		/// </summary>
		private void fRadioButtonAppearance_CheckedChanged(object sender, EventArgs e)
		{
			if (fRadioButtonDefault.Checked)
			{
				fGrid.RenderStyle = EvteRio.Windows.iGridLib.iGRenderStyle.Default;
			}
			else if (fRadioButton3D.Checked)
			{
				fGrid.RenderStyle = EvteRio.Windows.iGridLib.iGRenderStyle.Style3D;
			}
			else if (fRadioButtonFlat.Checked)
			{
				fGrid.RenderStyle = EvteRio.Windows.iGridLib.iGRenderStyle.Flat;
			}
		}

		/// <summary>
		/// Both radio buttons raise CheckedChanged, the one being cleared and the one being set.
		/// Reading every button's state instead of the sender gives the same result on either call.
		/// </summary>
		private void fRadioButtonRowResizeArea_CheckedChanged(object sender, EventArgs e)
		{
			if (fRadioButtonNotAllowed.Checked)
			{
				fGrid.RowResizeMode = EvteRio.Windows.iGridLib.iGRowResizeMode.NotAllowed;
			}
			else if (fRadioButtonRowHeader.Checked)
			{
				fGrid.RowResizeMode = EvteRio.Windows.iGridLib.iGRowResizeMode.RowHeader;
			}
			else if (fRadioButtonRowHeaderAndAllCols.Checked)
			{
				fGrid.RowResizeMode = EvteRio.Windows.iGridLib.iGRowResizeMode.RowHeaderAndAllCols;
			}
		}
	}
}
