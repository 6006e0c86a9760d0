using System;
using System.ComponentModel;

namespace EvteRio.Windows.iGridLib
{
	// Enumerations of the grid. Where the code combines members with | or tests them with &, the
	// enumeration is [Flags] with distinct bits. Several names that the programs use for the same
	// thing are aliases: they carry the value of the member the library handles.

	/// <summary>
	/// Built-in actions that PerformAction runs and that scroll bar custom buttons can carry.
	/// </summary>
	[TypeConverter(typeof(iGEnumConverter))]
	public enum iGActions
	{
		/// <summary>No built-in action; the button's Click handler does the work.</summary>
		Custom = 0,
		GoNextRow,
		GoNextCol,
		GoNextPage,
		GoPrevRow,
		GoPrevCol,
		GoPrevPage,
		GoFirstRow,
		GoFirstCol,
		GoLastRow,
		GoLastCol,
		GoFirstCell,
		GoLastCell,
		SelectAllCells,
		DeselectAllCells,
		SelectAllRows,
		DeselectAllRows,
		ExpandAll,
		CollapseAll,

		/// <summary>Same as Custom: no built-in action.</summary>
		Resize = Custom,
		/// <summary>Same as SelectAllCells.</summary>
		SelectAll = SelectAllCells,
		/// <summary>Same as DeselectAllCells.</summary>
		DeselectAll = DeselectAllCells,
		/// <summary>Same as ExpandAll.</summary>
		ExpandAllGroups = ExpandAll,
		/// <summary>Same as CollapseAll.</summary>
		CollapseAllGroups = CollapseAll,
		/// <summary>Same as ExpandAll.</summary>
		ExpandAllGroupRows = ExpandAll,
		/// <summary>Same as CollapseAll.</summary>
		CollapseAllGroupRows = CollapseAll,
		/// <summary>Same as ExpandAll.</summary>
		iGaExpandAllGroupRows = ExpandAll,
		/// <summary>Same as CollapseAll.</summary>
		iGaCollapseAllGroupRows = CollapseAll
	}

	/// <summary>
	/// The direction a drawn triangle arrow points to.
	/// </summary>
	public enum iGArrowDirection
	{
		Up,
		Down,
		Left,
		Right
	}

	/// <summary>
	/// The events after which the header or the footer adjusts its height automatically.
	/// </summary>
	[Flags]
	public enum iGAutoHeightEvents
	{
		None = 0,
		OnAddCol = 0x1,
		OnRemoveCol = 0x2,
		OnShowCol = 0x4,
		OnHideCol = 0x8,
		OnResizeCol = 0x10,
		OnContentsChange = 0x20,
		OnRemoveRow = 0x40,
		OnThemeChange = 0x80
	}

	/// <summary>
	/// What is measured when a row's height is adjusted automatically.
	/// </summary>
	[Flags]
	public enum iGAutoHeightRowMode
	{
		Cells = 0x1,
		RowHdr = 0x2,
		RowHdrAndCells = Cells | RowHdr
	}

	/// <summary>
	/// The axes along which the grid scrolls automatically while the mouse is pressed.
	/// </summary>
	[Flags]
	internal enum iGAutoScrollDirections
	{
		Horizontal = 0x1,
		Vertical = 0x2
	}

	/// <summary>
	/// The directions in which the pointer lies outside the auto-scroll center area.
	/// </summary>
	[Flags]
	internal enum iGAutoScrollMoveDirection
	{
		None = 0,
		Left = 0x1,
		Right = 0x2,
		Up = 0x4,
		Down = 0x8
	}

	/// <summary>
	/// How cells spanning several columns or rows take part in automatic sizing. Ignore is the
	/// default and the zero value.
	/// </summary>
	public enum iGAutoSizeSpanHandling
	{
		Ignore = 0,
		NoAutoSize = 1,
		SizeRootUsingSpan = 2
	}

