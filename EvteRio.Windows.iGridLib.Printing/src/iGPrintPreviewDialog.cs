/*
 * A print preview window wraps an iGPrintPreviewControl and adds a toolbar for printing, the print
 * and page-setup dialogs, zoom, multi-page layout and page navigation. The document is not
 * attached in the constructor. The first paint of the preview control with no document starts a 1
 * ms timer, and its tick hooks PrintPage and EndPrint, attaches the document and redraws.
 * PrintPage counts the rendered pages, and EndPrint shows the total, goes to page 1 and unhooks
 * both handlers. The zoom level is stored only as the checked item of fContextMenuStripZoom, and a
 * confirmed page setup detaches the document so the same attach-and-count cycle runs again.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Printing;

namespace EvteRio.Windows.iGridLib.Printing
{
	internal class iGPrintPreviewDialog : Form
	{
		/// <summary>
		/// Document shared by the preview, the Print button and the print and page-setup dialogs.
		/// </summary>
		PrintDocument fDocument = null;
		/// <summary>
		/// One-shot timer that defers opening the Print dialog. It is started by the toolbar
		/// button, stopped on its first tick and disposed when the form closes.
		/// </summary>
		Timer fTimerShowPrintDialog = new Timer();
		/// <summary>
		/// Callback that returns the page count passed to iGPrintManager.SetupPrintRanges after a
		/// confirmed page setup.
		/// </summary>
		CalcPageCountDelegate fCalcPageCount = null;

		/// <summary>
		/// document, calcPageCount and printPreviewSettings are checked for null. uiStrings is used
		/// at once for every caption and tooltip. InitializeComponent must run before the settings
		/// are applied, because the zoom menu items and toolbar buttons are created there.
		/// </summary>
		public iGPrintPreviewDialog(PrintDocument document, CalcPageCountDelegate calcPageCount, iGPrintPreviewSettings printPreviewSettings, iGUIStrings uiStrings)
		{
			if (document == null)
				throw new ArgumentNullException("document");
			if (calcPageCount == null)
				throw new ArgumentNullException("calcPageCount");
			if (printPreviewSettings == null)
				throw new ArgumentNullException("printPreviewSettings");
			fDocument = document;
			fCalcPageCount = calcPageCount;
			fUIStrings = uiStrings;

			// An interval of 1 ms makes the tick fire almost as soon as the message loop is idle
			// again.
			fTimerShowPrintDialog.Interval = 1;
			fTimerShowPrintDialog.Tick += fTimerShowPrintDialog_Tick;

			InitializeComponent();

			// Loads the icon embedded under this type's namespace with the given resource name.
			this.Icon = new System.Drawing.Icon(this.GetType(), "Resources.PrintPreviewIcon.ico");

			// Apply the print preview settings.
			WindowState = printPreviewSettings.WindowState;

			// A Zoom value with no matching case leaves every menu item unchecked. The next call
			// then sets no zoom, and the checked index of -1 leaves both zoom buttons enabled.
			switch (printPreviewSettings.Zoom)
			{
				case iGPrintPreviewZoom.Auto:
					fToolStripMenuItemZoomAuto.Checked = true;
					break;
				case iGPrintPreviewZoom.Percent500:
					fToolStripMenuItemZoom500.Checked = true;
					break;
				case iGPrintPreviewZoom.Percent200:
					fToolStripMenuItemZoom200.Checked = true;
					break;
				case iGPrintPreviewZoom.Percent150:
					fToolStripMenuItemZoom150.Checked = true;
					break;
				case iGPrintPreviewZoom.Percent100:
					fToolStripMenuItemZoom100.Checked = true;
					break;
				case iGPrintPreviewZoom.Percent75:
					fToolStripMenuItemZoom75.Checked = true;
					break;
				case iGPrintPreviewZoom.Percent50:
					fToolStripMenuItemZoom50.Checked = true;
					break;
				case iGPrintPreviewZoom.Percent25:
					fToolStripMenuItemZoom25.Checked = true;
					break;
			}

			// Pushes the checked item into the control and then enables the zoom buttons for that
			// position. The order holds for every zoom change in this class.
			AdjustZoomBySelectedMenuItem();
			AdjustZoomInOutButtons();

			// Set the localized strings for the UI components.
			iGUIStringsPrintPreview uiStringsPP = fUIStrings.PrintPreview;

			Text = uiStringsPP.Caption;
			fToolStripButtonPrint.ToolTipText = uiStringsPP.PrintButtonTip;
			fToolStripButtonPrintDialog.ToolTipText = uiStringsPP.PrintDialogButtonTip;
			fToolStripButtonPageSetup.ToolTipText = uiStringsPP.PageSetupButtonTip;
			fToolStripButtonZoomIn.ToolTipText = uiStringsPP.ZoomInButtonTip;
			fToolStripButtonZoomOut.ToolTipText = uiStringsPP.ZoomOutButtonTip;
			fToolStripDropDownButtonZoom.ToolTipText = uiStringsPP.ZoomDropDownButtonTip;
			fToolStripMenuItemZoomAuto.Text = uiStringsPP.ZoomAutoMenuItemText;
			fToolStripButtonViewPages1.ToolTipText = uiStringsPP.ViewPages1ButtonTip;
			fToolStripButtonViewPages2.ToolTipText = uiStringsPP.ViewPages2ButtonTip;
			fToolStripButtonViewPages3.ToolTipText = uiStringsPP.ViewPages3ButtonTip;
			fToolStripButtonViewPages4.ToolTipText = uiStringsPP.ViewPages4ButtonTip;
			fToolStripButtonViewPages6.ToolTipText = uiStringsPP.ViewPages6ButtonTip;
			fToolStripButtonPageFirst.ToolTipText = uiStringsPP.FirstPageButtonTip;
			fToolStripButtonPagePrevious.ToolTipText = uiStringsPP.PreviousPageButtonTip;
			fToolStripLabelPage.Text = uiStringsPP.PageLabelText;
			fToolStripTextBoxCurrentPage.ToolTipText = uiStringsPP.CurrentPageTextBoxTip;
			fToolStripLabelOfPages.Text = uiStringsPP.OfPagesLabelText;
			fToolStripButtonPageNext.ToolTipText = uiStringsPP.NextPageButtonTip;
			fToolStripButtonPageLast.ToolTipText = uiStringsPP.LastPageButtonTip;

			// Set the renderers to have tool strips with boxes around buttons on mouse over.
			fToolStrip.Renderer = new ToolStripRenderer();

			FormClosed += new FormClosedEventHandler(iGPrintPreviewDialog_FormClosed);
		}

		/// <summary>
		/// fTimerShowPrintDialog is not added to components, so it is released here instead of in
		/// Dispose.
		/// </summary>
		void iGPrintPreviewDialog_FormClosed(object sender, FormClosedEventArgs e)
		{
			fTimerShowPrintDialog.Dispose();
		}

		#region Private Methods

		/// <summary>
		/// Tick of a temporary timer created by the Paint handler. Several paints before the first
		/// tick can create several timers. The Document == null check lets only the first tick
		/// attach and hook the document, and every timer disposes itself on its first tick.
		/// </summary>
		private void myTimer_Tick(object sender, EventArgs e)
		{
			if (fPrintPreviewControl.Document == null)
			{
				// Count the printed pages on the print preview page.
				fPrintedPageCount = 0;
				// Both handlers are removed again in fDocument_EndPrint, so each attach cycle
				// holds one subscription and the page count is not doubled.
				fDocument.PrintPage += new PrintPageEventHandler(fDocument_PrintPage);
				fDocument.EndPrint += new PrintEventHandler(fDocument_EndPrint);

				// Assign the document to the print preview control.
				fPrintPreviewControl.Document = fDocument;

				// Redraw the control.
				fPrintPreviewControl.InvalidatePreview();
			}

			(sender as Timer).Dispose();
		}

		/// <summary>
		/// While no document is attached, each paint schedules the attach on a timer, so the attach
		/// happens outside this paint handler.
		/// </summary>
		private void fPrintPreviewControl_Paint(object sender, PaintEventArgs e)
		{
			if (fPrintPreviewControl.Document == null)
			{
				Timer myTimer = new Timer();
				myTimer.Interval = 1;
				myTimer.Tick += new EventHandler(myTimer_Tick);
				myTimer.Start();
			}
		}

		/// <summary>
		/// Runs once per page the preview renders. The result is read only in EndPrint.
		/// </summary>
		private void fDocument_PrintPage(object sender, PrintPageEventArgs e)
		{
			fPrintedPageCount++;
		}

		/// <summary>
		/// Fired when the preview has rendered every page, so fPrintedPageCount is final here.
		/// </summary>
		private void fDocument_EndPrint(object sender, PrintEventArgs e)
		{
			// For example, 12 rendered pages give the label text plus " 12".
			fToolStripLabelOfPages.Text = fUIStrings.PrintPreview.OfPagesLabelText + " " + fPrintedPageCount.ToString();

			NavigateToPage(1);

			// Unhooking here means later renders and real printing of the same document do not
			// change the count until the next attach.
			fDocument.EndPrint -= fDocument_EndPrint;
			fDocument.PrintPage -= fDocument_PrintPage;
		}

		/// <summary>
		/// Enter clamps the typed number to 1..fPrintedPageCount and navigates there. Any other key
		/// except a digit or backspace is swallowed by setting Handled.
		/// </summary>
		private void fToolStripTextBoxCurrentPage_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar == '\r') // "Return" was pressed.
			{
				int pageToGo;
				// Empty text on Enter goes to the first page.
				if (String.IsNullOrEmpty(fToolStripTextBoxCurrentPage.Text))
					pageToGo = 1;
				else
				{
					// With 5 pages, typing 9 gives 5 and typing 0 gives 1.
					pageToGo = CurrentPageNo();
					if (pageToGo < 1)
						pageToGo = 1;
					else if (pageToGo > fPrintedPageCount)
						pageToGo = fPrintedPageCount;
				}
				NavigateToPage(pageToGo);
			}
			else
				e.Handled = !(Char.IsDigit(e.KeyChar) || e.KeyChar == '\b');
		}

		/// <summary>
		/// First and Previous are disabled on page 1, and Next and Last on the last counted page.
		/// The Previous and Next handlers depend on this, because they do not clamp.
		/// </summary>
		private void AdjustPageNavigationButtons()
		{
			int currentPage = CurrentPageNo();
			fToolStripButtonPageFirst.Enabled = fToolStripButtonPagePrevious.Enabled = (currentPage != 1);
			fToolStripButtonPageLast.Enabled = fToolStripButtonPageNext.Enabled = (currentPage != fPrintedPageCount);
		}

		/// <summary>
		/// pageToGo is one-based.
		/// </summary>
		private void NavigateToPage(int pageToGo)
		{
			// The text must be set before AdjustPageNavigationButtons, which reads the page back
			// through CurrentPageNo.
			fToolStripTextBoxCurrentPage.Text = pageToGo.ToString();
			AdjustPageNavigationButtons();
			// Set the zero-based page number for the pages to show in the print preview control.
			fPrintPreviewControl.StartPage = pageToGo - 1;
		}

		/// <summary>
		/// Returns the one-based number in the text box. If it does not parse, for example a digit
		/// string beyond Int32 range, it falls back to the control's zero-based StartPage plus 1.
		/// </summary>
		private int CurrentPageNo()
		{
			int pageNo;
			if (!Int32.TryParse(fToolStripTextBoxCurrentPage.Text, out pageNo))
				pageNo = fPrintPreviewControl.StartPage + 1;
			return pageNo;
		}

		/// <summary>
		/// Shared Click handler of every zoom menu item. Only the clicked item stays checked.
		/// </summary>
		private void fToolStripMenuItemZoom_Click(object sender, EventArgs e)
		{
			UncheckAllZoomMenuItems();
			(sender as ToolStripMenuItem).Checked = true;

			AdjustZoomBySelectedMenuItem();
			AdjustZoomInOutButtons();
		}

		/// <summary>
		/// Menu order is Auto, 500, 200, 150, 100, 75, 50, 25, so zooming out moves one index down
		/// the list. For example, 100% at index 4 becomes 75% at index 5.
		/// </summary>
		private void ZoomOut()
		{
			// Leaving Auto always lands on 100%, whether zooming in or out.
			if (fToolStripMenuItemZoomAuto.Checked)
			{
				UncheckAllZoomMenuItems();
				fToolStripMenuItemZoom100.Checked = true;
			}
			else
			{
				int index = GetCheckedZoomMenuItemIndex();

				// With nothing checked, 100% is checked directly. At the last index, 25%, nothing
				// changes.
				if (index < 0)
					fToolStripMenuItemZoom100.Checked = true;
				else if (index < fContextMenuStripZoom.Items.Count - 1)
				{
					UncheckAllZoomMenuItems();
					(fContextMenuStripZoom.Items[index + 1] as ToolStripMenuItem).Checked = true;
				}
			}

			AdjustZoomBySelectedMenuItem();
			AdjustZoomInOutButtons();
		}

		/// <summary>
		/// Zooming in moves one index up the list, for example from 150% at index 3 to 200% at
		/// index 2. Index 1, 500%, is the upper limit, because index 0 is Auto.
		/// </summary>
		private void ZoomIn()
		{
			if (fToolStripMenuItemZoomAuto.Checked)
			{
				UncheckAllZoomMenuItems();
				fToolStripMenuItemZoom100.Checked = true;
			}
			else
			{
				int index = GetCheckedZoomMenuItemIndex();

				// With nothing checked, 100% is checked. At index 1 nothing changes.
				if (index < 0)
					fToolStripMenuItemZoom100.Checked = true;
				else if (index > 1)
				{
					UncheckAllZoomMenuItems();
					(fContextMenuStripZoom.Items[index - 1] as ToolStripMenuItem).Checked = true;
				}
			}

			AdjustZoomBySelectedMenuItem();
			AdjustZoomInOutButtons();
		}

		/// <summary>
		/// Returns the index of the first checked item, or -1 if none is checked. Every item must
		/// be a ToolStripMenuItem, because the as cast gives null for any other item type.
		/// </summary>
		private int GetCheckedZoomMenuItemIndex()
		{
			for (int i = 0; i < fContextMenuStripZoom.Items.Count; i++)
				if ((fContextMenuStripZoom.Items[i] as ToolStripMenuItem).Checked)
					return i;
			return -1;
		}

		/// <summary>
		/// The foreach casts each item to ToolStripMenuItem, so the menu must hold only menu items.
		/// </summary>
		private void UncheckAllZoomMenuItems()
		{
			foreach (ToolStripMenuItem menuItem in fContextMenuStripZoom.Items)
				menuItem.Checked = false;
		}

		/// <summary>
		/// Maps the checked item to the control. Auto sets AutoZoom, and each percentage item sets
		/// Zoom as a factor, for example 150% gives 1.5. With nothing checked, the control is left
		/// unchanged.
		/// </summary>
		private void AdjustZoomBySelectedMenuItem()
		{
			if (fToolStripMenuItemZoomAuto.Checked)
				fPrintPreviewControl.AutoZoom = true;
			else if (fToolStripMenuItemZoom500.Checked)
				fPrintPreviewControl.Zoom = 5.0;
			else if (fToolStripMenuItemZoom200.Checked)
				fPrintPreviewControl.Zoom = 2.0;
			else if (fToolStripMenuItemZoom150.Checked)
				fPrintPreviewControl.Zoom = 1.5;
			else if (fToolStripMenuItemZoom100.Checked)
				fPrintPreviewControl.Zoom = 1.0;
			else if (fToolStripMenuItemZoom75.Checked)
				fPrintPreviewControl.Zoom = 0.75;
			else if (fToolStripMenuItemZoom50.Checked)
				fPrintPreviewControl.Zoom = 0.5;
			else if (fToolStripMenuItemZoom25.Checked)
				fPrintPreviewControl.Zoom = 0.25;
		}

		/// <summary>
		/// Zoom In is disabled only at index 1, 500%, and Zoom Out only at the last index, 25%. At
		/// Auto, index 0, both stay enabled.
		/// </summary>
		private void AdjustZoomInOutButtons()
		{
			int index = GetCheckedZoomMenuItemIndex();

			fToolStripButtonZoomIn.Enabled = (index != 1);
			fToolStripButtonZoomOut.Enabled = (index != fContextMenuStripZoom.Items.Count - 1);
		}

		private void fPrintPreviewControl_ZoomIn(object sender, EventArgs e)
		{
			ZoomIn();
		}

		private void fPrintPreviewControl_ZoomOut(object sender, EventArgs e)
		{
			ZoomOut();
		}

		/// <summary>
		/// Checks only the toolbar button matching pageCount and lays the pages out in a grid.
		/// </summary>
		private void ViewPages(int pageCount)
		{
			fToolStripButtonViewPages1.Checked = (pageCount == 1);
			fToolStripButtonViewPages2.Checked = (pageCount == 2);
			fToolStripButtonViewPages3.Checked = (pageCount == 3);
			fToolStripButtonViewPages4.Checked = (pageCount == 4);
			fToolStripButtonViewPages6.Checked = (pageCount == 6);

			// 4 pages gives 2 rows of 2, and 6 gives 2 rows of 3. Any other count leaves the rows
			// and columns unchanged and every layout button unchecked.
			switch (pageCount)
			{
				case 1:
					fPrintPreviewControl.Rows = 1;
					fPrintPreviewControl.Columns = 1;
					break;
				case 2:
					fPrintPreviewControl.Rows = 1;
					fPrintPreviewControl.Columns = 2;
					break;
				case 3:
					fPrintPreviewControl.Rows = 1;
					fPrintPreviewControl.Columns = 3;
					break;
				case 4:
					fPrintPreviewControl.Rows = 2;
					fPrintPreviewControl.Columns = 2;
					break;
				case 6:
					fPrintPreviewControl.Rows = 2;
					fPrintPreviewControl.Columns = 3;
					break;
			}
		}

		/// <summary>
		/// Prints the whole document whatever range was chosen earlier, then restores that range.
		/// </summary>
		private void fToolStripButtonPrint_Click(object sender, EventArgs e)
		{
			// Print all of the pages.
			PrintRange oldPrintRange = fDocument.PrinterSettings.PrintRange;
			// The finally block restores the saved range even if Print throws.
			fDocument.PrinterSettings.PrintRange = PrintRange.AllPages;
			try
			{
				iGPrintManager.ResetPreviewController(fDocument);
				fDocument.Print();
			}
			finally
			{
				fDocument.PrinterSettings.PrintRange = oldPrintRange;
			}
		}

		/// <summary>
		/// The dialog is opened from the timer tick after this click handler has returned.
		/// </summary>
		private void fToolStripButtonPrintDialog_Click(object sender, EventArgs e)
		{
			fTimerShowPrintDialog.Start();
		}

		/// <summary>
		/// Stop runs first so the one-shot timer cannot tick again while the modal dialog is open.
		/// </summary>
		private void fTimerShowPrintDialog_Tick(object sender, EventArgs e)
		{
			fTimerShowPrintDialog.Stop();

			PrintDialog dialog = new PrintDialog();
			dialog.Document = fDocument;
			dialog.UseEXDialog = true;
			dialog.AllowSomePages = true;

			// Open the Print dialog.
			if (dialog.ShowDialog() == DialogResult.OK)
			{
				// Print the specified pages with the printer's settings that have been set in the Print dialog.
				iGPrintManager.ResetPreviewController(fDocument);
				fDocument.Print();
			}
		}

		/// <summary>
		/// Repeats the page-setup dialog while the user confirms margins outside the printable area
		/// and picks Retry. Cancel in the warning leaves the handler without touching the preview.
		/// </summary>
		private void fToolStripButtonPageSetup_Click(object sender, EventArgs e)
		{
			DialogResult dialogRes;
			while (true)
			{
				dialogRes = iGPrintManager.PageSetup(fDocument);

				// The printable-area check runs only on OK. A dialog closed another way falls
				// straight through to break.
				if (dialogRes == DialogResult.OK && !iGPrintManager.GetIsDocInPrintableArea(fDocument))
				{
					DialogResult msgBoxRes = MessageBox.Show(this, fUIStrings.Warnings.PageMarginsOutOfPrintableArea,
						fUIStrings.Warnings.Caption, MessageBoxButtons.RetryCancel, MessageBoxIcon.Warning);
					if (msgBoxRes == DialogResult.Retry)
						continue;
					else if (msgBoxRes == DialogResult.Cancel)
						return;
				}
				break;
			}

			// Setting the document to null makes the next paint of the preview control start the
			// timer again. That cycle re-attaches the document and recounts the pages.
			if (dialogRes == DialogResult.OK)
			{
				// On setting the new paper and margins,
				// remove the preview document to recalculate the number of pages.
				fPrintPreviewControl.Document = null;

				// The callback's page count is the input SetupPrintRanges uses to set the
				// document's print ranges.
				int numOfPages = fCalcPageCount();

				// Calculate and apply the page range based on the PrintController's document.
				iGPrintManager.SetupPrintRanges(fDocument, numOfPages);

				// Invalidate the preview area to redraw the preview pages,
				// but do not recalculate the number of preview pages.
				fPrintPreviewControl.Invalidate();
			}
		}

		private void fToolStripButtonZoomOut_Click(object sender, EventArgs e)
		{
			ZoomOut();
		}

		private void fToolStripButtonZoomIn_Click(object sender, EventArgs e)
		{
			ZoomIn();
		}

		private void fToolStripButtonViewPages1_Click(object sender, EventArgs e)
		{
			ViewPages(1);
		}

		private void fToolStripButtonViewPages2_Click(object sender, EventArgs e)
		{
			ViewPages(2);
		}

		private void fToolStripButtonViewPages3_Click(object sender, EventArgs e)
		{
			ViewPages(3);
		}

		private void fToolStripButtonViewPages4_Click(object sender, EventArgs e)
		{
			ViewPages(4);
		}

		private void fToolStripButtonViewPages6_Click(object sender, EventArgs e)
		{
			ViewPages(6);
		}

		private void fToolStripButtonPageFirst_Click(object sender, EventArgs e)
		{
			NavigateToPage(1);
		}

		private void fToolStripButtonPagePrevious_Click(object sender, EventArgs e)
		{
			// No bounds check here. At page 1 the button is already disabled by
			// AdjustPageNavigationButtons.
			NavigateToPage(CurrentPageNo() - 1);
		}

		private void fToolStripButtonPageNext_Click(object sender, EventArgs e)
		{
			NavigateToPage(CurrentPageNo() + 1);
		}

		private void fToolStripButtonPageLast_Click(object sender, EventArgs e)
		{
			NavigateToPage(fPrintedPageCount);
		}

		#endregion Private Methods

		#region Windows Forms Code

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// components owns the image list and the zoom context menu, which are created with it
			// in InitializeComponent.
			if (disposing)
			{
				if (components != null)
					components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(iGPrintPreviewDialog));
			this.fImageList = new System.Windows.Forms.ImageList(this.components);
			this.fToolStrip = new System.Windows.Forms.ToolStrip();
			this.fToolStripButtonPrint = new System.Windows.Forms.ToolStripButton();
			this.fToolStripButtonPrintDialog = new System.Windows.Forms.ToolStripButton();
			this.fToolStripButtonPageSetup = new System.Windows.Forms.ToolStripButton();
			this.fToolStripSeparatorZoom = new System.Windows.Forms.ToolStripSeparator();
			this.fToolStripButtonZoomIn = new System.Windows.Forms.ToolStripButton();
			this.fToolStripButtonZoomOut = new System.Windows.Forms.ToolStripButton();
			this.fToolStripDropDownButtonZoom = new System.Windows.Forms.ToolStripDropDownButton();
			this.fContextMenuStripZoom = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.fToolStripMenuItemZoomAuto = new System.Windows.Forms.ToolStripMenuItem();
			this.fToolStripMenuItemZoom500 = new System.Windows.Forms.ToolStripMenuItem();
			this.fToolStripMenuItemZoom200 = new System.Windows.Forms.ToolStripMenuItem();
			this.fToolStripMenuItemZoom150 = new System.Windows.Forms.ToolStripMenuItem();
			this.fToolStripMenuItemZoom100 = new System.Windows.Forms.ToolStripMenuItem();
			this.fToolStripMenuItemZoom75 = new System.Windows.Forms.ToolStripMenuItem();
			this.fToolStripMenuItemZoom50 = new System.Windows.Forms.ToolStripMenuItem();
			this.fToolStripMenuItemZoom25 = new System.Windows.Forms.ToolStripMenuItem();
			this.fToolStripSeparatorViewPages = new System.Windows.Forms.ToolStripSeparator();
			this.fToolStripButtonViewPages1 = new System.Windows.Forms.ToolStripButton();
			this.fToolStripButtonViewPages2 = new System.Windows.Forms.ToolStripButton();
			this.fToolStripButtonViewPages3 = new System.Windows.Forms.ToolStripButton();
			this.fToolStripButtonViewPages4 = new System.Windows.Forms.ToolStripButton();
			this.fToolStripButtonViewPages6 = new System.Windows.Forms.ToolStripButton();
			this.fToolStripSeparatorNavigation = new System.Windows.Forms.ToolStripSeparator();
			this.fToolStripButtonPageFirst = new System.Windows.Forms.ToolStripButton();
			this.fToolStripButtonPagePrevious = new System.Windows.Forms.ToolStripButton();
			this.fToolStripLabelPage = new System.Windows.Forms.ToolStripLabel();
			this.fToolStripTextBoxCurrentPage = new System.Windows.Forms.ToolStripTextBox();
			this.fToolStripLabelOfPages = new System.Windows.Forms.ToolStripLabel();
			this.fToolStripButtonPageNext = new System.Windows.Forms.ToolStripButton();
			this.fToolStripButtonPageLast = new System.Windows.Forms.ToolStripButton();
			this.fPrintPreviewControl = new EvteRio.Windows.iGridLib.Printing.iGPrintPreviewControl();
			this.fToolStrip.SuspendLayout();
			this.fContextMenuStripZoom.SuspendLayout();
			this.SuspendLayout();
            // 
            // fImageList
            // 
            this.fImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("fImageList.ImageStream")));
            this.fImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.fImageList.Images.SetKeyName(0, "Print");
            this.fImageList.Images.SetKeyName(1, "PrintDialog");
            this.fImageList.Images.SetKeyName(2, "PageSetup");
            this.fImageList.Images.SetKeyName(3, "ZoomOut");
            this.fImageList.Images.SetKeyName(4, "ZoomIn");
            this.fImageList.Images.SetKeyName(5, "Zoom");
            this.fImageList.Images.SetKeyName(6, "ViewPages1");
            this.fImageList.Images.SetKeyName(7, "ViewPages2");
            this.fImageList.Images.SetKeyName(8, "ViewPages3");
            this.fImageList.Images.SetKeyName(9, "ViewPages4");
            this.fImageList.Images.SetKeyName(10, "ViewPages6");
            // 
            // fToolStrip
            // 
            this.fToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.fToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fToolStripButtonPrint,
            this.fToolStripButtonPrintDialog,
            this.fToolStripButtonPageSetup,
            this.fToolStripSeparatorZoom,
            this.fToolStripButtonZoomIn,
            this.fToolStripButtonZoomOut,
            this.fToolStripDropDownButtonZoom,
            this.fToolStripSeparatorViewPages,
            this.fToolStripButtonViewPages1,
            this.fToolStripButtonViewPages2,
            this.fToolStripButtonViewPages3,
            this.fToolStripButtonViewPages4,
            this.fToolStripButtonViewPages6,
            this.fToolStripSeparatorNavigation,
            this.fToolStripButtonPageFirst,
            this.fToolStripButtonPagePrevious,
            this.fToolStripLabelPage,
            this.fToolStripTextBoxCurrentPage,
            this.fToolStripLabelOfPages,
            this.fToolStripButtonPageNext,
            this.fToolStripButtonPageLast});
            this.fToolStrip.Location = new System.Drawing.Point(0, 0);
            this.fToolStrip.Name = "fToolStrip";
            this.fToolStrip.Padding = new System.Windows.Forms.Padding(2, 0, 1, 0);
            this.fToolStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.fToolStrip.Size = new System.Drawing.Size(592, 25);
            this.fToolStrip.TabIndex = 1;
            this.fToolStrip.Text = "toolStrip1";
            // 
            // fToolStripButtonPrint
            // 
            this.fToolStripButtonPrint.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.fToolStripButtonPrint.Image = ((System.Drawing.Image)(resources.GetObject("fToolStripButtonPrint.Image")));
            this.fToolStripButtonPrint.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.fToolStripButtonPrint.Name = "fToolStripButtonPrint";
            this.fToolStripButtonPrint.Size = new System.Drawing.Size(23, 20);
            this.fToolStripButtonPrint.Text = "toolStripButton1";
            this.fToolStripButtonPrint.ToolTipText = "Print";
            this.fToolStripButtonPrint.Click += new System.EventHandler(this.fToolStripButtonPrint_Click);
            // 
            // fToolStripButtonPrintDialog
            // 
            this.fToolStripButtonPrintDialog.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.fToolStripButtonPrintDialog.Image = ((System.Drawing.Image)(resources.GetObject("fToolStripButtonPrintDialog.Image")));
            this.fToolStripButtonPrintDialog.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.fToolStripButtonPrintDialog.Name = "fToolStripButtonPrintDialog";
            this.fToolStripButtonPrintDialog.Size = new System.Drawing.Size(23, 20);
            this.fToolStripButtonPrintDialog.Text = "fToolStripButtonPrintDialog";
            this.fToolStripButtonPrintDialog.ToolTipText = "Print...";
            this.fToolStripButtonPrintDialog.Click += new System.EventHandler(this.fToolStripButtonPrintDialog_Click);
            // 
            // fToolStripButtonPageSetup
            // 
            this.fToolStripButtonPageSetup.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.fToolStripButtonPageSetup.Image = ((System.Drawing.Image)(resources.GetObject("fToolStripButtonPageSetup.Image")));
            this.fToolStripButtonPageSetup.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.fToolStripButtonPageSetup.Name = "fToolStripButtonPageSetup";
            this.fToolStripButtonPageSetup.Size = new System.Drawing.Size(23, 20);
            this.fToolStripButtonPageSetup.Text = "fToolStripButtonPageSetup";
            this.fToolStripButtonPageSetup.ToolTipText = "Page setup...";
            this.fToolStripButtonPageSetup.Click += new System.EventHandler(this.fToolStripButtonPageSetup_Click);
            // 
            // fToolStripSeparatorZoom
            // 
            this.fToolStripSeparatorZoom.Name = "fToolStripSeparatorZoom";
            this.fToolStripSeparatorZoom.Size = new System.Drawing.Size(6, 23);
            // 
            // fToolStripButtonZoomIn
            // 
            this.fToolStripButtonZoomIn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.fToolStripButtonZoomIn.Image = ((System.Drawing.Image)(resources.GetObject("fToolStripButtonZoomIn.Image")));
            this.fToolStripButtonZoomIn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.fToolStripButtonZoomIn.Name = "fToolStripButtonZoomIn";
            this.fToolStripButtonZoomIn.Size = new System.Drawing.Size(23, 20);
            this.fToolStripButtonZoomIn.Text = "Zoom in";
            this.fToolStripButtonZoomIn.Click += new System.EventHandler(this.fToolStripButtonZoomIn_Click);
            // 
            // fToolStripButtonZoomOut
            // 
            this.fToolStripButtonZoomOut.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.fToolStripButtonZoomOut.Image = ((System.Drawing.Image)(resources.GetObject("fToolStripButtonZoomOut.Image")));
            this.fToolStripButtonZoomOut.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.fToolStripButtonZoomOut.Name = "fToolStripButtonZoomOut";
            this.fToolStripButtonZoomOut.Size = new System.Drawing.Size(23, 20);
            this.fToolStripButtonZoomOut.Text = "Zoom out";
            this.fToolStripButtonZoomOut.Click += new System.EventHandler(this.fToolStripButtonZoomOut_Click);
            // 
            // fToolStripDropDownButtonZoom
            // 
            this.fToolStripDropDownButtonZoom.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.fToolStripDropDownButtonZoom.DropDown = this.fContextMenuStripZoom;
            this.fToolStripDropDownButtonZoom.Image = ((System.Drawing.Image)(resources.GetObject("fToolStripDropDownButtonZoom.Image")));
            this.fToolStripDropDownButtonZoom.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.fToolStripDropDownButtonZoom.Name = "fToolStripDropDownButtonZoom";
            this.fToolStripDropDownButtonZoom.Size = new System.Drawing.Size(29, 22);
            this.fToolStripDropDownButtonZoom.Text = "fToolStripDropDownButtonZoom";
            this.fToolStripDropDownButtonZoom.ToolTipText = "Zoom";
            // 
            // fContextMenuStripZoom
            // 
            this.fContextMenuStripZoom.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fToolStripMenuItemZoomAuto,
            this.fToolStripMenuItemZoom500,
            this.fToolStripMenuItemZoom200,
            this.fToolStripMenuItemZoom150,
            this.fToolStripMenuItemZoom100,
            this.fToolStripMenuItemZoom75,
            this.fToolStripMenuItemZoom50,
            this.fToolStripMenuItemZoom25});
            this.fContextMenuStripZoom.Name = "fContextMenuStripZoom";
            this.fContextMenuStripZoom.OwnerItem = this.fToolStripDropDownButtonZoom;
            this.fContextMenuStripZoom.Size = new System.Drawing.Size(103, 180);
            // 
            // fToolStripMenuItemZoomAuto
            // 
            this.fToolStripMenuItemZoomAuto.Name = "fToolStripMenuItemZoomAuto";
            this.fToolStripMenuItemZoomAuto.Size = new System.Drawing.Size(102, 22);
            this.fToolStripMenuItemZoomAuto.Text = "Auto";
            this.fToolStripMenuItemZoomAuto.Click += new System.EventHandler(this.fToolStripMenuItemZoom_Click);
            // 
            // fToolStripMenuItemZoom500
            // 
            this.fToolStripMenuItemZoom500.Name = "fToolStripMenuItemZoom500";
            this.fToolStripMenuItemZoom500.Size = new System.Drawing.Size(102, 22);
            this.fToolStripMenuItemZoom500.Text = "500%";
            this.fToolStripMenuItemZoom500.Click += new System.EventHandler(this.fToolStripMenuItemZoom_Click);
            // 
            // fToolStripMenuItemZoom200
            // 
            this.fToolStripMenuItemZoom200.Name = "fToolStripMenuItemZoom200";
            this.fToolStripMenuItemZoom200.Size = new System.Drawing.Size(102, 22);
            this.fToolStripMenuItemZoom200.Text = "200%";
            this.fToolStripMenuItemZoom200.Click += new System.EventHandler(this.fToolStripMenuItemZoom_Click);
            // 
            // fToolStripMenuItemZoom150
            // 
            this.fToolStripMenuItemZoom150.Name = "fToolStripMenuItemZoom150";
            this.fToolStripMenuItemZoom150.Size = new System.Drawing.Size(102, 22);
            this.fToolStripMenuItemZoom150.Text = "150%";
            this.fToolStripMenuItemZoom150.Click += new System.EventHandler(this.fToolStripMenuItemZoom_Click);
            // 
            // fToolStripMenuItemZoom100
            // 
            this.fToolStripMenuItemZoom100.Name = "fToolStripMenuItemZoom100";
            this.fToolStripMenuItemZoom100.Size = new System.Drawing.Size(102, 22);
            this.fToolStripMenuItemZoom100.Text = "100%";
            this.fToolStripMenuItemZoom100.Click += new System.EventHandler(this.fToolStripMenuItemZoom_Click);
            // 
            // fToolStripMenuItemZoom75
            // 
            this.fToolStripMenuItemZoom75.Name = "fToolStripMenuItemZoom75";
            this.fToolStripMenuItemZoom75.Size = new System.Drawing.Size(102, 22);
            this.fToolStripMenuItemZoom75.Text = "75%";
            this.fToolStripMenuItemZoom75.Click += new System.EventHandler(this.fToolStripMenuItemZoom_Click);
            // 
            // fToolStripMenuItemZoom50
            // 
            this.fToolStripMenuItemZoom50.Name = "fToolStripMenuItemZoom50";
            this.fToolStripMenuItemZoom50.Size = new System.Drawing.Size(102, 22);
            this.fToolStripMenuItemZoom50.Text = "50%";
            this.fToolStripMenuItemZoom50.Click += new System.EventHandler(this.fToolStripMenuItemZoom_Click);
            // 
            // fToolStripMenuItemZoom25
            // 
            this.fToolStripMenuItemZoom25.Name = "fToolStripMenuItemZoom25";
            this.fToolStripMenuItemZoom25.Size = new System.Drawing.Size(102, 22);
            this.fToolStripMenuItemZoom25.Text = "25%";
            this.fToolStripMenuItemZoom25.Click += new System.EventHandler(this.fToolStripMenuItemZoom_Click);
            // 
            // fToolStripSeparatorViewPages
            // 
            this.fToolStripSeparatorViewPages.Name = "fToolStripSeparatorViewPages";
            this.fToolStripSeparatorViewPages.Size = new System.Drawing.Size(6, 23);
            // 
            // fToolStripButtonViewPages1
            // 
            this.fToolStripButtonViewPages1.Checked = true;
            this.fToolStripButtonViewPages1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.fToolStripButtonViewPages1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.fToolStripButtonViewPages1.Image = ((System.Drawing.Image)(resources.GetObject("fToolStripButtonViewPages1.Image")));
            this.fToolStripButtonViewPages1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.fToolStripButtonViewPages1.Name = "fToolStripButtonViewPages1";
            this.fToolStripButtonViewPages1.Size = new System.Drawing.Size(23, 20);
            this.fToolStripButtonViewPages1.Text = "fToolStripButtonViewPages1";
            this.fToolStripButtonViewPages1.ToolTipText = "One page";
            this.fToolStripButtonViewPages1.Click += new System.EventHandler(this.fToolStripButtonViewPages1_Click);
            // 
            // fToolStripButtonViewPages2
            // 
            this.fToolStripButtonViewPages2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.fToolStripButtonViewPages2.Image = ((System.Drawing.Image)(resources.GetObject("fToolStripButtonViewPages2.Image")));
            this.fToolStripButtonViewPages2.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.fToolStripButtonViewPages2.Name = "fToolStripButtonViewPages2";
            this.fToolStripButtonViewPages2.Size = new System.Drawing.Size(23, 20);
            this.fToolStripButtonViewPages2.Text = "fToolStripButtonViewPages2";
            this.fToolStripButtonViewPages2.ToolTipText = "Two pages";
            this.fToolStripButtonViewPages2.Click += new System.EventHandler(this.fToolStripButtonViewPages2_Click);
            // 
            // fToolStripButtonViewPages3
            // 
            this.fToolStripButtonViewPages3.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.fToolStripButtonViewPages3.Image = ((System.Drawing.Image)(resources.GetObject("fToolStripButtonViewPages3.Image")));
            this.fToolStripButtonViewPages3.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.fToolStripButtonViewPages3.Name = "fToolStripButtonViewPages3";
            this.fToolStripButtonViewPages3.Size = new System.Drawing.Size(23, 20);
            this.fToolStripButtonViewPages3.Text = "fToolStripButtonViewPages3";
            this.fToolStripButtonViewPages3.ToolTipText = "Three pages";
            this.fToolStripButtonViewPages3.Click += new System.EventHandler(this.fToolStripButtonViewPages3_Click);
            // 
            // fToolStripButtonViewPages4
            // 
            this.fToolStripButtonViewPages4.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.fToolStripButtonViewPages4.Image = ((System.Drawing.Image)(resources.GetObject("fToolStripButtonViewPages4.Image")));
            this.fToolStripButtonViewPages4.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.fToolStripButtonViewPages4.Name = "fToolStripButtonViewPages4";
            this.fToolStripButtonViewPages4.Size = new System.Drawing.Size(23, 20);
            this.fToolStripButtonViewPages4.Text = "fToolStripButtonViewPages4";
            this.fToolStripButtonViewPages4.ToolTipText = "Four pages";
            this.fToolStripButtonViewPages4.Click += new System.EventHandler(this.fToolStripButtonViewPages4_Click);
            // 
            // fToolStripButtonViewPages6
            // 
            this.fToolStripButtonViewPages6.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.fToolStripButtonViewPages6.Image = ((System.Drawing.Image)(resources.GetObject("fToolStripButtonViewPages6.Image")));
            this.fToolStripButtonViewPages6.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.fToolStripButtonViewPages6.Name = "fToolStripButtonViewPages6";
            this.fToolStripButtonViewPages6.Size = new System.Drawing.Size(23, 20);
            this.fToolStripButtonViewPages6.Text = "fToolStripButtonViewPages6";
            this.fToolStripButtonViewPages6.ToolTipText = "Six pages";
            this.fToolStripButtonViewPages6.Click += new System.EventHandler(this.fToolStripButtonViewPages6_Click);
            // 
            // fToolStripSeparatorNavigation
            // 
            this.fToolStripSeparatorNavigation.Name = "fToolStripSeparatorNavigation";
            this.fToolStripSeparatorNavigation.Size = new System.Drawing.Size(6, 23);
            // 
            // fToolStripButtonPageFirst
            // 
            this.fToolStripButtonPageFirst.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.fToolStripButtonPageFirst.Image = ((System.Drawing.Image)(resources.GetObject("fToolStripButtonPageFirst.Image")));
            this.fToolStripButtonPageFirst.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.fToolStripButtonPageFirst.Name = "fToolStripButtonPageFirst";
            this.fToolStripButtonPageFirst.Size = new System.Drawing.Size(23, 20);
            this.fToolStripButtonPageFirst.Text = "toolStripButton1";
            this.fToolStripButtonPageFirst.ToolTipText = "First page";
            this.fToolStripButtonPageFirst.Click += new System.EventHandler(this.fToolStripButtonPageFirst_Click);
            // 
            // fToolStripButtonPagePrevious
            // 
            this.fToolStripButtonPagePrevious.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.fToolStripButtonPagePrevious.Image = ((System.Drawing.Image)(resources.GetObject("fToolStripButtonPagePrevious.Image")));
            this.fToolStripButtonPagePrevious.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.fToolStripButtonPagePrevious.Name = "fToolStripButtonPagePrevious";
            this.fToolStripButtonPagePrevious.Size = new System.Drawing.Size(23, 20);
            this.fToolStripButtonPagePrevious.Text = "toolStripButton1";
            this.fToolStripButtonPagePrevious.ToolTipText = "Previous page";
            this.fToolStripButtonPagePrevious.Click += new System.EventHandler(this.fToolStripButtonPagePrevious_Click);
            // 
            // fToolStripLabelPage
            // 
            this.fToolStripLabelPage.Name = "fToolStripLabelPage";
            this.fToolStripLabelPage.Size = new System.Drawing.Size(33, 20);
            this.fToolStripLabelPage.Text = "Page";
            // 
            // fToolStripTextBoxCurrentPage
            // 
            this.fToolStripTextBoxCurrentPage.Name = "fToolStripTextBoxCurrentPage";
            this.fToolStripTextBoxCurrentPage.Size = new System.Drawing.Size(40, 23);
            this.fToolStripTextBoxCurrentPage.Text = "1";
            this.fToolStripTextBoxCurrentPage.ToolTipText = "Current page";
            this.fToolStripTextBoxCurrentPage.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.fToolStripTextBoxCurrentPage_KeyPress);
            // 
            // fToolStripLabelOfPages
            // 
            this.fToolStripLabelOfPages.Name = "fToolStripLabelOfPages";
            this.fToolStripLabelOfPages.Size = new System.Drawing.Size(18, 20);
            this.fToolStripLabelOfPages.Text = "of";
            // 
            // fToolStripButtonPageNext
            // 
            this.fToolStripButtonPageNext.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.fToolStripButtonPageNext.Image = ((System.Drawing.Image)(resources.GetObject("fToolStripButtonPageNext.Image")));
            this.fToolStripButtonPageNext.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.fToolStripButtonPageNext.Name = "fToolStripButtonPageNext";
            this.fToolStripButtonPageNext.Size = new System.Drawing.Size(23, 20);
            this.fToolStripButtonPageNext.Text = "toolStripButton1";
            this.fToolStripButtonPageNext.ToolTipText = "Next page";
            this.fToolStripButtonPageNext.Click += new System.EventHandler(this.fToolStripButtonPageNext_Click);
            // 
            // fToolStripButtonPageLast
            // 
            this.fToolStripButtonPageLast.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.fToolStripButtonPageLast.Image = ((System.Drawing.Image)(resources.GetObject("fToolStripButtonPageLast.Image")));
            this.fToolStripButtonPageLast.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.fToolStripButtonPageLast.Name = "fToolStripButtonPageLast";
            this.fToolStripButtonPageLast.Size = new System.Drawing.Size(23, 20);
            this.fToolStripButtonPageLast.Text = "toolStripButton1";
            this.fToolStripButtonPageLast.ToolTipText = "Last page";
            this.fToolStripButtonPageLast.Click += new System.EventHandler(this.fToolStripButtonPageLast_Click);
            // 
            // fPrintPreviewControl
            // 
            this.fPrintPreviewControl.AutoZoom = false;
            this.fPrintPreviewControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fPrintPreviewControl.Location = new System.Drawing.Point(0, 25);
            this.fPrintPreviewControl.Name = "fPrintPreviewControl";
            this.fPrintPreviewControl.Size = new System.Drawing.Size(592, 428);
            this.fPrintPreviewControl.TabIndex = 0;
            this.fPrintPreviewControl.ZoomIn += new System.EventHandler(this.fPrintPreviewControl_ZoomIn);
            this.fPrintPreviewControl.ZoomOut += new System.EventHandler(this.fPrintPreviewControl_ZoomOut);
            this.fPrintPreviewControl.Paint += new System.Windows.Forms.PaintEventHandler(this.fPrintPreviewControl_Paint);
            // 
            // iGPrintPreviewDialog
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(592, 453);
            this.Controls.Add(this.fPrintPreviewControl);
            this.Controls.Add(this.fToolStrip);
            this.Name = "iGPrintPreviewDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Print Preview";
            this.fToolStrip.ResumeLayout(false);
            this.fToolStrip.PerformLayout();
            this.fContextMenuStripZoom.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

		}

		iGPrintPreviewControl fPrintPreviewControl;
		System.ComponentModel.IContainer components;
		System.Windows.Forms.ImageList fImageList;
		System.Windows.Forms.ToolStrip fToolStrip;
		System.Windows.Forms.ToolStripButton fToolStripButtonPrint;
		System.Windows.Forms.ToolStripButton fToolStripButtonPrintDialog;
		System.Windows.Forms.ToolStripButton fToolStripButtonPageSetup;
		System.Windows.Forms.ToolStripSeparator fToolStripSeparatorZoom;
		System.Windows.Forms.ToolStripButton fToolStripButtonZoomOut;
		System.Windows.Forms.ToolStripButton fToolStripButtonZoomIn;
		System.Windows.Forms.ToolStripDropDownButton fToolStripDropDownButtonZoom;
		System.Windows.Forms.ToolStripSeparator fToolStripSeparatorViewPages;
		System.Windows.Forms.ToolStripButton fToolStripButtonViewPages1;
		System.Windows.Forms.ToolStripButton fToolStripButtonViewPages2;
		System.Windows.Forms.ToolStripButton fToolStripButtonViewPages3;
		System.Windows.Forms.ToolStripButton fToolStripButtonViewPages4;
		System.Windows.Forms.ToolStripButton fToolStripButtonViewPages6;
		System.Windows.Forms.ContextMenuStrip fContextMenuStripZoom;
		System.Windows.Forms.ToolStripMenuItem fToolStripMenuItemZoomAuto;
		System.Windows.Forms.ToolStripMenuItem fToolStripMenuItemZoom500;
		System.Windows.Forms.ToolStripMenuItem fToolStripMenuItemZoom200;
		System.Windows.Forms.ToolStripMenuItem fToolStripMenuItemZoom100;
		System.Windows.Forms.ToolStripMenuItem fToolStripMenuItemZoom150;
		System.Windows.Forms.ToolStripMenuItem fToolStripMenuItemZoom75;
		System.Windows.Forms.ToolStripMenuItem fToolStripMenuItemZoom50;
		System.Windows.Forms.ToolStripMenuItem fToolStripMenuItemZoom25;
		System.Windows.Forms.ToolStripSeparator fToolStripSeparatorNavigation;
		System.Windows.Forms.ToolStripLabel fToolStripLabelPage;
		System.Windows.Forms.ToolStripTextBox fToolStripTextBoxCurrentPage;
		System.Windows.Forms.ToolStripLabel fToolStripLabelOfPages;
		System.Windows.Forms.ToolStripButton fToolStripButtonPageFirst;
		System.Windows.Forms.ToolStripButton fToolStripButtonPagePrevious;
		System.Windows.Forms.ToolStripButton fToolStripButtonPageNext;
		System.Windows.Forms.ToolStripButton fToolStripButtonPageLast;
		/// <summary>
		/// Pages rendered in the latest preview pass. It is reset to 0 on each attach and used as
		/// the upper bound for navigation.
		/// </summary>
		private int fPrintedPageCount;
		/// <summary>
		/// Localized texts for the captions, tooltips, the page-count label and the page-setup
		/// warning.
		/// </summary>
		private iGUIStrings fUIStrings;

		#endregion Windows Forms Code

		/// <summary>
		/// Professional renderer with square corners and no border drawn around the tool strip.
		/// </summary>
		class ToolStripRenderer : ToolStripProfessionalRenderer
		{
			public ToolStripRenderer()
			{
				this.RoundedEdges = false;
			}

			/// <summary>
			/// The override draws nothing and does not call the base, so the tool strip border is
			/// suppressed.
			/// </summary>
			protected override void OnRenderToolStripBorder(ToolStripRenderEventArgs e)
			{
			}
		}
	}
}
