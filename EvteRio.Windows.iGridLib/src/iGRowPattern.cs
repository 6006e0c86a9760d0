using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace EvteRio.Windows.iGridLib
{
	/// <summary>
	/// Describes a row to add to the grid (Rows.Add(pattern)). The grid copies the pattern into
	/// its storage, so a pattern can be reused; its cell style is shared, not copied.
	/// </summary>
	public class iGRowPattern
	{
		#region Fields

		internal iGRowData fRowData;

		internal const int cDefaultHeight = 17;

		#endregion

		#region Constructors

		/// <summary>
		/// Creates a pattern of a visible, expanded, sortable and selectable normal row.
		/// </summary>
		public iGRowPattern()
		{
			fRowData.Key = null;
			fRowData.Height = cDefaultHeight;
			fRowData.NormalCellHeight = cDefaultHeight;
			fRowData.Level = 0;
			fRowData.Visible = true;
			fRowData.VisibleParentExpanded = true;
			fRowData.VisibleFiltered = true;
			fRowData.Expanded = true;
			// A plain row has no tree button area (and so no tree lines); rows of a tree are given
			// Visible or Hidden (area kept, no button) by the program or by FillWithData.
			fRowData.TreeButton = iGTreeButtonState.Absent;
			fRowData.Type = iGRowType.Normal;
			fRowData.Sortable = true;
			fRowData.Selectable = true;
			fRowData.CellStyle = null;
		}

		#endregion

		#region Properties

		[Category("Data")]
		[Description(iGPropGridDescriptions.cRowPatternKey)]
		[DefaultValue(null)]
		public string Key
		{
			get { return fRowData.Key; }
			set { BeforeChange(); fRowData.Key = value; AfterChange(); }
		}

		[Category("Layout")]
		[Description(iGPropGridDescriptions.cRowPatternHeight)]
		[DefaultValue(cDefaultHeight)]
		public int Height
		{
			get { return fRowData.Height; }
			set { BeforeChange(); fRowData.Height = value; AfterChange(); }
		}

		[Category("Layout")]
		[Description(iGPropGridDescriptions.cRowPatternNormalCellHeight)]
		[DefaultValue(cDefaultHeight)]
		public int NormalCellHeight
		{
			get { return fRowData.NormalCellHeight; }
			set { BeforeChange(); fRowData.NormalCellHeight = value; AfterChange(); }
		}

		[Category("Layout")]
		[Description(iGPropGridDescriptions.cRowPatternLevel)]
		[DefaultValue(0)]
		public int Level
		{
			get { return fRowData.Level; }
			set { BeforeChange(); fRowData.Level = value; AfterChange(); }
		}

		[Category("Appearance")]
		[Description(iGPropGridDescriptions.cRowPatternVisible)]
		[DefaultValue(true)]
		public bool Visible
		{
			get { return fRowData.Visible; }
			set { BeforeChange(); fRowData.Visible = value; AfterChange(); }
		}

		[Category("Appearance")]
		[Description(iGPropGridDescriptions.cRowPatternExpanded)]
		[DefaultValue(true)]
		public bool Expanded
		{
			get { return fRowData.Expanded; }
			set { BeforeChange(); fRowData.Expanded = value; AfterChange(); }
		}

		[Category("Appearance")]
		[Description(iGPropGridDescriptions.cRowPatternTreeButton)]
		[DefaultValue(iGTreeButtonState.Absent)]
		public iGTreeButtonState TreeButton
		{
			get { return fRowData.TreeButton; }
			set { BeforeChange(); fRowData.TreeButton = value; AfterChange(); }
		}

		[Category("Behavior")]
		[Description(iGPropGridDescriptions.cRowPatternType)]
		[DefaultValue(iGRowType.Normal)]
		public iGRowType Type
		{
			get { return fRowData.Type; }
			set { BeforeChange(); fRowData.Type = value; AfterChange(); }
		}

		[Category("Behavior")]
		[Description(iGPropGridDescriptions.cRowPatternSortable)]
		[DefaultValue(true)]
		public bool Sortable
		{
			get { return fRowData.Sortable; }
			set { BeforeChange(); fRowData.Sortable = value; AfterChange(); }
		}

		[Category("Behavior")]
		[Description(iGPropGridDescriptions.cRowPatternSelectable)]
		[DefaultValue(true)]
		public bool Selectable
		{
			get { return fRowData.Selectable; }
			set { BeforeChange(); fRowData.Selectable = value; AfterChange(); }
		}

		[Category("Appearance")]
		[Description(iGPropGridDescriptions.cRowPatternCellStyle)]
		[DefaultValue(null)]
		public iGCellStyle CellStyle
		{
			get { return fRowData.CellStyle; }
			set { BeforeChange(); fRowData.CellStyle = value; AfterChange(); }
		}

		#endregion

		#region Change notification

		/// <summary>
		/// Called before a property changes; the design-time default row pattern tells the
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