	/// <summary>
	/// What is measured when a column's width is adjusted automatically.
	/// </summary>
	[Flags]
	public enum iGAutoWidthColMode
	{
		Header = 0x1,
		Cells = 0x2,
		HeaderAndCells = Header | Cells
	}

	/// <summary>
	/// A boolean style property that can also be left unset, so that the next style level decides.
	/// </summary>
	public enum iGBool
	{
		NotSet = -1,
		False = 0,
		True = 1
	}

	/// <summary>
	/// The border drawn around the grid. Several names share the look of one kind of border.
	/// </summary>
	[TypeConverter(typeof(iGEnumConverter))]
	public enum iGBorderStyle
	{
		/// <summary>The border follows the render style.</summary>
		Auto = 0,
		/// <summary>A single line in BorderColor, BorderWidth wide.</summary>
		Flat = 1,
		/// <summary>A sunken 3D border.</summary>
		Sunken = 2,
		/// <summary>A raised 3D border.</summary>
		Raised = 3,
		/// <summary>An etched border.</summary>
		Etched = 4,
		/// <summary>The border of the operating system theme.</summary>
		System = 5,

		FixedSingle = Flat,
		Single = Flat,
		Simple = Flat,
		Flat4 = Flat,
		Fixed3D = Sunken,
		ThreeD = Sunken,
		ThreeDDeep = Sunken,
		Standard3D = Sunken,
		Single3D = Sunken,
		Thin3D = Sunken,
		Flat3D = Sunken,
		Raised3D = Raised,
		Office2007 = System,
		ThemedDark = System
	}

	/// <summary>
	/// Which parts of a cell's contents are displayed (the internal form of iGCellFlags).
	/// </summary>
	[Flags]
	internal enum iGCellDrawFlags
	{
		NotSet = -1,
		DisplayText = 0x1,
		DisplayImage = 0x2
	}

	/// <summary>
	/// Which parts of a cell's contents are displayed.
	/// </summary>
	[Flags]
	public enum iGCellFlags
	{
		NotSet = iGCellDrawFlags.NotSet,
		DisplayText = iGCellDrawFlags.DisplayText,
		DisplayImage = iGCellDrawFlags.DisplayImage,
		/// <summary>Text and image are displayed; the drop-down button is shown in the current cell.</summary>
		DisplayDropDownInCurCell = DisplayText | DisplayImage | 0x4
	}

	/// <summary>
	/// How a cell is drawn and edited (the internal form of iGCellType).
	/// </summary>
	internal enum iGCellDrawType
	{
		NotSet = -1,
		Text = 0,
		Check = 1
	}

	/// <summary>
	/// The type of a cell: a text cell or a check box cell.
	/// </summary>
	[TypeConverter(typeof(iGEnumConverter))]
	public enum iGCellType
	{
		NotSet = iGCellDrawType.NotSet,
		Text = iGCellDrawType.Text,
		Check = iGCellDrawType.Check,

		/// <summary>Same as Check.</summary>
		CheckBox = Check,
		/// <summary>Drawn and edited as a text cell.</summary>
		Button = Text,
		/// <summary>Drawn and edited as a text cell.</summary>
		Image = Text,
		/// <summary>Drawn and edited as a text cell.</summary>
		ExpandableEditText = Text
	}

	/// <summary>
	/// Options of a cell type (the internal form of iGCellTypeFlags).
	/// </summary>
	[Flags]
	internal enum iGCellDrawTypeFlags
	{
		NotSet = -1,
		None = 0,
		NoTextEdit = 0x1,
		HasEllipsisButton = 0x2,
		ComboPreferValue = 0x4,
		ThreeState = 0x8,
		Password = 0x10
	}

