using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml;

namespace EvteRio.Windows.iGridLib.Filtering
{
	#region Delegates

	public delegate void iGCreateColAutoFilterEventHandler(object sender, iGCreateColAutoFilterEventArgs e);

	public delegate void iGFilterAppliedEventHandler(object sender, iGFilterAppliedEventArgs e);

	public delegate void iGFilterBoxVisibilityChangedEventHandler(object sender, iGFilterBoxVisibilityChangedEventArgs e);

	#endregion

	#region enum iGFilterConditionOperator

	/// <summary>
	/// How the custom condition of a column filter compares a cell with its operand. Comparisons
	/// are numeric for numeric cells and by date for date cells when the operand reads as one,
	/// otherwise by the cell text (case-insensitive); the last four work on the cell text.
	/// </summary>
	public enum iGFilterConditionOperator
	{
		EqualTo,
		NotEqualTo,
		LessThan,
		LessThanOrEqualTo,
		GreaterThan,
		GreaterThanOrEqualTo,
		StartsWith,
		EndsWith,
		Contains,
		DoesNotContain
	}

	#endregion

	#region class iGFilterBoxColors

	/// <summary>
	/// The colors of the filter box: its background, the background of its item list and the
	/// color table of its tool strip (null for the default look).
	/// </summary>
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class iGFilterBoxColors
	{
		private Color fBackColor = SystemColors.Control;
		private Color fItemBackColor = SystemColors.Window;
		private ProfessionalColorTable fToolStripColorTable;

		public Color BackColor
		{
			get { return fBackColor; }
			set { fBackColor = value; }
		}

		public Color ItemBackColor
		{
			get { return fItemBackColor; }
			set { fItemBackColor = value; }
		}

		[Browsable(false)]
		[DefaultValue(null)]
		public ProfessionalColorTable ToolStripColorTable
		{
			get { return fToolStripColorTable; }
			set { fToolStripColorTable = value; }
		}

		private bool ShouldSerializeBackColor() { return fBackColor != SystemColors.Control; }
		private void ResetBackColor() { fBackColor = SystemColors.Control; }
		private bool ShouldSerializeItemBackColor() { return fItemBackColor != SystemColors.Window; }
		private void ResetItemBackColor() { fItemBackColor = SystemColors.Window; }

		public override string ToString()
		{
			return string.Empty;
		}
	}

	#endregion

	#region class iGAutoFilterManager

	/// <summary>
	/// Adds auto-filtering to a grid: every column header gets a filter button that opens the
	/// filter box of the column (its distinct values to check and a custom condition); rows that
	/// do not pass the filters of all columns are hidden. Filters can be saved and restored as
	/// XML, in memory or in a file.
	/// </summary>
	[ToolboxItem(true)]
	[DefaultEvent("FilterApplied")]
	public class iGAutoFilterManager : Component
	{
		/// <summary>The header row whose cells show the filter buttons.</summary>
		internal const int cButtonHeaderRow = 0;

		private iGrid fGrid;
		/// <summary>The filter of each column, at the column's index.</summary>
		private readonly List<iGColAutoFilter> fColFilters = new List<iGColAutoFilter>();
		private readonly Dictionary<string, string> fMemoryFilters = new Dictionary<string, string>();

		private bool fKeepAbsentCheckedItems = true;
		private bool fReapplyFilterAfterEditing;
		private bool fFilterBoxTitleBar = true;
		private iGFilterConditionOperator? fCustomConditionSuggestion;
		private Font fFilterBoxFont;
		private iGFilterBoxColors fFilterBoxColors = new iGFilterBoxColors();

		private iGFilterBoxForm fFilterBox;

		public iGAutoFilterManager()
		{
		}

		public iGAutoFilterManager(IContainer container)
		{
			if (container != null)
				container.Add(this);
		}

		#region Events

		/// <summary>Raised before the filter of a column is created; clear DoDefault to give the column none.</summary>
		public event iGCreateColAutoFilterEventHandler CreateColAutoFilter;

		/// <summary>Raised after the filter has been applied to the rows.</summary>
		public event iGFilterAppliedEventHandler FilterApplied;

		/// <summary>Raised when the filter box of a column has been closed.</summary>
		public event iGFilterBoxVisibilityChangedEventHandler FilterBoxClosed;

		#endregion

		#region Properties

