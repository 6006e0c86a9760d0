/*
 * Builds and runs the sample's main window, which sizes a grid for the screen DPI measured once at
 * load. Form_Load reads the DPI, sets the title and status bar, then builds the grid: it snapshots
 * the grid's unscaled metrics into fDefaultGridUIParams, scales them by the DPI factor and fills
 * in columns, data, sorting, grouping and scroll bar buttons. Four options forms are then created
 * and shown on demand, centred over this form. The presets rebuild the grid metrics from the
 * snapshot with an extra UI factor and then ask every options form to re-read the grid.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Win32;
using EvteRio.Windows.iGridLib;
using iGridDpiAwareSample.Properties;

namespace iGridDpiAwareSample
{
	public partial class MainForm : Form
	{
		#region Fields & Constants

		/// <summary>
		/// Applied at load in place of the designer's caption, and also used as the caption of
		/// every message box shown here.
		/// </summary>
		private const string cFormTitle = "iGrid.NET 14.0.0 DPI-Aware Sample";

		/// <summary>
		/// SetupGrid uses this index both to make the column a three-state check box and to fill it
		/// with integers instead of text.
		/// </summary>
		internal const int cCheckBoxColIndex = 5;

		/// <summary>
		/// Vertical DPI read once at load; it is not re-read when display settings change.
		/// </summary>
		private float fDPI;
		/// <summary>
		/// DPI relative to 96, so 1.0 at 96 dpi; it picks image and icon sizes and scales grid
		/// metrics.
		/// </summary>
		private float fDPIScaleFactor;
		internal readonly iOSCheckBox fCustomCheckBoxPaint = new iOSCheckBox();

		#endregion

		#region GridOptionsForms

		/// <summary>
		/// Created in InitOptionsForms; the grid event handlers below read check boxes on the group
		/// box form.
		/// </summary>
		private GridAppearanceForm fGridAppearanceForm;
		private GridGroupBoxForm fGridGroupBoxForm;
		private GridMiscForm fGridMiscForm;
		private GridPresetsForm fGridPresetsForm;
		/// <summary>
		/// Holds the four options forms so UpdateGridOptionsForms can refresh each one after a
		/// preset is loaded.
		/// </summary>
		private List<GridOptionsForm> fOptionsForms = new List<GridOptionsForm>();

		#endregion

		#region Grid UI Params

		/// <summary>
		/// Snapshot of the grid's metrics taken before any DPI scaling, so presets always scale
		/// from the same base and never compound.
		/// </summary>
		private GridUIParams fDefaultGridUIParams = new GridUIParams();

		#endregion

		#region Constructors

		public MainForm()
		{
			InitializeComponent();
		}

		#endregion

		#region Form Event Handlers

		/// <summary>
		/// RetrieveDPI comes first because UpdateScreenParams prints fDPI and SetupGrid scales by
		/// fDPIScaleFactor.
		/// </summary>
		private void Form_Load(object sender, EventArgs e)
		{
			RetrieveDPI();
			SetFormTitleAndIcon();
			UpdateScreenParams();
			SubscribeToSystemEvents();
			SetupGrid();
			InitOptionsForms();
		}

		#endregion

		#region DPI Awareness

		private void RetrieveDPI()
		{
			// The Graphics object is created only to read the DPI and is disposed straight away.
			using (var graphics = CreateGraphics())
			{
				fDPI = graphics.DpiY;
			}
			// For example, 144 dpi gives 144 / 96 = 1.5, and 120 dpi gives 1.25.
			fDPIScaleFactor = fDPI / 96.0f;
		}

		#endregion

		#region Window title and icon

		private void SetFormTitleAndIcon()
		{
			Text = cFormTitle;
			Icon = Resources.iGrid;
		}

		#endregion

		#region System Events

		/// <summary>
		/// DisplaySettingsChanged is a static event; its handler only refreshes the screen text in
		/// the status bar.
		/// </summary>
		private void SubscribeToSystemEvents()
		{
			SystemEvents.DisplaySettingsChanged +=
				new EventHandler(SystemEvents_DisplaySettingsChanged);
		}

		#endregion

		#region Options Forms

		private void InitOptionsForms()
		{
			fGridAppearanceForm = new GridAppearanceForm(this);
			// Owner makes each options form an owned window of this form, so it stays above it and
			// minimizes with it.
			fGridAppearanceForm.Owner = this;
			fOptionsForms.Add(fGridAppearanceForm);

			fGridGroupBoxForm = new GridGroupBoxForm(this);
			fGridGroupBoxForm.Owner = this;
			fOptionsForms.Add(fGridGroupBoxForm);

			fGridMiscForm = new GridMiscForm(this);
			fGridMiscForm.Owner = this;
			fOptionsForms.Add(fGridMiscForm);

			fGridPresetsForm = new GridPresetsForm(this);
			fGridPresetsForm.Owner = this;
			fOptionsForms.Add(fGridPresetsForm);
		}

		#endregion

		#region iGrid

		private void SetupGrid()
		{
			// Paired with EndUpdate at the end of SetupGrid so all the changes below are applied
			// in one batch.
			iGrid1.BeginUpdate();

			// Must run before AdjustGridForDPI so the snapshot holds unscaled values for the
			// presets.
			SaveGridUIParams(iGrid1, fDefaultGridUIParams);

			AdjustGridForDPI(iGrid1, fDPIScaleFactor);

			// ElemControlBaseSizeOverride (Width of InPlaceControl)
			iGrid1.ElemControlBaseSizeOverride = iGrid1.ElemControlBaseSize;
			// Pins the current scroll bar sizes as explicit overrides.
			iGrid1.HScrollBar.HeightOverride = iGrid1.HScrollBar.Height;
			iGrid1.VScrollBar.WidthOverride = iGrid1.VScrollBar.Width;

			iGrid1.GroupBox.Visible = true;
			iGrid1.GroupBox.Layout = iGGroupBoxLayout.Row;
			iGrid1.GroupBox.ConnectorLines = false;
			iGrid1.RowHeader.Visible = true;

			// DefaultCol Width is autoscaled
			iGrid1.DefaultCol.MinWidth = iGrid1.DefaultCol.Width;

			// Nine columns, indices 0 to 8: 5 holds check boxes, 6 a drop-down list, 7 is
			// stretchable, and 8 is the last grouping column.
			iGrid1.Cols.Count = 9;

			#region Set CheckBox cell type

			iGCellStyle checkBoxStyle = iGrid1.Cols[cCheckBoxColIndex].CellStyle;
			checkBoxStyle.Type = iGCellType.CheckBox;
			checkBoxStyle.TypeFlags = iGCellTypeFlags.ThreeStates;
			checkBoxStyle.ImageAlign = iGContentAlignment.MiddleCenter;
			#endregion

			#region Set DropDownList cell type

			// The designer's drop-down list holds three items, Value1 to Value3.
			iGrid1.Cols[6].CellStyle.DropDownControl = iGDropDownList1;
			#endregion

			#region Set Stretchable cell type

			iGrid1.Cols[7].CellStyle.TypeFlags = iGCellTypeFlags.Stretchable;
			#endregion

			// Setting Column header text
			foreach (iGCol col in iGrid1.Cols)
			{
				col.Text = string.Format("Col {0}", col.Index);
			}

			// Set before the rows are added below.
			iGrid1.DefaultRow.Height = iGrid1.GetPreferredRowHeight(true, false);

			// Setting Row count
			iGrid1.Rows.Count = 15;

			// Setting cell values as "r,c"
			for (int r = 0; r < iGrid1.Rows.Count; r++)
			{
				for (int c = 0; c < iGrid1.Cols.Count; c++)
				{
					if (c == cCheckBoxColIndex)
					{
						// Cycles 0, 1, 2 down the rows, so rows 0, 3, 6 and so on share a value.
						iGrid1.Cells[r, c].Value = r % 3;
					}
					else
					{
						iGrid1.Cells[r, c].Value = string.Format("R{0}C{1}", r, c);
					}
				}
			}


			/*	SORTING / GROUPING / TREES */
			// Sort Level 0 & 1
			iGrid1.SortObject.Add(1);
			// Two sort levels: column 1 first, then column 2; Sort applies them.
			iGrid1.SortObject.Add(2);

			iGrid1.Sort();

			// Enable Grouping
			iGrid1.GroupObject.Add(0);
			iGrid1.GroupObject.Add(4);
			// Cols.Count - 1 is column 8 here and follows any change to the column count.
			iGrid1.GroupObject.Add(iGrid1.Cols.Count - 1);
			iGrid1.Group();

			/*	CUSTOM SCROLL BAR BUTTONS */
			iGrid1.VScrollBar.Visibility = iGScrollBarVisibility.Show;

			// Add some custom buttons
			iGrid1.VScrollBar.CustomButtons.Add(iGScrollBarCustomButtonAlign.Top,
				-1, "Custom scroll bar button #1:\nAdd some header formatting");
			// Buttons get indices 0 to 3 in the order added; the two with -1 are handled in
			// iGrid1_VScrollBarCustomButtonClick, while the bottom two pass built-in actions.
			iGrid1.VScrollBar.CustomButtons.Add(iGScrollBarCustomButtonAlign.Top,
				-1, "Custom scroll bar button #2:\nRemove grouping");
			iGrid1.VScrollBar.CustomButtons.Add(iGScrollBarCustomButtonAlign.Bottom,
				iGActions.CollapseAllGroupRows, "Custom scroll bar button #3:\nCollapse all group rows");
			iGrid1.VScrollBar.CustomButtons.Add(iGScrollBarCustomButtonAlign.Bottom,
				iGActions.ExpandAllGroupRows, "Custom scroll bar button #4:\nExpand all group rows");

			iGrid1.VScrollBarCustomButtonClick +=
				new iGScrollBarCustomButtonClickEventHandler(iGrid1_VScrollBarCustomButtonClick);

			/*	MISCELLANEOUS */

			iGrid1.ColHdrXButtonClick += new iGColHdrXButtonClickEventHandler(iGrid1_ColHdrXButtonClick);
			iGrid1.RequestColHdrElemControlToolTipText +=
				new iGRequestElemControlToolTipTextEventHandler(iGrid1_RequestColHdrElemControlToolTipText);
			iGrid1.CellEllipsisButtonClick +=
				new iGEllipsisButtonClickEventHandler(iGrid1_CellEllipsisButtonClick);

			// Auto-sizes columns and rows only after data, sorting and grouping are in place.
			AdjustGridItemsSizes();

			iGrid1.EndUpdate();
		}


		#endregion

		#region Screen parameters

		private void UpdateScreenParams()
		{
			Screen screen = Screen.FromControl(this);
			// The screen is the one Screen.FromControl picks for this form; the dpi shown is the
			// one captured at load.
			toolStripStatusLabelScreenParams.Text = String.Format("Screen: {0}x{1}, {2} dpi",
				screen.Bounds.Width, screen.Bounds.Height, fDPI);
		}

		#endregion

		#region ImageList

		private ImageList GetImageListDPIAware()
		{
			// For example, a factor of 1.25 gives the 16 px list, 1.5 the 24 px list, 2.0 the 32
			// px list, and 3.0 or more the 48 px list.
			if (fDPIScaleFactor < 1.5)
				return imageList16;

			if (fDPIScaleFactor < 2)
				return imageList24;

			if (fDPIScaleFactor < 3)
				return imageList32;

			return imageList48;
		}

		#endregion

		#region ErrorProvider

		/// <summary>
		/// Uses the same thresholds as GetImageListDPIAware, but picks the 32-bit icon set when
		/// visual styles are rendered and the 24-bit set otherwise.
		/// </summary>
		internal void SetErrorProviderIcon(ErrorProvider errorProvider)
		{
			// the 48x48 icons have more detail (better transparency etc.), looks better

			if (Application.RenderWithVisualStyles)
			{
				// 32bit icons (transparent)
				if (fDPIScaleFactor < 1.5)
				{
					errorProvider.Icon = Resources.info_icon_32_bit_16x16;
					return;
				}

				if (fDPIScaleFactor < 2)
				{
					errorProvider.Icon = Resources.info_icon_32_bit_24x24;
					return;
				}

				if (fDPIScaleFactor < 3)
				{
					errorProvider.Icon = Resources.info_icon_32_bit_32x32;
					return;
				}

				errorProvider.Icon = Resources.info_icon_32_bit_48x48;
			}
			else
			{
				// 24bit icons (has "transparency" (black color) with incorrect borders)
				if (fDPIScaleFactor < 1.5)
				{
					errorProvider.Icon = Resources.info_icon_24_bit_16x16;
					return;
				}

				if (fDPIScaleFactor < 2)
				{
					errorProvider.Icon = Resources.info_icon_24_bit_24x24;
					return;
				}

				if (fDPIScaleFactor < 3)
				{
					errorProvider.Icon = Resources.info_icon_24_bit_32x32;
					return;
				}

				errorProvider.Icon = Resources.info_icon_24_bit_48x48;
			}
		}

		#endregion

		#region Adjust Grid Items Sizes
		internal void AdjustGridItemsSizes()
		{
			// Called after setup and after each preset so column widths and row heights follow the
			// new fonts and indents.
			iGrid1.Cols.AutoWidth();
			iGrid1.Rows.AutoHeight();
		}
		#endregion


		private void iGrid1_VScrollBarCustomButtonClick(object sender, iGScrollBarCustomButtonClickEventArgs e)
		{
			// Only indices 0 and 1 are handled; buttons 2 and 3 fall through the switch.
			switch (e.Index)
			{
				// Customize Header
				case 0:
					iGrid1.BeginUpdate();
					iGrid1.Header.Font = new Font("Tahoma", 9, FontStyle.Bold);
					iGrid1.Header.SortInfoColor = Color.OrangeRed;
					iGrid1.Header.Cells[0, 0].BackColor = Color.LightPink;
					iGrid1.Header.Cells[0, 0].ContentIndent = new iGIndent(5);
					// use a DPI Aware image list
					iGrid1.Header.ImageList = GetImageListDPIAware();
					iGrid1.Header.Cells[0, 0].ImageIndex = 0;
					iGrid1.Header.Cells[0, 0].ImageAlign = iGContentAlignment.MiddleLeft;
					iGrid1.Header.Cells[0, 1].ImageIndex = 1;
					iGrid1.Header.Cells[0, 1].ImageAlign = iGContentAlignment.MiddleRight;

					iGrid1.EndUpdate();
					break;

				// Disable grouping
				case 1:
					// Clearing the group columns and calling Group again removes the grouping.
					iGrid1.GroupObject.Clear();
					iGrid1.Group();
					break;
			}
		}

		private void iGrid1_ColHdrXButtonClick(object sender, iGColHdrXButtonClickEventArgs e)
		{
			// Unless the group box form's check box is ticked, DoDefault = false suppresses the
			// grid's own X button action.
			if (!fGridGroupBoxForm.checkBoxXButtonsActionEnabled.Checked)
			{
				e.DoDefault = false;
			}
		}

		private void iGrid1_RequestColHdrElemControlToolTipText(object sender,
			iGRequestElemControlToolTipTextEventArgs e)
		{
			if (fGridGroupBoxForm.checkBoxXButtonsCustomTooltip.Checked &&
				e.ElemControl == iGElemControl.XButton)
			{
				// Only X button tooltips are replaced; other header element controls keep their
				// text.
				e.Text = string.Format("Remove {0} from Grouping", iGrid1.Cols[e.ColIndex].Text);
			}
		}

		private void iGrid1_CellEllipsisButtonClick(object sender, iGEllipsisButtonClickEventArgs e)
		{
			MessageBox.Show(String.Format("CellEllipsisButtonClick Event\nRowIndex={0}, ColIndex={1}",
				e.RowIndex, e.ColIndex), cFormTitle,
				MessageBoxButtons.OK, MessageBoxIcon.Information);
		}


		private void buttonAppearance_Click(object sender, EventArgs e)
		{
			ShowOptionsForm(fGridAppearanceForm);
		}

		private void buttonGroupBox_Click(object sender, EventArgs e)
		{
			ShowOptionsForm(fGridGroupBoxForm);
		}

		private void buttonMisc_Click(object sender, EventArgs e)
		{
			ShowOptionsForm(fGridMiscForm);
		}

		private void buttonPresets_Click(object sender, EventArgs e)
		{
			ShowOptionsForm(fGridPresetsForm);
		}


		/// <summary>
		/// For example, with this form at Top 100 and Height 400 and an options form 200 high, the
		/// options form's Top is 100 + 200 - 100 = 200, raised to the working area's top if it
		/// would be above it.
		/// </summary>
		private void ShowOptionsForm(Form form)
		{
			// Position matters only the first time a form is opened
			// Don't change position if a form was moved by a user and is still fully on the desktop
			if (form.Tag == null || !IsFormOnDesktop(form, Screen.FromControl(this).WorkingArea))
			{
				// Set top
				int preferedTop = Top + ((Height / 2) - (form.Height / 2));
				// Clamping only to the top and left keeps the title bar reachable; the right and
				// bottom edges are not checked.
				form.Top = Math.Max(preferedTop, Screen.FromControl(this).WorkingArea.Top);

				// Set left
				int preferedLeft = Left + ((Width / 2) - (form.Width / 2));
				form.Left = Math.Max(preferedLeft, Screen.FromControl(this).WorkingArea.Left);
			}

			if (!form.Visible)
				form.Show();
			else
				form.Activate();

			// Marks the form as opened, so later calls keep a position the user chose while it
			// stays fully inside the working area.
			form.Tag = true;
		}

		private bool IsFormOnDesktop(Form form, Rectangle workingArea)
		{
			var r2 = form.Bounds;
			// The intersection equals the form's bounds only when the form lies entirely inside
			// the working area.
			return Rectangle.Intersect(r2, workingArea) == r2;
		}


		/// <summary>
		/// Only refreshes the status text; the grid is not rescaled.
		/// </summary>
		private void SystemEvents_DisplaySettingsChanged(object sender, EventArgs e)
		{
			UpdateScreenParams();
		}

		private void toolStripStatusLabelDemoInfo_Click(object sender, EventArgs e)
		{
			MessageBox.Show("This sample is optimized for usage both on high-resolution screens" +
				" and tablets equipped with small screens.\n\nThe sizes of iGrid UI elements are set" +
				" according to the current screen dpi value on start." +
				" Most of them can be adjusted at run time in the Appearance and Group Box options dialogs." +
				"\n\nExamine the source code of the sample to see all available iGrid parameters to adjust.",
				cFormTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
		}


		#region Low Level Stuff

		/// <summary>
		/// Multiplies the grid's current values in place, so a second call would scale them again;
		/// the indents are scaled by fDPIScaleFactor, not by the parameter.
		/// </summary>
		private void AdjustGridForDPI(iGrid grid, float dpiScaleFactor)
		{
			grid.TreeButtonIndent = (Int32)(grid.TreeButtonIndent * dpiScaleFactor);
			grid.GroupBox.ColHdrSpace = (Int32)(grid.GroupBox.ColHdrSpace * dpiScaleFactor);
			grid.ColResizeAreaExtentToDivider = (Int32)(grid.ColResizeAreaExtentToDivider * dpiScaleFactor);
			grid.ColResizeAreaProtectedSpace = (Int32)(grid.ColResizeAreaProtectedSpace * dpiScaleFactor);
			grid.RowResizeAreaExtentToDivider = (Int32)(grid.RowResizeAreaExtentToDivider * dpiScaleFactor);
			grid.RowResizeAreaProtectedSpace = (Int32)(grid.RowResizeAreaProtectedSpace * dpiScaleFactor);
			iGIndent cellContentIndent = grid.DefaultCol.CellStyle.ContentIndent;
			grid.DefaultCol.CellStyle.ContentIndent = new iGIndent(
				(int)(cellContentIndent.Left * fDPIScaleFactor),
				(int)(cellContentIndent.Top * fDPIScaleFactor),
				(int)(cellContentIndent.Right * fDPIScaleFactor),
				(int)(cellContentIndent.Bottom * fDPIScaleFactor)
			);
			iGIndent colHdrContentIndent = grid.DefaultCol.ColHdrStyle.ContentIndent;
			grid.DefaultCol.ColHdrStyle.ContentIndent = new iGIndent(
				(int)(colHdrContentIndent.Left * fDPIScaleFactor),
				(int)(colHdrContentIndent.Top * fDPIScaleFactor),
				(int)(colHdrContentIndent.Right * fDPIScaleFactor),
				(int)(colHdrContentIndent.Bottom * fDPIScaleFactor)
			);
		}

		private void SaveGridUIParams(iGrid grid, GridUIParams gridUIParams)
		{
			gridUIParams.Font = (Font)grid.Font.Clone();
			gridUIParams.RowHeaderWidth = grid.RowHeader.Width;
			gridUIParams.TreeButtonIndent = grid.TreeButtonIndent;
			gridUIParams.GroupBoxColHdrSpace = grid.GroupBox.ColHdrSpace;
			gridUIParams.ColResizeAreaExtentToDivider = grid.ColResizeAreaExtentToDivider;
			gridUIParams.ColResizeAreaProtectedSpace = grid.ColResizeAreaProtectedSpace;
			gridUIParams.RowResizeAreaExtentToDivider = grid.RowResizeAreaExtentToDivider;
			gridUIParams.RowResizeAreaProtectedSpace = grid.RowResizeAreaProtectedSpace;
			gridUIParams.CellContentIndent = grid.DefaultCol.CellStyle.ContentIndent;
			gridUIParams.ColHdrContentIndent = grid.DefaultCol.ColHdrStyle.ContentIndent;
		}

		private void LoadGridUIPreset(iGrid grid, GridUIParams gridUIParams,
			float dpiScaleFactor, float uiScaleFactor)
		{
			// The font and row header width are multiplied only by uiScaleFactor, while the
			// metrics below are multiplied by both factors.
			grid.Font = new Font(gridUIParams.Font.FontFamily, gridUIParams.Font.Size * uiScaleFactor);
			grid.RowHeader.Width = (Int32)(gridUIParams.RowHeaderWidth * uiScaleFactor);
			// For example, a saved indent of 10 at a DPI factor of 1.5 with the touch factor of
			// 1.5 gives 10 * 1.5 * 1.5 = 22.5, truncated to 22.
			grid.TreeButtonIndent = (Int32)(gridUIParams.TreeButtonIndent * dpiScaleFactor * uiScaleFactor);
			grid.GroupBox.ColHdrSpace = (Int32)(gridUIParams.GroupBoxColHdrSpace * dpiScaleFactor * uiScaleFactor);
			grid.ColResizeAreaExtentToDivider =
				(Int32)(gridUIParams.ColResizeAreaExtentToDivider * dpiScaleFactor * uiScaleFactor);
			grid.ColResizeAreaProtectedSpace =
				(Int32)(gridUIParams.ColResizeAreaProtectedSpace * dpiScaleFactor * uiScaleFactor);
			grid.RowResizeAreaExtentToDivider =
				(Int32)(gridUIParams.RowResizeAreaExtentToDivider * dpiScaleFactor * uiScaleFactor);
			grid.RowResizeAreaProtectedSpace =
				(Int32)(gridUIParams.RowResizeAreaProtectedSpace * dpiScaleFactor * uiScaleFactor);
			iGIndent cellContentIndent = new iGIndent(
				(int)(gridUIParams.CellContentIndent.Left * dpiScaleFactor * uiScaleFactor),
				(int)(gridUIParams.CellContentIndent.Top * dpiScaleFactor * uiScaleFactor),
				(int)(gridUIParams.CellContentIndent.Right * dpiScaleFactor * uiScaleFactor),
				(int)(gridUIParams.CellContentIndent.Bottom * dpiScaleFactor * uiScaleFactor)
			);
			iGIndent colHdrContentIndent = new iGIndent(
				(int)(gridUIParams.ColHdrContentIndent.Left * dpiScaleFactor * uiScaleFactor),
				(int)(gridUIParams.ColHdrContentIndent.Top * dpiScaleFactor * uiScaleFactor),
				(int)(gridUIParams.ColHdrContentIndent.Right * dpiScaleFactor * uiScaleFactor),
				(int)(gridUIParams.ColHdrContentIndent.Bottom * dpiScaleFactor * uiScaleFactor)
			);
			// Sets the indents on each existing column, whereas AdjustGridForDPI changed only
			// DefaultCol.
			foreach (iGCol col in grid.Cols)
			{
				col.CellStyle.ContentIndent = cellContentIndent;
				col.ColHdrStyle.ContentIndent = colHdrContentIndent;
			}

			// The element control size and scroll bar sizes start from automatic or system values
			// rather than from the snapshot.
			grid.ElemControlBaseSizeOverride = (Int32)(grid.ElemControlBaseSizeAutoValue * uiScaleFactor);
			grid.VScrollBar.WidthOverride = (Int32)(SystemInformation.VerticalScrollBarWidth * uiScaleFactor);
			grid.HScrollBar.HeightOverride = (Int32)(SystemInformation.HorizontalScrollBarHeight * uiScaleFactor);

			AdjustGridItemsSizes();
		}

		internal void LoadGridUIPresetDesktop()
		{
			// A UI factor of 1.0 leaves only DPI scaling, which rebuilds the startup metrics from
			// the snapshot.
			LoadGridUIPreset(iGrid1, fDefaultGridUIParams, fDPIScaleFactor, 1.0f);
			UpdateGridOptionsForms();
		}

		internal void LoadGridUIPresetTouch()
		{
			// A UI factor of 1.5 enlarges the font, row header, indents and scroll bars by half
			// again over the desktop preset.
			LoadGridUIPreset(iGrid1, fDefaultGridUIParams, fDPIScaleFactor, 1.5f);
			UpdateGridOptionsForms();
		}

		/// <summary>
		/// Runs after a preset so every options form shows the grid's new values.
		/// </summary>
		private void UpdateGridOptionsForms()
		{
			foreach (var form in fOptionsForms)
			{
				form.ReflectCurrentGridSettings();
			}
		}
		#endregion

	}
}