	/// <summary>
	/// Options of a cell type.
	/// </summary>
	[TypeConverter(typeof(iGEnumConverter))]
	[Flags]
	public enum iGCellTypeFlags
	{
		NotSet = iGCellDrawTypeFlags.NotSet,
		None = iGCellDrawTypeFlags.None,
		/// <summary>The text cannot be edited; the value is chosen from the drop-down list.</summary>
		NoTextEdit = iGCellDrawTypeFlags.NoTextEdit,
		HasEllipsisButton = iGCellDrawTypeFlags.HasEllipsisButton,
		ComboPreferValue = iGCellDrawTypeFlags.ComboPreferValue,
		ThreeState = iGCellDrawTypeFlags.ThreeState,
		Password = iGCellDrawTypeFlags.Password,
		DropDownAutoWidth = 0x20,
		Multiline = 0x40,
		NoColTextAsCellText = 0x80,
		Numeric = 0x100,
		ShowDropDownButton = 0x200,
		SpinEditScrolling = 0x400,
		Stretchable = 0x800,

		/// <summary>Same as None: the text is editable.</summary>
		TextEditable = None,
		/// <summary>Same as None: the text is editable.</summary>
		FreeText = None,
		/// <summary>Same as NoTextEdit: the value of a drop-down cell is chosen from its list.</summary>
		DropDownEditable = NoTextEdit,
		/// <summary>Same as NoTextEdit.</summary>
		DropDownList = NoTextEdit,
		/// <summary>Same as HasEllipsisButton.</summary>
		Ellipsis = HasEllipsisButton,
		/// <summary>Same as HasEllipsisButton.</summary>
		EditButton = HasEllipsisButton,
		/// <summary>Same as HasEllipsisButton.</summary>
		ShowEllipsisButton = HasEllipsisButton,
		/// <summary>Same as ThreeState.</summary>
		ThreeStates = ThreeState
	}

	/// <summary>
	/// Whether a cell's contents are moved so that they stay in the visible part of the grid.
	/// </summary>
	[Flags]
	public enum iGCellFitContentsInViewport
	{
		NotSet = -1,
		None = 0,
		Horizontally = 0x1,
		Vertically = 0x2
	}

	/// <summary>
	/// Parts of a cell that can be checked for being clipped.
	/// </summary>
	[Flags]
	internal enum iGClippedCellParts
	{
		Text = 0x1,
		Image = 0x2,
		CheckBox = 0x4
	}

	/// <summary>
	/// Where a column lies relative to the row text area.
	/// </summary>
	internal enum iGColDisposition
	{
		Normal,
		AboveRowText,
		RowText,
		Auxiliary
	}

	/// <summary>
	/// The kind of a column header cell.
	/// </summary>
	[TypeConverter(typeof(iGEnumConverter))]
	public enum iGColHdrKind
	{
		/// <summary>The header of a column.</summary>
		Main = 0,
		/// <summary>The header part above the row header.</summary>
		RowHdr = 1,
		/// <summary>The header part beyond the last column.</summary>
		ExtraCell = 2,
		/// <summary>Same as Main.</summary>
		ColHdr = Main
	}

	/// <summary>
	/// The kind of a footer cell.
	/// </summary>
	public enum iGFooterCellKind
	{
		/// <summary>The footer cell of a column.</summary>
		Main = 0,
		/// <summary>The footer part below the row header.</summary>
		RowHdr = 1,
		/// <summary>The footer part beyond the last column.</summary>
		ExtraCell = 2
	}

	/// <summary>
	/// The color scheme used to paint the grid. The values index the theme handle table, so they
	/// run from 0 up.
	/// </summary>
	[TypeConverter(typeof(iGEnumConverter))]
	public enum iGColorMode
	{
		Light = 0,
		Dark = 1,
		/// <summary>Same as Light.</summary>
		Normal = Light
	}

	/// <summary>
	/// When the grid commits the text being edited.
	/// </summary>
	public enum iGCommitEditCondition
	{
		Always,
		MouseMoveWhenEditFlag
	}

	/// <summary>
	/// The alignment of a cell's text or image. The values other than NotSet equal those of
	/// System.Drawing.ContentAlignment, so the two convert by a cast.
	/// </summary>
	public enum iGContentAlignment
	{
		NotSet = 0,
		TopLeft = 0x1,
		TopCenter = 0x2,
		TopRight = 0x4,
		MiddleLeft = 0x10,
		MiddleCenter = 0x20,
		MiddleRight = 0x40,
		BottomLeft = 0x100,
		BottomCenter = 0x200,
		BottomRight = 0x400
	}

