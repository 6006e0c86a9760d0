using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Text;
using System.Windows.Forms;

namespace EvteRio.Windows.iGridLib
{
    /// <summary>
    /// The state of the grid: constants, the fields the partial files share, and the constructor
    /// that creates the parts of the grid.
    /// </summary>
    public partial class iGrid
    {
        #region Constants

        internal static readonly Color cDefaultBackColor = SystemColors.Window;
        internal static readonly Color cDefaultForeColor = SystemColors.WindowText;
        internal static readonly Color cDefaultForeColorDisabled = SystemColors.GrayText;
        internal static readonly Color cDefaultBorderColor = SystemColors.ControlDark;

        // Empty means that the alternate row colors are not used.
        internal static readonly Color cDefaultBackColorEvenRows = Color.Empty;
        internal static readonly Color cDefaultBackColorOddRows = Color.Empty;

        internal static readonly Color cDefaultCellCtrlBackColor = iGDefaultColors.cControlsBackColor;
        internal static readonly Color cDefaultCellCtrlForeColor = iGDefaultColors.cControlsForeColor;
        internal static readonly Color cDefaultCellCtrlForeColorDisabled = iGDefaultColors.cControlsForeColorDisabled;

        // Empty current cell and selection colors mean that the theme colors of the painter are
        // used (see GetSelCellsBackColorEffective and the like).
        internal static readonly Color cDefaultCurCellBackColor = Color.Empty;
        internal static readonly Color cDefaultCurCellBackColorNoFocus = Color.Empty;
        internal static readonly Color cDefaultCurCellForeColor = Color.Empty;
        internal static readonly Color cDefaultCurCellForeColorNoFocus = Color.Empty;
        internal static readonly Color cDefaultSelCellsBackColor = Color.Empty;
        internal static readonly Color cDefaultSelCellsBackColorNoFocus = Color.Empty;
        internal static readonly Color cDefaultSelCellsForeColor = Color.Empty;
        internal static readonly Color cDefaultSelCellsForeColorNoFocus = Color.Empty;
        internal static readonly Color cDefaultSelRowsBackColor = Color.Empty;
        internal static readonly Color cDefaultSelRowsBackColorNoFocus = Color.Empty;
        internal static readonly Color cDefaultSelRowsForeColor = Color.Empty;
        internal static readonly Color cDefaultSelRowsForeColorNoFocus = Color.Empty;

        // The focus rectangle is a 50% hatch of these two colors, so it shows on any background.
        internal static readonly Color cDefaultFocusRectColor1 = Color.Black;
        internal static readonly Color cDefaultFocusRectColor2 = Color.White;

        /// <summary>
        /// The default of ColResizeAreaProtectedSpace. Its value (12) equals
        /// UserPreferenceCategory.Window, the category of window metrics changes.
        /// </summary>
        internal const int cDefaultColResizeAreaProtectedSpace = 12;

        internal static readonly Size cDefaultSize = new Size(240, 150);

        /// <summary>
        /// By default the header and footer rows adjust their heights on every event.
        /// </summary>
        internal const iGAutoHeightEvents cAllAutoHeightEvents =
            iGAutoHeightEvents.OnAddCol | iGAutoHeightEvents.OnRemoveCol | iGAutoHeightEvents.OnShowCol
            | iGAutoHeightEvents.OnHideCol | iGAutoHeightEvents.OnResizeCol | iGAutoHeightEvents.OnContentsChange
            | iGAutoHeightEvents.OnRemoveRow | iGAutoHeightEvents.OnThemeChange;

        /// <summary>
        /// Longer tooltip texts are cut to this length (long texts freeze the tooltip on some
        /// systems).
        /// </summary>
        internal const int cTipTextCharLimitOSWorkaround = 100;

        /// <summary>
        /// The style of the automatically created group rows when no level styles are set.
        /// </summary>
        internal static readonly iGCellStyle cDefaultGroupRowStyle = CreateDefaultGroupRowStyle();

        private static iGCellStyle CreateDefaultGroupRowStyle()
        {
            iGCellStyle style = new iGCellStyle();
            style.BackColor = SystemColors.Control;
            style.ForeColor = SystemColors.ControlText;
            return style;
        }

        #endregion

        #region Licence

