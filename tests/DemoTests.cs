/*
 * Checks the demo program by opening its main window and its samples the way the main window opens
 * them, then testing one promised behaviour per sample. The static constructor edits the demo's
 * settings file once, before any test runs, so that no modal info box or tip window blocks a test.
 * Forms a test opens are added to fForms, and Dispose closes and then disposes them after that
 * test. Small helpers find grids and named controls at any depth, read fields and raise protected
 * event methods by reflection, and compare a column's values with a sorted copy. Settings the demo
 * saves on close stay in the file, so later tests and later runs read them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using EvteRio.Windows.iGridLib;
using EvteRio.Windows.iGridLib.Filtering;
using iGridDemo;
using iGridDemo.Samples;
using Xunit;

namespace Tests
{
	/// <summary>
	/// The demo program: its main window, and each sample opened as the main window opens it
	/// (DemoTools.ShowForm), with one check of the job its description in the main window promises.
	/// </summary>
	public class DemoTests : IDisposable
	{
		static DemoTests()
		{
			// The demo reads and writes Data/... beside the program; the build copies that folder
			// beside the tests. The autofilter and printing samples would show their one-time info
			// box (modal) and each sample a tip window: this copy marks them shown and off.
			Environment.CurrentDirectory = Path.GetDirectoryName(typeof(FormMain).Assembly.Location);
			// SelectSingleNode returns null when a path matches nothing, so the writes below throw
			// unless the copied file already holds all three nodes.
			XmlDocument doc = new XmlDocument();
			doc.Load("Data/DemoTools.xml");
			foreach (string node in new[] { "AutofilterInfoWasShown", "PrintInfoWasShown" })
				doc.SelectSingleNode("/DemoTools/FormMain/" + node).InnerText = "True";
			doc.SelectSingleNode("/DemoTools/FormMain/ShowTips").InnerText = "False";
			doc.Save("Data/DemoTools.xml");
		}

		/// <summary>
		/// xUnit creates a new instance of the class for each test, so this list holds only the
		/// forms of the test that is running.
		/// </summary>
		readonly List<Form> fForms = new List<Form>();

		/// <summary>
		/// xUnit calls this after each test. Every form is closed in one pass and disposed in a
		/// second, so a form's Close never runs on an object an earlier Dispose has torn down. A
		/// form the test already closed is simply closed again.
		/// </summary>
		public void Dispose()
		{
			foreach (Form form in fForms)
				form.Close();
			foreach (Form form in fForms)
				form.Dispose();
		}

		// Opens the sample as a click on its name in the main window does, and paints its grids.
		T Open<T>() where T : Form
		{
			// Drawing each grid into a bitmap runs its paint code without a real screen, so a
			// painting exception fails the test that opened the sample. Math.Max keeps the bitmap
			// at least 1x1, because Bitmap rejects a zero width or height.
			T form = (T)DemoTools.ShowForm(typeof(T));
			fForms.Add(form);
			Assert.True(form.Visible);
			foreach (iGrid grid in Grids(form))
				using (Bitmap bmp = new Bitmap(Math.Max(1, grid.Width), Math.Max(1, grid.Height)))
					grid.DrawToBitmap(bmp, new Rectangle(Point.Empty, bmp.Size));
			return form;
		}

		/// <summary>
		/// Walks the control tree depth first, yielding a child before its own descendants. It also
		/// searches inside grids, so a grid nested in a panel or split container is found too.
		/// </summary>
		static IEnumerable<iGrid> Grids(Control parent)
		{
			foreach (Control c in parent.Controls)
			{
				if (c is iGrid)
					yield return (iGrid)c;
				foreach (iGrid g in Grids(c))
					yield return g;
			}
		}

		/// <summary>
		/// First throws InvalidOperationException when no grid has that name. Most samples name
		/// their single grid "fGrid", which is the default here.
		/// </summary>
		static iGrid Grid(Control form, string name = "fGrid")
		{
			return Grids(form).First(g => g.Name == name);
		}

		/// <summary>
		/// Controls.Find with true searches every level below the form. Single fails when the name
		/// matches no control or more than one, and the cast fails when the type differs.
		/// </summary>
		static T Ctl<T>(Control form, string name) where T : Control
		{
			return (T)form.Controls.Find(name, true).Single();
		}

		/// <summary>
		/// Reads a field by reflection on the object's runtime type, public or not, so a test can
		/// reach a manager the form keeps in a private field. GetField returns null for an unknown
		/// name, and then GetValue throws.
		/// </summary>
		static T Field<T>(object owner, string name)
		{
			return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);
		}

		// Raises a grid event through its protected On... method, as the grid does on user input.
		internal static void Raise(Control control, string onMethod, EventArgs e)
		{
			// BindingFlags.NonPublic is what finds the protected method. Invoke wraps any
			// exception the handler throws in a TargetInvocationException.
			control.GetType().GetMethod(onMethod, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { e });
		}

		static int SampleRowCount
		{
			// Reads the sample table anew on each use. Tests compare the grid's row count with it,
			// so a grid filled from that table must show each of its rows.
			get { return DemoTools.GetSampleDataTable().Rows.Count; }
		}

		static List<object> ColValues(iGrid grid, int col)
		{
			// Reads the column top to bottom by row index, group rows included, so a grouped grid
			// contributes its group rows' values too.
			return Enumerable.Range(0, grid.Rows.Count).Select(r => grid.Cells[r, col].Value).ToList();
		}

		static void AssertSorted(IList<object> values, bool ascending = true)
		{
			// Comparer<object>.Default needs values that compare with each other, so a column
			// mixing types throws here. Descending order is the ascending list reversed. Equal
			// values still match by value, so a tie does not fail the check. For example, [3, 1,
			// 2] sorts to [1, 2, 3], which differs from the original and fails.
			List<object> sorted = values.OrderBy(v => v, Comparer<object>.Default).ToList();
			if (!ascending)
				sorted.Reverse();
			Assert.Equal(sorted, values);
		}

		#region Main window

		[Fact]
		public void MainWindowListsOpensAndCollapsesSamplesAndKeepsItsState()
		{
			FormMain main = new FormMain();
			fForms.Add(main);
			main.Show();
			iGrid grid = Grid(main);
			// Group rows are the sample categories, and rows tagged with a Type are the samples
			// that a click opens.
			List<iGRow> groups = grid.Rows.Cast<iGRow>().Where(r => r.Type == iGRowType.Group).ToList();
			List<iGRow> samples = grid.Rows.Cast<iGRow>().Where(r => r.Tag is Type).ToList();
			Assert.Equal(10, groups.Count);
			Assert.Equal(56, samples.Count);

			// a click on a sample's name opens it
			iGRow sortDemo = samples.Single(r => (string)r.Cells[0].Value == "Sort Demo");
			// Row index and column 0 make the click land on the sample's name cell.
			Raise(grid, "OnCellClick", new iGCellClickEventArgs(sortDemo.Index, 0, Rectangle.Empty, Keys.None, iGElemControl.None));
			// Single also proves the click opened exactly one Sort Demo window. The window is
			// added to fForms so that Dispose closes it.
			Form sortForm = Application.OpenForms.OfType<FormSort>().Single();
			fForms.Add(sortForm);

			// the status bar follows the mouse
			ToolStripStatusLabel status = Ctl<StatusStrip>(main, "fStatusStrip").Items.OfType<ToolStripStatusLabel>().Single();
			Raise(grid, "OnCellMouseEnter", new iGCellMouseEnterLeaveEventArgs(sortDemo.Index, 0, Rectangle.Empty));
			Assert.Equal("Click to launch the sample.", status.Text);
			// Argument 0 selects the scroll bar's first custom button, the same button
			// PerformAction uses below.
			Raise(grid, "OnVScrollBarCustomButtonMouseEnter", new iGScrollBarCustomButtonMouseEnterLeaveEventArgs(0));
			Assert.Equal("Click to collapse all groups.", status.Text);

			// the scroll bar's Collapse All button, then one group expanded by hand
			grid.PerformAction(grid.VScrollBar.CustomButtons[0].Action);
			Assert.All(groups, g => Assert.False(g.Expanded));
			// Index 3 is the group named "Using Particular Features", as the saved-state checks
			// below confirm.
			groups[3].Expanded = true;
			main.ClientSize = new Size(main.ClientSize.Width, 500);
			grid.VScrollBar.Value = 100;
			// Closing the main window writes its size, scroll position and group states to
			// Data/DemoTools.xml. That file keeps them for the new window below and for later
			// tests.
			main.Close();

			XmlDocument saved = new XmlDocument();
			saved.Load("Data/DemoTools.xml");
			Assert.Equal("500", saved.SelectSingleNode("/DemoTools/FormMain/Height").InnerText);
			Assert.Equal("100", saved.SelectSingleNode("/DemoTools/FormMain/VScrollBarValue").InnerText);
			Assert.Equal("True", saved.SelectSingleNode("/DemoTools/FormMain/Groups/Group[@Name=\"Using Particular Features\"]/@Expanded").Value);
			Assert.Equal("False", saved.SelectSingleNode("/DemoTools/FormMain/Groups/Group[@Name=\"Full-featured Demos\"]/@Expanded").Value);

			// A second main window must restore every value the first one saved.
			FormMain again = new FormMain();
			fForms.Add(again);
			again.Show();
			Assert.Equal(500, again.ClientSize.Height);
			Assert.Equal(100, Grid(again).VScrollBar.Value);
			Assert.Equal(new[] { "Using Particular Features" },
				Grid(again).Rows.Cast<iGRow>().Where(r => r.Type == iGRowType.Group && r.Expanded).Select(r => (string)r.RowTextCell.Value));
		}

		#endregion

		#region Full-featured demos

		[Fact]
		public void MyCustomersShowsTheCustomersOfTheXmlFileWithTotals()
		{
			iGrid grid = Grid(Open<FormMyCustomers>());
			// The grid must show more rows than the file's customer table holds.
			Assert.True(grid.Rows.Count > DemoTools.LoadCustomersData().Tables[0].Rows.Count);
			Assert.True(grid.Footer.Visible);
			// a new customer starts in Finland
			Assert.Equal((int)Countries.Finland, grid.Cols["Country"].DefaultCellValue);
		}

		[Fact]
		public void MyCustomersGroupsByCountryWhileTheGridRepaints()
		{
			// Grouping hides the grouped column and so the horizontal scroll bar; under Mono that
			// repaints the grid at once, group box included, in the middle of Group.
			iGrid grid = Grid(Open<FormMyCustomers>());
			grid.GroupObject.Clear(); // a layout saved by an earlier close may group already
			// Grouping with an empty group object undoes any grouping restored from that saved
			// layout, so the count below starts from ungrouped rows.
			grid.Group();
			// Drawing from inside this event reproduces the repaint that happens halfway through
			// Group.
			grid.HScrollBarVisibleChanged += (s, e) =>
			{
				using (Bitmap bmp = new Bitmap(grid.Width, grid.Height))
					grid.DrawToBitmap(bmp, new Rectangle(Point.Empty, bmp.Size));
			};
			grid.GroupObject.Add("Country");
			grid.Group();
			// Grouping by Country should give one auto group row per distinct country in the data.
			Assert.Equal(DemoTools.LoadCustomersData().Tables[0].Rows.Cast<DataRow>().Select(r => r["Country"]).Distinct().Count(),
				grid.Rows.Cast<iGRow>().Count(r => r.Type == iGRowType.AutoGroup));
		}

		[Fact]
		public void OutlookViewListsMessagesWithTheirSizes()
		{
			iGrid grid = Grid(Open<FormOutlookView>(), "fGridOutlook");
			Assert.True(grid.Rows.Count > 0);
			// Formatting through the column's FormatProvider checks the size formatting directly,
			// without reading any message's cell.
			Assert.Equal("2.5 MB", string.Format(grid.Cols["Size"].CellStyle.FormatProvider, "{0}", 2500000));
		}

		[Fact]
		public void FolderSizeManagerShowsDrivesAsATreeWithSizes()
		{
			Form form = Open<FormFolderSizeManager>();
			iGrid grid = Grid(form);
			Assert.Equal(grid.Cols["Name"].Index, grid.TreeCol.Index);
			iGCellStyle size = grid.Cols["Size"].CellStyle;
			// drive and folder sizes are long byte counts
			Assert.Equal(2.5.ToString("G3") + " GB", string.Format(size.FormatProvider, size.FormatString, 2500000000L));
			// rescanning leaves no current row, so nothing to open
			ToolStripItemCollection toolbar = DemoTools.GetCommonToolbar(form).Items;
			// A current cell is set first, so the check below shows that the rescan removed it and
			// disabled the button that depends on it.
			grid.SetCurCell(0, 0);
			toolbar.Cast<ToolStripItem>().Single(i => i.Text == "Rescan Drives").PerformClick();
			Assert.False(toolbar.Cast<ToolStripItem>().Single(i => i.Text == "Open in Explorer").Enabled);
		}

		[Fact]
		public void PropertyGridGroupsThePropertiesByCategory()
		{
			iGrid grid = Grid(Open<FormPropertyGrid>());
			Assert.Contains(grid.Rows.Cast<iGRow>(), r => r.Type == iGRowType.AutoGroupRow);
			Assert.Contains(grid.Rows.Cast<iGRow>(), r => r.Type == iGRowType.Normal);
		}

		[Fact]
		public void ProjectPlanShowsTasksAsATreeWithMergedProjectCells()
		{
			iGrid grid = Grid(Open<FormProjectPlan>());
			Assert.Equal(grid.Cols["task"].Index, grid.TreeCol.Index);
			Assert.True(grid.MergedCells.Count > 0);
			// scrolled right, the task bars stay out of the frozen Project and Task columns
			grid.HScrollBar.Value = grid.CellsAreaBounds.Width;
			// Pixels left of this edge belong to the frozen Project and Task columns.
			int frozenRight = grid.Header.Cells[0, "task"].Bounds.Right;
			using (Bitmap bmp = new Bitmap(grid.Width, grid.Height))
			{
				grid.DrawToBitmap(bmp, new Rectangle(Point.Empty, bmp.Size));
				Rectangle cells = grid.CellsAreaBounds;
				// Every pixel of the cells area up to the frozen edge is checked. Salmon is the
				// colour this check treats as a task bar, so a single Salmon pixel fails the test.
				Assert.DoesNotContain(Enumerable.Range(cells.Left, frozenRight - cells.Left).SelectMany(x => Enumerable.Range(cells.Top, cells.Height).Select(y => bmp.GetPixel(x, y).ToArgb())),
					argb => argb == Color.Salmon.ToArgb());
			}
		}

		#endregion

		#region Remarkable features

		[Fact]
		public void AutoFilterTesterGivesTheColumnsAutoFilters()
		{
			Form form = Open<FormAutoFilterTester>();
			iGAutoFilterManager manager = Field<iGAutoFilterManager>(form, "fAutoFilterManager");
			Assert.Same(Grid(form), manager.Grid);
			// "str" is the key of a column that must have its own filter.
			Assert.NotNull(manager.ColAutoFilter("str"));
		}

		[Fact]
		public void GroupSummariesGroupsTheRows()
		{
			iGrid grid = Grid(Open<FormGroupSummaries>());
			// Two entries mean the rows are grouped on two levels.
			Assert.Equal(2, grid.GroupObject.Count);
			Assert.Contains(grid.Rows.Cast<iGRow>(), r => r.Type == iGRowType.AutoGroupRow);
		}

		[Fact]
		public void FooterSectionShowsTheFooter()
		{
			Form form = Open<FormFooterSection>();
			iGrid grid = Grid(form);
			Assert.True(grid.Footer.Visible);
			Assert.True(grid.Footer.Rows.Count > 0);
			// with the advanced totals, the SUM column is already as wide as its totals need
			Ctl<ComboBox>(form, "comboBoxFooterStyle").SelectedIndex = 3;
			int width = grid.Cols[6].Width;
			// If AutoWidth leaves the width as it was, the sample had already sized the column for
			// its totals.
			grid.Cols[6].AutoWidth();
			Assert.Equal(width, grid.Cols[6].Width);
		}

		[Fact]
		public void ScrollBarCustomButtonsRunGridActions()
		{
			iGrid grid = Grid(Open<FormScrollBarCustomButtons>());
			// Single fails unless exactly one custom button runs CollapseAll.
			iGScrollBarCustomButton collapse = grid.VScrollBar.CustomButtons.Cast<iGScrollBarCustomButton>().Single(b => b.Action == iGActions.CollapseAll);
			grid.PerformAction(collapse.Action);
			Assert.All(grid.Rows.Cast<iGRow>().Where(r => r.Type == iGRowType.AutoGroupRow), r => Assert.False(r.Expanded));
		}

		[Fact]
		public void ColumnHeaderDropDownListsSitInTheHeaders()
		{
			iGrid grid = Grid(Open<FormColumnHeaderDropDown>());
			// Each of the first five columns needs a drop-down control in its header cell.
			Assert.All(Enumerable.Range(0, 5), c => Assert.NotNull(grid.Header.Cells[0, c].DropDownControl));
		}

		#endregion

		#region Ideas for your apps

		[Fact]
		public void BindToDataTableShowsTheTableAndANewRowLine()
		{
			iGrid grid = Grid(Open<FormBindToDataTable>());
			// The grid has one row more than the sample table, and that row is row 0.
			Assert.Equal(SampleRowCount + 1, grid.Rows.Count);
			Assert.Equal(iGRowType.AutoGroupRow, grid.Rows[0].Type);
		}

		[Fact]
		public void RowDragAndDropManagesBothGrids()
		{
			Form form = Open<FormRowDragNDrop>();
			// The first grid is filled with 30 rows and the second starts empty, as the drop
			// target.
			Assert.Equal(30, Grid(form, "fGrid1").Rows.Count);
			Assert.Equal(0, Grid(form, "fGrid2").Rows.Count);
			Assert.True(Field<iGDragDropManager>(form, "fManager").AllowMoveWithinOneGrid);
		}

		[Fact]
		public void MultithreadingAddsTheThreadsMessages()
		{
			iGrid grid = Grid(Open<FormMultithreading>());
			// Rows appear only while window messages are pumped. The loop stops at the first row
			// or after five seconds, whichever comes first.
			DateTime end = DateTime.Now.AddSeconds(5);
			while (grid.Rows.Count == 0 && DateTime.Now < end)
				Application.DoEvents();
			Assert.True(grid.Rows.Count > 0);
		}

		[Fact]
		public void CustomSearchAsTypeFiltersTheRows()
		{
			iGrid grid = Grid(Open<FormCustomSearchAsType>());
			Assert.Equal(10000, grid.Rows.Count);
			Assert.Equal(iGSearchAsTypeMode.Filter, grid.SearchAsType.Mode);
		}

		#endregion

		#region Using particular features

		[Fact]
		public void ScrollBarLookAndVisibilityEditsTheGridsScrollBars()
		{
			Form form = Open<FormScrollBarModes>();
			Assert.NotNull(Ctl<PropertyGrid>(form, "fPropertyGrid").SelectedObject);
		}

		[Fact]
		public void CellControlTooltipsGiveEachButtonItsOwnTip()
		{
			iGrid grid = Grid(Open<FormCellControlTooltips>());
			// The arguments are the combo button of row 2, column 0, with no text yet. The handler
			// must answer with the one-based row number: row 2 gives "row 3".
			iGRequestElemControlToolTipTextEventArgs e = new iGRequestElemControlToolTipTextEventArgs(2, 0, iGElemControl.ComboButton, null, 5000);
			Raise(grid, "OnRequestCellElemControlToolTipText", e);
			Assert.Equal("Open the list of values in row 3", e.Text);
			// Row 0 and column 1 here refer to the column header's button, not to a cell.
			e = new iGRequestElemControlToolTipTextEventArgs(0, 1, iGElemControl.ComboButton, null, 5000);
			Raise(grid, "OnRequestColHdrElemControlToolTipText", e);
			Assert.Contains("Ellipsis Button", e.Text);
		}

		[Fact]
		public void ColoredDropDownListItemsAreColoredAndSomeDisabled()
		{
			iGrid grid = Grid(Open<FormColoredDropDownListItems>());
			iGDropDownList list = (iGDropDownList)grid.Cols["Color"].CellStyle.DropDownControl;
			Assert.Equal(Color.Red, list.Items[0].BackColor);
			Assert.Contains(list.Items, i => !i.Enabled);
			// Single finds the list item for each row's colour. It must be enabled, so no row uses
			// a disabled colour.
			Assert.All(Enumerable.Range(0, grid.Rows.Count), r =>
				Assert.True(list.Items.Single(i => (string)i.Value == (string)grid.Cells[r, "Color"].Value).Enabled));
		}

		[Fact]
		public void RowHeaderSampleShowsTheRowHeader()
		{
			iGrid grid = Grid(Open<FormRowHeader>());
			Assert.True(grid.RowHeader.Visible);
			Assert.True(grid.Rows.Count >= 3);
		}

		[Fact]
		public void GridLinesDemoExtendsTheGridLines()
		{
			iGrid grid = Grid(Open<FormGridLines>());
			Assert.Equal(iGGridLinesMode.HorizontalVertical, grid.GridLines.ExtendMode);
			Assert.Equal(Color.Red, grid.GridLines.VerticalLastCol.Color);
			// the property panel lists each mode once, under its own name
			TypeConverter modes = TypeDescriptor.GetConverter(typeof(iGGridLinesMode));
			Assert.Equal(new[] { "None", "Horizontal", "Vertical", "HorizontalVertical" },
				modes.GetStandardValues().Cast<object>().Select(m => modes.ConvertToString(m)));
			// so does every enum of the library whose names outnumber its values
			foreach (Type type in typeof(iGrid).Assembly.GetExportedTypes().Where(t => t.IsEnum
				&& Enum.GetNames(t).Length > Enum.GetValues(t).Cast<object>().Distinct().Count()))
			{
				TypeConverter converter = TypeDescriptor.GetConverter(type);
				List<string> names = converter.GetStandardValues().Cast<object>().Select(v => converter.ConvertToString(v)).ToList();
				// The failure message shows the enum and the names listed, so a duplicate is easy
				// to spot.
				Assert.True(names.Distinct().Count() == names.Count, type.Name + ": " + string.Join(", ", names));
			}
		}

		[Fact]
		public void EllipsisButtonsToolbarButtonSwitchesTheCustomGlyph()
		{
			Form form = Open<FormEllipsisButtons>();
			iGrid grid = Grid(form);
			Assert.True(grid.ShowControlsInAllCells);
			DemoTools.GetCommonToolbar(form).Items.Cast<ToolStripItem>().Single(i => i.Text == "Use Custom Ellipsis Glyph").PerformClick();
			Assert.NotNull(grid.EllipsisButtonGlyph);
		}

		[Fact]
		public void ColorsSampleColorsTheGrid()
		{
			iGrid grid = Grid(Open<FormColors>());
			Assert.True(grid.Rows.Count > 0);
			Assert.NotNull(grid.BackgroundImage);
			// the combo buttons of the drop-down column take the grid's CellCtrlBackColor
			using (Bitmap bmp = new Bitmap(grid.Width, grid.Height))
			{
				grid.DrawToBitmap(bmp, new Rectangle(Point.Empty, bmp.Size));
				// GetBounds(false) gives the cell's rectangle. One pixel row through its vertical
				// middle crosses the combo button.
				Rectangle cell = grid.Cells[2, 2].GetBounds(false);
				// At least one pixel in that row must carry the grid's CellCtrlBackColor exactly.
				Assert.Contains(Enumerable.Range(cell.Left, cell.Width).Select(x => bmp.GetPixel(x, cell.Top + cell.Height / 2).ToArgb()),
					argb => argb == grid.CellCtrlBackColor.ToArgb());
			}
		}

		[Fact]
		public void FormattingSampleShowsIpAddresses()
		{
			iGrid grid = Grid(Open<FormFormatting>());
			Assert.Equal(1000, grid.Rows.Count);
			// The cell text must be four dot-separated numbers, with no other characters.
			Assert.Matches(@"^\d+\.\d+\.\d+\.\d+$", grid.Cells[0, 3].Text);
		}

		[Fact]
		public void RowAndColumnKeysLocateCells()
		{
			iGrid grid = Grid(Open<FormRowColumnKeys>());
			string colKey = grid.Cols[1].Key;
			// Looking up a column by its own key must give back that column's index.
			Assert.Equal(1, grid.Cols[colKey].Index);
			Assert.Equal("row_keys", grid.Cols[0].Key);
		}

		[Fact]
		public void RightToLeftModeIsOn()
		{
			iGrid grid = Grid(Open<FormRightToLeft>());
			Assert.Equal(RightToLeft.Yes, grid.RightToLeft);
			Assert.Equal("RTL Text Samples", grid.Header.Cells[1, 0].Value);
		}

		[Fact]
		public void NonSelectableColumnIsLeftOutOfTheSelection()
		{
			iGrid grid = Grid(Open<FormNonSelectable>());
			Assert.False(grid.Cols[0].IncludeInSelect);
		}

		[Fact]
		public void StaySortedModeKeepsTheCompaniesSorted()
		{
			iGrid grid = Grid(Open<FormStaySorted>());
			Assert.True(grid.StaySorted);
			AssertSorted(ColValues(grid, 0));
		}

		[Fact]
		public void ColumnLayoutCheckBoxHidesItsColumn()
		{
			Form form = Open<FormColumnLayout>();
			iGrid grid = Grid(form);
			// Each check box's Tag holds the column it controls, so the box for column 2 is found
			// through its Tag.
			CheckBox check = Ctl<GroupBox>(form, "fGroupBoxVisibleCols").Controls.OfType<CheckBox>().Single(c => c.Tag is iGCol && ((iGCol)c.Tag).Index == 2);
			check.Checked = false;
			Assert.False(grid.Cols[2].Visible);
		}

		[Fact]
		public void PasswordColumnHidesThePasswords()
		{
			iGrid grid = Grid(Open<FormPasswordColumn>());
			// Masking with the Password flag passes only when that bit is set, whatever other
			// flags the column has.
			Assert.Equal(iGCellTypeFlags.Password, grid.Cols["Pwd"].CellStyle.TypeFlags & iGCellTypeFlags.Password);
			Assert.Equal(2, grid.Rows.Count);
		}

		#endregion

		#region Cell merging

		[Fact]
		public void CellMergingSimpleDemoHasMergedCells()
		{
			iGrid grid = Grid(Open<FormCellMergingSimpleDemo>());
			Assert.True(grid.MergedCells.Count > 0);
		}

		[Fact]
		public void MergeCellsInColumnsButtonMergesEqualValues()
		{
			Form form = Open<FormMergeCellsInColumns>();
			iGrid grid = Grid(form);
			Assert.Equal(0, grid.MergedCells.Count);
			Ctl<Button>(form, "fButtonMergeCells").PerformClick();
			Assert.True(grid.MergedCells.Count > 0);
		}

		[Fact]
		public void SortAndMergeSortsTheClickedColumnAndMergesItsEqualValues()
		{
			iGrid grid = Grid(Open<FormSortAndMerge>());
			// Row 0 and column 1 of the header is the Product column header. One click sorts it
			// ascending.
			Raise(grid, "OnColHdrClick", new iGColHdrClickEventArgs(0, 1, iGColHdrKind.Main, Rectangle.Empty, Keys.None, iGElemControl.None));
			AssertSorted(ColValues(grid, 1));
			// four products, so four merged cells in the Product column and none left in Country
			Assert.Equal(4, grid.MergedCells.Count);
			Assert.All(grid.MergedCells.Cast<iGCell>(), c => Assert.Equal(1, c.ColIndex));

			// A second click on the same header reverses the sort.
			Raise(grid, "OnColHdrClick", new iGColHdrClickEventArgs(0, 1, iGColHdrKind.Main, Rectangle.Empty, Keys.None, iGElemControl.None));
			AssertSorted(ColValues(grid, 1), false);
		}

		#endregion

		#region Customizing drawing and editing

		[Fact]
		public void CustomDrawCellsDrawsCellsItself()
		{
			iGrid grid = Grid(Open<FormCustomDrawCells>());
			Assert.True(grid.Rows.Count > 0);
			// At least one cell needs its own style with the Foreground custom-draw flag.
			Assert.Contains(grid.Cells.Cast<iGCell>(), c => c.Style != null && (c.Style.CustomDrawFlags & iGCustomDrawFlags.Foreground) != 0);
		}

		[Fact]
		public void SingleClickEditModeRadioButtonSwitchesTheMode()
		{
			Form form = Open<FormSingleClickEditMode>();
			Ctl<RadioButton>(form, "fRadioButtonSingleEditClickMode").Checked = true;
			Assert.True(Grid(form).SingleClickEdit);
			Ctl<RadioButton>(form, "fRadioButtonNormalEditMode").Checked = true;
			Assert.False(Grid(form).SingleClickEdit);
		}

		[Fact]
		public void CustomEditorsEditQuantitiesWithANumericUpDown()
		{
			iGrid grid = Grid(Open<FormCustomEditors>());
			// RequestEditCurCell starts an edit only on a grid with focus and a current cell, so
			// both are set first.
			grid.Focus();
			grid.SetCurCell(1, 1);
			Assert.True(grid.RequestEditCurCell());
			// The NumericUpDown editor is placed inside the grid while it edits. Its text shows
			// the cell's value, 20.
			NumericUpDown editor = grid.Controls.OfType<NumericUpDown>().Single();
			Assert.Equal("20", editor.Text);
			// a typed quantity above the editor's maximum (1000) is committed as the editor clamps it
			editor.Controls.OfType<TextBox>().Single().Text = "5000";
			Assert.True(grid.CommitEditCurCell());
			Assert.Equal(1000, grid.Cells[1, 1].Value);
			// in the next edit the arrows step by 10 from that cell's value
			grid.SetCurCell(2, 1);
			Assert.True(grid.RequestEditCurCell());
			// The cell at (2, 1) starts at 30, so two steps of 10 give 30 + 10 + 10 = 50.
			editor.UpButton();
			editor.UpButton();
			Assert.True(grid.CommitEditCurCell());
			Assert.Equal(50, grid.Cells[2, 1].Value);
		}

		[Fact]
		public void CustomDropDownControlEditsDatesWithACalendar()
		{
			iGrid grid = Grid(Open<FormCustomDropDownControl>());
			Assert.IsType<FormCustomDropDownControl.DropDownCalendar>(grid.Cols["Last contact"].CellStyle.DropDownControl);
			Assert.Equal(SampleRowCount, grid.Rows.Count);
		}

		[Fact]
		public void CellTextAutoCompleteOffersTheCultureNames()
		{
			iGrid grid = Grid(Open<FormAutoComplete>());
			iGDropDownList list = (iGDropDownList)grid.Cols[0].CellStyle.DropDownControl;
			Assert.True(list.Items.Count > 10);
		}

		// The list box of the drop-down window that is open.
		static ListBox OpenList()
		{
			// Only visible windows count. SingleOrDefault returns null when no list is open and
			// throws if two are open.
			return Application.OpenForms.Cast<Form>().Where(f => f.Visible).SelectMany(f => f.Controls.OfType<ListBox>()).SingleOrDefault();
		}

		[Fact]
		public void CellTextAutoCompleteSearchesAnOpenListWithTheDropDownMode()
		{
			Form form = Open<FormAutoComplete>();
			iGrid grid = Grid(form);
			// This radio button puts the sample into the mode where typing filters the drop-down
			// list.
			Ctl<RadioButton>(form, "fRadioButtonDropDownFilter").Checked = true;
			grid.Focus();

			// the Drop-Down column has no text editor: typing opens the list and filters it
			grid.SetCurCell(0, 1);
			// Typing 's' in the Drop-Down column opens its list at once. No visible text editor
			// may appear.
			Raise(grid, "OnKeyPress", new KeyPressEventArgs('s'));
			Assert.Empty(grid.Controls.OfType<TextBox>().Where(t => t.Visible));
			ListBox list = OpenList();
			// Typing 'w' into the open list narrows it to names starting with "Sw".
			Raise(list, "OnKeyPress", new KeyPressEventArgs('w'));
			Assert.All(list.Items.Cast<object>(), item => Assert.StartsWith("Sw", item.ToString()));
			// Enter writes the selected item, "Swahili", into the cell and closes the list.
			Raise(list, "OnKeyDown", new KeyEventArgs(Keys.Enter));
			Assert.Equal("Swahili", grid.Cells[0, 1].Value);

			// the Combo column's list opened with F4 is filtered too, and its text is not completed
			grid.SetCurCell(0, 2);
			// F4 starts the text editor and opens the Combo column's list at the same time.
			Raise(grid, "OnKeyDown", new KeyEventArgs(Keys.F4));
			TextBox editor = grid.Controls.OfType<TextBox>().Single(t => t.Visible);
			editor.Text = "s";
			// AppendText types as a user would. The list narrows to "Sw", while the editor keeps
			// exactly the typed "sw".
			editor.AppendText("w");
			Assert.All(OpenList().Items.Cast<object>(), item => Assert.StartsWith("Sw", item.ToString()));
			Assert.Equal("sw", editor.Text);
			// a list that typing opens seeks as Auto-Complete Mode says: all items, the text completed
			Raise(editor, "OnKeyDown", new KeyEventArgs(Keys.Escape));
			Assert.Null(OpenList());
			// Typing "e" and then "d" reopens the list through typing. The list now holds all
			// items, and the typed "swed" is completed to "swedish".
			editor.AppendText("e");
			editor.SelectedText = "d";
			Assert.True(OpenList().Items.Count > 10);
			Assert.Equal("swedish", editor.Text);
		}

		#endregion

		#region Printing

		[Fact]
		public void PrintingBasicsPrintsItsGridWithThePrintManager()
		{
			Form form = Open<FormPrintingBasics>();
			Assert.True(Grid(form).Rows.Count > 0);
			Assert.NotNull(Field<EvteRio.Windows.iGridLib.Printing.iGPrintManager>(form, "fPrintManager"));
		}

		[Fact]
		public void PrintingBasicsPreviewShowsThePagesEachTime()
		{
			// The preview window paints white pages on grey; a second preview from the same
			// manager must render its pages again.
			Button button = Ctl<Button>(Open<FormPrintingBasics>(), "fButtonPrintPreview");
			// Two rounds from the same form and manager: the second preview must paint pages
			// again, not only the first.
			for (int i = 0; i < 2; i++)
			{
				int whitePixels = -1;
				DateTime start = DateTime.Now;
				// whitePixels is checked only after the click returns. That means this timer, not
				// code after the click, samples and then closes the preview window.
				Timer timer = new Timer { Interval = 200 };
				timer.Tick += delegate
				{
					Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Text == "Print Preview" && f.Visible);
					PrintPreviewControl preview = dialog == null ? null : dialog.Controls.OfType<PrintPreviewControl>().First();
					// Until the dialog and its document exist, this tick does nothing and waits
					// for the next one.
					if (preview == null || preview.Document == null)
						return;
					using (Bitmap bmp = new Bitmap(preview.Width, preview.Height))
					{
						preview.DrawToBitmap(bmp, new Rectangle(Point.Empty, bmp.Size));
						// Every fourth pixel in each direction is sampled. For a 400x300 preview
						// that is 100 x 75 = 7500 samples, and only pure white counts.
						whitePixels = Enumerable.Range(0, bmp.Width / 4).SelectMany(x => Enumerable.Range(0, bmp.Height / 4).Select(y => bmp.GetPixel(x * 4, y * 4)))
							.Count(p => p.R == 255 && p.G == 255 && p.B == 255);
					}
					// The first white sample ends the round. After 15 seconds the window closes
					// anyway, leaving the count at zero and failing the assertion.
					if (whitePixels > 0 || DateTime.Now - start > TimeSpan.FromSeconds(15))
					{
						timer.Stop();
						dialog.Close();
					}
				};
				timer.Start();
				button.PerformClick();
				timer.Dispose();
				Assert.True(whitePixels > 0, "preview " + (i + 1) + " shows no page");
			}
		}

		[Fact]
		public void CustomPrintPreviewHasItsPreviewControl()
		{
			Form form = Open<FormCustomPrintPreview>();
			Assert.True(Grid(form).Rows.Count > 0);
			Assert.NotNull(Ctl<PrintPreviewControl>(form, "fPrintPreviewControl"));
		}

		#endregion

		#region Exploring iGrid

		[Fact]
		public void CellColRowPropertiesShowsTheCurrentObjects()
		{
			Form form = Open<FormCellColRowProperties>();
			Assert.NotNull(Ctl<PropertyGrid>(form, "fPropertyGridGrid").SelectedObject);
		}

		[Fact]
		public void WatchingEventsLogsTheGridsEvents()
		{
			Form form = Open<FormWatchingEvents>();
			iGrid events = Grid(form, "fGridEvents");
			CheckedListBox watched = Ctl<CheckedListBox>(form, "fCheckedListBoxWatchedEvents");
			// Only checked events are logged, so CurCellChanged is switched on before the current
			// cell moves.
			watched.SetItemChecked(watched.FindStringExact("CurCellChanged"), true);
			int before = events.Rows.Count;
			Grid(form, "fGridMain").SetCurCell(1, 2);
			// DoEvents handles pending messages so that the event log is up to date before it is
			// read.
			Application.DoEvents();
			// the mouse pointer of the display may log a mouse event after it
			Assert.Contains("CurCellChanged", Enumerable.Range(before, events.Rows.Count - before).Select(i => events.Cells[i, "name"].Value));
		}

		[Fact]
		public void SortDemoSortsTheCurrentColumnByValues()
		{
			Form form = Open<FormSort>();
			iGrid grid = Grid(form);
			// The button sorts the column of the current cell, so the current cell must be in
			// column 1.
			grid.SetCurCell(0, 1);
			Ctl<Button>(form, "fButtonSortByValue").PerformClick();
			AssertSorted(ColValues(grid, 1));
		}

		[Fact]
		public void SelectionModesListTheSelectedCells()
		{
			Form form = Open<FormSelectionModes>();
			iGrid grid = Grid(form);
			grid.SetCurCell(3, 2);
			// DoEvents handles pending messages so that the selected-cells list has been filled
			// before it is checked.
			Application.DoEvents();
			Assert.True(Grid(form, "fGridSelectedCells").Rows.Count > 0);
		}

		[Fact]
		public void SearchAsTypeListsTheCultures()
		{
			iGrid grid = Grid(Open<FormSearchAsType>());
			// The expected count comes from the running system's culture list, so it can differ
			// between machines.
			Assert.Equal(System.Globalization.CultureInfo.GetCultures(System.Globalization.CultureTypes.AllCultures).Length, grid.Rows.Count);
		}

		#endregion

		#region Tutorials: how to start

		static string CodeText(Form form)
		{
			// The code text sits in the RichTextBox named "richTextBox1" inside the
			// FlatRichTextBox, so the search runs in two steps.
			return Ctl<RichTextBox>(Ctl<iGridDemo.Tutorials.How_to_Start.FlatRichTextBox>(form, "fFlatRichTextBox"), "richTextBox1").Text;
		}

		[Fact]
		public void HowToStart1ShowsItsCodeAndAnUnboundGrid()
		{
			Form form = Open<TutorialsHowToStart1>();
			Assert.Equal(5, Grid(form).Rows.Count);
			Assert.Equal("Cell text", Grid(form).Cells[0, 0].Value);
			Assert.Contains("Rows", CodeText(form));
		}

		[Fact]
		public void HowToStart2ShowsItsCodeAndFormattedCells()
		{
			Form form = Open<TutorialsHowToStart2>();
			Assert.Equal(5, Grid(form).Rows.Count);
			Assert.Contains("Cols", CodeText(form));
		}

		[Fact]
		public void HowToStart3SetsTheWholeGrid()
		{
			Form form = Open<TutorialsHowToStart3>();
			Assert.Equal(50, Grid(form).Rows.Count);
			Assert.True(Grid(form).RowMode);
			Assert.NotEmpty(CodeText(form));
		}

		[Fact]
		public void HowToStart4HasAComboBoxColumn()
		{
			Form form = Open<TutorialsHowToStart4>();
			Assert.NotNull(Grid(form).Cols[1].CellStyle.DropDownControl);
			Assert.NotEmpty(CodeText(form));
		}

		#endregion

		#region Tutorials: filling iGrid with data

		[Fact]
		public void FillWithData1FillsFromADataView()
		{
			Form form = Open<TutorialsFillWithData1>();
			Ctl<Button>(form, "fButtonDataView").PerformClick();
			iGrid grid = Grid(form);
			Assert.Equal(SampleRowCount, grid.Rows.Count);
			// After the DataView button fills the grid, its rows must be sorted by Company.
			AssertSorted(ColValues(grid, grid.Cols["Company"].Index));
		}

		[Fact]
		public void FillWithData2FormatsTheSalesColumn()
		{
			iGrid grid = Grid(Open<TutorialsFillWithData2>());
			Assert.Equal(SampleRowCount, grid.Rows.Count);
			// The expected text fixes both the first row's value (5000) and the column's currency
			// format with no decimals.
			Assert.Equal("$5,000", grid.Cells[0, "total sales"].Text);
		}

		[Fact]
		public void FillWithData3SharesOneStyleBetweenTheMoneyColumns()
		{
			iGrid grid = Grid(Open<TutorialsFillWithData3>());
			Assert.Same(grid.Cols["total sales"].CellStyle, grid.Cols["debt"].CellStyle);
			Assert.Equal("$5,000", grid.Cells[0, "total sales"].Text);
		}

		[Fact]
		public void FillWithData4ButtonChangesTheLookOfBothMoneyColumns()
		{
			Form form = Open<TutorialsFillWithData4>();
			iGrid grid = Grid(form);
			Ctl<Button>(form, "fButtonChangeStyle").PerformClick();
			// Both money columns share one style object, so each click recolours both. The first
			// click turns them red and the second turns them blue.
			Assert.Equal(Color.Red, grid.Cols["total sales"].CellStyle.ForeColor);
			Assert.Same(grid.Cols["total sales"].CellStyle, grid.Cols["debt"].CellStyle);
			Ctl<Button>(form, "fButtonChangeStyle").PerformClick();
			Assert.Equal(Color.Blue, grid.Cols["debt"].CellStyle.ForeColor);
		}

		// The debts of the sample data above the tutorials' limit (10000).
		static List<int> LargeDebtRows(iGrid grid)
		{
			return Enumerable.Range(0, grid.Rows.Count).Where(r => Convert.ToInt32(grid.Cells[r, "debt"].Value) > 10000).ToList();
		}

		[Fact]
		public void FillWithData5HighlightsLargeDebtsWhenDrawn()
		{
			iGrid grid = Grid(Open<TutorialsFillWithData5>());
			int debtCol = grid.Cols["debt"].Index;
			MethodInfo format = typeof(iGrid).GetMethod("DoCellDynamicFormatting", BindingFlags.Instance | BindingFlags.NonPublic);
			Func<int, Color> foreColor = row =>
			{
				// the grid's own column indexes are one above the public ones
				object[] args = { row, debtCol + 1, false, false, Color.Empty, Color.Empty, null };
				format.Invoke(grid, args);
				// Reflection copies the values the method writes back into the args array. Slot 5
				// holds the foreground colour chosen for the cell.
				return (Color)args[5];
			};
			List<int> large = LargeDebtRows(grid);
			Assert.NotEmpty(large);
			Assert.Equal(Color.Red, foreColor(large[0]));
			// Row 0 must have a debt of at most 10000 and therefore get the normal colour.
			Assert.Equal(Color.Green, foreColor(0));
		}

		[Fact]
		public void FillWithData6FormatsEachLargeDebtCell()
		{
			iGrid grid = Grid(Open<TutorialsFillWithData6>());
			List<int> large = LargeDebtRows(grid);
			Assert.NotEmpty(large);
			Assert.All(Enumerable.Range(0, grid.Rows.Count), r =>
				Assert.Equal(large.Contains(r) ? Color.Red : Color.Empty, grid.Cells[r, "debt"].ForeColor));
		}

		[Fact]
		public void FillWithData7GivesTheLargeDebtCellsOneStyle()
		{
			iGrid grid = Grid(Open<TutorialsFillWithData7>());
			List<int> large = LargeDebtRows(grid);
			iGCellStyle style = grid.Cells[large[0], "debt"].Style;
			Assert.Equal(Color.Red, style.ForeColor);
			Assert.All(Enumerable.Range(0, grid.Rows.Count), r =>
				Assert.Equal(large.Contains(r), grid.Cells[r, "debt"].Style == style));
		}

		[Fact]
		public void FillWithData8ShowsOnlyItsColumns()
		{
			iGrid grid = Grid(Open<TutorialsFillWithData8>());
			// Column keys must match these three, in this order, with no other columns from the
			// data source.
			Assert.Equal(new[] { "First Name", "Last Name", "E-Mail" }, grid.Cols.Cast<iGCol>().Select(c => c.Key));
			Assert.Equal(SampleRowCount, grid.Rows.Count);
		}

		[Fact]
		public void FillWithData9FormatsItsColumnsAndGivesPositionsAList()
		{
			iGrid grid = Grid(Open<TutorialsFillWithData9>());
			Assert.Equal(5, grid.Cols.Count);
			Assert.NotNull(grid.Cols["Position"].CellStyle.DropDownControl);
			// The C0 format shows currency with no decimal places.
			Assert.Equal("{0:C0}", grid.Cols["total sales"].CellStyle.FormatString);
		}

		#endregion
	}
}