	/// <summary>
	/// The visual state of a cell, header or control part.
	/// </summary>
	public enum iGControlState
	{
		Normal,
		Hot,
		Pressed,
		HotPressed,
		Disabled,
		Selected,
		SelectedHot
	}

	/// <summary>
	/// Which parts of a cell the user draws in the custom draw events.
	/// </summary>
	[Flags]
	public enum iGCustomDrawFlags
	{
		NotSet = -1,
		None = 0,
		Background = 0x1,
		Foreground = 0x2
	}

	/// <summary>
	/// What an empty string typed into a cell is stored as.
	/// </summary>
	public enum iGEmptyStringAs
	{
		NotSpecified,
		Null,
		Zero
	}

	/// <summary>
	/// The grid lines that are drawn beyond the last row or column.
	/// </summary>
	[Flags]
	public enum iGExtendGridLinesMode
	{
		None = 0,
		Horizontal = 0x1,
		Vertical = 0x2
	}

	/// <summary>
	/// The grid lines that are drawn between the cells.
	/// </summary>
	[TypeConverter(typeof(iGEnumConverter))]
	[Flags]
	public enum iGGridLinesMode
	{
		None = 0,
		Horizontal = 0x1,
		Vertical = 0x2,
		HorizontalVertical = Horizontal | Vertical,

		/// <summary>Same as Horizontal.</summary>
		HorizontalLines = Horizontal,
		/// <summary>Same as Horizontal.</summary>
		ExtendHorizontal = Horizontal,
		/// <summary>Same as Vertical.</summary>
		ExtendVertical = Vertical
	}

	/// <summary>
	/// Which grid lines are drawn on top where horizontal and vertical lines cross.
	/// </summary>
	public enum iGGridLinesZOrder
	{
		VerticalOverHorizontal = 0,
		/// <summary>The vertical lines are drawn behind the horizontal ones.</summary>
		Behind = 1
	}

	/// <summary>
	/// A section of the grid: the column header, the cells or the footer.
	/// </summary>
	internal enum iGGridSection
	{
		Header,
		Cells,
		Footer
	}

	/// <summary>
	/// How the column headers in the group box are arranged.
	/// </summary>
	public enum iGGroupBoxLayout
	{
		Steps,
		Row
	}

	/// <summary>
	/// The header parts that change their look while the mouse is over them.
	/// </summary>
	[Flags]
	public enum iGHdrHotTrackFlags
	{
		Text = 0x1,
		Icon = 0x2,
		SortInfo = 0x4,
		Bar = 0x8,
		Header = 0x10,
		AutoHideSortButton = 0x20,
		Cells = 0x40,
		Col = 0x80,
		Frozen = 0x100
	}

	/// <summary>
	/// A part of a column header drawn by a control painter.
	/// </summary>
	public enum iGHeaderPart
	{
		Background,
		XButton,
		SortArrowUp,
		SortArrowDown
	}

	/// <summary>
	/// The cell items that are highlighted in selected cells besides the background.
	/// </summary>
	[TypeConverter(typeof(iGEnumConverter))]
	[Flags]
	public enum iGHighlightSelCellItems
	{
		None = 0,
		Controls = 0x1,
		Images = 0x2,
		/// <summary>Same as None: only the background is highlighted.</summary>
		SelectionBackground = None
	}

	/// <summary>
	/// The parts of the grid layout that are saved and restored.
	/// </summary>
	[Flags]
	public enum iGLayoutFlags
	{
		Visibility = 0x1,
		Order = 0x2,
		Width = 0x4,
		Grouping = 0x8,
		Sorting = 0x10,
		Text = 0x20,
		Rows = 0x40,
		/// <summary>The visibility, order and width of the columns.</summary>
		Cols = Visibility | Order | Width
	}