        /// <summary>
        /// The run-time licence key read by iGLicenseProvider. No key is built in.
        /// </summary>
        internal static string sm;

        #endregion

        #region Rows and cells storage

        internal int fRowCount;
        internal int fPageCapacity = 100;
        internal int fPageCount;
        internal iGPage[] fPages = new iGPage[4];
        // The row index to storage position map; it grows with the rows.
        internal iGRowNavigator[] fRowsMap;
        // Storage positions of removed rows, reused first by the next rows added.
        internal Stack<iGRowNavigator> fDeletedRows = new Stack<iGRowNavigator>();
        // The default cell of each column, copied into new rows.
        internal iGCellData[] fDefaultCells;

        internal iGKeyList fColKeys = new iGKeyList();
        internal iGKeyList fRowKeys = new iGKeyList();

        internal int fGroupRowCount;
        internal int fNotSortableRowCount;
        internal int fVisibleRowsCount;
        internal int fVisibleRowsHeight;
        internal int fLastVisibleRowIndex = -1;

        internal int fVisibleColsCount;
        internal int fLastVisibleColIndex = -1;
        internal int fLastVisibleColOrder = -1;

        // Merged cells: the roots of all merges, and how many span columns, rows, or anything.
        internal iGInternalOrderedCellCollection fMergedCells;
        internal int fMergedCellCountAll;
        internal int fMergedCellCountHorz;
        internal int fMergedCellCountVert;
        internal iGSelectedCellsCollection fMergedCellsPublicCollection;

        #endregion

        #region Object model

        internal iGColCollection fColCollection;
        internal iGRowCollection fRowCollection;
        internal iGCellCollection fCellCollection;
        internal iGCellValues fCellValues;
        internal iGRowPattern fDefaultRow;
        internal iGCol fRowTextColObject;
        internal iGHdrRowCollection fHeaderRowCollection;
        internal iGColHdrCollection fColHdrCollection;
        internal iGFooterRowCollection fFooterRowCollection;
        internal iGFooterCellCollection fFooterCellCollection;
        internal iGFrozenArea fFrozenArea;
        internal iGGridLines fGridLines;
        internal iGFooter fFooter;
        internal iGLayout fLayout;
        internal iGUIStrings fUIStrings;
        internal iGScrollBar fHScrollObject;
        internal iGScrollBar fVScrollObject;
        internal iGSearchAsType fSearchAsTypeObject;
        internal StringComparison fSearchAsTypeStringComparison = StringComparison.CurrentCultureIgnoreCase;

        internal iGDefaultAutoGroupRow fDefaultAutoGroupRow;
        internal int fDefaultAutoGroupRowHeight = 17;
        internal bool fDefaultAutoGroupRowExpanded = true;
        internal iGTreeButtonState fDefaultAutoGroupRowTreeButton = iGTreeButtonState.Visible;
        internal iGCellStyle[] fAutoGroupRowLevelStyles;

        internal bool fCreateRowCellStyleDynamically = true;
        internal bool fDefaultRowHeightAutoSet = true;

        #endregion

        #region Sorting and grouping

        internal iGSortObject fSortObject;
        internal iGSortObject fGroupObject;
        internal bool fSortByLevels;
        internal bool fStaySorted;
        internal bool fSortFrozenRows;
        internal bool fAutoUpdateGroupSummaries = true;
        internal iGGroupTitleOptions fGroupTitleOptions = new iGGroupTitleOptions();

        // Group summaries, rebuilt for each automatic grouping.
        internal List<iGGroupSummaryDesc> fGroupSummaryDescs = new List<iGGroupSummaryDesc>();
        internal List<iGGroupSummaryDesc> fGroupTitleSummaryDescs = new List<iGGroupSummaryDesc>();
        internal int[] fGroupTotalCounts;
        internal decimal[,] fGroupTotalValues;
        internal int[,] fGroupTotalValueCounts;

        // Values of the normal rows shown in the group rows, starting at the first column with a
        // group summary.
        internal bool fDisplayCellValuesInGroups;
        internal int? fDisplayCellValuesInGroupsFirstColOrder;
        internal int fDisplayCellValuesInGroupsTotalWidth;
        internal int fGroupTitleLastVisibleColOrder = -1;

