/*
 * Holds fixed English description texts for the grid's properties and events as compile-time
 * string constants, with no logic, state or call order of its own. Each member is a literal
 * constant, so the compiler copies its value into every place that reads it, and that place may
 * use it wherever C# demands a constant expression, such as an attribute argument. The constants
 * fall into prefix groups: shared styles, cells, column headers, grid lines, group box, header,
 * row header, column and row patterns, drop-down lists, events, and grid-wide options. One entry
 * holds a composite-format placeholder that has to be filled before the text is shown.
 */
namespace EvteRio.Windows.iGridLib;

/// <summary>
/// Has only const members, so no instance is needed to read a text; refer to one through the type
/// name, as in iGPropGridDescriptions.cCellFont. Because const values are inlined at compile time,
/// an edited text reaches only code compiled after the edit, and an assembly built earlier keeps
/// its old copy. Several constants below carry exactly the same words as another constant under a
/// different name; they stay independent literals, so rewording one leaves its twin untouched.
/// </summary>
internal class iGPropGridDescriptions
{
    /// <summary>
    /// The cStyle texts speak of "the cell or column header" because they describe a style that
    /// either kind of object can take, while the cCellStyle and cColHdrStyle entries further down
    /// describe settings that belong to just one of the two. The per-object entries (cCell…,
    /// cColHdr…) repeat most of these topics in their own words, so if the wording must stay
    /// aligned across a topic, change every entry in that group together.
    /// </summary>
    public const string cStyleBackColor = "The background color of the cell or column header.";
    /// <summary>
    /// A content indent has four edges: cIndentLeft, cIndentRight, cIndentTop and cIndentBottom
    /// near the end of the list describe them one at a time, while cCellContentIndent and
    /// cColHdrContentIndent name all four in left, top, right, bottom order.
    /// </summary>
    public const string cStyleContentIndent = "Determines the indents of the cell or column header contents.";
    /// <summary>
    /// Word for word the same as cCellCustomDrawFlags, though the two are separate constants; this
    /// one sits among the shared style texts and that one among the single-cell texts.
    /// </summary>
    public const string cStyleCustomDrawFlags = "Determines which of the cell's parts are custom drawn.";
    public const string cStyleDropDownControl = "Determines the control to show in the drop down form when editing the cell.";
    public const string cStyleFont = "The font used to display the text in the cell or column header.";
    public const string cStyleForeColor = "The color of the text displayed in the cell or column header.";

    /// <summary>
    /// The text likens the setting to the format parameter of String.Format. Under that model,
    /// String.Format("{0:N2}", 1234.5) with the invariant culture gives "1,234.50", and the same
    /// number with "{0:0}" gives "1234" after rounding away the fraction. This constant only
    /// describes the setting and applies no formatting itself.
    /// </summary>
    public const string cStyleFormatString =
        "Determines the format string applied to the cell or column header value before it is displayed (similar to the format string parameter in the String.Format method).";

    public const string cStyleImageAlign = "The horizontal and vertical alignment of the image displayed in the cell or column header.";
    public const string cStyleImageList = "The image list that contains the images to display in the cell or column header.";
    public const string cStyleTextAlign = "The horizontal and vertical alignment of the text displayed in the cell or column header.";

    /// <summary>
    /// The text compares the flags to the StringFormatFlags enumeration of System.Drawing, while
    /// cCellTextFormatFlags compares them to the FormatFlags property of the StringFormat class.
    /// Both point at the same library concept, because StringFormat.FormatFlags is typed as
    /// StringFormatFlags, so the two wordings do not describe different things.
    /// </summary>
    public const string cStyleTextFormatFlags =
        "Determines the text format flags of the cell or column header(similar to the StringFormatFlags enumeration in .NET Framework).";

    public const string cStyleTextPosToImage = "The relative position of the image and text displayed in the cell or column header.";

    /// <summary>
    /// As with the format flags, this text names the StringTrimming enumeration while
    /// cCellTextTrimming names the Trimming property of StringFormat; that property is typed as
    /// StringTrimming, so both describe the same kind of value.
    /// </summary>
    public const string cStyleTextTrimming =
        "Determines the trimming options of the text displayed in the cell or column header (similar to the StringTrimming enumeration in .NET Framework).";

    /// <summary>
    /// Word for word the same as cCellEmptyStringAs. The text concerns an empty string typed into
    /// the edit text box, the case where nothing is entered, which differs from a cell that was
    /// never edited.
    /// </summary>
    public const string cCellStyleEmptyStringAs = "Determines how to interpret an empty string entered in the text box while editing the cell.";

    /// <summary>
    /// The text refers to the ForeColorDisabled setting by name, which cForeColorDisabled also
    /// describes. Names inside these strings are plain words: renaming that property leaves this
    /// text and its twin cCellEnabled unchanged, so both have to be edited by hand.
    /// </summary>
    public const string cCellStyleEnabled =
        "Determines whether the cell is enabled. The disabled cells cannot be edited and the ForeColorDisabled color is used to draw their text.";

    /// <summary>
    /// Same words as cCellFitContentsInViewport; the two constants are independent literals.
    /// </summary>
    public const string cCellStyleFitContentsInViewport = "Determines whether iGrid forces drawing of cell contents in the viewport.";
    public const string cCellStyleFlags = "Additional flags used to specify some options of the cell.";
    /// <summary>
    /// Same words as cCellMaxInputLength. The text states that the limit covers both typed and
    /// pasted characters, so a reader is told that pasting cannot get around it.
    /// </summary>
    public const string cCellStyleMaxInputLength = "Gets or sets the maximum number of characters the user can type or paste into the cell while editing.";
    /// <summary>
    /// Three texts deal with editability: this one speaks of the cell value, cCellReadOnly of the
    /// cell, and cReadOnly of the cells across the whole grid. Keep them apart when rewording, as
    /// they sit on different levels of settings.
    /// </summary>
    public const string cCellStyleReadOnly = "Determines whether the cell value can be edited.";
    public const string cCellStyleSelectable = "Determines whether the cell can be selected with the mouse and/or keyboard.";

    /// <summary>
    /// The text spells out two cases: with False, a single click edits just the current cell; with
    /// any other value, a single click edits any cell. The same words appear in cSingleClickEdit
    /// for the grid-wide setting, while cCellSingleClickEdit gives a shorter single-sentence form
    /// for one cell.
    /// </summary>
    public const string cCellStyleSingleClickEdit =
        "Determines whether the single mouse click starts editing a not current cell. If False, only the current cell can be edited with the single mouse click; otherwise, the single click on any of the cells starts its editing.";

    public const string cCellStyleType = "The type of the cell (a text box cell, a check box cell, etc).";
    public const string cCellStyleTypeFlags = "The additional flags used to modify some aspects of the cell type.";
    /// <summary>
    /// Same words as cCellValueType. The text says the edited text is converted to this type;
    /// cSilentValidation describes whether a standard error message appears when that conversion of
    /// entered text fails.
    /// </summary>
    public const string cCellStyleValueType = "Determines the type of the value to convert the edited text to.";
    /// <summary>
    /// From here the cCell texts describe settings of one particular cell; many of them mirror a
    /// cStyle or cCellStyle entry, usually with "Determines" added and the column header left out.
    /// </summary>
    public const string cCellBackColor = "Determines the background color of the cell.";
    /// <summary>
    /// cCellCol and cCellRow together describe the two coordinates that place a cell in the grid.
    /// </summary>
    public const string cCellCol = "The column that contains the cell.";
    public const string cCellContentIndent = "Determines the left, top, right, and bottom indents of the cell's contents.";
    public const string cCellCustomDrawFlags = "Determines which of the cell's parts are custom drawn.";
    public const string cCellDropDownControl = "Determines the control to show in the drop-down form when editing the cell.";
    public const string cCellEmptyStringAs = "Determines how to interpret an empty string entered in the text box while editing the cell.";

    public const string cCellEnabled =
        "Determines whether the cell is enabled. The disabled cells cannot be edited and the ForeColorDisabled color is used to draw their text.";

    public const string cCellFitContentsInViewport = "Determines whether iGrid forces drawing of cell contents in the viewport.";
    public const string cCellFlags = "Flags that determine appearance and behavior of the cell.";
    public const string cCellFont = "Determines the font used to display the text in the cell.";
    public const string cCellForeColor = "Determines the color of the text displayed in the cell.";

    /// <summary>
    /// A third wording of the String.Format comparison, naming the formatString parameter of the
    /// Format method of the String class; it describes the same mechanism as cStyleFormatString.
    /// </summary>
    public const string cCellFormatString =
        "Determines the format string applied to the cell's value before it is displayed (similar to the formatString parameter in the Format method of the String class).";

    public const string cCellImageAlign = "Determines the horizontal and vertical alignment of the image displayed in the cell.";
    public const string cCellImageList = "Determines the image list used to display the image in the cell.";
    public const string cCellMaxInputLength = "Gets or sets the maximum number of characters the user can type or paste into the cell while editing.";
    public const string cCellReadOnly = "Determines whether the cell can be edited.";
    public const string cCellRow = "The row that contains the cell.";
    public const string cCellSelectable = "Determines whether the cell can be selected with the mouse and/or keyboard.";

    public const string cCellSingleClickEdit =
        "Determines whether the single mouse click starts editing the cell if it is not current.";

    public const string cCellTextAlign = "Determines the horizontal and vertical alignment of the text displayed in the cell.";

    public const string cCellTextFormatFlags =
        "Determines the text format flags of the cell (similar to the FormatFlags property of the StringFormat class).";

    public const string cCellTextPosToImage = "Determines the relative position of the image and text displayed in the cell.";

    public const string cCellTextTrimming =
        "Determines the trimming options of the text displayed in the cell (similar to the Trimming property of the StringFormat class).";