	/// <summary>
	/// How the text typed in search-as-type mode is matched against the cell text.
	/// </summary>
	[TypeConverter(typeof(iGEnumConverter))]
	public enum iGMatchRule
	{
		Start,
		Contains,
		WholeTextFromStart,
		Custom,
		/// <summary>Same as Start.</summary>
		StartsWith = Start
	}

	/// <summary>
	/// The grid area a mouse action takes place in.
	/// </summary>
	internal enum iGMouseArea
	{
		Cells,
		Header,
		Footer,
		RowHdr,
		RowResize,
		PressedSelection
	}

	/// <summary>
	/// Horizontal or vertical.
	/// </summary>
	internal enum iGOrientation
	{
		Horizontal,
		Vertical
	}

	/// <summary>
	/// What moving the pressed mouse over the cells does.
	/// </summary>
	public enum iGPressedMouseMoveMode
	{
		Selection,
		Drag
	}

	/// <summary>
	/// The way the grid parts are painted. Values other than System and Flat paint a plain 3D look.
	/// </summary>
	[TypeConverter(typeof(iGEnumConverter))]
	public enum iGRenderStyle
	{
		/// <summary>Themed painting of the operating system.</summary>
		System = 0,
		/// <summary>Flat painting without themes.</summary>
		Flat = 1,
		/// <summary>3D painting without themes.</summary>
		Style3D = 2,

		Default = System,
		VisualStyles = System,
		Flat3D = Style3D,
		Stereo = Style3D
	}

	/// <summary>
	/// The glyphs drawn in the row header.
	/// </summary>
	[TypeConverter(typeof(iGEnumConverter))]
	public enum iGRowHdrGlyph
	{
		None,
		CurRow,
		Editing,
		UncommittedChanges,
		NewRow,
		Error,
		CurRowError,
		CheckedOne,
		CheckedZero,
		/// <summary>Same as NewRow.</summary>
		Add = NewRow
	}

	/// <summary>
	/// Where the user can drag to resize rows.
	/// </summary>
	[TypeConverter(typeof(iGEnumConverter))]
	public enum iGRowResizeMode
	{
		None,
		RowHdr,
		RowHdrAndFrozenCols,
		RowHdrAndAllCols,

		/// <summary>Same as None.</summary>
		NotAllowed = None,
		/// <summary>Same as RowHdr.</summary>
		RowHeader = RowHdr,
		/// <summary>Same as RowHdrAndAllCols.</summary>
		RowHeaderAndAllCols = RowHdrAndAllCols
	}

	/// <summary>
	/// How rows are selected in cell selection mode.
	/// </summary>
	public enum iGRowSelectionInCellModeTypes
	{
		None,
		SingleRow,
		MultipleRows
	}

	/// <summary>
	/// The kinds of row text taken into account when a column width is adjusted.
	/// </summary>
	[Flags]
	internal enum iGRowTextKinds
	{
		GroupRow = 0x1,
		RowTextCell = 0x2,
		All = GroupRow | RowTextCell
	}

	/// <summary>
	/// The type of a row: a normal row or a group row.
	/// </summary>
	[TypeConverter(typeof(iGEnumConverter))]
	public enum iGRowType
	{
		Normal,
		AutoGroupRow,
		ManualGroupRow,

		/// <summary>Same as Normal.</summary>
		Undefined = Normal,
		/// <summary>Same as AutoGroupRow.</summary>
		AutoGroup = AutoGroupRow,
		/// <summary>Same as ManualGroupRow.</summary>
		Group = ManualGroupRow,
		/// <summary>Same as ManualGroupRow.</summary>
		GroupRow = ManualGroupRow,
		/// <summary>Same as ManualGroupRow: the row shows no cell values.</summary>
		AddNew = ManualGroupRow
	}

	/// <summary>
	/// The row visibility properties checked when a column width is adjusted.
	/// </summary>
	[Flags]
	public enum iGRowVisibilityProperties
	{
		Visible = 0x1,
		VisibleFiltered = 0x2,
		VisibleParentExpanded = 0x4
	}