        #endregion

        #region Tree

        internal int fTreeColIndex = -1;
        internal int fLevelIndent;
        internal int? fLevelIndentOverride;
        internal int fTreeButtonIndent = 3;
        internal bool fTreeLinesVisible = true;
        internal Pen fTreeBranchPen;
        internal bool fColorizeRowLevelIndent = true;

        #endregion

        #region Footer

        internal bool fFooterVisible;
        internal int fFooterRowCount;
        internal iGFooterRowData[] fFooterRows;
        internal iGFooterCellData[] fFooterCells;
        // One entry per footer cell (row * fColCount + col): the flat index of the cell that owns
        // the merged area the cell is in.
        internal int[] fFooterSpanMap;
        internal int fFooterSummaryCount;
        internal bool fAutoUpdateFooterSummaries = true;
        internal Font fFooterFont;
        internal Color fFooterBackColor = Color.Empty;
        internal Color fFooterForeColor = Color.Empty;
        internal ImageList fFooterImageList;
        internal iGAutoHeightEvents fFooterAutoHeightEvents = cAllAutoHeightEvents;
        internal iGPenStyle fFooterSeparatingLine = new iGPenStyle();
        internal bool fAutoHeightFooterWhenSetRedrawToTrue;

        #endregion

        #region Header

        internal Color fHeaderForeColor = SystemColors.ControlText;
        internal Color fHeaderHotTrackForeColor = SystemColors.HotTrack;
        internal Color fHeaderSortInfoColor = iGDefaultColors.cSortInfoColor;
        internal Color fHeaderControlsForeColor = iGDefaultColors.cControlsForeColor;
        // How much hot column header images are lightened, in percent.
        internal int fHeaderHotTrackIconDegree = 30;
        internal bool fHeaderHotTracking = true;
        internal ImageList fHeaderImageList;
        internal iGPenStyle fHeaderSeparatingLine = new iGPenStyle();
        internal iGColHdrNavigator fColHdrDrawnHot = iGColHdrNavigator.Empty;
        internal bool fColHdrDropDownActive;
        internal Color fGroupBoxColHdrBorderColor = SystemColors.ControlDarkDark;
        internal StringFormat fGroupBoxHintStringFormat;

        #endregion

        #region Frozen area

        // Stored one more than the public count: column order 0 is the extra (row text) column.
        internal int fFrozenColCount = 1;
        internal int fFrozenRowCount;
        internal int fFrozenColsWidth;
        internal int fFrozenRowsHeight;
        internal int fFrozenVisibleColCount;
        internal iGPenStyle fFrozenColsSeparatingLineStyle = new iGPenStyle();
        internal iGPenStyle fFrozenRowsSeparatingLineStyle = new iGPenStyle();

        #endregion

        #region Grid lines

        // Grid line styles with no color of their own are drawn in the painter's theme colors.

        internal iGGridLinesMode fGridLinesMode = iGGridLinesMode.Horizontal | iGGridLinesMode.Vertical;
        internal iGExtendGridLinesMode fExtendGridLinesMode = iGExtendGridLinesMode.None;
        internal iGGridLinesZOrder fGridLinesZOrder;
        internal iGPenStyle fHGridLinesStyle = new iGPenStyle();
        internal iGPenStyle fVGridLinesStyle = new iGPenStyle();
        internal iGPenStyle fHExtendedGridLineStyle = new iGPenStyle();
        internal iGPenStyle fVExtendedGridLineStyle = new iGPenStyle();
        internal iGPenStyle fHLastRowGridLineStyle = new iGPenStyle();
        internal iGPenStyle fVLastColGridLineStyle = new iGPenStyle();
        internal iGPenStyle fGroupRowsGridLinesStyle = new iGPenStyle();

        #endregion

        #region Appearance