    /// <summary>
    /// Same topic as cCellStyleType with "Determines" added; cCellTypeFlags then covers the extra
    /// flags that adjust that cell type.
    /// </summary>
    public const string cCellType = "Determines the type of the cell (a text box cell, a check box cell, etc).";
    public const string cCellTypeFlags = "Determines the additional flags used to modify some aspects of the cell's type.";
    public const string cCellValueType = "Determines the type of the value to convert the edited text to.";
    /// <summary>
    /// The cColHdrStyle texts describe settings that live on a column-header style object, while
    /// the cColHdr texts after them describe settings of a single header.
    /// </summary>
    public const string cColHdrStyleFlags = "Additional flags used to specify some options of the column header.";

    /// <summary>
    /// Adds advice to use the setting on narrow columns; the single-header text
    /// cColHdrSortInfoVisible has the same opening sentence without that advice.
    /// </summary>
    public const string cColHdrStyleSortInfoVisible =
        "Determines whether to display the sort info in the column header when the column is sorted. Use this property for the narrow columns.";

    public const string cColHdrBackColor = "Determines the background color of the column header.";
    public const string cColHdrContentIndent = "Determines the left, top, right, and bottom indents of the column header contents.";
    public const string cColHdrCustomDrawFlags = "Determines which of the column header's parts are custom drawn.";

    /// <summary>
    /// The drop-down here opens from the header's combo button rather than through cell editing;
    /// cColHdrComboBeforeCommit, cColHdrComboAfterCommit and cColHdrComboCancel describe the events
    /// around picking an item in it.
    /// </summary>
    public const string cColHdrDropDownControl =
        "Determines the control to show in the drop-down form when clicking the column header's combo button.";

    public const string cColHdrFlags = "Determines appearance and behavior of the column header.";
    public const string cColHdrFont = "Determines the font used to display the text in the column header.";
    public const string cColHdrForeColor = "Determines the color of the text displayed in the column header.";

    public const string cColHdrFormatString =
        "Determines the format string applied to the column header's value before it is displayed (similar to the format string parameter in the Format method of the String class).";

    public const string cColHdrImageAlign = "Determines the horizontal and vertical alignment of the image displayed in the column header.";
    public const string cColHdrImageList = "Determines the image list used to display the image in the column header.";

    public const string cColHdrSortInfoVisible =
        "Determines whether to display the sort info in the column header when the column is sorted.";

    /// <summary>
    /// cColHdrSpanCols and cColHdrSpanRows have the same words as cCellSpanCols and cCellSpanRows.
    /// Read together, a header cell spanning 2 columns and 3 rows covers a 2 × 3 block of six
    /// positions, and cColHdrSpanRoot describes the root cell of that merged header cell.
    /// </summary>
    public const string cColHdrSpanCols = "Gets or sets the number of columns to span.";
    public const string cColHdrSpanRoot = "The root cell of the merged header cell.";
    public const string cColHdrSpanRows = "Gets or sets the number of rows to span.";
    public const string cColHdrTextAlign = "Determines the horizontal and vertical alignment of the text displayed in the column header.";

    public const string cColHdrTextFormatFlags =
        "Determines the text format flags of the column header (similar to the StringFormatFlags enumeration in .NET Framework).";

    public const string cColHdrTextPosToImage = "Determines the relative position of the image and text displayed in the column header.";

    public const string cColHdrTextTrimming =
        "Determines the trimming options of the text displayed in the column header (similar to the StringTrimming enumeration in .NET Framework).";

    /// <summary>
    /// The header's value is described as the source of its displayed text, and the image index as
    /// picking an image; cHeaderImageList describes the image list that holds those images.
    /// </summary>
    public const string cColHdrValue = "Determines the value of the column header used to display its text.";
    public const string cColHdrImageIndex = "Determines the index of the image displayed in the column header.";
    public const string cColHdrStyle = "A style object determining the appearance and behavior of the column header.";
    /// <summary>
    /// The grid-line group has three mode texts (which lines show, whether they extend, their
    /// z-order) followed by seven line-style texts: horizontal, vertical, both extended kinds,
    /// group rows, last visible column and last visible row.
    /// </summary>
    public const string cGridLines = "Exposes the set of all grid line properties.";
    public const string cGridLinesMode = "Determines which of the grid lines are visible (horizontal and/or vertical).";
    public const string cGridLinesExtendMode = "Allows you to specify whether to extend the grid lines horizontally or vertically.";
    public const string cGridLinesZOrder = "Specifies the z-order for vertical and horizontal grid lines.";
    public const string cGridLinesHorizontal = "The style of the horizontal grid lines.";
    public const string cGridLinesVertical = "The style of the vertical grid lines.";
    public const string cGridLinesHorizontalExtended = "The style of the extended horizontal grid lines.";
    public const string cGridLinesVerticalExtended = "The style of the extended vertical grid lines.";
    public const string cGridLinesGroupRows = "The style of the horizontal grid lines in the group rows.";
    public const string cGridLinesVerticalLastCol = "The style of the vertical grid line in the last visible column.";
    public const string cGridLinesHorizontalLastRow = "The style of the horizontal grid line in the last visible row.";
    /// <summary>
    /// The group box texts state fallbacks for unset colors: the hint text color falls back to
    /// ForeColorDisabled, the hint background to the header's BackColor, and the box background and
    /// header borders are calculated from the header's BackColor. This class only describes those
    /// fallbacks and computes none of them.
    /// </summary>
    public const string cGroupBox = "The set of properties which allow you to set up the group box.";

    /// <summary>
    /// The cLocalStrings texts describe user-visible UI strings, grouped under the holder that
    /// cUIStrings describes; this one is the hint shown while no column is grouped.
    /// </summary>
    public const string cLocalStringsGroupBoxHintText =
        "The text displayed in the group box when none of the columns are grouped.";

    public const string cGroupBoxVisible = "Determines whether the group box is visible or not.";

    public const string cGroupBoxHintForeColor =
        "The color of the text displayed in the group box when none of the columns are grouped. If not set, the ForeColorDisabled property is used.";

    public const string cGroupBoxHintBackColor =
        "The background color of the text displayed in the group box when none of the columns are grouped. If not set, the BackColor property of the header is used.";

    public const string cGroupBoxBackColor =
        "The color of the group box's background. If not set, the color is calculated from the BackColor property of the header.";

    public const string cGroupBoxColHdrBorderColor =
        "The color of the column header borders in the group box and of the lines connecting the column headers in the group box. If not set, the color is calculated from the BackColor property of the header.";

    public const string cGroupBoxColHdrXButtons = "Determines whether x-buttons in column headers inside the group box are visible.";

    public const string cGroupBoxColHdrSpace =
        "Specifies the size of empty space around every column header in the group box.";

    public const string cGroupBoxLayout = "Specifies the placement of column headers in the group box.";
    public const string cGroupBoxConnectorLines = "Determines whether lines connecting column headers in the group box are drawn.";

    /// <summary>
    /// A pair for grouping by selection state: one text covers the group value shown for selected
    /// cells and the other the group value for non-selected cells.
    /// </summary>
    public const string cLocalStringsGroupValueTextSelected =
        "The text displayed as group value in the group row created for selected cells.";

    public const string cLocalStringsGroupValueTextNotSelected =
        "The text displayed as group value in the group row created for non-selected cells.";

    /// <summary>
    /// The header texts describe the area above the cells. cHeaderFont names the grid's Font as the
    /// fallback when no header font is set.
    /// </summary>
    public const string cHeader = "The set of properties which allow you to set up the header.";

    /// <summary>
    /// The text links two effects to one switch: False both blocks sorting through the interface
    /// for every column and stops header cells from showing the pressed state.
    /// </summary>
    public const string cHeaderAllowPress =
        "Allows you to prohibit sorting thru visual interface for all the columns at once. If this property is False the header cells will not indicate pressed state.";

    public const string cHeaderAutoHeightEvents = "Determines when header row heights are adjusted automatically.";
    public const string cHeaderFont = "The font used to display the text in the header. If not set, the Font property of the grid is used.";
    public const string cHeaderBackColor = "The background color of the header.";
    public const string cHeaderForeColor = "The color of the text displayed in the header.";

    public const string cHeaderControlsForeColor =
        "The foreground color of the controls in the header (combo button arrows, x-buttons).";

    public const string cHeaderControlsForeColorDisabled =
        "The foreground color of the disabled controls in the header (combo button arrows, x-buttons).";

    public const string cHeaderSortInfoColor = "The color of the items in the sort info area (sort icon, sor order number).";
    /// <summary>
    /// The fixed height applies when auto-height events are not in use, which
    /// cHeaderAutoHeightEvents governs; the footer uses the same pair in cFooterHeight and
    /// cFooterAutoHeightEvents.
    /// </summary>
    public const string cHeaderHeight = "The height of visible header rows (if auto-height events are not used).";
    public const string cHeaderImageList = "Images to display in the header.";

    /// <summary>
    /// Three hot-track flag texts, one for each drawing style: the 3D style, the Flat style and the
    /// OS visual styles. Which of them takes effect depends on the style in use, so a change to one
    /// wording does not carry over to the other two.
    /// </summary>
    public const string cHeaderHotTrackFlagsClassicStyle =
        "A value indicating which parts of a header cell should indicate hot state when the 3D drawing style is used.";

    public const string cHeaderHotTrackFlagsFlatStyle = "A value indicating which parts of a header cell should indicate hot state when the Flat drawing style is used.";

    public const string cHeaderHotTrackFlagsVisualStyle =
        "A value indicating which parts of a header cell should indicate hot state when the OS visual styles are used.";

    public const string cHeaderHotTracking = "Determines whether the header cells should indicate hot state.";

    /// <summary>
    /// The hot-track color and degree texts each name the flag they depend on: the text color needs
    /// the Text flag, the background color the Background flag, and the icon degree the Icon flag.
    /// An empty background color selects the native hot-track effect.
    /// </summary>
    public const string cHeaderHotTrackForeColor =
        "The color of the text in the hot header cell. This color is used only if the Text hot-track flag is specified.";

    public const string cHeaderHotTrackBackColor =
        "The background color of the hot header cell. This color is used if the Background hot-track flag is specified. Leave empty to use the native hot-track effect.";

    /// <summary>
    /// An empty value selects the native pressed effect; cRowHeaderPressedItemBackColor is the
    /// row-header counterpart with the same rule.
    /// </summary>
    public const string cHeaderPressedItemBackColor =
        "The background color of the hot header cell. Leave empty to use the native pressed effect.";

