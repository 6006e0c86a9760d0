using System;
using System.ComponentModel;

namespace EvteRio.Windows.iGridLib
{
	/// <summary>
	/// Determines the appearance and behavior of cells. A style can be shared by many cells, rows
	/// and columns; a value it does not set comes from the next level (cell, row, column).
	/// </summary>
	[ToolboxItem(false)]
	public class iGCellStyle : iGStyleBase
	{
		#region Fields

		internal iGEmptyStringAs fEmptyStringAs = iGEmptyStringAs.NotSpecified;
		internal iGBool fEnabled = iGBool.NotSet;
		internal iGBool fReadOnly = iGBool.NotSet;
		internal iGBool fSelectable = iGBool.NotSet;
		internal iGBool fSingleClickEdit = iGBool.NotSet;
		internal iGCellFitContentsInViewport fFitContentsInViewport = iGCellFitContentsInViewport.NotSet;
		internal int fMaxInputLength;
		internal Type fValueType;
		internal iGCellEditorBase fCustomEditor;

		#endregion

		#region Constructors

		/// <summary>
		/// Creates a style with every value not set.
		/// </summary>
		public iGCellStyle()
		{
		}

		/// <summary>
		/// Creates a style; with superValues true every value is set to the one the grid uses by
		/// default (the grid's column styles are made this way).
		/// </summary>
		public iGCellStyle(bool superValues)
		{
			if (superValues)
				SetAllFieldsToSuperValues();
		}

		#endregion

		#region Properties

		[Category("Behavior")]
		[Description(iGPropGridDescriptions.cCellStyleType)]
		[DefaultValue(iGCellType.NotSet)]
		public iGCellType Type
		{
			get { return (iGCellType)fDrawType; }
			set { fDrawType = (iGCellDrawType)value; }
		}

		[Category("Behavior")]
		[Description(iGPropGridDescriptions.cCellStyleTypeFlags)]
		[DefaultValue(iGCellTypeFlags.NotSet)]
		public iGCellTypeFlags TypeFlags
		{
			get { return (iGCellTypeFlags)fDrawTypeFlags; }
			set { fDrawTypeFlags = (iGCellDrawTypeFlags)value; }
		}

		[Category("Behavior")]
		[Description(iGPropGridDescriptions.cCellStyleFlags)]
		[DefaultValue(iGCellFlags.NotSet)]
		public iGCellFlags Flags
		{
			get { return (iGCellFlags)fDrawFlags; }
			set { fDrawFlags = (iGCellDrawFlags)value; }
		}

		[Category("Behavior")]
		[Description(iGPropGridDescriptions.cCellStyleEmptyStringAs)]
		[DefaultValue(iGEmptyStringAs.NotSpecified)]
		public iGEmptyStringAs EmptyStringAs
		{
			get { return fEmptyStringAs; }
			set { fEmptyStringAs = value; }
		}

		[Category("Behavior")]
		[Description(iGPropGridDescriptions.cCellStyleEnabled)]
		[DefaultValue(iGBool.NotSet)]
		public iGBool Enabled
		{
			get { return fEnabled; }
			set { fEnabled = value; }
		}

		[Category("Behavior")]
		[Description(iGPropGridDescriptions.cCellStyleReadOnly)]
		[DefaultValue(iGBool.NotSet)]
		public iGBool ReadOnly
		{
			get { return fReadOnly; }
			set { fReadOnly = value; }
		}

		[Category("Behavior")]
		[Description(iGPropGridDescriptions.cCellStyleSelectable)]
		[DefaultValue(iGBool.NotSet)]
		public iGBool Selectable
		{
			get { return fSelectable; }
			set { fSelectable = value; }
		}

		[Category("Behavior")]
		[Description(iGPropGridDescriptions.cCellStyleSingleClickEdit)]
		[DefaultValue(iGBool.NotSet)]
		public iGBool SingleClickEdit
		{
			get { return fSingleClickEdit; }
			set { fSingleClickEdit = value; }
		}

		[Category("Appearance")]
		[Description(iGPropGridDescriptions.cCellStyleFitContentsInViewport)]
		[DefaultValue(iGCellFitContentsInViewport.NotSet)]
		public iGCellFitContentsInViewport FitContentsInViewport
		{
			get { return fFitContentsInViewport; }
			set { fFitContentsInViewport = value; }
		}

		/// <summary>
		/// The maximum number of characters the user can type into the cell's text box; 0 means
		/// no limit beyond the text box's own.
		/// </summary>
		[Category("Behavior")]
		[Description(iGPropGridDescriptions.cCellStyleMaxInputLength)]
		[DefaultValue(0)]
		public int MaxInputLength
		{
			get { return fMaxInputLength; }
			set { fMaxInputLength = value; }
		}

		[Category("Behavior")]
		[Description(iGPropGridDescriptions.cCellStyleValueType)]
		[DefaultValue(null)]
		public Type ValueType
		{
			get { return fValueType; }
			set { fValueType = value; }
		}

		/// <summary>
		/// The editor used instead of the grid's text box when the cell is edited.
		/// </summary>
		[Browsable(false)]
		[DefaultValue(null)]
		public iGCellEditorBase CustomEditor
		{
			get { return fCustomEditor; }
			set { fCustomEditor = value; }
		}

		#endregion

		#region Methods

		internal override void SetAllFieldsToSuperValues()
		{
			base.SetAllFieldsToSuperValues();
			fEmptyStringAs = iGEmptyStringAs.Null;
			fEnabled = iGBool.True;
			fSelectable = iGBool.True;
			fFitContentsInViewport = iGCellFitContentsInViewport.None;
		}

		/// <summary>
		/// Returns a new style with the same values. The copy is an ordinary iGCellStyle that
		/// belongs to no container.
		/// </summary>
		public iGCellStyle Clone()
		{
			iGCellStyle style = new iGCellStyle();
			style.CopyBaseFieldsFrom(this);
			style.fEmptyStringAs = fEmptyStringAs;
			style.fEnabled = fEnabled;
			style.fReadOnly = fReadOnly;
			style.fSelectable = fSelectable;
			style.fSingleClickEdit = fSingleClickEdit;
			style.fFitContentsInViewport = fFitContentsInViewport;
			style.fMaxInputLength = fMaxInputLength;
			style.fValueType = fValueType;
			style.fCustomEditor = fCustomEditor;
			return style;
		}

		/// <summary>
		/// True when every value of this style equals that of the other style.
		/// </summary>
		public bool EqualsTo(iGCellStyle style)
		{
			if (style == null)
				return false;
			if (ReferenceEquals(style, this))
				return true;
			return BaseFieldsEqualTo(style) &&
				fEmptyStringAs == style.fEmptyStringAs &&
				fEnabled == style.fEnabled &&
				fReadOnly == style.fReadOnly &&
				fSelectable == style.fSelectable &&
				fSingleClickEdit == style.fSingleClickEdit &&
				fFitContentsInViewport == style.fFitContentsInViewport &&
				fMaxInputLength == style.fMaxInputLength &&
				fValueType == style.fValueType &&
				fCustomEditor == style.fCustomEditor;
		}

		#endregion
	}

	/// <summary>
	/// The cell style placed from the toolbox at design time. It starts with every value not set,
	/// so it suits cells and rows that change only a few values.
	/// </summary>
	[ToolboxItem(true)]
	public class iGCellStyleDesign : iGCellStyle
	{
		public iGCellStyleDesign()
		{
		}
	}
}