        internal Color fBackColorEvenRows = cDefaultBackColorEvenRows;
        internal Color fBackColorOddRows = cDefaultBackColorOddRows;
        internal Color fForeColorDisabled = cDefaultForeColorDisabled;
        internal Color fBorderColor = cDefaultBorderColor;
        internal iGBorderStyle fBorderStyle = iGBorderStyle.Auto;
        internal int fBorderWidth = 1;
        internal Color fCellCtrlBackColor = cDefaultCellCtrlBackColor;
        internal Color fCellCtrlForeColor = cDefaultCellCtrlForeColor;
        internal Color fCellCtrlForeColorDisabled = cDefaultCellCtrlForeColorDisabled;
        internal Color fCurCellBackColor = cDefaultCurCellBackColor;
        internal Color fCurCellBackColorNoFocus = cDefaultCurCellBackColorNoFocus;
        internal Color fCurCellForeColor = cDefaultCurCellForeColor;
        internal Color fCurCellForeColorNoFocus = cDefaultCurCellForeColorNoFocus;
        internal Color fSelCellsBackColor = cDefaultSelCellsBackColor;
        internal Color fSelCellsBackColorNoFocus = cDefaultSelCellsBackColorNoFocus;
        internal Color fSelCellsForeColor = cDefaultSelCellsForeColor;
        internal Color fSelCellsForeColorNoFocus = cDefaultSelCellsForeColorNoFocus;
        internal Color fSelRowsBackColor = cDefaultSelRowsBackColor;
        internal Color fSelRowsBackColorNoFocus = cDefaultSelRowsBackColorNoFocus;
        internal Color fSelRowsForeColor = cDefaultSelRowsForeColor;
        internal Color fSelRowsForeColorNoFocus = cDefaultSelRowsForeColorNoFocus;
        internal bool fFocusRect = true;
        internal Color fFocusRectColor1 = cDefaultFocusRectColor1;
        internal Color fFocusRectColor2 = cDefaultFocusRectColor2;
        internal bool fHighlightSelCells = true;
        internal iGHighlightSelCellItems fHighlightSelCellItems = iGHighlightSelCellItems.None;
        internal bool fHotTracking = true;
        internal Image fEllipsisButtonGlyph;
        internal ImageList fImageList;
        internal char fPasswordChar;
        // The character actually used to mask password cells: fPasswordChar, or the one of the
        // system's password text box.
        internal char fPasswordCharEffective;
        internal iGRenderStyle fRenderStyle = iGRenderStyle.System;
        internal TextRenderingHint fTextRenderingHint = TextRenderingHint.SystemDefault;
        internal bool fDrawAsFocused;
        internal bool fDrawCustomBackground;
        internal int fMarginAfterLastCol;
        internal int fMarginAfterLastRow;

        // Painters: the grid's own ones for the cells and the header, and the one set by the user.
        internal iGControlPaintStyle fCellControlPaintStyle;
        internal iGControlPaintStyle fHeaderControlPaintStyle;
        internal IiGControlPaint fCustomControlPaint;
        internal bool fIsAppRenderedWithVisualStyles;

        // The base size of the cell and column header controls (check boxes, buttons): the
        // automatic one (set by CalcElemControlBaseSize) and a custom one.
        internal int fElemControlBaseSize;
        internal int? fElemControlBaseSizeOverride;

        // Images of highlighted (hot) column header icons, rebuilt when the degree changes.
        internal ImageAttributes fHighlightIconImageAttributes;
        internal int fHighlightIconDegreeCached = -1;

        // Fonts converted for printing, by their source fonts.
        internal Dictionary<Font, Font> fPixelFontsForPrinting = new Dictionary<Font, Font>();
        internal bool fAdjustDrawingForPrinter;

        internal int fCreateTickCount;
        internal bool fWatermarkWasDrawn;
        internal Font fWatermarkFont;
        internal StringFormat fWatermarkStringFormat;
        internal string fWatermarkText;

        // Drag images are drawn semi-transparent over the grid.
        internal static readonly ImageAttributes fColMoveImageAttributes = GetImageAttributes(0.7f);
        internal static readonly ImageAttributes fAutoScrollBitmapImageAttributes = GetImageAttributes(0.8f);
        internal static Bitmap fAutoScrollCenterBitmap;
        internal static Bitmap fAutoScrollCenterBitmapHorz;
        internal static Bitmap fAutoScrollCenterBitmapVert;

        // Column move hint icons and their copies scaled for the DPI they were made for.
        internal static Icon fMoveColArrowUpIcon;
        internal static Icon fMoveColArrowUpIconScaled;
        internal static int fMoveColArrowUpIconScaledDpi;
        internal static Icon fMoveColArrowsIcon;
        internal static Icon fMoveColArrowsIconScaled;
        internal static int fMoveColArrowsIconScaledDpi;