    public const string cHeaderHotTrackIconDegree =
        "The intense of icon highlighting in the hot header cell. Acts only if the Icon hot-track flag is specified.";

    /// <summary>
    /// Two header grid-line styles, vertical and horizontal, plus the line between header and
    /// cells; cFooterSeparatingLine describes the matching line between footer and cells.
    /// </summary>
    public const string cHeaderVGridLinesStyle = "The style of the header's vertical grid lines.";
    public const string cHeaderHGridLinesStyle = "The style of the header's horizontal grid lines.";
    public const string cHeaderSeparatingLine = "The style of the grid line that separates the header from the cells.";
    public const string cHeaderVisible = "Determines whether the header is visible or not.";
    /// <summary>
    /// The row header texts describe the area beside the rows; their hot-track and pressed colors
    /// follow the same empty-means-native rule as the column header.
    /// </summary>
    public const string cRowHeader = "Exposes the set of properties which allow you to set up the row header.";
    public const string cRowHeaderWidth = "The width of the row header.";

    /// <summary>
    /// ISupportInitialize from System.ComponentModel brackets batched setup with BeginInit and
    /// EndInit; the text places the recalculation of the row header width within EndInit, after the
    /// setup values are in.
    /// </summary>
    public const string cRowHeaderWidthAutoSet =
        "Indicates whether the width of the row header area is recalculated and set to its optimal value following initialization within the ISupportInitialize.EndInit() method.";

    public const string cRowHeaderVisible = "Determines whether the row header is visible or not.";
    public const string cRowHeaderBackColor = "The background color of the row header.";
    public const string cRowHeaderHotTracking = "Determines whether the row headers should indicate the hot state.";

    public const string cRowHeaderHotTrackBackColor =
        "The background color of the hot row header item. Leave empty to use the native hot-track effect.";

    public const string cRowHeaderPressedItemBackColor =
        "The background color of the pressed row header item. Leave empty to use the native pressed effect.";

    public const string cRowHeaderVGridLinesStyle = "The style of the row header's vertical grid lines.";
    public const string cRowHeaderHGridLinesStyle = "The style of the row header's horizontal grid lines.";
    /// <summary>
    /// Three glyph colors: one for non-error glyphs, and the circle and the mark of error glyphs.
    /// Each text states that leaving it empty uses the default color.
    /// </summary>
    public const string cRowHeaderGlyphColor = "The color used to draw non-error row header glyphs. Leave empty to use the default color.";

    public const string cRowHeaderGlyphErrorCircleColor =
        "The color of the filled circle used in error row header glyphs. Leave empty to use the default color.";

    public const string cRowHeaderGlyphErrorMarkColor = "The color of the mark used inside error row header glyphs. Leave empty to use the default color.";
    /// <summary>
    /// The four edge indents that the ContentIndent texts group together.
    /// </summary>
    public const string cIndentLeft = "The left indent of the cell or column header contents.";
    public const string cIndentRight = "The right indent of the cell or column header contents.";
    public const string cIndentTop = "The top indent of the cell or column header contents.";
    public const string cIndentBottom = "The bottom indent of the cell or column header contents.";
    /// <summary>
    /// The cColPattern texts describe per-column settings, most of them defaults applied to
    /// columns. cColPatternMinWidth and cColPatternMaxWidth describe lower and upper bounds for the
    /// width; with a minimum of 20 and a maximum of 200, a width of 250 lies outside the stated
    /// range. This class checks none of these values.
    /// </summary>
    public const string cColPatternWidth = "The width of the column.";
    public const string cColPatternVisible = "Determines whether the column is visible.";
    public const string cColPatternIncludeInSelect = "Determines whether the cells of the column can be selected.";
    public const string cColPatternMinWidth = "The minimal width of the column.";
    public const string cColPatternMaxWidth = "The maximal width of the column.";
    public const string cColPatternAllowSizing = "Determines whether the column can be resized thru visual interface.";
    public const string cColPatternAllowMoving = "Determines whether the order of the column can be changed.";
    public const string cColPatternAllowGrouping = "Determines whether the rows can be grouped by this column.";
    /// <summary>
    /// Sort type and sort order are described as the column's defaults.
    /// </summary>
    public const string cColPatternSortType = "The default sort type of the column.";
    public const string cColPatternSortOrder = "The default sort order of the column.";
    public const string cColPatternCustomGrouping = "Determines whether to apply custom grouping to the column.";
    public const string cColPatternText = "The text displayed in the column's header.";
    public const string cColPatternImageIndex = "The index of the image displayed in the column's header.";
    public const string cColPatternColHdrStyle = "A style object determining the appearance and behavior of the column's header.";
    /// <summary>
    /// These two describe what a newly created cell in the column receives: an initial value and an
    /// initial image index.
    /// </summary>
    public const string cColPatternDefaultCellValue = "The value that will have the new cells of the column.";
    public const string cColPatternDefaultCellImageIndex = "The image index that will have the new cells of the column.";
    public const string cColPatternCellStyle = "A style object determining the appearance and behavior of the column's cells.";
    public const string cColPatternKey = "The string key of the column.";

    /// <summary>
    /// The aggregate named here feeds the summary values in group rows; cIncludeCellInGroupSummary
    /// and cCustomGroupSummary describe the events that shape that calculation.
    /// </summary>
    public const string cColPatternGroupSummaryType =
        "The aggregate function to be applied to the column's data for calculating summary values in group rows.";

    /// <summary>
    /// The cRowPattern texts describe per-row settings. Both height texts state that they are
    /// ignored when DefaultRowHeightAutoSet is True, because that setting rewrites the default
    /// heights after initialization, as cDefaultRowHeightAutoSet explains.
    /// </summary>
    public const string cRowPatternCellStyle = "A style object determining the appearance and behavior of the row's cells.";

    public const string cRowPatternHeight = "The height of the row. Ignored if DefaultRowHeightAutoSet is True.";

    public const string cRowPatternNormalCellHeight =
        "The height of the cells above the row text cell. Ignored if DefaultRowHeightAutoSet is True.";

    /// <summary>
    /// Three visibility texts: plain visibility, visibility after filtering, and visibility while
    /// the parent is expanded.
    /// </summary>
    public const string cRowPatternVisible = "Determines whether the row is visible.";
    public const string cRowPatternVisibleFiltered = "Determines whether the row is visible after filtering.";
    public const string cRowPatternVisibleParentExpanded = "Determines whether the row is visible when its parent is expanded.";
    public const string cRowPatternType = "The type of the row.";
    /// <summary>
    /// Level is described as a horizontal indent of the first cell that builds a tree-like grid;
    /// cRowPatternExpanded and cRowPatternTreeButton cover the expand state and the tree button
    /// that go with it.
    /// </summary>
    public const string cRowPatternLevel = "The horizontal indent of the first cell in the row. Helps to create a treelike grid.";
    public const string cRowPatternExpanded = "Determines whether the row is expanded or collapsed.";
    public const string cRowPatternSortable = "Determines whether the row can change its position while sorting.";
    public const string cRowPatternTreeButton = "The state of the row's tree button.";
    public const string cRowPatternKey = "The string key of the row.";
    public const string cRowPatternSelectable = "Indicates whether the specified row can be selected.";
    /// <summary>
    /// An event text placed at the head of the drop-down list property texts; it describes a change
    /// of the selected item in the list.
    /// </summary>
    public const string cDropDownListSelectedItemChanged = "Occurs when the selected item in the drop down list is changed.";

    public const string cDropDownListAutoWidth =
        "Determines whether the drop down list is of the fixed width, needed to show all its contents entirely.";

    public const string cDropDownListTextAlign = "Determines the horizontal and vertical alignment of the item text.";
    public const string cDropDownListImageAlign = "Determines the horizontal and vertical alignment of the images displayed in the items.";
    public const string cDropDownListTextPosToImage = "Determines the relative position of the image and text displayed in the items.";
    /// <summary>
    /// Caps how many rows show at once; with 10 items and a maximum of 6, at most 6 rows are
    /// visible together, per the text.
    /// </summary>
    public const string cDropDownListMaxVisibleRowCount = "Determines the maximal count of the rows visible in the drop down list simultaneously.";
    public const string cDropDownListItems = "The items of the drop down list.";

    /// <summary>
    /// The text gives the image list a second use: a cell with no cell style assigned takes its
    /// image from this list.
    /// </summary>
    public const string cDropDownListImageList =
        "The ImageList that contains the images displayed in the drop down list. If a cell style is not assigned to a cell, the image list also will be used to display the image in the cell.";

    /// <summary>
    /// The item Value and DisplayValue texts work together: Value is what the cell receives on
    /// selection, and it also serves as the shown text when DisplayValue is null. A cell whose
    /// Value equals an item's Value shows that item's display value and display image.
    /// </summary>
    public const string cDropDownListItemValue =
        "Determines the value that is set to a cell when the item in the drop down list is selected. If the DisplayValue property of the item is null (Nothing in VB), this property is used to display the text in the drop down list.";

    public const string cDropDownListItemDisplayValue =
        "Determines the value used to display the text in the drop down list and in the cells, which Value property equals to the item's Value property.";

    public const string cDropDownListItemDisplayImageIndex =
        "Determines the index of the image displayed in the drop down list and in the cells, which Value property is equal to the item's Value property.";

    public const string cDropDownListItemVisible = "Determines whether the item is visible.";
    public const string cDropDownListItemBackColor = "Determines the background color of the item.";
    public const string cDropDownListItemForeColor = "Determines the foreground color of the item.";
    public const string cDropDownListItemSelectable = "Determines whether the item can be selected.";
    /// <summary>
    /// The list font falls back to the cell font when unset, per the text.
    /// </summary>
    public const string cDropDownListFont = "The font used to display the items in the drop down list. If not set, the cell font is used.";
    public const string cDropDownListForeColor = "Determines the color of the text of the list items.";
    public const string cDropDownListBackColor = "Determines the background color of the list items.";
    public const string cDropDownListSelItemForeColor = "Determines the color of the text of the selected item.";
    public const string cDropDownListSelItemBackColor = "Determines the background color of the selected item.";