		/// <summary>The grid the manager filters.</summary>
		[DefaultValue(null)]
		public iGrid Grid
		{
			get { return fGrid; }
			set
			{
				if (fGrid == value)
					return;
				if (fGrid != null)
					Detach();
				fGrid = value;
				if (fGrid != null)
					Attach();
			}
		}

		/// <summary>
		/// Whether checked items of a filter that no cell holds any more stay in the filter (and in
		/// its box) when the box is closed with OK.
		/// </summary>
		[DefaultValue(true)]
		public bool KeepAbsentCheckedItems
		{
			get { return fKeepAbsentCheckedItems; }
			set { fKeepAbsentCheckedItems = value; }
		}

		/// <summary>Whether the filter is applied again after the user has edited a cell.</summary>
		[DefaultValue(false)]
		public bool ReapplyFilterAfterEditing
		{
			get { return fReapplyFilterAfterEditing; }
			set { fReapplyFilterAfterEditing = value; }
		}

		/// <summary>Whether the filter box has a title bar (with the column's text).</summary>
		[DefaultValue(true)]
		public bool FilterBoxTitleBar
		{
			get { return fFilterBoxTitleBar; }
			set { fFilterBoxTitleBar = value; }
		}

		/// <summary>
		/// The operator the filter box offers for the custom condition of a column that has none;
		/// null offers no condition.
		/// </summary>
		[DefaultValue(null)]
		public iGFilterConditionOperator? CustomConditionSuggestion
		{
			get { return fCustomConditionSuggestion; }
			set { fCustomConditionSuggestion = value; }
		}

		/// <summary>The font of the filter box; null uses the grid's font.</summary>
		public Font FilterBoxFont
		{
			get { return fFilterBoxFont; }
			set { fFilterBoxFont = value; }
		}

		/// <summary>The colors of the filter box.</summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public iGFilterBoxColors FilterBoxColors
		{
			get { return fFilterBoxColors; }
			set { fFilterBoxColors = value != null ? value : new iGFilterBoxColors(); }
		}

		private bool ShouldSerializeFilterBoxFont() { return fFilterBoxFont != null; }
		private void ResetFilterBoxFont() { fFilterBoxFont = null; }
		private void ResetFilterBoxColors() { fFilterBoxColors = new iGFilterBoxColors(); }

		#endregion

		#region Public methods

		/// <summary>The filter of the column, or null when the column has none.</summary>
		public iGColAutoFilter ColAutoFilter(int colIndex)
		{
			CheckGrid();
			if (colIndex < 0 || colIndex >= fColFilters.Count)
				throw new ArgumentOutOfRangeException("colIndex");
			iGColAutoFilter filter = fColFilters[colIndex];
			Decide(filter);
			return filter.fState == iGColAutoFilterState.Created ? filter : null;
		}

		/// <summary>The filter of the column with the key, or null when the column has none.</summary>
		public iGColAutoFilter ColAutoFilter(string colKey)
		{
			CheckGrid();
			return ColAutoFilter(fGrid.Cols[colKey].Index);
		}

		/// <summary>
		/// Applies the filters of all columns to the rows: rows that do not pass them are hidden,
		/// the others shown. Raises FilterApplied.
		/// </summary>
		public void ReapplyFilter()
		{
			CheckGrid();
			DecideAll();
			List<iGColAutoFilter> active = new List<iGColAutoFilter>();
			foreach (iGColAutoFilter filter in fColFilters)
			{
				if (filter.fState == iGColAutoFilterState.Created && filter.IsActive)
					active.Add(filter);
			}

			int processed = 0;
			int filtered = 0;
			fGrid.BeginUpdate();
			try
			{
				int rowCount = fGrid.Rows.Count;
				for (int rowIndex = 0; rowIndex < rowCount; rowIndex++)
				{
					if (fGrid.IsGroupRowInternal(rowIndex))
						continue;
					processed++;
					bool match = true;
					for (int i = 0; i < active.Count && match; i++)
						match = active[i].Matches(rowIndex);
					fGrid.SetRowVisibleFiltered(rowIndex, match);
					if (match)
						filtered++;
				}
			}
			finally
			{
				fGrid.EndUpdate();
			}
			// a row that the filter hides does not stay current
			iGRow curRow = fGrid.CurRow;
			if (curRow != null && !fGrid.IsRowVisibleInternal(curRow.Index))
				fGrid.CurRow = null;
			fGrid.Invalidate();
			if (FilterApplied != null)
				FilterApplied(this, new iGFilterAppliedEventArgs(filtered, processed));
		}