        internal bool fDisposed;

        #endregion

        #region Auto sizing

        internal iGAutoHeightRowMode fAutoHeightRowMode = iGAutoHeightRowMode.RowHdrAndCells;
        internal iGAutoSizeSpanHandling fAutoHeightRowSpanHandling = iGAutoSizeSpanHandling.Ignore;
        internal iGAutoWidthColMode fAutoWidthColMode = iGAutoWidthColMode.HeaderAndCells;
        internal iGAutoSizeSpanHandling fAutoWidthColSpanHandling = iGAutoSizeSpanHandling.Ignore;
        internal iGRowVisibilityProperties fAutoWidthColCheckRowVisibility =
            iGRowVisibilityProperties.Visible | iGRowVisibilityProperties.VisibleFiltered;

        // Column widths before the last automatic resize of all columns (AutoResizeCols).
        internal int[] fOldColWidths;
        internal int fOldColsWidth;
        internal int fVisibleAllowSizeCount;

        #endregion

        #region Current cell and selection

        internal iGCellNavigator fCurCell = iGCellNavigator.Empty;
        internal iGCellNavigator fPrevCurCell = iGCellNavigator.Empty;
        internal iGCellNavigator fBeginSelectWithShiftCell = iGCellNavigator.Empty;
        internal int fEnterMergedCellRowIndex = -1;
        internal int fEnterMergedCellColOrder = -1;
        internal iGInternalOrderedCellCollection fSelectedCells;
        internal iGInternalOrderedRowCollection fSelectedRows;
        internal iGSelectedCellsCollection fSelectedCellsPublicCollection;
        internal iGSelectedRowsCollection fSelectedRowsPublicCollection;
        internal iGSelectionMode fSelectionMode = iGSelectionMode.One;
        internal bool fRowMode;
        internal bool fRowModeHasCurCell;
        internal iGRowSelectionInCellModeTypes fRowSelectionInCellMode = iGRowSelectionInCellModeTypes.None;
        internal int fLastSelectedInCellModeRowIndex = -1;
        internal bool fSelectInvisibleCells;
        internal bool fChangeSelectionOnMouseUp;
        internal bool fCtrlWasPressedWhenMouseDown;
        internal bool fRowTextVisible;

        #endregion

        #region Editing

        internal bool fReadOnly;
        internal bool fSingleClickEdit;
        internal bool fSingleClickEditOnDropDownClose;
        internal bool fSilentValidation;
        internal iGCommitEditCondition fCommitEditCondition = iGCommitEditCondition.Always;
        internal iGCellNavigator fEditCell = iGCellNavigator.Empty;
        internal iGEditType fEditType;
        internal iGCellEditorBase fCellEditor;
        internal Control fCellEditControl;
        internal iGDropDownManager fDropDownManager;
        internal bool fProcessTab = true;
        internal bool fProcessEnter = true;

        #endregion

        #region Mouse and keyboard

        internal iGMouseEventsData fMouseData = iGMouseEventsData.Empty;
        internal bool fMouseDownLocked;
        internal bool fLockFirstMouseDown;
        internal bool fDoNotFocusOnMouseDown;
        internal Cursor fCursor;
        internal Cursor fCursorRowResize = Cursors.HSplit;
        internal iGPressedMouseMoveMode fPressedMouseMoveMode = iGPressedMouseMoveMode.Selection;
        internal bool fShowControlsInAllCells = true;
        internal int fStartDragCellDelta = 4;
        internal bool fStartDragCellWasRaised;
        internal bool fIsColResizing;
        internal bool fIsRowResizing;
        internal bool fImmediateColResizing = true;
        internal bool fImmediateRowResizing = true;
        internal int fColResizeAreaExtentToDivider = 8;
        internal int fColResizeAreaProtectedSpace = cDefaultColResizeAreaProtectedSpace;
        internal int fRowResizeAreaExtentToDivider = 4;
        internal int fRowResizeAreaProtectedSpace = 8;
        internal iGRowResizeMode fRowResizeMode = iGRowResizeMode.RowHdr;
        internal Timer fRefreshMouseDataTimer;
        internal Timer fAutoScrollTimer;
        internal Timer fAutoScrollSetCaptureTimer;
        internal bool fIsAutoScrollCapture;