    /// <summary>
    /// Two areas decide where a drag resizes a column: the protected space inside a column, where
    /// resizing never starts and clicks and drags are left alone, and the extent around a divider,
    /// where it does. The row texts further down repeat this pair for row edges.
    /// </summary>
    public const string cColResizeAreaProtectedSpace =
        "The area inside every column in which the user can never resize columns with the mouse (left for clicks and drag operations).";

    public const string cColResizeAreaExtentToDivider = "The area around column dividers in which the user can resize columns with the mouse.";

    /// <summary>
    /// Immediate resizing changes the column while the edge is still being dragged rather than when
    /// the drag ends; cImmediateRowResizing is the row counterpart.
    /// </summary>
    public const string cImmediateColResizing =
        "Determines whether a column should be resized immediately as the user is dragging the edge of the column's header.";

    public const string cRowResizeAreaProtectedSpace =
        "The area inside every row in which the user can never resize rows with the mouse (left for clicks and drag operations).";

    public const string cRowResizeAreaExtentToDivider = "The area around row dividers in which the user can resize rows with the mouse.";

    public const string cImmediateRowResizing =
        "Determines whether a row should be resized immediately as the user is dragging the edge of the row's header.";

    public const string cRowResizeMode = "Determines the areas of the grid where rows can be resized with the mouse.";
    /// <summary>
    /// Group title options shape the texts of automatic group rows: a column title prefix before
    /// the group value, and a format string for the item counter. cCustomGroupTitle describes the
    /// event that lets that title be changed.
    /// </summary>
    public const string cGroupTitleOptions = "Defines the settings for generating group row texts during automatic grouping.";
    public const string cGroupTitleOptionsAddColTitlePrefix = "Specifies whether to add column title before group value.";
    public const string cGroupTitleOptionsItemCountFormatString = "Specifies the format string for the item counter part.";
    /// <summary>
    /// From here the texts describe events. "Before", "-ing" and "Request" texts describe a moment
    /// ahead of an action, and several of them say the action can be prohibited; "After" and "-ed"
    /// texts describe a moment once it is done. Keep that tense when adding a text so the two kinds
    /// stay distinguishable.
    /// </summary>
    public const string cAfterAutoGroupRowCreated = "Occurs after a group row has been automatically created while grouping.";

    public const string cCustomGroupTitle =
        "Occurs before iGrid sets the group title in an automatic group row and allows you to customize it.";

    public const string cAfterCommitEdit = "Occurs when the user has finished cell editing and the changes have been committed.";
    public const string cAfterContentsGrouped = "Occurs after the rows have been grouped by a column.";
    public const string cAfterContentsSorted = "Occurs after the rows have been sorted by a column.";
    public const string cAfterRowStateChanged = "Occurs after the user has collapsed or expanded a group of rows.";
    /// <summary>
    /// Describes the point at which cells must be unmerged before a user action can finish.
    /// </summary>
    public const string cUnmergeCellsRequired = "Occurs when iGrid must unmerge cells to complete the user action.";
    public const string cBeforeCommitEdit = "Occurs when the user tries to commit cell changes.";
    public const string cBeforeContentsGrouped = "Occurs before the rows are grouped by a column.";
    public const string cBeforeContentsSorted = "Occurs before the rows are sorted by a column.";
    public const string cBeforeRowStateChanged = "Occurs before the user collapse/expand a group of rows.";
    public const string cCancelEdit = "Occurs when the user has finished cell editing and the changes have been aborted.";
    /// <summary>
    /// The cell mouse texts form a family of click, double-click, down, enter, leave, move and up;
    /// the column header, footer cell and row header use the same set further on.
    /// </summary>
    public const string cCellClick = "Occurs when a cell is clicked.";
    public const string cCellDoubleClick = "Occurs when a cell is double-clicked.";
    public const string cCellMouseDown = "Occurs when the mouse pointer is over a cell and a mouse button is pressed.";
    public const string cCellMouseEnter = "Occurs when the mouse pointer enters a cell.";
    public const string cCellMouseLeave = "Occurs when the mouse pointer leaves a cell.";
    public const string cCellMouseMove = "Occurs when the mouse pointer moves over a cell.";
    public const string cCellMouseUp = "Occurs when the mouse pointer is over a cell and a mouse button is released.";
    /// <summary>
    /// The default action, adjusting the column width, is part of the text; cRowDividerDoubleClick
    /// is the row counterpart.
    /// </summary>
    public const string cColDividerDoubleClick = "Occurs when the divider of a column header is double-clicked. The default action is adjusting of the column's width.";
    public const string cColHdrClick = "Occurs when a column header is clicked.";
    public const string cColHdrDoubleClick = "Occurs when a column header is double-clicked.";
    /// <summary>
    /// Header dragging runs in three steps: cColHdrStartDrag at the start, this one while dragging,
    /// which can limit where the column may go, and cColHdrEndDrag at the end, whose default action
    /// groups or moves the column.
    /// </summary>
    public const string cColHdrDragging = "Occurs while dragging a column header. Use this event to limit legal positions of the column.";
    public const string cColHdrEndDrag = "Occurs when column header dragging has been finished. The default action is column grouping or moving.";

    /// <summary>
    /// Unlike the other header mouse texts, this one says the event can prohibit sorting and the
    /// pressed-state indication of the header.
    /// </summary>
    public const string cColHdrMouseDown =
        "Occurs when the mouse pointer is over a column header and a mouse button is pressed. Using this event you can prohibit sorting of a column and indication of the pressed state of the column's header.";

    public const string cColHdrMouseEnter = "Occurs when the mouse pointer enters a column header.";
    public const string cColHdrMouseLeave = "Occurs when the mouse pointer leaves a column header.";
    public const string cColHdrMouseMove = "Occurs when the mouse pointer moves over a column header.";
    public const string cColHdrMouseUp = "Occurs when the mouse pointer is over a column header and a mouse button is released.";
    public const string cColHdrStartDrag = "Occurs when the user starts to drag a column header.";
    public const string cColHdrXButtonClick = "Occurs when the user clicks the x-button in a column header.";
    /// <summary>
    /// Width changes run start, changing, end; the row height texts follow the same order.
    /// </summary>
    public const string cColWidthChanging = "Occurs while the user resizes a column.";
    public const string cColWidthEndChange = "Occurs when the user has finished column resizing.";
    public const string cColWidthStartChange = "Occurs when the user starts column resizing.";
    /// <summary>
    /// Four texts bracket column insertion and removal: adding before, added after, removing
    /// before, removed after. The row texts repeat the pattern.
    /// </summary>
    public const string cColsAdding = "Occurs when a new column or multiple columns are going to be added to the grid.";
    public const string cColsAdded = "Occurs when a new column or multiple columns have been added to the grid.";
    public const string cColsRemoving = "Occurs when a column or multiple columns are going to be deleted.";
    public const string cColsRemoved = "Occurs when a column or multiple columns have been deleted.";
    /// <summary>
    /// Each current-position pair has a request text, which can prohibit the change, and a changed
    /// text that follows it; the pairs exist for cell, row and column.
    /// </summary>
    public const string cCurCellChanged = "Occurs after the current cell has changed.";
    public const string cCurCellChangeRequest = "Occurs when the user is about to change the current cell. Allows to prohibit this action if required.";
    public const string cCurRowChanged = "Occurs after the current row has changed.";
    public const string cCurRowChangeRequest = "Occurs when the user is about to change the current row. Allows to prohibit this action if required.";
    public const string cCurColChanged = "Occurs after the current column has changed.";
    public const string cCurColChangeRequest = "Occurs when the user is about to change the current column. Allows to prohibit this action if required.";
    /// <summary>
    /// Custom drawing texts come in sets of background, foreground, needed height and needed width
    /// for cells, column headers and footer cells. The size texts describe a request for the size
    /// that shows the contents without clipping.
    /// </summary>
    public const string cCustomDrawCellBackground = "Occurs when the background of a custom draw cell is redrawn.";
    public const string cCustomDrawCellForeground = "Occurs when the foreground of a custom draw cell is redrawn.";
    public const string cCustomDrawCellGetHeight = "Occurs when the grid needs the height enough to display the contents of a custom draw cell without clipping.";
    public const string cCustomDrawCellGetWidth = "Occurs when the grid needs the width enough to display the contents of a custom draw cell without clipping.";
    public const string cCustomDrawColHdrBackground = "Occurs when the background of a custom draw column header is redrawn.";
    public const string cCustomDrawColHdrForeground = "Occurs when the foreground of a custom draw column header is redrawn.";
    public const string cCustomDrawColHdrGetHeight = "Occurs when the grid needs the height enough to display the contents of a custom draw column header without clipping.";
    public const string cCustomDrawColHdrGetWidth = "Occurs when the grid needs the width enough to display the contents of a custom draw column header without clipping.";
    public const string cCustomDrawCellEllipsisButtonForeground = "Occurs when the foreground of a cell ellipsis button is redrawn.";
    public const string cCustomDrawCellEllipsisButtonBackground = "Occurs when the background of a cell ellipsis button is redrawn.";
    public const string cCustomDrawCellComboButton = "Occurs when a cell combo box button is redrawn.";
    public const string cCustomDrawColHdrComboButton = "Occurs when a column header combo box button is redrawn.";
    public const string cCustomDrawFooterCellBackground = "Occurs when the background of a custom draw footer cell is redrawn.";
    public const string cCustomDrawFooterCellForeground = "Occurs when the foreground of a custom draw footer cell is redrawn.";
    public const string cCustomDrawFooterCellGetHeight = "Occurs when the grid needs the height enough to display the contents of a custom draw footer cell without clipping.";
    public const string cCustomDrawFooterCellGetWidth = "Occurs when the grid needs the width enough to display the contents of a custom draw footer cell without clipping.";
    public const string cCustomDrawFooterRowHdr = "Allows you to draw custom contents in the footer row header area.";
    /// <summary>
    /// Describes cell comparison during sorting by a custom criterion.
    /// </summary>
    public const string cCustomSort = "Occurs when the grid requires to compare cells while sorting by custom criterion.";
    /// <summary>
    /// Both dynamic string format texts name the StringFormat object of System.Drawing as the thing
    /// adjusted before text is drawn.
    /// </summary>
    public const string cCellDynamicStringFormat = "Occurs when the grid determines the StringFormat object to draw the text in a cell. Allows you to adjust the string format dynamically.";
    public const string cFooterCellDynamicStringFormat = "Occurs when the grid determines the StringFormat object to draw the text in a footer cell. Allows you to adjust the string format dynamically.";
    /// <summary>
    /// Describes a notification for each row as it is created and filled inside the FillWithData
    /// method.
    /// </summary>
    public const string cFillWithDataRowAdded = "Occurs when a next row has been created and populated from within the FillWithData method.";
    public const string cFooterCellClick = "Occurs when a footer cell is clicked.";
    public const string cFooterCellDoubleClick = "Occurs when a footer cell is double-clicked.";
    public const string cFooterCellMouseDown = "Occurs when the mouse pointer is over a footer cell and a mouse button is pressed.";
    public const string cFooterCellMouseEnter = "Occurs when the mouse pointer enters a footer cell.";
    public const string cFooterCellMouseLeave = "Occurs when the mouse pointer leaves a footer cell.";
    public const string cFooterCellMouseMove = "Occurs when the mouse pointer moves over a footer cell.";
    public const string cFooterCellMouseUp = "Occurs when the mouse pointer is over a footer cell and a mouse button is released.";
    /// <summary>
    /// Custom scroll bar buttons have click, drawing and mouse texts; the vertical scroll bar
    /// repeats the set under cVScrollBar names.
    /// </summary>
    public const string cHScrollBarCustomButtonClick = "Occurs when a custom button of the horizontal scroll bar is clicked.";
    public const string cHScrollBarCustomButtonDrawBackground = "Occurs when the background of a custom button of the horizontal scroll bar is redrawn.";
    public const string cHScrollBarCustomButtonDrawForeground = "Occurs when the foreground of a custom button of the horizontal scroll bar is redrawn.";

