/*
 * Hosts the grid control's core plumbing: it creates the internal data collections, releases owned
 * GDI and helper objects on dispose, filters window messages, and reacts to theme, system-setting,
 * size, font, direction and handle changes. BeginUpdate/EndUpdate form a nesting counter that
 * switches fRedraw off and on, and many paths consult fRedraw before repainting or recalculating
 * scroll bars. Tooltips for cells, column headers and footer cells are built from the hovered item
 * in fMouseData: clipped text is offered first, then the request handlers may override it. The
 * designer-support members supply the ShouldSerializeX/ResetX pairs the Windows Forms designer
 * looks up by name, and wrap collection resets in designer transactions.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;
using System.Drawing;
using System.Drawing.Design;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using Microsoft.Win32;

namespace EvteRio.Windows.iGridLib
{
    public partial class iGrid : Control, ISupportInitialize, ICustomTypeDescriptor
    {
        /// <summary>
        /// Builds every internal collection for a new grid. The order matters: the collections,
        /// patterns and cell values exist before CreateHeaderData and AddColRange run; the
        /// header-row, column-header and footer collections are created after them;
        /// CreateFooterData runs last, once the footer collections exist.
        /// </summary>
        private void InitializeData()
        {
            fGroupTitleSummaries = new iGSummaryDefCollection(this);
            fMergedCells = new iGInternalOrderedCellCollection(this);
            fSelectedCells = new iGInternalOrderedCellCollection(this);
            fSelectedRows = new iGInternalOrderedRowCollection(this);

            fColCollection = new iGColCollection(this);
            fRowCollection = new iGRowCollection(this);
            fCellCollection = new iGCellCollection(this);
            fCellValues = new iGCellValues(this);
            fDefaultCol = new iGColPattern(this);
            fDefaultRow = new iGRowPattern();

            CreateHeaderData();
            // The pattern array is passed as a typed null so the call resolves to the AddColRange
            // overload that takes iGColPattern[].
            AddColRange(0, (iGColPattern[])null, 1, true);
            // The row text column object is created separately with index 0; the Rows and Cols
            // collections do not hold it.
            fRowTextColObject = new iGCol(this, 0);
            fAutoGroupRowLevelStyles = GetDefaultGroupRowLevelStyles();
            fHeaderRowCollection = new iGHdrRowCollection(this);
            fColHdrCollection = new iGColHdrCollection(this);
            fFooterRowCollection = new iGFooterRowCollection(this);
            fFooterCellCollection = new iGFooterCellCollection(this);
            CreateFooterData();
        }

        /// <summary>
        /// Resources are looked up under the fixed namespace prefix, so a name such as "x.png"
        /// becomes "EvteRio.Windows.iGridLib.Resources.x.png". GetManifestResourceStream returns
        /// null for an unknown name, and the caller owns the returned stream and must dispose it.
        /// </summary>
        internal static Stream GetResourceStream(string resourceName)
        {
            return Assembly.GetExecutingAssembly().GetManifestResourceStream("EvteRio.Windows.iGridLib.Resources." + resourceName);
        }

        /// <summary>
        /// The fDisposed guard means the owned objects are released only by the first call with
        /// disposing true. Every call still sets fDisposed and forwards to base.Dispose. Each field
        /// is set to null after disposal, so nothing disposed is reached through it again.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (!fDisposed)
            {
                if (disposing)
                {
                    // Unhooking the static SystemEvents handler comes first; a static event keeps
                    // its subscribers reachable and would keep raising into a disposed grid.
                    SystemEvents.UserPreferenceChanged -= SystemEvents_UserPreferenceChanged;
                    DetachHScrollBarEventHandlers();
                    DetachVScrollBarEventHandlers();
                    if (fWatermarkFont != null)
                    {
                        fWatermarkFont.Dispose();
                        fWatermarkFont = null;
                    }
                    if (fWatermarkStringFormat != null)
                    {
                        fWatermarkStringFormat.Dispose();
                        fWatermarkStringFormat = null;
                    }
                    if (fDropDownManager != null)
                    {
                        fDropDownManager.Dispose();
                        fDropDownManager = null;
                    }
                    if (fTreeBranchPen != null)
                    {
                        fTreeBranchPen.Dispose();
                        fTreeBranchPen = null;
                    }
                    if (fSearchAsTypeObject != null)
                    {
                        fSearchAsTypeObject.Dispose();
                        fSearchAsTypeObject = null;
                    }
                    if (fCellControlPaintStyle != null)
                    {
                        fCellControlPaintStyle.Dispose();
                        fCellControlPaintStyle = null;
                    }
                    if (fHeaderControlPaintStyle != null)
                    {
                        fHeaderControlPaintStyle.Dispose();
                        fHeaderControlPaintStyle = null;
                    }
                    if (fRowHeader != null)
                    {
                        fRowHeader.Dispose();
                        fRowHeader = null;
                    }
                    if (fRefreshMouseDataTimer != null)
                    {
                        // The timer is stopped before disposal so no further tick arrives while it
                        // is being torn down.
                        fRefreshMouseDataTimer.Stop();
                        fRefreshMouseDataTimer.Dispose();
                        fRefreshMouseDataTimer = null;
                    }
                    if (fGridToolTip != null)
                    {
                        fGridToolTip.Dispose();
                        fGridToolTip = null;
                    }
                    DisposeGroupBoxHintStringFormat();
                    DisposePixelsFontsForPrinting();
                    DisposeScrollBarOpacityImageAttributes();
                    DisposeHighlightIconImageAttributes();
                }
            }
            fDisposed = true;
            base.Dispose(disposing);
        }

        private void DisposeGroupBoxHintStringFormat()
        {
            if (fGroupBoxHintStringFormat != null)
            {
                fGroupBoxHintStringFormat.Dispose();
                fGroupBoxHintStringFormat = null;
            }
        }

        private void DisposePixelsFontsForPrinting()
        {
            // Only the dictionary values are disposed; the key fonts are left alone. Clearing the
            // map afterwards means a later call finds nothing to dispose twice.
            foreach (KeyValuePair<Font, Font> pair in fPixelFontsForPrinting)
                pair.Value.Dispose();
            fPixelFontsForPrinting.Clear();
        }

        private void DisposeScrollBarOpacityImageAttributes()
        {
            if (fScrollBarOpacityImageAttributes != null)
            {
                fScrollBarOpacityImageAttributes.Dispose();
                fScrollBarOpacityImageAttributes = null;
            }
        }

        internal void DisposeHighlightIconImageAttributes()
        {
            if (fHighlightIconImageAttributes != null)
            {
                fHighlightIconImageAttributes.Dispose();
                fHighlightIconImageAttributes = null;
            }
        }

        /// <summary>
        /// Gesture messages are decoded before base processing. When decoding succeeds, m.Result is
        /// set to 1 only after base.WndProc, so the base handler cannot overwrite the "handled"
        /// result.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            bool decodedGestures = false;
            switch (m.Msg)
            {
                case 0x011A: // WM_GESTURENOTIFY
                    decodedGestures = EnableGestures(ref m);
                    break;

                case 0x0119: // WM_GESTURE
                    decodedGestures = DecodeGesture(ref m);
                    break;

                case 0x031A: // WM_THEMECHANGED
                    OnThemeChange();
                    break;

                case 0x0021: // WM_MOUSEACTIVATE

                    // A click on the cell currently in text edit, away from any element control,
                    // is eaten without activating the window, so the editor keeps focus and the
                    // click is not routed to the grid. fColIdxFromOrd converts the mouse column
                    // order into the column index that fEditCell stores.
                    if (IsGridInTextEdit() 
                            && fMouseData.Area == iGMouseArea.Cells
                            && fEditCell.RowIndex == fMouseData.RowIndex 
                            && fEditCell.ColIndex == fColIdxFromOrd[fMouseData.ColOrder]
                            && (int)fMouseData.ElemControl == 0)
                    {
                        m.Result = (IntPtr)4; // MA_NOACTIVATEANDEAT
                        return;
                    }
                    // With fDoNotFocusOnMouseDown set, the window is not activated by the click,
                    // but the click itself still reaches the grid.
                    if (fDoNotFocusOnMouseDown)
                    {
                        m.Result = (IntPtr)3; // MA_NOACTIVATE
                        return;
                    }
                    break;

                case 0x0006: // WM_ACTIVATE
                case 0x0008: // WM_KILLFOCUS
                case 0x001F: // WM_CANCELMODE
                    // Activation, focus loss and cancel-mode all discard hover and pressed mouse
                    // state and stop search-as-type. The message then still goes to the base
                    // handler.
                    EmptyMouse();
                    CancelSearchAsType();
                    break;

                case 0x0084: // WM_NCHITTEST
                    // The size-grip corner reports itself as a bottom-corner sizing border, so the
                    // parent form can be resized by dragging there. The Point(int) constructor
                    // splits LParam into signed 16-bit screen X (low word) and Y (high word), so
                    // coordinates on monitors left of or above the primary are kept. The corner is
                    // bottom-left when the layout is right-to-left.
                    if (IsSizeBoxVisible() && IsSizeGripVisible())
                    {
                        Point p = new Point(unchecked((int)m.LParam.ToInt64()));
                        p = this.PointToClient(p);
                        if (IsPointOverSizeBoxArea(p.X, p.Y, true))
                        {
                            if (this.RightToLeft == RightToLeft.Yes)
                                m.Result = new IntPtr(16); // HTBOTTOMLEFT
                            else
                                m.Result = new IntPtr(17); // HTBOTTOMRIGHT
                            return;
                        }
                    }
                    break;

                case 0x0215: // WM_CAPTURECHANGED
                    // Auto-scroll is told about the capture change only while it is running.
                    if (IsAutoScroll())
                    {
                        AutoScrollOnCaptureChanged();
                    }
                    break;
            }
            base.WndProc(ref m);
            if (decodedGestures)
            {
                m.Result = (IntPtr)1;
            }
        }

        /// <summary>
        /// Refreshes visual-style state first, because the painters and auto-height code below
        /// depend on it. The renderers and both scroll bars are then updated. Invalidate(true) also
        /// repaints child controls.
        /// </summary>
        internal void OnThemeChange()
        {
            SetIsAppRenderedWithVisualStylesVars();
            fHeaderControlPaintStyle.OnThemeChange();
            fCellControlPaintStyle.OnThemeChange();
            fRowHeader.OnThemeChange();
            fVScrollBar.OnThemeChange();
            fHScrollBar.OnThemeChange();
            AutoHeightHeaderOnEvent(iGAutoHeightEvents.OnThemeChange, true);
            AutoHeightFooterOnEvent(iGAutoHeightEvents.OnThemeChange, true);
            this.Invalidate(true);
        }

        private void SetIsAppRenderedWithVisualStylesVars()
        {
            fIsAppRenderedWithVisualStyles = Application.RenderWithVisualStyles;
            // The flag is also copied into a static on iGUIPartRenderer, so every renderer sees
            // the value last read by any grid.
            iGUIPartRenderer.IsAppRenderedWithVisualStyles = fIsAppRenderedWithVisualStyles;
        }

        private void SystemEvents_UserPreferenceChanged(object sender, UserPreferenceChangedEventArgs e)
        {
            // Only when the category equals the value of cDefaultColResizeAreaProtectedSpace, the
            // cached vertical scroll-bar width is zeroed so it is measured again, and the
            // element-control size, level indent and group-box column-header sizes are
            // recalculated.
            if (e.Category == (UserPreferenceCategory)cDefaultColResizeAreaProtectedSpace)
            {
                fVerticalScrollBarWidthCached = 0;
                CalcElemControlBaseSize();
                UpdateLevelIndentVars();
                UpdateGroupBoxColHdrSizes();
            }
            // The paint styles are refreshed for that same category and for Color changes. A
            // custom painter, if one is set, is refreshed too.
            if (e.Category == (UserPreferenceCategory)cDefaultColResizeAreaProtectedSpace
                || e.Category == UserPreferenceCategory.Color)
            {
                fCellControlPaintStyle.OnSettingChange();
                fHeaderControlPaintStyle.OnSettingChange();
                fRowHeader.OnSettingChange();
                if (fCustomControlPaint != null)
                {
                    fCustomControlPaint.OnSettingChange();
                }
            }        
        }

        /// <summary>
        /// Auto-resized columns are refitted to the new width before the scroll bars are
        /// recalculated. While redraw is off, only the scroll bars are repositioned, without the
        /// full range recalculation. Any active edit is cancelled after the base handler runs.
        /// </summary>
        protected override void OnSizeChanged(EventArgs e)
        {
            if (fAutoResizeCols)
            {
                DoAutoResizeCols(0, 0, false, true, true);
            }
            if (fRedraw)
            {
                AdjustScrollBars();
            }
            else
            {
                LayoutVScrollBar(GetEffectiveBorderWidth(), fHScrollBar.Visible);
                LayoutHScrollBar(GetEffectiveBorderWidth(), fVScrollBar.Visible);
            }
            base.OnSizeChanged(e);
            CancelAnyEdit();
        }

        protected override void OnFontChanged(EventArgs e)
        {
            // A null fHeaderFont or fFooterFont means that section uses the control's Font, so
            // only then does a font change affect its sizes.
            if (fHeaderFont == null)
            {
                UpdateGroupBoxColHdrSizes();
            }
            if (fFooterFont == null)
            {
                AutoHeightFooterOnEvent(iGAutoHeightEvents.OnContentsChange, true);
            }
            base.OnFontChanged(e);
        }

        protected override void OnRightToLeftChanged(EventArgs e)
        {
            if (fSearchAsTypeObject != null)
            {
                fSearchAsTypeObject.GridRightToLeftChanged();
            }
            // The group-box hint string format is disposed here so that no instance built for the
            // old reading direction is reused.
            DisposeGroupBoxHintStringFormat();
            AdjustScrollBars();
            // Windows recreates the window for the new direction, Mono only raises this
            Invalidate();
            base.OnRightToLeftChanged(e);
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            // Header and footer handle-dependent setup runs before the base handler raises
            // HandleCreated to subscribers.
            HeaderOnHandleCreated();
            FooterOnHandleCreated();
            base.OnHandleCreated(e);
        }

        /// <summary>
        /// Only the outermost call turns redraw off and resets the pending auto-height flags. It
        /// also resets the scroll-bar caps to int.MaxValue, so no clamp applies unless something
        /// lowers them while redraw is off. For example, Begin, Begin, End leaves the counter at 1
        /// and redraw still off.
        /// </summary>
        public void BeginUpdate()
        {
            if (fBeginUpdateCounter == 0)
            {
                fRedraw = false;
                fAutoHeightHeaderWhenSetRedrawToTrue = false;
                fAutoHeightFooterWhenSetRedrawToTrue = false;
                fRedrawOffHScrollBarMaxValue = int.MaxValue;
                fRedrawOffVScrollBarMaxValue = int.MaxValue;
            }
            fBeginUpdateCounter++;
        }

        public void EndUpdate()
        {
            EndUpdate(true);
        }

        /// <summary>
        /// Calls without a matching BeginUpdate are ignored. Only the call that brings the counter
        /// back to 0 restores redraw and does the deferred work: summaries (when updateSummaries is
        /// true), scroll-value clamping, viewport first-row state, pending header/footer
        /// auto-height, scroll-bar layout and one repaint.
        /// </summary>
        public void EndUpdate(bool updateSummaries)
        {
            if (fBeginUpdateCounter == 0)
                return;
            fBeginUpdateCounter--;
            if (fBeginUpdateCounter == 0)
            {
                fRedraw = true;
                if (updateSummaries)
                {
                    UpdateSummariesInternal();
                }
                // The flag is raised only around the clamping calls. The viewport first-row
                // variables are then rebuilt from the final vertical value below, instead of being
                // adjusted step by step.
                fIgnoreAdjustViewportFirstRowVars = true;
                if (fHScrollBar.Value > fRedrawOffHScrollBarMaxValue)
                    SetHScrollBarValue(fRedrawOffHScrollBarMaxValue, true);
                if (fVScrollBar.Value > fRedrawOffVScrollBarMaxValue)
                    SetVScrollBarValue(fRedrawOffVScrollBarMaxValue, true);
                fIgnoreAdjustViewportFirstRowVars = false;
                fOldVScrollValue = fVScrollBar.Value;
                NullViewportFirstRowVars();
                // With no visible rows there is no first row to locate, so the variables stay
                // nulled.
                if (fVisibleRowsCount != 0)
                    AdjustViewportFirstRowVars_Plus(0);
                // Auto-height requested while redraw was off is applied only if the window handle
                // exists, since measuring needs it.
                if (fAutoHeightHeaderWhenSetRedrawToTrue && IsHandleCreated)
                {
                    AutoHeightHeader(false);
                }
                if (fAutoHeightFooterWhenSetRedrawToTrue && IsHandleCreated)
                {
                    AutoHeightFooter(false);
                }
                AdjustScrollBars();
                this.Invalidate();
            }
        }

        internal void InvalidateGridAndAdjustScrollBarsIfRedraw()
        {
            InvalidateGridAndAdjustScrollBarsIfRedraw(true);
        }

        /// <summary>
        /// With redraw on, the grid repaints and, if asked, recalculates the scroll bars. With
        /// redraw off it never repaints, and recalculates the scroll bars only when
        /// fAdjustScrollBarValuesRedrawOff allows it.
        /// </summary>
        internal void InvalidateGridAndAdjustScrollBarsIfRedraw(bool adjustScrollBars)
        {
            if (fRedraw)
            {
                if (adjustScrollBars)
                {
                    AdjustScrollBars();
                }
                this.Invalidate();
            }
            else
            {
                if (adjustScrollBars && fAdjustScrollBarValuesRedrawOff)
                {
                    AdjustScrollBars();
                }
            }
        }

        private void GridToolTipInitFromMouseData()
        {
            // Nothing is hovered, so the current tooltip is left unchanged. Mouse areas other than
            // cells, header and footer are ignored as well.
            if (fMouseData.IsEmpty)
            {
                return;
            }

            switch (fMouseData.Area)
            {
                case iGMouseArea.Cells:
                    GridToolTipInit(iGGridSection.Cells,
                                    fMouseData.RowIndex,
                                    GetColIndex(fMouseData.ColOrder),
                                    null,
                                    null);
                    break;

                case iGMouseArea.Header:
                    GridToolTipInit(iGGridSection.Header,
                                    fMouseData.RowIndex,
                                    GetColIndexOfColHdrFromMouseData(),
                                    GetColHdrKindFromMouseData(),
                                    null);
                    break;

                case iGMouseArea.Footer:
                    GridToolTipInit(iGGridSection.Footer,
                                    fMouseData.RowIndex,
                                    GetColIndexOfFooterCellFromMouseData(),
                                    null,
                                    GetFooterCellKindFromMouseData());
                    break;
            }
        }

        /// <summary>
        /// The default tip is the item's own text, shown only when the text or check box is
        /// clipped. The section's request handler can then replace the text or the pop delay. An
        /// empty or null final text removes the tooltip.
        /// </summary>
        private void GridToolTipInit(iGGridSection gridSection, int rowIndex, int colIndex,
                                     iGColHdrKind? colHdrKind, iGFooterCellKind? footerCellKind)
        {
            object cellDataValue;
            object cellDataAuxValue;
            int cellDataImageIndex;
            iGStyleBase cellStyle;
            iGStyleBase rowStyle;
            iGStyleBase colStyle;

            GetUniCellDataAndStyles(gridSection, rowIndex, colIndex,
                out cellDataValue, out cellDataAuxValue, out cellDataImageIndex,
                out cellStyle, out rowStyle, out colStyle);

            // Cleared first because the field is shared; a text left over from the previously
            // hovered item must not carry over.
            fToolTipTextForCell = null;

            bool needCellClippingCheck = true;

            switch (gridSection)
            {
                case iGGridSection.Header:
                    // Clipping is measured only for main column headers outside the group box,
                    // non-password cells and main footer cells. For other kinds the default text
                    // stays null, which also keeps password text out of tips.
                    if (colHdrKind.Value != iGColHdrKind.Main || fMouseData.HeaderGroupBox)
                        needCellClippingCheck = false;
                    break;

                case iGGridSection.Cells:
                    if ((GetPropFromStyles_DrawTypeFlags(cellStyle, rowStyle, colStyle)
                        & iGCellDrawTypeFlags.Password) == iGCellDrawTypeFlags.Password)
                    {
                        needCellClippingCheck = false;
                    }
                    break;

                case iGGridSection.Footer:
                    if (footerCellKind.Value != iGFooterCellKind.Main)
                        needCellClippingCheck = false;
                    break;
            }

            if (needCellClippingCheck)
            {
                iGCellContents cellContentsForMeasuring =
                               GetUniCellContentsInternal(gridSection, rowIndex, colIndex,
                               cellDataValue,
                               cellDataAuxValue,
                               cellDataImageIndex,
                               cellStyle,
                               rowStyle,
                               colStyle);

                if (IsUniCellPartClippedInternal(gridSection, rowIndex, colIndex,
                    iGClippedCellParts.Text | iGClippedCellParts.CheckBox,
                    true,
                    cellContentsForMeasuring,
                    cellStyle,
                    rowStyle,
                    colStyle,
                    fMouseData.HeaderGroupBox))
                {
                    // The measured contents supply both the clipping test and the tip text, so the
                    // tip shows the text as formatted for display.
                    fToolTipTextForCell = cellContentsForMeasuring.Text;
                }
            }

            // Truncation runs before the handlers, so text supplied by a handler is not truncated
            // here.
            TruncateToolTipTextToAvoidFreezing(ref fToolTipTextForCell);

            // The delay is reset to the default before every request, so a value changed by a
            // handler for one item does not carry over to the next.
            fToolTipAutoPopDelay = fToolTipAutoPopDelayDefault;
            switch (gridSection)
            {
                case iGGridSection.Header:
                    DoRequestColHdrToolTipText(rowIndex, colIndex, colHdrKind.Value, ref fToolTipTextForCell, ref fToolTipAutoPopDelay);
                    break;

                case iGGridSection.Cells:
                    DoRequestCellToolTipText(rowIndex, colIndex, ref fToolTipTextForCell, ref fToolTipAutoPopDelay);
                    break;

                case iGGridSection.Footer:
                    DoRequestFooterCellToolTipText(rowIndex, colIndex, footerCellKind.Value,
                                                         ref fToolTipTextForCell, ref fToolTipAutoPopDelay);
                    break;
            }

            if (string.IsNullOrEmpty(fToolTipTextForCell))
                GridToolTipClear();
            else
                GridToolTipSetTo(fToolTipTextForCell, fToolTipAutoPopDelay);
        }

        /// <summary>
        /// A null text is left as is. Text longer than cTipTextCharLimitOSWorkaround is cut to
        /// exactly that many characters plus one ellipsis character.
        /// </summary>
        internal static void TruncateToolTipTextToAvoidFreezing(ref string toolTipText)
        {
            // Truncate tip text, as long text freezes the ToolTip on some systems (OS bug).
            if (toolTipText != null && toolTipText.Length > cTipTextCharLimitOSWorkaround)
                 toolTipText = toolTipText.Substring(0, cTipTextCharLimitOSWorkaround) + "…";
        }

        /// <summary>
        /// Starts from the tip already computed for the hosting cell or header, then lets the
        /// element-control request handler change it. The tooltip is replaced only when text or
        /// delay actually differ. fToolTipForCellControlDiffers records whether that happened.
        /// </summary>
        private void GridToolTipAdjustForElemControl(
            int rowIndex, int colIndex, bool isHeader, iGElemControl elemControl)
        {
            string tipText;
            int autoPopDelay;

            tipText = fToolTipTextForCell;
            autoPopDelay = fToolTipAutoPopDelay;
            if (isHeader)
                DoRequestColHdrElemControlToolTipText(rowIndex, colIndex, elemControl,
                                                      ref tipText, ref autoPopDelay);
            else
                DoRequestCellElemControlToolTipText(rowIndex, colIndex, elemControl,
                                                    ref tipText, ref autoPopDelay);
            fToolTipForCellControlDiffers = fToolTipTextForCell != tipText ||
                                      fToolTipAutoPopDelay != autoPopDelay;
            if (fToolTipForCellControlDiffers == true)
                GridToolTipSetTo(tipText, autoPopDelay);
        }

        private void GridToolTipClear()
        {
            fGridToolTip.SetToolTip(this, null);
        }

        /// <summary>
        /// AutoPopDelay is set before SetToolTip so the new text appears with its own delay.
        /// </summary>
        private void GridToolTipSetTo(string tipText, int autoPopDelay)
        {
            fGridToolTip.AutoPopDelay = autoPopDelay;
            fGridToolTip.SetToolTip(this, tipText);
        }

        #region Designer support

        /// <summary>
        /// The designer finds these ShouldSerializeX methods by name, even though they are private.
        /// A false result keeps the property out of generated code, and for a colour it also drops
        /// the bold "modified" display in the property grid.
        /// </summary>
        private bool ShouldSerializeFrozenArea()
        {
            return iGInternalInfrastructure.IsComplexPropertyModified(this.FrozenArea);
        }

        private bool ShouldSerializeBorderColor()
        {
            return this.fBorderColor != cDefaultBorderColor;
        }

        private bool ShouldSerializeForeColorDisabled()
        {
            return fForeColorDisabled != cDefaultForeColorDisabled;
        }

        private bool ShouldSerializeBackColorEvenRows()
        {
            return fBackColorEvenRows != cDefaultBackColorEvenRows;
        }

        private bool ShouldSerializeBackColorOddRows()
        {
            return fBackColorOddRows != cDefaultBackColorOddRows;
        }

        /// <summary>
        /// A null or empty collection is not serialized.
        /// </summary>
        private bool ShouldSerializeCols()
        {
            return fColCollection != null && fColCollection.Count > 0;
        }

        private bool ShouldSerializeBackColor()
        {
            return this.BackColor != cDefaultBackColor;
        }

        private bool ShouldSerializeForeColor()
        {
            return this.ForeColor != cDefaultForeColor;
        }

        private bool ShouldSerializeRows()
        {
            return fRowCollection != null && fRowCollection.Count > 0;
        }

        private bool ShouldSerializeDefaultRow()
        {
            return iGInternalInfrastructure.IsComplexPropertyModified(fDefaultRow);
        }

        private bool ShouldSerializeDefaultCol()
        {
            return iGInternalInfrastructure.IsComplexPropertyModified(this.DefaultCol);
        }

        private bool ShouldSerializeHScrollBar()
        {
            return iGInternalInfrastructure.IsComplexPropertyModified(this.HScrollBar);
        }

        private bool ShouldSerializeVScrollBar()
        {
            return iGInternalInfrastructure.IsComplexPropertyModified(this.VScrollBar);
        }

        private bool ShouldSerializeScrollBarSettings()
        {
            return iGInternalInfrastructure.IsComplexPropertyModified(this.ScrollBarSettings);
        }

        private bool ShouldSerializeCellCtrlBackColor()
        {
            return this.CellCtrlBackColor != cDefaultCellCtrlBackColor;
        }

        private bool ShouldSerializeCellCtrlForeColor()
        {
            return this.CellCtrlForeColor != cDefaultCellCtrlForeColor;
        }

        private bool ShouldSerializeCellCtrlForeColorDisabled()
        {
            return this.CellCtrlForeColorDisabled != cDefaultCellCtrlForeColorDisabled;
        }

        private bool ShouldSerializeRowTextCol()
        {
            return iGInternalInfrastructure.IsComplexPropertyModified(fRowTextColObject);
        }

        private bool ShouldSerializeDefaultAutoGroupRow()
        {
            return iGInternalInfrastructure.IsComplexPropertyModified(this.DefaultAutoGroupRow);
        }

        /// <summary>
        /// The default is exactly one level style equal to cDefaultGroupRowStyle. A different count
        /// or a different first style counts as modified.
        /// </summary>
        internal bool ShouldSerializeGroupRowLevelStyles()
        {
            if (this.GroupRowLevelStyles.Length != 1)
                return true;
            if (!this.GroupRowLevelStyles[0].EqualsTo(cDefaultGroupRowStyle))
                return true;
            return false;
        }

        private bool ShouldSerializeGridLines()
        {
            return iGInternalInfrastructure.IsComplexPropertyModified(this.GridLines);
        }

        private bool ShouldSerializeUIStrings()
        {
            return iGInternalInfrastructure.IsComplexPropertyModified(this.UIStrings);
        }

        /// <summary>
        /// A tree column index of -1 is the unset state, so only a real index is serialized.
        /// </summary>
        private bool ShouldSerializeTreeCol()
        {
            return fTreeColIndex != -1;
        }

        /// <summary>
        /// Opens a designer transaction named "Change &lt;Name&gt;.&lt;propName&gt;" and raises
        /// ComponentChanging for the root property, so designer undo and dirty tracking see the
        /// change. Outside a designer both services are absent and null is returned. A cancelled
        /// checkout also returns null; any other checkout exception propagates.
        /// </summary>
        internal DesignerTransaction BeforeChangePropWithStyle(string propName, string rootPropName)
        {
            DesignerTransaction transaction = null;
            IDesignerHost designerHost = (IDesignerHost)GetService(typeof(IDesignerHost));
            try
            {
                if (designerHost != null)
                {
                    transaction = designerHost.CreateTransaction("Change " + Name + "." + propName);
                }
            }
            catch (CheckoutException cex)
            {
                if (cex == CheckoutException.Canceled)
                    return null;

                throw;
            }

            IComponentChangeService componentChangeService =
                (IComponentChangeService)GetService(typeof(IComponentChangeService));
            if (componentChangeService != null)
            {
                PropertyDescriptor propDescriptor = TypeDescriptor.GetProperties(this)[rootPropName];
                try
                {
                    componentChangeService.OnComponentChanging(this, propDescriptor);
                }
                catch (CheckoutException cex)
                {
                    if (cex == CheckoutException.Canceled)
                        return null;

                    throw;
                }
            }
            return transaction;
        }

        /// <summary>
        /// Must follow BeforeChangePropWithStyle for the same root property. Design-time cell and
        /// column-header styles that are no longer referenced are cleared first; then
        /// ComponentChanged is raised, without old or new values. The transaction, if any, is
        /// committed last.
        /// </summary>
        internal void AfterChangePropWithStyle(string rootPropName, DesignerTransaction transaction)
        {
            IReferenceService referenceService =
                (IReferenceService)GetService(typeof(IReferenceService));

            iGInternalInfrastructure.ClearNonUsedDesignCellStyles(referenceService);
            iGInternalInfrastructure.ClearNonUsedDesignColHdrStyles(referenceService);

            IComponentChangeService componentChangeService =
                (IComponentChangeService)GetService(typeof(IComponentChangeService));
            if (componentChangeService != null)
            {
                PropertyDescriptor propDescriptor = TypeDescriptor.GetProperties(this)[rootPropName];
                componentChangeService.OnComponentChanged(this, propDescriptor, null, null);
            }
            if (transaction != null)
                transaction.Commit();
        }

        public override void ResetBackColor()
        {
            this.BackColor = cDefaultBackColor;
        }

        public override void ResetForeColor()
        {
            this.ForeColor = cDefaultForeColor;
        }

        private void ResetCurCellBackColor()
        {
            CurCellBackColor = cDefaultCurCellBackColor;
        }

        private void ResetCurCellBackColorNoFocus()
        {
            CurCellBackColorNoFocus = cDefaultCurCellBackColorNoFocus;
        }

        private void ResetBackColorEvenRows()
        {
            this.BackColorEvenRows = cDefaultBackColorEvenRows;
        }

        private void ResetBackColorOddRows()
        {
            this.BackColorOddRows = cDefaultBackColorOddRows;
        }

        private void ResetBorderColor()
        {
            this.BorderColor = cDefaultBorderColor;
        }

        private void ResetCellCtrlBackColor()
        {
            this.CellCtrlBackColor = cDefaultCellCtrlBackColor;
        }

        private void ResetCellCtrlForeColor()
        {
            this.CellCtrlForeColor = cDefaultCellCtrlForeColor;
        }

        private void ResetCellCtrlForeColorDisabled()
        {
            this.CellCtrlForeColorDisabled = cDefaultCellCtrlForeColorDisabled;
        }

        private void ResetForeColorDisabled()
        {
            // Assigns the field rather than a property, so no setter logic runs on this reset.
            this.fForeColorDisabled = cDefaultForeColorDisabled;
        }

        /// <summary>
        /// Each collection reset runs inside a designer transaction, and the finally block makes
        /// sure the changed notification and commit happen even if clearing throws.
        /// </summary>
        private void ResetCols()
        {
            DesignerTransaction transaction = BeforeChangePropWithStyle("Cols", "Cols");
            try
            {
                this.Cols.Clear();
            }
            finally
            {
                AfterChangePropWithStyle("Cols", transaction);
            }
        }

        private void ResetDefaultCol()
        {
            DesignerTransaction transaction = BeforeChangePropWithStyle("DefaultCol", "DefaultCol");
            try
            {
                // In design mode the designer-specific pattern type is created instead of the
                // runtime one.
                if (this.DesignMode)
                    this.fDefaultCol = new iGDesignTimeDefaultColPattern(this);
                else
                    this.fDefaultCol = new iGColPattern(this);
            }
            finally
            {
                AfterChangePropWithStyle("DefaultCol", transaction);
            }
        }

        private void ResetDefaultRow()
        {
            DesignerTransaction transaction = BeforeChangePropWithStyle("DefaultRow", "DefaultRow");
            try
            {
                if (this.DesignMode)
                    this.fDefaultRow = new iGDesignTimeDefaultRowPattern(this);
                else
                    this.fDefaultRow = new iGRowPattern();

            }
            finally
            {
                AfterChangePropWithStyle("DefaultRow", transaction);
            }
        }

        private void ResetRows()
        {
            DesignerTransaction transaction = BeforeChangePropWithStyle("Rows", "Rows");
            try
            {
                this.Rows.Clear();
            }
            finally
            {
                AfterChangePropWithStyle("Rows", transaction);
            }
        }

        private void ResetFrozenArea() => iGInternalInfrastructure.ResetComplexProperty(this.FrozenArea);
        private void ResetHScrollBar() => iGInternalInfrastructure.ResetComplexProperty(this.HScrollBar);
        private void ResetVScrollBar() => iGInternalInfrastructure.ResetComplexProperty(this.VScrollBar);
        private void ResetScrollBarSettings() => iGInternalInfrastructure.ResetComplexProperty(this.ScrollBarSettings);

        private void ResetCurCellForeColor()
        {
            this.CurCellForeColor = cDefaultCurCellForeColor;
        }

        private void ResetCurCellForeColorNoFocus()
        {
            this.CurCellForeColorNoFocus = cDefaultCurCellForeColorNoFocus;
        }

        private void ResetRowTextCol()
        {
            DesignerTransaction transaction = BeforeChangePropWithStyle("RowTextCol", "RowTextCol");
            try
            {
                this.RowTextCol.Pattern = new iGColPattern();
            }
            finally
            {
                AfterChangePropWithStyle("RowTextCol", transaction);
            }
        }

        /// <summary>
        /// Sets the default auto group row's height, expanded state and tree button directly,
        /// without a designer transaction.
        /// </summary>
        private void ResetDefaultAutoGroupRow()
        {
            this.DefaultAutoGroupRow.Height = 17;
            this.DefaultAutoGroupRow.Expanded = true;
            this.DefaultAutoGroupRow.TreeButton = iGTreeButtonState.Visible;
        }

        private void ResetGroupRowLevelStyles()
        {
            DesignerTransaction transaction = BeforeChangePropWithStyle("GroupRowLevelStyles", "GroupRowLevelStyles");
            try
            {
                this.GroupRowLevelStyles = GetDefaultGroupRowLevelStyles();
            }
            finally
            {
                AfterChangePropWithStyle("GroupRowLevelStyles", transaction);
            }
        }

        private void ResetGridLines() => iGInternalInfrastructure.ResetComplexProperty(this.GridLines);
        private void ResetUIStrings() => iGInternalInfrastructure.ResetComplexProperty(this.UIStrings);

        /// <summary>
        /// Returns to the no-tree-column state and repaints only when redraw is on.
        /// </summary>
        private void ResetTreeCol()
        {
            fTreeColIndex = -1;
            if (fRedraw)
                this.Invalidate();
        }

        private void ResetLayoutObject() => iGInternalInfrastructure.ResetComplexProperty(this.LayoutObject);

        /// <summary>
        /// Besides removing the summaries, restores the join settings: no prefix or suffix and ", "
        /// as the delimiter.
        /// </summary>
        private void ResetGroupTitleSummaries()
        {
            this.fGroupTitleSummaries.Clear();
            this.fGroupTitleSummaries.JoinValuesPrefix = null;
            this.fGroupTitleSummaries.JoinValuesDelimiter = ", ";
            this.fGroupTitleSummaries.JoinValuesSuffix = null;
        }

        /// <summary>
        /// The null-conditional call skips the reset when the sort or group object has not been
        /// created.
        /// </summary>
        private void ResetSortObject() => fSortObject?.Clear();
        private void ResetGroupObject() => fGroupObject?.Clear();

		#endregion // Designer support

        /// <summary>
        /// Gives the three grid sections one shape: value, aux value, image index, and cell, row
        /// and column styles. Headers have no aux value and no row style and take the column's
        /// header style. Footer cells take the column's cell style and have no row style. An
        /// unknown section yields nulls and image index -1.
        /// </summary>
        private void GetUniCellDataAndStyles(iGGridSection gridSection, int rowIndex, int colIndex,
            out object myCellDataValue, out object myCellDataAuxValue, out int myCellDataImageIndex,
            out iGStyleBase myCellStyle, out iGStyleBase myRowStyle, out iGStyleBase myColStyle)
        {
            switch (gridSection)
            {
                case iGGridSection.Header:
                    iGColHdrData colHdrData = GetColHdrDataInternal(rowIndex, colIndex);
                    myCellDataValue = colHdrData.Value;
                    myCellDataAuxValue = null;
                    myCellDataImageIndex = colHdrData.ImageIndex;
                    myCellStyle = colHdrData.Style;
                    myRowStyle = null;
                    myColStyle = fColDatas[colIndex].ColHdrStyle;
                    break;
                case iGGridSection.Cells:
                    iGCellData cellData = GetCellDataInternal(rowIndex, colIndex);
                    myCellDataValue = cellData.Value;
                    myCellDataAuxValue = cellData.AuxValue;
                    myCellDataImageIndex = cellData.ImageIndex;
                    myCellStyle = cellData.Style;
                    myRowStyle = GetRowDataInternal(rowIndex).CellStyle;
                    myColStyle = fColDatas[colIndex].CellStyle;
                    break;
                case iGGridSection.Footer:
                    iGFooterCellData footerCellData = GetFooterCellDataInternal(rowIndex, colIndex);
                    myCellDataValue = footerCellData.Value;
                    myCellDataAuxValue = footerCellData.AuxValue;
                    myCellDataImageIndex = footerCellData.ImageIndex;
                    myCellStyle = footerCellData.Style;
                    myRowStyle = null;
                    myColStyle = fColDatas[colIndex].CellStyle;
                    break;
                default:
                    myCellDataValue = null;
                    myCellDataAuxValue = null;
                    myCellDataImageIndex = -1;
                    myCellStyle = null;
                    myRowStyle = null;
                    myColStyle = null;
                    break;
            }
        }

        /// <summary>
        /// Returns Rectangle.Empty when no image is really drawn. Otherwise the image, sized by its
        /// image list, is aligned inside the section's image-and-text area using the style's
        /// ImageAlign, with zero indent and the control's reading direction.
        /// </summary>
        internal Rectangle GetUniCellImageAreaBounds(iGGridSection gridSection, int rowIndex,
                                                     int colIndex, bool colHdrInGroupBox)
        {
            object cellDataValue;
            object cellDataAuxValue;
            int cellDataImageIndex;
            iGStyleBase cellStyle;
            iGStyleBase rowStyle;
            iGStyleBase colStyle;
            GetUniCellDataAndStyles(gridSection, rowIndex, colIndex,
                out cellDataValue, out cellDataAuxValue, out cellDataImageIndex,
                out cellStyle, out rowStyle, out colStyle);

            iGCellContents cellContentsForMeasuring =
                               GetUniCellContentsInternal(gridSection, rowIndex, colIndex,
                               cellDataValue,
                               cellDataAuxValue,
                               cellDataImageIndex,
                               cellStyle,
                               rowStyle,
                               colStyle);
            if (!IsCellImageReallyDrawn(cellContentsForMeasuring))
                return Rectangle.Empty;

            Rectangle hostRect = Rectangle.Empty;
            switch (gridSection)
            {
                case iGGridSection.Header:
                    hostRect = GetColHdrImageAndTextAreaBounds(rowIndex, colIndex,
                                                               excludeImageArea: false, colHdrInGroupBox);
                    break;
                case iGGridSection.Cells:
                    hostRect = GetCellImageAndTextAreaBounds(rowIndex, colIndex, excludeImageArea: false);
                    break;
                case iGGridSection.Footer:
                    hostRect = GetFooterCellImageAndTextAreaBounds(rowIndex, colIndex, excludeImageArea: false);
                    break;
            }

            int x = hostRect.X;
            int y = hostRect.Y;
            int width = cellContentsForMeasuring.ImageList.ImageSize.Width;
            int height = cellContentsForMeasuring.ImageList.ImageSize.Height;
            ContentAlignment imageAlign = GetPropFromStyles_ImageAlign(cellStyle, rowStyle, colStyle);
            iGAligner.AdjustImageLocation(ref x, ref y, hostRect.Width, hostRect.Height,
                                          width, height, imageAlign, iGIndent.Zero,
                                          RightToLeft == RightToLeft.Yes);
            Rectangle imageRect = new Rectangle(x, y, width, height);
            // The result is clipped to the host area. For example, if alignment puts a
            // 16-pixel-wide image at x=10 in a host spanning x 0 to 20, the returned width is 10.
            imageRect.Intersect(hostRect);
            return imageRect;
        }

        /// <summary>
        /// Same area as the image-and-text bounds, but with the image area left out, so the result
        /// covers only the text.
        /// </summary>
        internal Rectangle GetCellTextAreaBounds(int rowIndex, int colIndex)
        {
            return GetCellImageAndTextAreaBounds(rowIndex, colIndex, excludeImageArea: true);
        }
    }
}
