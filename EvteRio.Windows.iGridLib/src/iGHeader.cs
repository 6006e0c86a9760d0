/*
 * Forwards each header setting to the iGrid it was built for: every property getter and setter
 * reads or writes a grid member and keeps no copy, so a change is seen through the grid at once
 * and through any other accessor of the same grid. The only state is the grid reference. Rows and
 * Cells hand out collections taken from the grid. AutoHeight also leaves the work to the grid.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace EvteRio.Windows.iGridLib
{
	/// <summary>
	/// The set of properties of the header (the area with the column headers). Use
	/// <see cref="iGrid.Header"/>. Every property reads and writes the grid's own header settings.
	/// </summary>
	public class iGHeader
	{
		/// <summary>
		/// Every member dereferences this reference, so a header built with a null grid fails on
		/// first use.
		/// </summary>
		internal iGrid fGrid;

		/// <summary>
		/// Being internal, only code in this library can create a header and choose its grid.
		/// </summary>
		internal iGHeader(iGrid grid)
		{
			fGrid = grid;
		}

		/// <summary>
		/// The grid the header belongs to.
		/// </summary>
		[Browsable(false)]
		public iGrid Grid { get { return fGrid; } }

		[Description(iGPropGridDescriptions.cHeaderVisible)]
		[DefaultValue(true)]
		public bool Visible
		{
			get { return fGrid.HeaderVisible; }
			set { fGrid.HeaderVisible = value; }
		}

		/// <summary>
		/// The total height of the visible header rows. A new height is spread over them.
		/// </summary>
		[Description(iGPropGridDescriptions.cHeaderHeight)]
		public int Height
		{
			// The getter counts only the visible rows. For example, with two rows of the default
			// pattern height of 19 and one of them hidden, it returns 19, not 38.
			get { return fGrid.HeaderVisibleRowsTotalHeight; }
			set { fGrid.HeaderVisibleRowsTotalHeight = value; }
		}

		/// <summary>
		/// The DefaultValue attributes in this class drive iGInternalInfrastructure.
		/// IsPropertyModified compares the current value with them, and ResetProperty writes them
		/// back through the public setter.
		/// </summary>
		[Description(iGPropGridDescriptions.cHeaderFont)]
		[DefaultValue(null)]
		public Font Font
		{
			get { return fGrid.HeaderFontInternal; }
			set { fGrid.HeaderFontInternal = value; }
		}

		[Description(iGPropGridDescriptions.cHeaderForeColor)]
		public Color ForeColor
		{
			// ForeColor and the other properties without a DefaultValue have no ShouldSerialize or
			// Reset method in this class or its base type. IsPropertyModified therefore returns
			// null for them, and CanResetProperty returns false unless they are marked as
			// serialized content.
			get { return fGrid.HeaderForeColorInternal; }
			set { fGrid.HeaderForeColorInternal = value; }
		}

		[Description(iGPropGridDescriptions.cHeaderBackColor)]
		public Color BackColor
		{
			get { return fGrid.HeaderBackColorInternal; }
			set { fGrid.HeaderBackColorInternal = value; }
		}

		[Description(iGPropGridDescriptions.cHeaderSortInfoColor)]
		public Color SortInfoColor
		{
			get { return fGrid.HeaderSortInfoColorInternal; }
			set { fGrid.HeaderSortInfoColorInternal = value; }
		}

		[Description(iGPropGridDescriptions.cHeaderHotTrackForeColor)]
		public Color HotTrackForeColor
		{
			get { return fGrid.HeaderHotTrackForeColorInternal; }
			set { fGrid.HeaderHotTrackForeColorInternal = value; }
		}

		[Description(iGPropGridDescriptions.cHeaderControlsForeColor)]
		public Color ControlsForeColor
		{
			get { return fGrid.HeaderControlsForeColorInternal; }
			set { fGrid.HeaderControlsForeColorInternal = value; }
		}

		[Description(iGPropGridDescriptions.cHeaderHotTracking)]
		public bool HotTracking
		{
			get { return fGrid.HeaderHotTrackingInternal; }
			set { fGrid.HeaderHotTrackingInternal = value; }
		}

		[Description(iGPropGridDescriptions.cHeaderAllowPress)]
		[DefaultValue(true)]
		public bool AllowPress
		{
			get { return fGrid.HeaderAllowPressInternal; }
			set { fGrid.HeaderAllowPressInternal = value; }
		}

		[Description(iGPropGridDescriptions.cHeaderHotTrackFlagsFlatStyle)]
		[DefaultValue(iGHdrHotTrackFlags.Text)]
		public iGHdrHotTrackFlags HotTrackFlagsFlatStyle
		{
			get { return fGrid.HeaderHotTrackFlagsFlatStyleInternal; }
			set { fGrid.HeaderHotTrackFlagsFlatStyleInternal = value; }
		}

		[Description(iGPropGridDescriptions.cHeaderHotTrackFlagsVisualStyle)]
		[DefaultValue(iGHdrHotTrackFlags.Text)]
		public iGHdrHotTrackFlags HotTrackFlagsVisualStyle
		{
			get { return fGrid.HeaderHotTrackFlagsVisualStyleInternal; }
			set { fGrid.HeaderHotTrackFlagsVisualStyleInternal = value; }
		}

		[Description(iGPropGridDescriptions.cHeaderAutoHeightEvents)]
		public iGAutoHeightEvents AutoHeightEvents
		{
			get { return fGrid.HeaderAutoHeightEventsInternal; }
			set { fGrid.HeaderAutoHeightEventsInternal = value; }
		}

		[Description(iGPropGridDescriptions.cHeaderImageList)]
		[DefaultValue(null)]
		public ImageList ImageList
		{
			get { return fGrid.HeaderImageListInternal; }
			set { fGrid.HeaderImageListInternal = value; }
		}

		[Description(iGPropGridDescriptions.cHeaderVGridLinesStyle)]
		public iGPenStyle VGridLinesStyle
		{
			get { return fGrid.HeaderVGridLinesStyle; }
			set { fGrid.HeaderVGridLinesStyle = value; }
		}

		[Description(iGPropGridDescriptions.cHeaderHGridLinesStyle)]
		public iGPenStyle HGridLinesStyle
		{
			get { return fGrid.HeaderHGridLinesStyle; }
			set { fGrid.HeaderHGridLinesStyle = value; }
		}

		[Description(iGPropGridDescriptions.cHeaderSeparatingLine)]
		public iGPenStyle SeparatingLine
		{
			get { return fGrid.HeaderSeparatingLineInternal; }
			set { fGrid.HeaderSeparatingLineInternal = value; }
		}

		/// <summary>
		/// The rows of the header.
		/// </summary>
		[Browsable(false)]
		public iGHdrRowCollection Rows { get { return fGrid.HeaderRowCollection; } }

		/// <summary>
		/// The column header cells, by header row and column.
		/// </summary>
		[Browsable(false)]
		public iGColHdrCollection Cells { get { return fGrid.ColHdrCollection; } }

		/// <summary>
		/// Sets the height of every header row so that the contents of its cells fit.
		/// </summary>
		public void AutoHeight()
		{
			// iGHdrRow.AutoHeight passes the same true argument to the per-row method
			// AutoHeightHeaderRow. This call instead gives the grid all rows at once.
			fGrid.AutoHeightHeader(true);
		}
	}
}