	/// <summary>
	/// One of the row properties that make a row visible.
	/// </summary>
	internal enum iGRowVisibleProp
	{
		Visible,
		VisibleFiltered
	}

	/// <summary>
	/// When a scroll bar is shown.
	/// </summary>
	[TypeConverter(typeof(iGEnumConverter))]
	public enum iGScrollBarVisibility
	{
		/// <summary>Shown when the contents do not fit.</summary>
		Auto,
		Always,
		Hide,

		/// <summary>Same as Always.</summary>
		Show = Always,
		/// <summary>Same as Always.</summary>
		VisibleAlways = Always,
		/// <summary>Same as Auto.</summary>
		DataAvailable = Auto
	}

	/// <summary>
	/// What search-as-type does with the rows: it moves to the found row or filters the rows.
	/// </summary>
	[TypeConverter(typeof(iGEnumConverter))]
	public enum iGSearchAsTypeMode
	{
		Off,
		Seek,
		Filter,
		/// <summary>Same as Off.</summary>
		None = Off
	}

	/// <summary>
	/// How the user selects cells or rows.
	/// </summary>
	public enum iGSelectionMode
	{
		None,
		One,
		MultiSimple,
		MultiExtended
	}

	/// <summary>
	/// The corner where the size grip of the size box is drawn.
	/// </summary>
	public enum iGSizeBoxAlign
	{
		Left,
		Right
	}

	/// <summary>
	/// The direction of a sort arrow.
	/// </summary>
	public enum iGSortArrowDirection
	{
		Up,
		Down
	}

	/// <summary>
	/// The sort order of a column.
	/// </summary>
	public enum iGSortOrder
	{
		None,
		Ascending,
		Descending
	}

	/// <summary>
	/// What a column is sorted by. Each kind has a bit of its own, and the library tests whether a
	/// changed cell part can move a row by masking the column's sort type. Names that compare the
	/// same way share a value.
	/// </summary>
	[TypeConverter(typeof(iGEnumConverter))]
	[Flags]
	public enum iGSortType
	{
		None = 0,
		/// <summary>The cell values.</summary>
		ByValue = 0x1,
		/// <summary>The cell texts.</summary>
		ByText = 0x2,
		/// <summary>The cell texts, ignoring case.</summary>
		ByTextNoCase = 0x4,
		/// <summary>The auxiliary values.</summary>
		ByAuxValue = 0x8,
		/// <summary>The image indexes.</summary>
		ByImageIndex = 0x10,
		/// <summary>The fore colors.</summary>
		ByForeColor = 0x20,
		/// <summary>The back colors.</summary>
		ByBackColor = 0x40,
		/// <summary>The fonts.</summary>
		ByFont = 0x80,
		/// <summary>Whether the cells are selected.</summary>
		BySelected = 0x100,
		/// <summary>The CustomSort event compares the cells.</summary>
		Custom = 0x200,
		/// <summary>The auxiliary values as text.</summary>
		AuxText = 0x400,
		/// <summary>The cell styles.</summary>
		Style = 0x800,
		/// <summary>The drop-down list item linked to the cell.</summary>
		LinkedValue = 0x1000,
		/// <summary>The values as text, culture-sensitive.</summary>
		String = 0x2000,
		/// <summary>The values as text, culture-sensitive and ignoring case.</summary>
		StringCaseInsensitive = 0x4000,
		/// <summary>The values as text, ordinal and ignoring case.</summary>
		OrdinalCaseInsensitive = 0x8000,
		/// <summary>The values as integers.</summary>
		Integer = 0x10000,
		/// <summary>The values as decimal numbers.</summary>
		Numeric = 0x20000,
		/// <summary>The values as dates.</summary>
		DateTime = 0x40000,
		/// <summary>The values in descending order.</summary>
		Descending = 0x80000,
		/// <summary>The absolute values of the numbers.</summary>
		AbsAscending = 0x100000,
		/// <summary>The absolute values of the numbers, in descending order.</summary>
		AbsDescending = 0x200000,

