using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using EvteRio.Windows.iGridLib;
using iGridDpiAwareSample;
using Xunit;

namespace Tests
{
	/// <summary>
	/// The DPI-aware sample as a user drives it: its main form is shown, each option form is opened
	/// by its button on the main form and one of its controls is changed; the grid must follow.
	/// </summary>
	public class DpiSampleTests : IDisposable
	{
		readonly MainForm fMain;
		readonly iGrid fGrid;

		public DpiSampleTests()
		{
			fMain = new MainForm();
			fMain.Show();
			fGrid = Find<iGrid>(fMain, "iGrid1");
		}

		public void Dispose()
		{
			foreach (Form form in fMain.OwnedForms)
				form.Dispose();
			fMain.Dispose();
		}

		static T Find<T>(Control parent, string name) where T : Control
		{
			return (T)parent.Controls.Find(name, true).Single();
		}

		// Clicks the main form's button and returns the option form it shows.
		T Open<T>(string buttonName) where T : GridOptionsForm
		{
			Find<Button>(fMain, buttonName).PerformClick();
			T form = fMain.OwnedForms.OfType<T>().Single();
			Assert.True(form.Visible);
			return form;
		}

		Bitmap DrawGrid()
		{
			Bitmap bmp = new Bitmap(fGrid.Width, fGrid.Height);
			fGrid.DrawToBitmap(bmp, new Rectangle(Point.Empty, fGrid.Size));
			return bmp;
		}

		static bool HasPixel(Bitmap bmp, Color color)
		{
			for (int x = 0; x < bmp.Width; x++)
				for (int y = 0; y < bmp.Height; y++)
					if (bmp.GetPixel(x, y).ToArgb() == color.ToArgb())
						return true;
			return false;
		}

		[Fact]
		public void MainFormGroupsTheGridAndShowsAllThreeCheckStates()
		{
			Assert.Equal(9, fGrid.Cols.Count);
			Assert.Equal(new[] { 0, 4, 8 }, Enumerable.Range(0, fGrid.GroupObject.Count).Select(i => fGrid.GroupObject[i].ColIndex));
			Assert.True(fGrid.Rows.Count > 15);

			// The check column holds 0, 1 and 2 in a three-state cell: unchecked, checked, indeterminate.
			HashSet<CheckState> states = new HashSet<CheckState>();
			fGrid.CellDynamicContents += (s, e) =>
			{
				if (e.ColIndex == 5) // the sample's check box column
					states.Add(e.CheckState);
			};
			DrawGrid().Dispose();
			Assert.Contains(CheckState.Unchecked, states);
			Assert.Contains(CheckState.Checked, states);
			Assert.Contains(CheckState.Indeterminate, states);
		}

		[Fact]
		public void ThreeStateIntCheckCellCyclesThroughTheThreeNumbers()
		{
			int row = Enumerable.Range(0, fGrid.Rows.Count).First(r => Equals(fGrid.Cells[r, 5].Value, 1));
			fGrid.SetCurCell(row, 5);
			List<object> values = new List<object>();
			for (int i = 0; i < 3; i++)
			{
				Assert.True(fGrid.RequestEditCurCell(' '));
				values.Add(fGrid.Cells[row, 5].Value);
			}
			Assert.Equal(new object[] { 2, 0, 1 }, values);
		}

		[Fact]
		public void OptionsFormClosedByTheUserHidesAndOpensAgainAsItWas()
		{
			GridPresetsForm form = Open<GridPresetsForm>("buttonPresets");
			form.Close();
			Assert.False(form.IsDisposed);
			Assert.False(form.Visible);

			Assert.Same(form, Open<GridPresetsForm>("buttonPresets"));
		}

		[Fact]
		public void AppearanceFormFlatRadioMakesTheGridFlat()
		{
			GridAppearanceForm form = Open<GridAppearanceForm>("buttonAppearance");
			Find<RadioButton>(form, "radioButtonAppearanceFlat").PerformClick();
			// Mono has no visual styles, so the form clears its visual-styles box and the radio
			// buttons decide the style.
			Assert.Equal(iGRenderStyle.Flat, fGrid.RenderStyle);
		}

