/*
 * Demonstrates printing an iGrid. On load it builds four styled columns and 100 rows. The buttons
 * then print, preview, and open the print and page setup dialogs through the designer's print
 * manager, which is bound to fGrid. The radio buttons switch that manager between screen and plain
 * styles through AdjustPrintingStyle. The custom preview builds its own manager with fixed
 * colours, headers and footers, so it ignores the selected style.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using EvteRio.Windows.iGridLib;
using EvteRio.Windows.iGridLib.Printing;

namespace iGridDemo
{
	public partial class FormPrintingBasics : Form
	{
        public FormPrintingBasics()
		{
			InitializeComponent();
		}

        private void FormPrintingBasics_Load(object sender, EventArgs e)
		{
			// EndUpdate sits in finally so the grid leaves update mode even if column setup
			// throws.
			fGrid.BeginUpdate();
			try
			{
				iGCol col = fGrid.Cols.Add("Text");
				col.ImageIndex = 10;
				col.CellStyle.BackColor = Color.LightBlue;
				col.CellStyle.ImageAlign = iGContentAlignment.MiddleLeft;
				col.CellStyle.TextAlign = iGContentAlignment.MiddleLeft;
				col.DefaultCellValue = "Text Cell";
				col.DefaultCellImageIndex = 11;

				col = fGrid.Cols.Add("Combo");
				col.ImageIndex = 10;
				col.CellStyle.DropDownControl = fDropDownList;
				col.CellStyle.TypeFlags = iGCellTypeFlags.FreeText;
				col.CellStyle.BackColor = Color.LightYellow;
				col.CellStyle.ImageAlign = iGContentAlignment.MiddleLeft;
				col.CellStyle.TextAlign = iGContentAlignment.MiddleLeft;
				// Combo defaults come from the first drop-down item, so new cells show Value1 with
				// its image index 0.
				col.DefaultCellValue = fDropDownList.Items[0].Value;
				col.DefaultCellImageIndex = fDropDownList.Items[0].ImageIndex;

				col = fGrid.Cols.Add("Check");
				col.ImageIndex = 10;
				col.CellStyle.Type = iGCellType.Check;
				col.CellStyle.BackColor = Color.LightGreen;
				col.CellStyle.ImageAlign = iGContentAlignment.MiddleCenter;
				col.DefaultCellValue = true;

				col = fGrid.Cols.Add("Ellipsis");
				col.ImageIndex = 10;
				col.CellStyle.BackColor = Color.LightCoral;
				col.CellStyle.ImageAlign = iGContentAlignment.MiddleLeft;
				col.CellStyle.TextAlign = iGContentAlignment.MiddleLeft;
				col.CellStyle.TypeFlags = iGCellTypeFlags.Ellipsis;
				col.DefaultCellValue = "Ellipsis Cell";
				col.DefaultCellImageIndex = 8;
				
				// Row height is measured after all four columns exist and is set before the 100
				// rows are added.
				fGrid.DefaultRow.Height = fGrid.GetPreferredRowHeight(true, true);


				fGrid.Rows.AddRange(100);

				fGrid.Cols.AutoWidth();
			}
			finally
			{
				fGrid.EndUpdate();
			}


			// Syncs the manager with the radio button the designer checks at start, which is
			// Screen.
			AdjustPrintingStyle();
            DemoTools.ShowPrintInfoIfNeeded();

			// Check printers
			if (System.Drawing.Printing.PrinterSettings.InstalledPrinters.Count == 0)
			{
				MessageBox.Show("No printers installed.\r\nTo see how this example works, you should install a printer first.", Text, MessageBoxButtons.OK, MessageBoxIcon.Stop);
			}
		}

		private void fButtonPrint_Click(object sender, EventArgs e)
		{
			fPrintManager.Print();
		}

		private void fButtonPrintPreview_Click(object sender, EventArgs e)
		{
			fPrintManager.PrintPreview();
		}

		private void fButtonPrintSettings_Click(object sender, EventArgs e)
		{
			PrintDialog dlg = new PrintDialog();
			// Binding the dialog to the manager's document means choices such as the page range
			// are stored on that document.
			dlg.Document = fPrintManager.Document;
			dlg.AllowSomePages = true;
			dlg.ShowDialog();
		}

		private void fButtonPageSetup_Click(object sender, EventArgs e)
		{
			// Loops until the margins fit or the user accepts them. Yes keeps the new margins, No
			// reopens Page Setup, and Cancel restores the margins read before this pass. A
			// cancelled dialog, or margins inside the printable area, ends the loop at once.
			while (true)
			{
				Margins oldMargins = fPrintManager.Document.DefaultPageSettings.Margins;
				if (fPrintManager.PageSetup() == DialogResult.OK &&
                    !fPrintManager.IsDocInPrintableArea)
				{
					DialogResult res = MessageBox.Show(this, @"The page margins are out of the printable area. Continue anyway?", Text,
						MessageBoxButtons.YesNoCancel, MessageBoxIcon.Exclamation);
					if(res != DialogResult.Yes)
					{
						if(res == DialogResult.Cancel)
						{
							fPrintManager.Document.DefaultPageSettings.Margins = oldMargins;
							break;
						}
						continue;
					}
				}
				break;
			}
		}

		private void fRadioButtonPrintingStyle_CheckedChanged(object sender, EventArgs e)
		{
			// Both radio buttons share this handler, so switching fires it once for each button;
			// the second call sets the same style again.
			AdjustPrintingStyle();
		}

		private void AdjustPrintingStyle()
		{
			if (fRadioButtonScreen.Checked)
				fPrintManager.PrintingStyle = iGPrintingStyle.ScreenView;
			else
				fPrintManager.PrintingStyle = iGPrintingStyle.PlainView;
		}

		private void fButtonCustomPreview_Click(object sender, EventArgs e)
		{
			// Demonstrate setting preferences programatically

			iGPrintManager mgr = new iGPrintManager();
			// This is a fresh manager, not fPrintManager, so the form's printing style and page
			// settings do not apply here.
			mgr.PrintCellControls = iGPrintCellControls.ComboButton | iGPrintCellControls.EllipsisButton;
			mgr.PrintingOptions = iGPrintingOptions.SystemElemControls;
			mgr.GridLineColor = Color.Blue;
			mgr.OutlineColor = Color.Blue;
			mgr.DocumentHeader.MiddleSection.Text = "iGrid.NET Print Preview Demo";
			mgr.DocumentHeader.MiddleSection.Font = new Font("Arial", 18);
			mgr.DocumentFooter.LeftSection.Text = "Printed by 10Tec PrintManager";
			mgr.DocumentFooter.LeftSection.Font = new Font("Times New Roman", 12);
			mgr.PageHeader.MiddleSection.Text = "- 10Tec PrintManager Output -";
			mgr.PageHeader.MiddleSection.Font = new Font("Times New Roman", 10);
			mgr.PageFooter.MiddleSection.Text = "- Page %[PageNumber] of %[PageCount] -";
			mgr.PageFooter.MiddleSection.Font = new Font("Times New Roman", 10);
			mgr.PrintPreview(fGrid);
		}
	}
}