		Value = ByValue,
		Ascending = ByValue,
		Text = ByText,
		TextNoCase = ByTextNoCase,
		ImageIndex = ByImageIndex,
		CellForeColor = ByForeColor,
		CellBackColor = ByBackColor,
		CellFont = ByFont,
		SelectedImage = BySelected,
		CurrentCulture = String,
		Alphabetic = String,
		Int = Integer,
		Decimal = Numeric
	}

	/// <summary>
	/// Options of the text layout. The bits equal those of System.Drawing.StringFormatFlags, except
	/// that WordWrap takes the place of NoWrap (the library flips that bit), and
	/// DirectionLeftToRight is a bit of the grid's own that keeps the text left-to-right in
	/// right-to-left mode.
	/// </summary>
	[TypeConverter(typeof(iGEnumConverter))]
	[Flags]
	public enum iGStringFormatFlags
	{
		NotSet = -1,
		/// <summary>No options: the text does not wrap.</summary>
		None = 0,
		DirectionVertical = 0x2,
		WordWrap = 0x1000,
		LineLimit = 0x2000,
		DirectionLeftToRight = 0x20000,

		/// <summary>Same as None.</summary>
		NoWrap = None,
		/// <summary>Same as WordWrap.</summary>
		LineBreak = WordWrap
	}

	/// <summary>
	/// How text that does not fit is trimmed. The values other than NotSet equal those of
	/// System.Drawing.StringTrimming.
	/// </summary>
	public enum iGStringTrimming
	{
		NotSet = -1,
		None = 0,
		EllipsisCharacter = 3
	}

	/// <summary>
	/// The summary computed for a footer cell or a group.
	/// </summary>
	[TypeConverter(typeof(iGEnumConverter))]
	public enum iGSummaryType
	{
		None,
		Sum,
		Count,
		Min,
		Max,
		Average,
		/// <summary>The CustomFooterSummary or CustomGroupSummary event supplies the value.</summary>
		Custom,

		iGSTNone = None,
		iGSTSum = Sum,
		iGSTMin = Min,
		iGSTMax = Max,
		iGSTCustom = Custom
	}

	/// <summary>
	/// Where a cell's text is placed relative to its image.
	/// </summary>
	[TypeConverter(typeof(iGEnumConverter))]
	public enum iGTextPosToImage
	{
		NotSet = -1,
		/// <summary>Text beside the image.</summary>
		Horizontally = 0,
		/// <summary>Text below the image.</summary>
		Vertically = 1,
		/// <summary>Text over the image.</summary>
		Over = 2,

		/// <summary>Same as Horizontally.</summary>
		Side = Horizontally,
		/// <summary>Same as Vertically.</summary>
		Below = Vertically
	}

	/// <summary>
	/// A grid area whose theme colors can be asked for.
	/// </summary>
	public enum iGThemeArea
	{
		Cells,
		Header,
		RowHeader,
		ScrollBars
	}

	/// <summary>
	/// A theme color of a grid area.
	/// </summary>
	public enum iGThemeToken
	{
		RegularGridLine,
		StrongGridLine,
		SelectionBackground,
		SelectionBackgroundNoFocus,
		SelectionForeground,
		SelectionForegroundNoFocus
	}

	/// <summary>
	/// The tree line drawn in one level indent of a row.
	/// </summary>
	public enum iGTreeBranchState
	{
		None,
		NotSpecified,
		NoLines,
		Up,
		Down,
		Full
	}

	/// <summary>
	/// Whether a row shows a tree (expand/collapse) button.
	/// </summary>
	public enum iGTreeButtonState
	{
		Hidden,
		Visible,
		Absent
	}

	/// <summary>
	/// The user action that needs merged cells to be unmerged.
	/// </summary>
	public enum iGUnmergeCellsRequiredReason
	{
		Grouping
	}
}