		/// <summary>Clears the filters of all columns and shows all rows.</summary>
		public void ClearFilter()
		{
			CheckGrid();
			foreach (iGColAutoFilter filter in fColFilters)
				filter.ClearInternal();
			ReapplyFilter();
		}

		/// <summary>Saves the filters of all columns to an XML file.</summary>
		public void SaveFilterToFile(string fileName)
		{
			CheckGrid();
			File.WriteAllText(fileName, GetFilterAsXmlString(), Encoding.UTF8);
		}

		/// <summary>Restores the filters of all columns from an XML file and applies them.</summary>
		public void RestoreFilterFromFile(string fileName)
		{
			CheckGrid();
			SetFilterAsXmlString(File.ReadAllText(fileName));
			ReapplyFilter();
		}

		/// <summary>Keeps the filters of all columns in memory under the name (replacing one kept before).</summary>
		public void SaveFilterToMemory(string name)
		{
			CheckGrid();
			fMemoryFilters[name] = GetFilterAsXmlString();
		}

		/// <summary>Restores the filters kept in memory under the name and applies them.</summary>
		public void RestoreFilterFromMemory(string name)
		{
			CheckGrid();
			string xml;
			if (!fMemoryFilters.TryGetValue(name, out xml))
				throw new ArgumentException("No filter is saved under the name '" + name + "'.", "name");
			SetFilterAsXmlString(xml);
			ReapplyFilter();
		}

		#endregion

		#region Attaching to the grid

		private void CheckGrid()
		{
			if (fGrid == null)
				throw new InvalidOperationException("The manager is attached to no grid.");
		}

		private void Attach()
		{
			fColFilters.Clear();
			AddColFilters(0, fGrid.Cols.Count);
			fGrid.ColsAdded += Grid_ColsAdded;
			fGrid.ColsRemoved += Grid_ColsRemoved;
			fGrid.PostPaint += Grid_PostPaint;
			fGrid.AfterCommitEdit += Grid_AfterCommitEdit;
			fGrid.Invalidate();
		}

		private void Detach()
		{
			CloseFilterBox();
			fGrid.ColsAdded -= Grid_ColsAdded;
			fGrid.ColsRemoved -= Grid_ColsRemoved;
			fGrid.PostPaint -= Grid_PostPaint;
			fGrid.AfterCommitEdit -= Grid_AfterCommitEdit;
			for (int colIndex = 0; colIndex < fColFilters.Count; colIndex++)
				RemoveButton(fColFilters[colIndex]);
			fColFilters.Clear();
			fGrid.Invalidate();
		}

		/// <summary>
		/// New columns get a filter whose creation is decided later (CreateColAutoFilter is raised
		/// once the column has its key and text), and a filter button right away.
		/// </summary>
		private void AddColFilters(int colIndex, int count)
		{
			for (int i = 0; i < count; i++)
			{
				iGColAutoFilter filter = new iGColAutoFilter(this, colIndex + i);
				fColFilters.Insert(colIndex + i, filter);
				if (fGrid.Header.Rows.Count > cButtonHeaderRow)
					fGrid.Header.Cells[cButtonHeaderRow, colIndex + i].DropDownControl = filter.fButton;
			}
			UpdateColIndices();
		}

		private void UpdateColIndices()
		{
			for (int colIndex = 0; colIndex < fColFilters.Count; colIndex++)
				fColFilters[colIndex].fColIndex = colIndex;
		}

		private void RemoveButton(iGColAutoFilter filter)
		{
			if (fGrid.Header.Rows.Count <= cButtonHeaderRow)
				return;
			iGColHdr hdr = fGrid.Header.Cells[cButtonHeaderRow, filter.fColIndex];
			if (hdr.DropDownControl == filter.fButton)
				hdr.DropDownControl = null;
		}

		private void Grid_ColsAdded(object sender, iGColSetChangeEventArgs e)
		{
			AddColFilters(e.ColIndex, e.Count);
		}

		private void Grid_ColsRemoved(object sender, iGColSetChangeEventArgs e)
		{
			if (fFilterBox != null && fFilterBox.Filter.fColIndex >= e.ColIndex && fFilterBox.Filter.fColIndex < e.ColIndex + e.Count)
				CloseFilterBox();
			fColFilters.RemoveRange(e.ColIndex, e.Count);
			UpdateColIndices();
		}

		private void Grid_AfterCommitEdit(object sender, iGAfterCommitEditEventArgs e)
		{
			if (fReapplyFilterAfterEditing)
				ReapplyFilter();
		}