		[Fact]
		public void GroupBoxFormMirrorsTheGridAndItsControlsChangeIt()
		{
			GridGroupBoxForm form = Open<GridGroupBoxForm>("buttonGroupBox");
			CheckBox xButtons = Find<CheckBox>(form, "checkBoxXButtonsVisible");
			Assert.Equal(xButtons.Checked, fGrid.GroupBox.ColHdrXButtons);
			Assert.Equal(Find<RadioButton>(form, "radioButtonGroupBoxLayoutRow").Checked,
				fGrid.GroupBox.Layout == iGGroupBoxLayout.Row);

			xButtons.Checked = false;
			Assert.False(fGrid.GroupBox.ColHdrXButtons);
			Find<RadioButton>(form, "radioButtonGroupBoxLayoutSteps").PerformClick();
			Assert.Equal(iGGroupBoxLayout.Steps, fGrid.GroupBox.Layout);

			// The steps' connector lines show at the form's starting spacing.
			using (Bitmap before = DrawGrid())
			{
				Find<CheckBox>(form, "checkBoxGroupBoxConnectorLines").Checked = true;
				using (Bitmap after = DrawGrid())
					Assert.Contains(Enumerable.Range(0, after.Width * after.Height),
						i => after.GetPixel(i % after.Width, i / after.Width) != before.GetPixel(i % after.Width, i / after.Width));
			}
		}

		[Fact]
		public void MiscFormStyledCheckBoxPaintsTheCheckCellsAsSwitches()
		{
			using (Bitmap before = DrawGrid())
				Assert.False(HasPixel(before, Color.LawnGreen));

			GridMiscForm form = Open<GridMiscForm>("buttonMisc");
			Find<CheckBox>(form, "checkBoxStyledCheckBox").Checked = true;

			Assert.IsType<iOSCheckBox>(fGrid.CustomControlPaint);
			// A checked switch is green; the painter supports only check boxes, so the grid must
			// ask it for nothing else while it paints.
			using (Bitmap after = DrawGrid())
				Assert.True(HasPixel(after, Color.LawnGreen));

			// off again, the check cells have their three states back
			Find<CheckBox>(form, "checkBoxStyledCheckBox").Checked = false;
			Assert.Equal(iGCellTypeFlags.ThreeStates, fGrid.Cols[5].CellStyle.TypeFlags);
		}

		[Fact]
		public void MiscFormHeaderListsOpenUnderTheButtonClickedInTheGroupBox()
		{
			GridMiscForm form = Open<GridMiscForm>("buttonMisc");
			Find<CheckBox>(form, "checkBoxHeaderComboButtons").Checked = true;

			// Col 4 is grouped: the mouse moves over the group box until it is on that header's button
			iGColHdrMouseMoveEventArgs button = null;
			fGrid.ColHdrMouseMove += (s, e) =>
			{
				if (e.ColIndex == 4 && e.ElemControl == iGElemControl.ComboButton)
					button = e;
			};
			for (int y = 0; y < fGrid.Height && button == null; y += 2)
				for (int x = 0; x < fGrid.Width && button == null; x += 2)
					DemoTests.Raise(fGrid, "OnMouseMove", new MouseEventArgs(MouseButtons.None, 0, x, y, 0));
			Assert.NotNull(button);
			DemoTests.Raise(fGrid, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, button.MousePos.X, button.MousePos.Y, 0));

			Form list = fMain.OwnedForms.Single(f => f.Visible && f.FormBorderStyle == FormBorderStyle.None);
			Rectangle header = fGrid.RectangleToScreen(button.Bounds);
			Assert.True(list.Top == header.Bottom || list.Bottom == header.Top, list.Bounds + " is not at " + header);
		}

		[Fact]
		public void PresetsFormTouchEnlargesTheGridAndDesktopRestoresIt()
		{
			float fontSize = fGrid.Font.Size;
			GridPresetsForm form = Open<GridPresetsForm>("buttonPresets");

			Find<Button>(form, "buttonTouchPreset").PerformClick();
			Assert.Equal(fontSize * 1.5f, fGrid.Font.Size, 2);
			Assert.Equal((int)(SystemInformation.VerticalScrollBarWidth * 1.5f), fGrid.VScrollBar.Width);

			Find<Button>(form, "buttonDesktopPreset").PerformClick();
			Assert.Equal(fontSize, fGrid.Font.Size, 2);
			Assert.Equal(SystemInformation.VerticalScrollBarWidth, fGrid.VScrollBar.Width);
		}
	}
}