    public const string cHScrollBarCustomButtonMouseDown =
        "Occurs when the mouse pointer is over a custom button of the horizontal scroll bar and a mouse button is pressed.";

    public const string cHScrollBarCustomButtonMouseEnter = "Occurs when the mouse pointer enters a custom button of the horizontal scroll bar.";
    public const string cHScrollBarCustomButtonMouseLeave = "Occurs when the mouse pointer leaves a custom button of the horizontal scroll bar.";

    public const string cHScrollBarCustomButtonMouseMove =
        "Occurs when the mouse pointer moves over a custom button of the horizontal scroll bar.";

    public const string cHScrollBarCustomButtonMouseUp =
        "Occurs when the mouse pointer is over a custom button of the horizontal scroll bar and a mouse button is released.";

    /// <summary>
    /// Summary texts cover inclusion of a cell, a need to recalculate, and completion, for group
    /// rows and the footer; cAutoUpdateGroupSummaries and cAutoUpdateFooterSummaries describe the
    /// switches that recalculate them on relevant events.
    /// </summary>
    public const string cIncludeCellInGroupSummary = "Determines whether a cell is included in the calculation of group summaries.";
    public const string cIncludeCellInFooterSummary = "Determines whether a cell is included in the calculation of a footer summary.";
    public const string cFooterSummariesNeedUpdate = "Occurs when footer summaries should be recalculated.";
    public const string cGroupSummariesNeedUpdate = "Occurs when group summaries should be recalculated.";
    public const string cGroupSummariesUpdated = "Occurs after the automatic summaries in group rows have been updated.";
    public const string cFooterSummariesUpdated = "Occurs after the automatic summaries in the footer have been updated.";
    /// <summary>
    /// QuitCustomEdit describes an immediate exit from custom editing demanded by the grid, while
    /// RequestEdit describes the moment before editing begins.
    /// </summary>
    public const string cQuitCustomEdit = "Occurs when the grid demands to quit custom editing immediately.";
    public const string cRequestEdit = "Occurs before the user starts cell editing.";
    public const string cRowsAdding = "Occurs when a new row or multiple rows are going to be added to the grid.";
    public const string cRowsAdded = "Occurs when a new row or multiple rows have been added to the grid.";
    public const string cRowsRemoving = "Occurs when a row or multiple rows are going to be deleted.";
    public const string cRowsRemoved = "Occurs when a row or multiple rows have been deleted.";
    public const string cRowVisibleChanged = "Occurs when a row is hidden or shown through its Visible property.";
    public const string cSelectionChanged = "Occurs when the selection is changed.";
    /// <summary>
    /// Drag selection has three texts; the start and the end are described as cancelable, and the
    /// range change in between is not.
    /// </summary>
    public const string cDragSelectStart = "Occurs before drag selection begins. Allows the operation to be canceled.";
    public const string cDragSelectRangeChange = "Occurs when the selected cell range changes during drag selection.";
    public const string cDragSelectEnd = "Occurs before drag selection ends. Allows the operation to be canceled.";
    /// <summary>
    /// Visibility and size change texts for both scroll bars; the horizontal one reports height and
    /// the vertical one width.
    /// </summary>
    public const string cVScrollBarVisibleChanged = "Occurs when the vertical scroll bar is shown or hided.";
    public const string cHScrollBarVisibleChanged = "Occurs when the horizontal scroll bar is shown or hided.";
    public const string cVScrollBarWidthChanged = "Occurs when the width of the vertical scroll bar is changed.";
    public const string cHScrollBarHeightChanged = "Occurs when the height of the horizontal scroll bar is changed.";
    /// <summary>
    /// Scroll texts cover moves of the scroll box by mouse or keyboard, while ValueChanged and
    /// ValueChanging cover any change of Value, whether by the user or by code, with Changing
    /// coming before the change.
    /// </summary>
    public const string cVScrollBarScroll = "Occurs when the scroll box of the vertical scroll bar has been moved by either a mouse or keyboard action.";
    public const string cHScrollBarScroll = "Occurs when the scroll box of the horizontal scroll bar has been moved by either a mouse or keyboard action.";
    public const string cVScrollBarValueChanged = "Occurs when the Value property of the vertical scroll bar has changed, either by the user or programmatically.";
    public const string cHScrollBarValueChanged = "Occurs when the Value property of the horizontal scroll bar has changed, either by the user or programmatically.";
    public const string cVScrollBarValueChanging = "Occurs when the Value property of the vertical scroll bar is about to change, either by the user or programmatically.";
    public const string cHScrollBarValueChanging = "Occurs when the Value property of the horizontal scroll bar is about to change, either by the user or programmatically.";
    public const string cVScrollBarCustomButtonClick = "Occurs when a custom button of the vertical scroll bar is clicked.";
    public const string cVScrollBarCustomButtonDrawBackground = "Occurs when the background of a custom button of the vertical scroll bar is redrawn.";
    public const string cVScrollBarCustomButtonDrawForeground = "Occurs when the foreground of a custom button of the vertical scroll bar is redrawn.";

    public const string cVScrollBarCustomButtonMouseDown =
        "Occurs when the mouse pointer is over a custom button of the vertical scroll bar and a mouse button is pressed.";

    public const string cVScrollBarCustomButtonMouseEnter = "Occurs when the mouse pointer enters a custom button of the vertical scroll bar.";
    public const string cVScrollBarCustomButtonMouseLeave = "Occurs when the mouse pointer leaves a custom button of the vertical scroll bar.";

    public const string cVScrollBarCustomButtonMouseMove =
        "Occurs when the mouse pointer moves over a custom button of the vertical scroll bar.";

    public const string cVScrollBarCustomButtonMouseUp =
        "Occurs when the mouse pointer is over a custom button of the vertical scroll bar and a mouse button is released.";

    /// <summary>
    /// Custom grouping and summary texts describe values supplied to the grid on demand: a group
    /// value for a cell, its text, a group summary and a footer summary.
    /// </summary>
    public const string cCustomGroupValue = "Occurs when the grid requests the custom group value of a cell in a column with custom grouping.";
    public const string cCustomGroupValueText = "Occurs when the grid generates the text representation of a custom group value and allows you to customize it.";
    public const string cCustomGroupSummary = "Occurs when the grid needs to know a custom group summary value.";
    public const string cCustomFooterSummary = "Occurs when the grid needs to know a custom footer summary value.";
    /// <summary>
    /// Text box editing texts follow the edit: a start notice, key texts, a text change notice, and
    /// a filter step before each key char is processed that can drop input chars.
    /// </summary>
    public const string cTextBoxEditStarted = "Occurs right after editing of a text box cell started.";
    public const string cTextBoxKeyDown = "Occurs when a key is pressed while editing a text box cell.";
    public const string cTextBoxKeyPress = "Occurs when a key is pressed while editing a text box cell.";
    public const string cTextBoxKeyUp = "Occurs when a key is released while editing a text box cell.";
    public const string cTextBoxTextChanged = "Occurs when the value of the text box in a text cell has been changed.";
    public const string cTextBoxFilterKey = "Occurs before a key char is processed by the text box in a text cell. Allows you to filter the input chars.";
    public const string cCellEllipsisButtonClick = "Occurs when the ellipsis button in a cell is clicked.";
    public const string cCustomDrawRowHdrBackground = "Occurs when the background of a row header is redrawn.";
    public const string cCustomDrawRowHdrForeground = "Occurs when the foreground of a row header is redrawn.";

    public const string cCustomDrawRowHdrGetWidth =
        "Occurs when the grid requires the width necessary to display all the contents of a custom draw row header entirely (occurs while row header width adjusting).";

    public const string cCustomDrawRowHdrGetHeight =
        "Occurs when the grid requires the height necessary to display all the contents of a custom draw row header entirely (occurs while row height adjusting).";