		/// <summary>
		/// Raises CreateColAutoFilter for a column not decided yet; a refused column loses its
		/// filter button.
		/// </summary>
		private bool Decide(iGColAutoFilter filter)
		{
			if (filter.fState != iGColAutoFilterState.Undecided)
				return false;
			iGCreateColAutoFilterEventArgs e = new iGCreateColAutoFilterEventArgs(filter.fColIndex);
			if (CreateColAutoFilter != null)
				CreateColAutoFilter(this, e);
			if (e.DoDefault)
				filter.fState = iGColAutoFilterState.Created;
			else
			{
				filter.fState = iGColAutoFilterState.Refused;
				RemoveButton(filter);
			}
			return true;
		}

		private bool DecideAll()
		{
			bool decided = false;
			// A handler may add or remove columns; the list is read again for each column.
			for (int colIndex = 0; colIndex < fColFilters.Count; colIndex++)
				decided |= Decide(fColFilters[colIndex]);
			return decided;
		}

		#endregion

		#region Filtered columns in the header

		/// <summary>
		/// Decides the columns not decided yet, and marks the filter button of every filtered
		/// column with a funnel.
		/// </summary>
		private void Grid_PostPaint(object sender, iGCustomDrawControlEventArgs e)
		{
			if (DecideAll())
			{
				fGrid.Invalidate();
				return;
			}
			if (!fGrid.Header.Visible || fGrid.Header.Rows.Count <= cButtonHeaderRow)
				return;
			Rectangle headerArea = new Rectangle(0, 0, fGrid.ClientSize.Width,
				fGrid.GetEffectiveBorderWidth() + fGrid.GetHeaderAreaHeight());
			Graphics g = e.Graphics;
			GraphicsState state = g.Save();
			try
			{
				g.SetClip(headerArea, CombineMode.Intersect);
				foreach (iGColAutoFilter filter in fColFilters)
				{
					if (filter.fState != iGColAutoFilterState.Created || !filter.IsActive || !fGrid.Cols[filter.fColIndex].Visible)
						continue;
					Rectangle bounds = fGrid.GetColHdrComboButtonBounds(cButtonHeaderRow, filter.fColIndex + 1);
					if (bounds.Width > 4 && bounds.Height > 4 && bounds.IntersectsWith(e.ClipRectangle))
						DrawFilteredMark(g, bounds);
				}
			}
			finally
			{
				g.Restore(state);
			}
		}

		/// <summary>Draws a funnel on a highlighted face over the button.</summary>
		private static void DrawFilteredMark(Graphics g, Rectangle bounds)
		{
			Rectangle face = Rectangle.Inflate(bounds, -1, -1);
			using (SolidBrush brush = new SolidBrush(SystemColors.Highlight))
				g.FillRectangle(brush, face);
			float w = face.Width;
			float h = face.Height;
			float left = face.X + w * 0.2f;
			float right = face.Right - w * 0.2f;
			float top = face.Y + h * 0.25f;
			float neck = face.Y + h * 0.55f;
			float bottom = face.Bottom - h * 0.2f;
			float midX = face.X + w / 2f;
			float stem = Math.Max(1f, w * 0.1f);
			PointF[] funnel =
			{
				new PointF(left, top), new PointF(right, top), new PointF(midX + stem, neck),
				new PointF(midX + stem, bottom), new PointF(midX - stem, bottom), new PointF(midX - stem, neck)
			};
			SmoothingMode smoothing = g.SmoothingMode;
			g.SmoothingMode = SmoothingMode.AntiAlias;
			using (SolidBrush brush = new SolidBrush(SystemColors.HighlightText))
				g.FillPolygon(brush, funnel);
			g.SmoothingMode = smoothing;
		}

		#endregion

		#region Filter box

		/// <summary>Opens the filter box of a column under its header (closing another one).</summary>
		internal void ShowFilterBox(iGColAutoFilter filter)
		{
			CloseFilterBox();
			fFilterBox = new iGFilterBoxForm(filter);
			fFilterBox.FormClosed += FilterBox_FormClosed;
			Rectangle anchor;
			int colOrder = fGrid.Cols[filter.fColIndex].Order;
			if (fGrid.Header.Visible && fGrid.Header.Rows.Count > cButtonHeaderRow)
				anchor = fGrid.RectangleToScreen(fGrid.GetColHdrBounds(cButtonHeaderRow, colOrder + 1));
			else
				anchor = fGrid.RectangleToScreen(new Rectangle(0, 0, fGrid.ClientSize.Width, 0));
			fFilterBox.ShowUnder(fGrid, anchor);
		}