        // Tooltips of cells, column headers and footer cells.
        internal ToolTip fGridToolTip;
        internal string fToolTipTextForCell;
        internal int fToolTipAutoPopDelay;
        internal int fToolTipAutoPopDelayDefault;
        internal bool fToolTipForCellControlDiffers;

        #endregion

        #region Scrolling

        internal iGHScrollBar fHScrollBar;
        internal iGScrollBarSettings fScrollBarSettings;
        internal iGScrollBarVisibility fHScrollBarVisibility = iGScrollBarVisibility.Auto;
        internal iGScrollBarVisibility fVScrollBarVisibility = iGScrollBarVisibility.Auto;
        internal bool fHScrollBarVisible;
        internal bool fVScrollBarVisible;
        internal bool fAreCellsSrollableHorz;
        internal bool fAreCellsSrollableVert;
        internal double fScrollBarOpacity = 1d;
        internal ImageAttributes fScrollBarOpacityImageAttributes;
        internal int fVerticalScrollBarWidthCached;
        internal bool fEnsureVisibleAutoHScroll = true;
        internal bool fEnsureVisibleAutoVScroll = true;
        internal bool fProhibitNativeScrollWindow;
        internal bool fScrollWindowVert;
        internal int fOldHScrollValue;
        internal int fOldVScrollValue;

        // While redraw is off, the largest scroll values still valid (int.MaxValue: no limit).
        internal int fRedrawOffHScrollBarMaxValue = int.MaxValue;
        internal int fRedrawOffVScrollBarMaxValue = int.MaxValue;
        internal bool fAdjustScrollBarValuesRedrawOff = true;
        internal int fBeginUpdateCounter;

        // The first row of the scrolled (not frozen) area in the viewport, how much of it is
        // scrolled out of view, and how many visible rows come before it.
        internal int fViewportFirstRowIndex;
        internal int fViewportFirstRowHiddenHeight;
        internal int fViewportFirstRowVisibleCountBefore;
        internal bool fIgnoreAdjustViewportFirstRowVars;

        #endregion

        /// <summary>
        /// Creates the grid with one (extra) column, no rows, its scroll bars and its parts.
        /// </summary>
        public iGrid()
        {
            SetStyle(ControlStyles.UserPaint
                | ControlStyles.AllPaintingInWmPaint
                | ControlStyles.OptimizedDoubleBuffer
                | ControlStyles.ResizeRedraw
                | ControlStyles.Selectable, true);

            fCreateTickCount = Environment.TickCount;

            fRowsMap = new iGRowNavigator[fPageCapacity];

            // The header settings that the header part keeps in the grid.
            fHeaderVisible = true;
            fHeaderVGridLinesStyle = new iGPenStyle();
            fHeaderHGridLinesStyle = new iGPenStyle();
            fHeaderAutoHeightEvents = cAllAutoHeightEvents;
            // The group box keeps 4 pixels around and between its column headers.
            fGroupBoxColHdrSpace = 4;
            UpdateGroupBoxDrawParams();

            fCellControlPaintStyle = new iGControlPaintStyle();
            fHeaderControlPaintStyle = new iGControlPaintStyle();
            SetIsAppRenderedWithVisualStylesVars();
            fHeader = new iGHeader(this);
            fRowHeader = new iGRowHeader(this);
            fUIStrings = new iGUIStrings(this);
            fLayout = new iGLayout(this);

            fGridToolTip = new ToolTip();
            fToolTipAutoPopDelayDefault = fGridToolTip.AutoPopDelay;
            fToolTipAutoPopDelay = fToolTipAutoPopDelayDefault;

            CalcElemControlBaseSize();
            CalcLevelIndent();

            InitializeScrollBars();
            InitializeData();

            BackColor = cDefaultBackColor;
            ForeColor = cDefaultForeColor;

            // Removed again in Dispose.
            Microsoft.Win32.SystemEvents.UserPreferenceChanged += SystemEvents_UserPreferenceChanged;

            // Redraw is on once every part exists.
            fRedraw = true;
        }
    }
}