    /// <summary>
    /// The text quotes a threshold of more than 4 pixels in any direction after a left or right
    /// button press; a move of 3 pixels does not meet it and 5 does. cStartDragCellDelta describes
    /// the setting for that distance.
    /// </summary>
    public const string cStartDragCell =
        "Occurs after the user has pressed the left or right mouse button over a cell and moved the mouse pointer more than 4 pixels in any direction. Use this event to start drag-and-drop operations.";

    public const string cRowHdrClick = "Occurs when a row header is clicked.";
    public const string cRowHdrDoubleClick = "Occurs when a row header is double-clicked.";
    public const string cRowHdrMouseDown = "Occurs when the mouse pointer is over a row header and a mouse button is pressed.";
    public const string cRowHdrMouseEnter = "Occurs when the mouse pointer enters a row header.";
    public const string cRowHdrMouseLeave = "Occurs when the mouse pointer leaves a row header.";
    public const string cRowHdrMouseMove = "Occurs when the mouse pointer moves over a row header.";
    public const string cRowHdrMouseUp = "Occurs when the mouse pointer is over a row header and a mouse button is released.";

    /// <summary>
    /// Beyond allowing or blocking, this text says the event can set a row's minimal and maximal
    /// heights.
    /// </summary>
    public const string cRequestRowResize =
        "Occurs when the mouse pointer is near a row edge. This event allows you to prohibit resizing separate rows as well as set their minimal and maximal heights.";

    public const string cRowHeightChanging = "Occurs while the user resizes a row.";
    public const string cRowHeightEndChange = "Occurs when the user has finished resizing a row.";
    public const string cRowHeightStartChange = "Occurs when the user starts resizing a row.";
    public const string cRowDividerDoubleClick = "Occurs when the divider of a row is double-clicked. The default action is adjusting the row's width.";

    /// <summary>
    /// Describes adjusting the row header's background color while drawing.
    /// </summary>
    public const string cRowHdrDynamicBackColor =
        "Occurs when the grid determines the background color of a row header while drawing. Allows you to adjust the background color dynamically.";

    /// <summary>
    /// Search-as-type events: one picks the match rule per column, two let custom code decide
    /// matches for cells or list items, and one reports a changed set of visible rows.
    /// </summary>
    public const string cRequestSearchAsTypeMatchRule = "Occurs before iGrid starts searching as typing and allows you to dynamically specify the match rule for a column.";

    public const string cSearchAsTypeCustomCompare =
        "Occurs when searching as typing by a custom criterion and allows you to specify whether a cell matches the search criterion.";

    public const string cDropDownListSearchAsTypeCustomCompare =
        "Occurs when searching as typing by a custom criterion and allows you to specify whether an item matches the search criterion.";

    public const string cSearchAsTypeRowSetChanged = "Occurs when the set of visible rows has changed when searching as typing.";
    /// <summary>
    /// Tool tip request texts cover cells, column headers, their elementary controls and footer
    /// cells; each fires when the pointer enters its target.
    /// </summary>
    public const string cRequestAutoCompleteControl = "Occurs when the grid requests an auto-complete control for a cell. This event allows you to dynamically attach an auto-complete control to the cell.";
    public const string cRequestCellToolTipText = "Occurs when the mouse pointer enters a cell, and iGrid is determining whether a tool tip should be displayed for this cell.";
    public const string cRequestColHdrToolTipText = "Occurs when the mouse pointer enters a column header, and iGrid is determining whether a tool tip should be displayed for this column header.";
    public const string cRequestCellElemControlToolTipText = "Occurs when the mouse pointer enters an elementary control (such as combo button) in a cell, and iGrid is determining whether a tool tip should be displayed for it.";
    public const string cRequestColHdrElemControlToolTipText = "Occurs when the mouse pointer enters a control (such as combo button) in a column header, and iGrid is determining whether a tool tip should be displayed for it.";
    public const string cRequestFooterCellToolTipText = "Occurs when the mouse pointer enters a footer cell, and iGrid is determining whether a tool tip should be displayed for this cell.";
    /// <summary>
    /// Dynamic contents supply text and image, while dynamic formatting supplies font and colors,
    /// for cells, column headers and footer cells.
    /// </summary>
    public const string cCellDynamicContents = "Occurs when iGrid needs to get the text and image displayed in a cell. Use this event to dynamically specify them.";
    public const string cFooterCellDynamicContents = "Occurs when iGrid needs to get the text and image displayed in a footer cell. Use this event to dynamically specify them.";

    public const string cCellDynamicFormatting =
        "Occurs when iGrid determines the font, background and foreground colors of a cell while drawing. Allows you to adjust the colors and font dynamically.";

    public const string cColHdrDynamicFormatting =
        "Occurs when iGrid determines the font, background and foreground colors of a column header while drawing. Allows you to adjust the colors and font dynamically.";

    public const string cFooterCellDynamicFormatting =
        "Occurs when iGrid determines the font, background and foreground colors of a footer cell while drawing. Allows you to adjust the colors and font dynamically.";

    /// <summary>
    /// Describes the notice after a set of columns has changed its visible order.
    /// </summary>
    public const string cColOrderChanged = "Occurs just after a set of columns has changed their visible order.";
    /// <summary>
    /// Mouse texts for the text box that edits text cells: hover, leave, enter, double-click,
    /// click, move, up and down.
    /// </summary>
    public const string cTextBoxMouseHover = "Occurs when the mouse pointer rests on the text box used to edit text cells.";
    public const string cTextBoxMouseLeave = "Occurs when the mouse pointer leaves the text box used to edit text cells.";
    public const string cTextBoxMouseEnter = "Occurs when the mouse pointer enters the text box used to edit text cells.";
    public const string cTextBoxMouseDoubleClick = "Occurs when the text box used to edit text cells is double-clicked.";
    public const string cTextBoxMouseClick = "Occurs when the text box used to edit text cells is clicked by the mouse.";
    public const string cTextBoxMouseMove = "Occurs when the mouse pointer is moved over the text box used to edit text cells.";
    public const string cTextBoxMouseUp = "Occurs when the mouse pointer is over the text box used to edit text cells and a mouse button is released.";
    public const string cTextBoxMouseDown = "Occurs when the mouse pointer is over the text box used to edit text cells and a mouse button is pressed.";
    /// <summary>
    /// Painting hooks: level indent parts, the background and a final pass after all drawing. The
    /// background and final pass are switched on by the settings cDrawCustomBackground and
    /// cPostPaintEnabled.
    /// </summary>
    public const string cCustomDrawLevelIndentPart = "Occurs when the grid is drawing level indents and allows you to customize the level indent parts.";
    public const string cCustomDrawBackground = "Occurs when the grid is drawing its background.";
    public const string cPostPaint = "Occurs when the grid finished all drawing operations.";
    /// <summary>
    /// Describes customizing the Y-coordinate of a tree button.
    /// </summary>
    public const string cAdjustTreeButtonLocation = "Occurs when the grid is determining a tree button's Y-coordinate. Allows you to customize the Y-coordinate.";
    /// <summary>
    /// Describes the lookup of a drop-down item from entered text.
    /// </summary>
    public const string cDropDownListGetItemByTextCustomCompare = "Occurs when the grid tries to find a drop-down item by the entered text.";
    public const string cColHdrComboBeforeCommit = "Occurs when the user tries to select an item in the drop-down list attached to the column header.";
    public const string cColHdrComboAfterCommit = "Occurs when the user has selected an item in the drop-down list attached to the column header.";
    public const string cColHdrComboCancel = "Occurs when the user has cancelled the selection of an item in the drop-down list attached to the column header.";
    /// <summary>
    /// From here the texts describe grid-wide settings.
    /// </summary>
    public const string cAdjustScrollBarValuesRedrawOff = "Specifies whether to change the scroll bar values even if iGrid updates are turned off.";
    /// <summary>
    /// The text states that all column widths together are kept equal to the width of the client
    /// area.
    /// </summary>
    public const string cAutoResizeCols = "Determines whether to keep the width of all the columns equal to the width of the grid's client area.";

    /// <summary>
    /// Auto-width texts decide what is measured (header, cells or both), which invisible rows
    /// count, and how merged cells are handled; cAutoHeightRowMode and cAutoHeightRowSpanHandling
    /// mirror them for row height, the span-handling texts with identical words.
    /// </summary>
    public const string cAutoWidthColMode =
        "Determines whether to take into account the header and/or cells of the column when adjusting its width.";

    public const string cAutoWidthColCheckRowVisibility = "Determines which invisible rows must be considered while adjusting column width.";
    public const string cAutoWidthColSpanHandling = "Determines how merged cells are processed during auto-sizing.";
    public const string cBackColorEvenRows = "The background color of the cells in the even rows.";
    public const string cBackColorOddRows = "The background color of the cells in the odd rows.";
    /// <summary>
    /// The border color applies to both the Flat and Standard borders, while the border width
    /// applies to the Flat border alone.
    /// </summary>
    public const string cBorderColor = "The color of the Flat and Standard border.";
    public const string cBorderStyle = "The style of the border.";
    public const string cBorderWidth = "The width of the Flat border.";
    public const string cAutoUpdateGroupSummaries = "Determines whether group summaries are recalculated on all relevant events.";
    public const string cAutoUpdateFooterSummaries = "Determines whether footer summaries are recalculated on all relevant events.";
    /// <summary>
    /// Cell control colors name the combo buttons and check boxes, with separate texts for the
    /// background, the foreground and the disabled foreground.
    /// </summary>
    public const string cCellCtrlBackColor = "The background color of the controls in the cells (combo buttons and check boxes).";
    public const string cCellCtrlForeColor = "The foreground color of the controls in the cells (combo button arrows, check box ticks).";
    public const string cCellCtrlForeColorDisabled = "The foreground color of the disabled controls in the cells (combo button arrows, check box ticks).";
    public const string cCols = "The collection of the columns.";
    public const string cCommitEditCondition = "Defines when iGrid must commit cell edit.";
    /// <summary>
    /// Current cell colors come as four texts: background and text color, each with and without
    /// focus. The selected cells and selected rows texts repeat that four-way split.
    /// </summary>
    public const string cCurCellBackColor = "The background color of the current cell.";
    public const string cCurCellForeColor = "The color of the text in the current cell.";
    public const string cCurCellBackColorNoFocus = "The background color of the current cell when the grid does not have focus.";
    public const string cCurCellForeColorNoFocus = "The color of the text in the current cell when the grid does not have focus.";
    /// <summary>
    /// Defaults for automatically created group rows: height, expanded state and tree button state;
    /// the height text carries the same DefaultRowHeightAutoSet rule as the row pattern heights.
    /// </summary>
    public const string cDefaultAutoGroupRow = "The default parameters of the automatically created group rows.";

