using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace EvteRio.Windows.iGridLib
{
	/// <summary>
	/// Describes a column to add to the grid (Cols.Add(pattern)): its own parameters, its header
	/// and the values of its new cells. The grid copies the pattern into its storage, so a pattern
	/// can be reused; its styles are shared, not copied. A null style is filled in by the grid
	/// with a copy of the default column's style.
	/// </summary>
	public class iGColPattern
	{
		#region Fields

		internal iGColData fColData;
		internal iGColHdrData fColHdrData;
		internal iGCellData fDefaultCell;

		internal const int cDefaultWidth = 64;

		#endregion

		#region Constructors

		/// <summary>
		/// Creates a pattern with the default parameters and no styles.
		/// </summary>
		public iGColPattern()
		{
			fColData.Width = cDefaultWidth;
			fColData.MinWidth = 0;
			fColData.MaxWidth = -1;
			fColData.Visible = true;
			fColData.IncludeInSelect = true;
			fColData.AllowSizing = true;
			fColData.AllowMoving = true;
			fColData.AllowGrouping = true;
			fColData.CustomGrouping = false;
			fColData.ShowWhenGrouped = false;
			fColData.GroupSummaryType = iGSummaryType.None;
			fColData.SortType = iGSortType.ByValue;
			fColData.SortOrder = iGSortOrder.Ascending;
			fColData.Key = null;
			fColData.CellStyle = null;
			fColData.ColHdrStyle = null;

			fColHdrData = new iGColHdrData(null, -1);

			fDefaultCell = new iGCellData(null, -1);
		}

		/// <summary>
		/// Creates the grid's default column pattern: it has a cell style and a column header style
		/// whose values are the grid's defaults, which new columns copy.
		/// </summary>
		internal iGColPattern(iGrid grid) : this()
		{
			fColData.CellStyle = new iGCellStyle(true);
			fColData.ColHdrStyle = new iGColHdrStyle(true);
		}

		#endregion

		#region Properties

		[Category("Layout")]
		[Description(iGPropGridDescriptions.cColPatternWidth)]
		[DefaultValue(cDefaultWidth)]
		public int Width
		{
			get { return fColData.Width; }
			set { BeforeChange(); fColData.Width = value; AfterChange(); }
		}

		[Category("Layout")]
		[Description(iGPropGridDescriptions.cColPatternMinWidth)]
		[DefaultValue(0)]
		public int MinWidth
		{
			get { return fColData.MinWidth; }
			set { BeforeChange(); fColData.MinWidth = value; AfterChange(); }
		}

		[Category("Layout")]
		[Description(iGPropGridDescriptions.cColPatternMaxWidth)]
		[DefaultValue(-1)]
		public int MaxWidth
		{
			get { return fColData.MaxWidth; }
			set { BeforeChange(); fColData.MaxWidth = value; AfterChange(); }
		}

		[Category("Appearance")]
		[Description(iGPropGridDescriptions.cColPatternVisible)]
		[DefaultValue(true)]
		public bool Visible
		{
			get { return fColData.Visible; }
			set { BeforeChange(); fColData.Visible = value; AfterChange(); }
		}

		[Category("Behavior")]
		[Description(iGPropGridDescriptions.cColPatternIncludeInSelect)]
		[DefaultValue(true)]
		public bool IncludeInSelect
		{
			get { return fColData.IncludeInSelect; }
			set { BeforeChange(); fColData.IncludeInSelect = value; AfterChange(); }
		}

		[Category("Behavior")]
		[Description(iGPropGridDescriptions.cColPatternAllowSizing)]
		[DefaultValue(true)]
		public bool AllowSizing
		{
			get { return fColData.AllowSizing; }
			set { BeforeChange(); fColData.AllowSizing = value; AfterChange(); }
		}

		[Category("Behavior")]
		[Description(iGPropGridDescriptions.cColPatternAllowMoving)]
		[DefaultValue(true)]
		public bool AllowMoving
		{
			get { return fColData.AllowMoving; }
			set { BeforeChange(); fColData.AllowMoving = value; AfterChange(); }
		}

		[Category("Behavior")]
		[Description(iGPropGridDescriptions.cColPatternAllowGrouping)]
		[DefaultValue(true)]
		public bool AllowGrouping
		{
			get { return fColData.AllowGrouping; }
			set { BeforeChange(); fColData.AllowGrouping = value; AfterChange(); }
		}

		[Category("Behavior")]
		[Description(iGPropGridDescriptions.cColPatternCustomGrouping)]
		[DefaultValue(false)]
		public bool CustomGrouping
		{
			get { return fColData.CustomGrouping; }
			set { BeforeChange(); fColData.CustomGrouping = value; AfterChange(); }
		}

		/// <summary>
		/// Determines whether the column stays visible while the grid is grouped by it.
		/// </summary>
		[Category("Behavior")]
		[DefaultValue(false)]
		public bool ShowWhenGrouped
		{
			get { return fColData.ShowWhenGrouped; }
			set { BeforeChange(); fColData.ShowWhenGrouped = value; AfterChange(); }
		}

		[Category("Behavior")]
		[Description(iGPropGridDescriptions.cColPatternGroupSummaryType)]
		[DefaultValue(iGSummaryType.None)]
		public iGSummaryType GroupSummaryType
		{
			get { return fColData.GroupSummaryType; }
			set { BeforeChange(); fColData.GroupSummaryType = value; AfterChange(); }
		}

		[Category("Behavior")]
		[Description(iGPropGridDescriptions.cColPatternSortType)]
		[DefaultValue(iGSortType.ByValue)]
		public iGSortType SortType
		{
			get { return fColData.SortType; }
			set { BeforeChange(); fColData.SortType = value; AfterChange(); }
		}

		[Category("Behavior")]
		[Description(iGPropGridDescriptions.cColPatternSortOrder)]
		[DefaultValue(iGSortOrder.Ascending)]
		public iGSortOrder SortOrder
		{
			get { return fColData.SortOrder; }
			set { BeforeChange(); fColData.SortOrder = value; AfterChange(); }
		}

		[Category("Data")]
		[Description(iGPropGridDescriptions.cColPatternKey)]
		[DefaultValue(null)]
		public string Key
		{
			get { return fColData.Key; }
			set { BeforeChange(); fColData.Key = value; AfterChange(); }
		}

		[Category("Appearance")]
		[Description(iGPropGridDescriptions.cColPatternText)]
		[DefaultValue(null)]
		public string Text
		{
			get { return fColHdrData.Value as string; }
			set { BeforeChange(); fColHdrData.Value = value; AfterChange(); }
		}

		[Category("Appearance")]
		[Description(iGPropGridDescriptions.cColPatternImageIndex)]
		[DefaultValue(-1)]
		public int ImageIndex
		{
			get { return fColHdrData.ImageIndex; }
			set { BeforeChange(); fColHdrData.ImageIndex = value; AfterChange(); }
		}

		[Category("Appearance")]
		[Description(iGPropGridDescriptions.cColPatternColHdrStyle)]
		[DefaultValue(null)]
		public iGColHdrStyle ColHdrStyle
		{
			get { return fColData.ColHdrStyle; }
			set { BeforeChange(); fColData.ColHdrStyle = value; AfterChange(); }
		}

		[Category("Appearance")]
		[Description(iGPropGridDescriptions.cColPatternCellStyle)]
		[DefaultValue(null)]
		public iGCellStyle CellStyle
		{
			get { return fColData.CellStyle; }
			set { BeforeChange(); fColData.CellStyle = value; AfterChange(); }
		}

		[Category("Data")]
		[Description(iGPropGridDescriptions.cColPatternDefaultCellValue)]
		[DefaultValue(null)]
		[TypeConverter(typeof(StringConverter))]
		public object DefaultCellValue
		{
			get { return fDefaultCell.Value; }
			set { BeforeChange(); fDefaultCell.Value = value; AfterChange(); }
		}

		[Category("Data")]
		[Description(iGPropGridDescriptions.cColPatternDefaultCellImageIndex)]
		[DefaultValue(-1)]
		public int DefaultCellImageIndex
		{
			get { return fDefaultCell.ImageIndex; }
			set { BeforeChange(); fDefaultCell.ImageIndex = value; AfterChange(); }
		}

		/// <summary>
		/// A copy of the column's data as the grid stores it.
		/// </summary>
		internal iGColData ColData
		{
			get { return fColData; }
		}

		/// <summary>
		/// A copy of the column header's data as the grid stores it.
		/// </summary>
		internal iGColHdrData ColHdr
		{
			get { return fColHdrData; }
		}

		/// <summary>
		/// A copy of the data the column's new cells start with.
		/// </summary>
		internal iGCellData DefaultCell
		{
			get { return fDefaultCell; }
		}

		#endregion

		#region Change notification

		/// <summary>
		/// Called before a property changes; the design-time default column pattern tells the
		/// designer about the change.
		/// </summary>
		internal virtual void BeforeChange([CallerMemberName] string propName = null)
		{
		}

		/// <summary>
		/// Called after a property has changed.
		/// </summary>
		internal virtual void AfterChange()
		{
		}

		#endregion
	}
}