		/// <summary>Opens the filter box once the current mouse or key message has been processed.</summary>
		internal void BeginShowFilterBox(iGColAutoFilter filter)
		{
			if (fGrid.IsHandleCreated)
				fGrid.BeginInvoke(new MethodInvoker(delegate
				{
					if (fGrid != null && fColFilters.Contains(filter))
						ShowFilterBox(filter);
				}));
		}

		private void CloseFilterBox()
		{
			if (fFilterBox != null)
				fFilterBox.Close();
		}

		private void FilterBox_FormClosed(object sender, FormClosedEventArgs e)
		{
			iGFilterBoxForm box = (iGFilterBoxForm)sender;
			if (fFilterBox == box)
				fFilterBox = null;
			box.Dispose();
			if (box.HadFocusOnClosing && fGrid != null && fGrid.IsHandleCreated && !fGrid.IsDisposed)
				fGrid.Focus();
			if (FilterBoxClosed != null)
				FilterBoxClosed(this, new iGFilterBoxVisibilityChangedEventArgs(box.Filter.fColIndex));
		}

		/// <summary>
		/// Called by the filter box when the user confirms it: stores the column's new filter and
		/// applies all filters.
		/// </summary>
		internal void CommitFilterBox(iGColAutoFilter filter, HashSet<iGFilterItem> checkedItems,
			iGFilterConditionOperator? conditionOperator, string conditionOperand)
		{
			filter.fCheckedItems = checkedItems;
			filter.fConditionOperator = conditionOperator;
			filter.fConditionOperand = conditionOperand;
			ReapplyFilter();
		}

		#endregion

		#region XML

		/// <summary>The filters of all filtered columns as an XML document.</summary>
		private string GetFilterAsXmlString()
		{
			DecideAll();
			XmlDocument doc = new XmlDocument();
			XmlElement root = doc.CreateElement("AutoFilter");
			doc.AppendChild(root);
			foreach (iGColAutoFilter filter in fColFilters)
			{
				if (filter.fState != iGColAutoFilterState.Created || !filter.IsActive && !filter.fConditionOperator.HasValue)
					continue;
				XmlElement col = doc.CreateElement("Col");
				col.SetAttribute("index", filter.fColIndex.ToString(System.Globalization.CultureInfo.InvariantCulture));
				string key = fGrid.Cols.GetKey(filter.fColIndex);
				if (!string.IsNullOrEmpty(key))
					col.SetAttribute("key", key);
				col.AppendChild(filter.ToXml(doc));
				root.AppendChild(col);
			}
			return ToString(doc);
		}

		/// <summary>
		/// Replaces the filters of all columns with the ones of the XML document; a column is found
		/// by its key, or by its index when it was saved without one.
		/// </summary>
		private void SetFilterAsXmlString(string xml)
		{
			XmlDocument doc = new XmlDocument();
			doc.LoadXml(xml);
			DecideAll();
			foreach (iGColAutoFilter filter in fColFilters)
				filter.ClearInternal();
			foreach (XmlNode node in doc.DocumentElement.ChildNodes)
			{
				XmlElement col = node as XmlElement;
				if (col == null || col.Name != "Col")
					continue;
				int colIndex = -1;
				string key = col.GetAttribute("key");
				if (key.Length > 0)
				{
					if (fGrid.Cols.KeyExists(key))
						colIndex = fGrid.Cols[key].Index;
				}
				else
					colIndex = int.Parse(col.GetAttribute("index"), System.Globalization.CultureInfo.InvariantCulture);
				if (colIndex < 0 || colIndex >= fColFilters.Count || fColFilters[colIndex].fState != iGColAutoFilterState.Created)
					continue;
				XmlElement colFilter = col["ColFilter"];
				if (colFilter != null)
					fColFilters[colIndex].FromXml(colFilter);
			}
		}

		internal static string ToString(XmlDocument doc)
		{
			StringBuilder sb = new StringBuilder();
			XmlWriterSettings settings = new XmlWriterSettings();
			settings.Indent = true;
			settings.OmitXmlDeclaration = true;
			using (XmlWriter writer = XmlWriter.Create(sb, settings))
				doc.Save(writer);
			return sb.ToString();
		}

		#endregion

		protected override void Dispose(bool disposing)
		{
			if (disposing)
				Grid = null;
			base.Dispose(disposing);
		}
	}

	#endregion
}