    public const string cDefaultAutoGroupRowHeight =
        "The default height of the automatically created group rows. Ignored if DefaultRowHeightAutoSet is True.";

    public const string cDefaultAutoGroupRowExpanded = "Determines whether the automatically created group rows are expanded by default.";
    public const string cDefaultAutoGroupRowTreeButton = "The default state of the tree button of the automatically created group rows.";
    public const string cDefaultCol = "The default parameters of the columns.";
    public const string cDefaultRow = "The default parameters of the rows.";

    /// <summary>
    /// Explains why several height texts say they are ignored when True: after
    /// ISupportInitialize.EndInit the default row height and normal cell height are rewritten to
    /// fit one line of cell text.
    /// </summary>
    public const string cDefaultRowHeightAutoSet =
        "Determines whether DefaultRow.Height and DefaultRow.NormalCellHeight are rewritten with optimal values to display 1 line of cell text after initialization in ISupportInitialize.EndInit().";

    /// <summary>
    /// The focus rectangle is described with two colors, so a setting with only one of them set is
    /// outside what these texts cover.
    /// </summary>
    public const string cFocusRect = "Determines whether to display the focus rectangle.";
    public const string cFocusRectColor1 = "The first color of the focus rectangle.";
    public const string cFocusRectColor2 = "The second color of the focus rectangle.";
    public const string cForeColorDisabled = "The color of the text displayed in the disabled cells.";
    /// <summary>
    /// Frozen counts give the number of rows and columns that do not scroll; a row count of 2
    /// describes two rows that stay put. The edge texts describe the lines at the frozen boundary,
    /// and the sort text whether frozen rows take part in sorting.
    /// </summary>
    public const string cFrozenArea = "The set of properties which allow you to set up the frozen rows and columns.";
    public const string cFrozenAreaRowCount = "The count of the non-scrollable rows.";
    public const string cFrozenAreaColCount = "The count of the non-scrollable columns.";
    public const string cFrozenAreaRowsEdge = "The style of the grid line which separates the frozen rows from non-frozen.";
    public const string cFrozenAreaColsEdge = "The style of the grid line which separates the frozen columns from non-frozen.";
    public const string cFrozenAreaSortFrozenRows = "Determines whether to sort the frozen rows.";
    /// <summary>
    /// A grid line is described by three parts: color, width and dash style.
    /// </summary>
    public const string cPenStyleColor = "The color of the grid line.";
    public const string cPenStyleWidth = "The width of the grid line.";
    public const string cPenStyleDashStyle = "The dash style of the grid line.";
    public const string cGroupRowLevelStyles = "Determines the array of styles used for the automatically created group rows.";
    /// <summary>
    /// The footer texts parallel the header texts with their own colors, font, height, image list,
    /// separating line and visibility.
    /// </summary>
    public const string cFooter = "The set of properties which allow you to set up the footer.";
    public const string cFooterAutoHeightEvents = "Determines when footer row heights are adjusted automatically.";
    public const string cFooterBackColor = "The background color of the footer.";
    public const string cFooterForeColor = "The color of the text displayed in the footer.";
    public const string cFooterFont = "The font used to display the text in the footer.";
    public const string cFooterHeight = "The height of visible footer rows (if auto-height events are not used).";
    public const string cFooterImageList = "Images to display in the footer.";
    public const string cFooterSeparatingLine = "The style of the grid line that separates the footer from the cells.";
    public const string cFooterVisible = "Determines whether the footer is visible or not.";
    public const string cSelCellsBackColor = "The background color of the selected cells when the grid has focus.";
    public const string cSelCellsBackColorNoFocus = "The background color of the selected cells when the grid does not have focus.";
    public const string cSelCellsForeColor = "The color of the text in the selected cells when the grid has focus.";
    public const string cSelCellsForeColorNoFocus = "The color of the text in the selected cells when the grid does not have focus.";
    public const string cSelRowsBackColor = "The background color of the selected rows when the grid has focus.";
    public const string cSelRowsBackColorNoFocus = "The background color of the selected rows when the grid does not have focus.";
    public const string cSelRowsForeColor = "The color of the text in the selected rows when the grid has focus.";
    public const string cSelRowsForeColorNoFocus = "The color of the text in the selected rows when the grid does not have focus.";
    /// <summary>
    /// Two highlight switches: one for the selected cells and one for the images and controls
    /// inside them.
    /// </summary>
    public const string cHighlightSelCells = "Determines whether the selected cells should be highlighted.";
    public const string cHighlightSelCellItems = "Determines whether the images and controls in the selected cells should be highlighted.";
    /// <summary>
    /// Scroll bar texts; the visibility text names three states (always, when necessary, never).
    /// The height override is for the horizontal bar and the width override for the vertical bar.
    /// </summary>
    public const string cHScrollBar = "The set of the properties which allow you to set up the horizontal scroll bar.";
    public const string cScrollBarEnabled = "Determines whether the scroll bar is enabled when the cells does not room the client area.";
    public const string cScrollBarSmallChange = "A value to be added to or subtracted from the Value property when the scroll box is moved a small distance.";
    public const string cScrollBarCustomButtons = "The collection of the additional scroll bar buttons.";
    public const string cScrollBarVisibility = "Determines whether the scroll bar is visible always, when necessary or never.";
    public const string cScrollBarHeightOverride = "Gets or sets the custom height for the horizontal scroll bar.";
    public const string cScrollBarWidthOverride = "Gets or sets the custom width for the vertical scroll bar.";
    public const string cImageList = "The images to display in the cells.";
    public const string cPageCapacity = "The capacity of the cell pages.";
    public const string cPasswordChar = "Gets or sets the custom character used to mask characters of a password.";

    /// <summary>
    /// Automatic scrolling to reveal the current cell is described for each direction with a
    /// separate switch.
    /// </summary>
    public const string cEnsureVisibleAutoHScroll =
        "Specifies whether to scroll the grid automatically in the horizontal direction to fully display the current cell.";

    public const string cEnsureVisibleAutoVScroll =
        "Specifies whether to scroll the grid automatically in the vertical direction to fully display the current cell.";

    /// <summary>
    /// Two margins give empty space after the last column and after the last row.
    /// </summary>
    public const string cMarginAfterLastCol = "Specifies the size of empty space after the last column.";
    public const string cMarginAfterLastRow = "Specifies the size of empty space after the last row.";

    /// <summary>
    /// Describes creating the row's cell style on demand when none was set.
    /// </summary>
    public const string cCreateRowCellStyleDynamically =
        "Determines whether iGrid automatically creates the row's cell style object if it was not set.";

    /// <summary>
    /// Keyboard and mouse handling switches: pressed-mouse movement, the Tab key, and the Enter
    /// key, which the text says also starts editing.
    /// </summary>
    public const string cPressedMouseMoveMode = "Determines the grid's behavior when the user moves the mouse pointer and the left mouse button is pressed.";
    public const string cProcessTab = "Determines whether the grid should process the Tab key.";
    public const string cProcessEnter = "Determines whether the grid should process the Enter key and start editing when it is pressed.";

    /// <summary>
    /// Covers a click outside an open drop-down while single click edit is on, and whether that
    /// click starts editing the clicked cell.
    /// </summary>
    public const string cSingleClickEditOnDropDownClose =
        "Specifies whether iGrid will activate editing in the clicked cell if the user clicks outside of a drop-down control when single click edit mode is enabled.";

    public const string cReadOnly = "Determines whether the cells can be edited.";
    /// <summary>
    /// Row mode selects whole rows instead of cells; cRowModeHasCurCell describes highlighting the
    /// current cell within that mode, and cRowTextVisible says row text cells can show only in row
    /// mode.
    /// </summary>
    public const string cRowMode = "Determines whether to select by row or by cell.";
    public const string cRowModeHasCurCell = "Determines whether to highlight the current cell in row mode.";
    public const string cRows = "The collection of the rows.";

    public const string cRowTextCol =
        "The parameters of the row text column. The cells of this column are displayed in the group rows and under the normal cells in the normal rows.";

    /// <summary>
    /// The start and end texts count columns to leave out at each side. With 6 columns, a start
    /// value of 1 and an end value of 2 leave one column out on the left and two on the right, so
    /// the row text cell covers the middle three; in right-to-left mode the sides swap.
    /// </summary>
    public const string cRowTextEndColFar = "Specifies the column the row text cell ends at. Its value specifies how many columns should be omitted from the right (or left in right-to-left mode).";

    public const string cRowTextStartColNear =
        "Specifies the column the row text cell starts at. Its value specifies how many columns should be omitted from the left (or right in right-to-left mode).";

    public const string cRowTextVisible = "Determines whether the row text cells are visible. The row text cells can be visible only in row mode.";
    /// <summary>
    /// Shared scroll bar settings; the opacity text gives a scale where 0% is transparent and 100%
    /// opaque, so 50% sits halfway.
    /// </summary>
    public const string cScrollBarSettings = "The common parameters for the both vertical and horizontal scroll bars.";
    public const string cScrollBarSettingsOpacity = "Determines how opaque or transparent the scroll bars are. 0% are transparent, 100% are opaque.";
    public const string cScrollBarSettingsBackColor = "The background color of the scroll bars.";
    public const string cScrollBarSettingsForeColor = "The color of the scroll bar arrows.";
    public const string cScrollBarSettingsForeColorDisabled = "The color of the disabled scroll bar arrows.";
    public const string cScrollBarSettingsImageList = "The images displayed in the scroll bars' custom buttons.";

    /// <summary>
    /// The text ties this to multi-cell selection made with the Shift key or by moving the mouse
    /// while pressed.
    /// </summary>
    public const string cSelectInvisibleCells =
        "Determines whether to select the invisible cells when selecting multiple cells (using a combination with the Shift key or mouse pressed move).";

    public const string cSelectionMode = "The method in which cells are selected in the grid.";

    /// <summary>
    /// The text contrasts two cases: the combo button only in the current cell, or in all
    /// Combo-style cells.
    /// </summary>
    public const string cShowControlsInAllCells =
        "Determines whether the combo button is displayed only in the current cell or in all the cells with the Combo style.";

    public const string cSortByLevels = "Determines whether to take into account row levels when sorting.";

    /// <summary>
    /// StaySorted is described as moving a row when a cell value or other meaningful property
    /// changes, so the order keeps following the SortObject; cSortByLevels covers whether row
    /// levels count while sorting.
    /// </summary>
    public const string cStaySorted =
        "Determines whether a row changes its index according to the SortObject when the Value or other meaningful property of a cell in this row is changed.";

    /// <summary>
    /// The key uniqueness check covers both row keys and column keys, the ones described by
    /// cRowPatternKey and cColPatternKey.
    /// </summary>
    public const string cUniqueKeys = "Determines whether to check the uniqueness of the row and column keys";
    public const string cRenderStyle = "Gets or sets the style used to render the grid.";
    public const string cVScrollBar = "The set of the properties which allow you to set up the vertical scroll bar.";
    /// <summary>
    /// Describes whether a standard error message shows when entered text fails to convert to the
    /// cell's value.
    /// </summary>
    public const string cSilentValidation = "Determines whether to display a standard error message for a text box cell while converting an entered text to the cell's value.";
    public const string cCellValue = "The value used to display the cell's text.";
    public const string cCellImageIndex = "The index of the image displayed in the cell.";
    public const string cCellStyle = "A style object determining the appearance and behavior of the cell.";
    /// <summary>
    /// Same words as cColHdrSpanCols and cColHdrSpanRows; cells and headers describe spanning the
    /// same way.
    /// </summary>
    public const string cCellSpanCols = "Gets or sets the number of columns to span.";
    public const string cCellSpanRows = "Gets or sets the number of rows to span.";
    public const string cRowTextCell = "The row text cell of the row. The row text cells are displayed in the group rows and under the normal cells in the normal rows.";
    /// <summary>
    /// Holds a composite-format placeholder, {0}, that String.Format replaces with its first
    /// argument: String.Format(cCellX, "first") gives "The first cell in the row.". Passing it to
    /// String.Format with no argument throws a FormatException, because index 0 has nothing to bind
    /// to.
    /// </summary>
    public const string cCellX = "The {0} cell in the row.";
    /// <summary>
    /// The grid-wide hot-tracking text covers cells, column headers and scroll bar elements, while
    /// cHeaderHotTracking and cRowHeaderHotTracking cover their own areas.
    /// </summary>
    public const string cHotTracking = "Determines whether the cells, column headers, and scroll bar elements indicate hot state.";
    /// <summary>
    /// Describes choosing which settings are saved and restored through the LayoutObject property.
    /// </summary>
    public const string cLayoutFlags = "A value indicating which grid settings will be saved and restored using the LayoutObject property.";

    public const string cSingleClickEdit =
        "Determines whether the single mouse click starts editing a not current cell. If False, only the current cell can be edited with the single mouse click; otherwise, the single click on any of the cells starts its editing.";

    /// <summary>
    /// The text gives the fallback when no glyph is set: an ellipsis is drawn.
    /// </summary>
    public const string cEllipsisButtonGlyph = "Determines the image to be drawn on the ellipsis buttons. If not specified an ellipsis will be drawn.";
    public const string cStartDragCellDelta = "Determines the distance the mouse pointer should be moved to start the drag-and-drop operation.";
    public const string cAutoHeightRowMode = "Determines whether to take into account the row header and/or cells of a row when adjusting its height.";
    public const string cAutoHeightRowSpanHandling = "Determines how merged cells are processed during auto-sizing.";
    public const string cRowSelectionInCellMode = "Determines whether and how rows can be selected in cell mode.";
    /// <summary>
    /// Search-as-type texts cover the mode, the match rule, the column to search, whether to start
    /// at the current row, and the hint and search-text displays.
    /// </summary>
    public const string cSearchAsTypeMode = "Determines the search-as-type behavior.";
    public const string cSearchAsTypeMatchRule = "Indicates how to determine whether a cell text matches the search string when searching as typing.";
    public const string cSearchAsTypeSearchCol = "Determines the column to search by when searching as typing.";
    public const string cSearchAsTypeStartFromCurRow = "Determines whether to start searching from the current row or from the first row when searching as typing.";
    public const string cSearchAsType = "Determines the search as type behavior of the grid.";
    /// <summary>
    /// One comparison setting is described as applying to every place the search-as-type feature
    /// appears, naming the grid, drop-down lists and the filter box, so changing it affects all of
    /// them together.
    /// </summary>
    public const string cSearchAsTypeStringComparison = "Specifies the culture and case rules for string comparison everywhere where the search-as-type functionality appears (grid, drop-down lists, filter box, etc.)";
    public const string cSearchAsTypeDisplayKeyboardHint = "Determines whether to show keyboard hint (next/previous key combinations) when searching as typing.";
    public const string cSearchAsTypeDisplaySearchText = "Determines whether to show search text when searching as typing.";
    public const string cSearchAsTypeFilterKeepCurRow = "Determines whether the current row is not changed when in filter mode.";
    /// <summary>
    /// Lists losing focus and deactivation of the form as triggers that end searching as typing.
    /// </summary>
    public const string cSearchAsTypeAutoCancel = "Determines whether to automatically cancel searching as typing when the grid loses the focus, the form the grid is located on is deactivated, etc.";
    /// <summary>
    /// A drop-down list is described with two search modes: one while shown as a drop-down control
    /// and one while shown as an auto-complete control.
    /// </summary>
    public const string cDropDownListDropDownMode = "Determines the search-as-type behavior when the list is shown as a drop-down control.";
    public const string cDropDownListAutoCompleteMode = "Determines the search-as-type behavior when the list is shown as an auto-complete control.";
    public const string cDropDownListMatchRule = "Indicates how to determine whether a drop-down item matches the search criterion when searching as typing.";
    public const string cDropDownListSearchAsType = "Determines the search as type behavior of the drop-down list.";
    public const string cDropDownListDisplaySearchTextIfNeeded = "Determines whether to display the search text when searching as typing if needed.";
    public const string cDropDownListDisplayKeyboardHintIfNeeded = "Determines whether to display the keyboard hint when searching as typing if needed.";
    public const string cUIStrings = "Allows you to specify standard strings used in iGrid user interface.";
    /// <summary>
    /// Two UI strings that label the next and previous key combinations in the search window.
    /// </summary>
    public const string cLocalStringsSearchWindowLabelNext = "The text which labels the next key combination in the search window (which appears while searching as typing).";
    public const string cLocalStringsSearchWindowLabelPrev = "The text which labels the previous key combination in the search window (which appears while searching as typing).";
    /// <summary>
    /// Loop search restarts from the start of the grid when no row after the current one matches.
    /// </summary>
    public const string cSearchAsTypeLoopSearch = "Indicates whether searching should be started from the beginning of the grid when no elements after the current row match the search criteria.";

    /// <summary>
    /// The text holds a typographic apostrophe (U+2019) in "style’s" rather than an ASCII one, so
    /// the source file's encoding must keep that character intact.
    /// </summary>
    public const string cColorizeRowLevelIndent =
        "Determines whether to fill the level area of a row with the row style’s background color and the selection background color (if it is selected).";

    /// <summary>
    /// Tree texts cover the column that holds the tree, the visibility, color and dash style of its
    /// lines, whether root lines are drawn, and the indent around tree buttons.
    /// </summary>
    public const string cTreeCol = "The column which the tree buttons and branches are displayed in.";
    public const string cTreeLinesVisible = "Determines whether to draw the tree lines.";
    public const string cTreeLinesColor = "Determines the color of the tree lines.";
    public const string cTreeLinesShowRootLines = "Determines whether lines are drawn between the tree nodes that are at the root.";
    public const string cStretchComboButton = "Determines whether to stretch the combo button to the cell height.";
    public const string cCustomControlPaint = "The object which implements custom drawing of grid controls.";
    public const string cTreeLinesDashStyle = "Determines the dash style of the tree lines.";
    /// <summary>
    /// Clearing the value switches the level indent width back to automatic calculation;
    /// cElemControlBaseSizeOverride follows the same clear-to-automatic rule for control sizes.
    /// </summary>
    public const string cLevelIndentOverride = "The custom width of the area occupied by the level indent. Clear the property value to calculate the level indent width automatically.";
    public const string cTreeButtonIndent = "The indent around tree button.";
    public const string cColPatternShowWhenGrouped = "Determines whether to show the column when it is grouped.";

    /// <summary>
    /// Auto-complete texts: selecting the first item in filter mode, substituting entered text with
    /// a list value, and using custom comparison for that substitution.
    /// </summary>
    public const string cDropDownListACLSelFirstWhenFilter =
        "Determines whether to select the first item in auto-complete list in filter mode.";

    public const string cDropDownListAutoSubstitution =
        "Determines whether to automatically substitute the entered text with the corresponding value from the drop-down list.";

    public const string cDropDownListAutoSubstitutionCustomCompare =
        "Determines whether to use custom comparison when automatically substituting the entered text with the corresponding value from the drop-down list.";

    public const string cTextRenderingHint = "Gets or sets the rendering mode for all texts displayed in iGrid.";

    public const string cElemControlBaseSizeOverride =
        "The custom base value to calculate sizes of cell and column header elementary controls. Clear the property value to calculate the base size value automatically.";

    /// <summary>
    /// These two switches enable the painting events described by cCustomDrawBackground and
    /// cPostPaint.
    /// </summary>
    public const string cDrawCustomBackground = "Determines whether custom background is drawn with the CustomDrawBackground event.";
    public const string cPostPaintEnabled = "Enables custom painting over the grid contents with the PostPaint event.";
}
