/*
 * Part of the iGrid control that works out where the cell areas sit in pixels, raises its
 * notification events, and holds its appearance and behavior properties. The rectangle helpers
 * first compute bounds in left-to-right coordinates from the border width, row header width,
 * header height, scroll bar sizes and frozen extents. They then mirror the X coordinate when
 * RightToLeft is Yes. Internal column indexes are one-based, so every Do* wrapper subtracts one
 * before it builds public event args, then copies back whatever the handlers changed. Most setters
 * store a field and repaint only when fRedraw is set. Setters that change the scrollable extent or
 * the border go through InvalidateGridAndAdjustScrollBarsIfRedraw instead.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Text;
using System.Windows.Forms;

namespace EvteRio.Windows.iGridLib
{
    [System.ComponentModel.Designer("EvteRio.Windows.iGridLib.Design" + iGEnv.DesignAssemblySuffix + ".iGDesigner" + iGEnv.DesignAssemblyStrongName)]
    [System.ComponentModel.Design.Serialization.DesignerSerializer("EvteRio.Windows.iGridLib.Design" + iGEnv.DesignAssemblySuffix + ".iGSerializer" + iGEnv.DesignAssemblyStrongName, "System.ComponentModel.Design.Serialization.CodeDomSerializer, System.Design")]
    [ToolboxBitmap(typeof(iGrid), "Resources.Toolbox.iGrid.bmp")]
    [Description("Represents the iGrid grid control. Allows you to display and edit tabular data.")]
    public partial class iGrid: Control, ISupportInitialize, ICustomTypeDescriptor
    {
        #region Rectangle Methods ************************************************

        /// <summary>
        /// Builds the cells rectangle in left-to-right coordinates, with the row header included or
        /// not, and the frozen parts still inside it. Width is the control width minus the left
        /// edge, the vertical scroll bar and the right border. Height removes the top edge, the
        /// horizontal scroll bar, the bottom border and the footer. Example: Width 400, border 1,
        /// row header 20, vertical bar 17 and includeRowHdr false give left 21 and width
        /// 400-21-17-1 = 361.
        /// </summary>
        private Rectangle GetCellsAndRowHeaderAreaBounds_NoRighToLeft(bool includeRowHdr)
        {
            int borderWidth = GetEffectiveBorderWidth();
            int left;

            if (includeRowHdr)
                left = GetRowHeaderAreaLeft_NoRighToLeft();
            else
                left = GetCellsAreaLeft_NoRightToLeft();

            int top = GetCellsAndRowHeaderAreaTopEdge();

            bool vscrollVis, hscrollVis;
            // The helper's out parameters come horizontal first, so this argument order is what
            // puts each flag into the matching variable.
            GetScrollBarsVisible(out hscrollVis, out vscrollVis);

            // Each bar's size is requested together with its visibility flag, so a hidden bar
            // contributes whatever the helper returns for false.
            int vscrollw = GetVScrollBarWidth(vscrollVis);
            int hscrollh = GetHScrollBarHeight(hscrollVis);

            return new Rectangle(left,
                top,
                Width - left - vscrollw - borderWidth,
                Height - top - hscrollh - borderWidth - GetFooterAreaHeight());
        }

        /// <summary>
        /// Cells and row header start directly under the column header, at header top plus header
        /// height.
        /// </summary>
        private int GetCellsAndRowHeaderAreaTopEdge()
        {
            return GetHeaderAreaTop() + GetHeaderAreaHeight();
        }

        /// <summary>
        /// In left-to-right layout the cells begin after the left border and the row header's
        /// effective width.
        /// </summary>
        private int GetCellsAreaLeft_NoRightToLeft()
        {
            return GetEffectiveBorderWidth() + fRowHeader.EffectiveWidth();
        }

        private Rectangle GetFrozenColsAreaBounds()
        {
            // Chooses the mirrored or unmirrored rectangle from the control's current RightToLeft
            // setting.
            return GetFrozenColsAreaBounds(RightToLeft == RightToLeft.Yes);
        }

        private Rectangle GetFrozenColsAreaBounds(bool rightToLeft)
        {
            // Mirroring keeps the width and reflects the X coordinate across the control. Example:
            // Width 400, X 21, Width 100 gives X 279, so the strip ends 21 pixels from the right
            // edge instead of starting 21 from the left.
            Rectangle r = GetFrozenColsAreaBounds_NoRightToLeft();
            if (rightToLeft)
                r.X = Width - r.X - r.Width;
            return r;
        }

        private Rectangle GetNonFrozenCellsAreaBounds()
        {
            // Same choice as for frozen columns, applied to the scrollable part of the cells.
            return GetNonFrozenCellsAreaBounds(RightToLeft == RightToLeft.Yes);
        }

        private Rectangle GetNonFrozenCellsAreaBounds(bool rightToLeft)
        {
            Rectangle r = GetNonFrozenCellsAreaBounds_NoRightToLeft();
            // Same reflection as the frozen-columns rectangle: X becomes Width - X - rectangle
            // width.
            if (rightToLeft)
                r.X = Width - r.X - r.Width;
            return r;
        }

        /// <summary>
        /// Takes the cells rectangle without the row header and removes the frozen columns from its
        /// left side and the frozen rows from its top. Example: cells at X 21, Y 40, 361x200 with
        /// 100 pixels of frozen columns and 30 of frozen rows become X 121, Y 70, 261x170.
        /// </summary>
        private Rectangle GetNonFrozenCellsAreaBounds_NoRightToLeft()
        {
            Rectangle r = GetCellsAndRowHeaderAreaBounds_NoRighToLeft(false);
            r.X += fFrozenColsWidth;
            r.Width -= fFrozenColsWidth;
            r.Y += fFrozenRowsHeight;
            r.Height -= fFrozenRowsHeight;
            return r;
        }

        /// <summary>
        /// Frozen columns form a strip that starts at the cells' left edge and is exactly
        /// fFrozenColsWidth wide. It runs from the bottom of the column header down to just above
        /// the horizontal scroll bar and bottom border.
        /// </summary>
        private Rectangle GetFrozenColsAreaBounds_NoRightToLeft()
        {
            int left = GetCellsAreaLeft_NoRightToLeft();
            int top = GetCellsAndRowHeaderAreaTopEdge();
            int borderWidth = GetEffectiveBorderWidth();

            bool vscrollVis, hscrollVis;
            GetScrollBarsVisible(out hscrollVis, out vscrollVis);

            int hscrollh = GetHScrollBarHeight(hscrollVis);

            return new Rectangle(left,
                top,
                fFrozenColsWidth,
                Height - top - hscrollh - borderWidth);
        }

        #endregion **************************************************************

        #region Internal Methods **************************************************

        // **************************************************************************

        private bool IsTreeColSpecified()
        {
            // Tree column indexes are stored one-based, so any value below 1 means no tree column
            // is set.
            return fTreeColIndex >= 1;
        }

        private bool IsTreeCol(int colIndex)
        {
            // Compares against the stored one-based index, so callers must pass the internal
            // index, not the public zero-based one.
            return colIndex == fTreeColIndex;
        }

        // **************************************************************************

        internal static void CheckSpanColsValue(int value)
        {
            // Zero and negative spans are rejected; a span of 1 means the cell covers only its own
            // column.
            if (value < 1)
                throw new ArgumentOutOfRangeException("value", "Value cannot be less than or equal to zero");
        }

        internal static void CheckSpanRowsValue(int value)
        {
            // Same rule as column spans: the smallest valid row span is 1.
            if (value < 1)
                throw new ArgumentOutOfRangeException("value", "Value cannot be less than or equal to zero");
        }

        internal void UpdateSummariesInternal()
        {
            // Nothing happens while redrawing is suspended or in the designer, so a later call
            // with redraw on has to do the update.
            if (!fRedraw || DesignMode)
                return;

            // Both need-update events are raised even when automatic updating is off, which lets
            // handlers recompute summaries themselves. They are raised before the automatic
            // recalculation below runs.
            OnGroupSummariesNeedUpdate(EventArgs.Empty);
            OnFooterSummariesNeedUpdate(EventArgs.Empty);

            if (fAutoUpdateGroupSummaries)
                UpdateGroupSummariesInternal(0, fRowCount - 1, false);

            if (fAutoUpdateFooterSummaries)
                UpdateFooterSummariesInternal();

            // The grid is repainted only after both kinds of summaries have been recalculated, so
            // the new totals appear in a single repaint.
            InvalidateGridAndAdjustScrollBarsIfRedraw(false);
        }

        private bool ConvertCellValueToDecimal(object cellValue, ref decimal decimalValue)
        {
            // Null and DBNull give false and leave decimalValue untouched.
            if (cellValue == null || cellValue == DBNull.Value)
                return false;

            // This is an exact type test, so only System.String values take the parsing path.
            // decimal.TryParse uses the current culture and sets decimalValue to 0 when it returns
            // false.
            if (cellValue.GetType() == typeof(string))
                return decimal.TryParse((string)cellValue, out decimalValue);

            try
            {
                // Any other type goes through Convert.ToDecimal. Every exception it raises, such
                // as an invalid cast or a double too large for decimal, is turned into a false
                // result.
                decimalValue = Convert.ToDecimal(cellValue);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        #endregion Internal Methods ***********************************************

        #region Public Methods ****************************************************

        /// <summary>
        /// Returns the grid theme color for the specified area, token, and color mode.
        /// </summary>
        public Color GetThemeColor(iGThemeArea area, iGThemeToken token, iGColorMode colorMode)
        {
            IiGControlPaint controlPaint = null;

            // A custom painter is used for every area, but only when its SupportedFunctions flags
            // include ThemeColors. Otherwise the painter comes from the paint style of the
            // requested area.
            if (fCustomControlPaint != null && (fCustomControlPaint.SupportedFunctions & iGControlPaintFunctions.ThemeColors) != 0)
            {
                controlPaint = fCustomControlPaint;
            }
            else
            {
                switch (area)
                {
                    case iGThemeArea.Cells:
                        controlPaint = fCellControlPaintStyle.ControlPaint;
                        break;
                    case iGThemeArea.Header:
                        controlPaint = fHeaderControlPaintStyle.ControlPaint;
                        break;
                    case iGThemeArea.RowHeader:
                        controlPaint = fRowHeader.fControlPaintStyle.ControlPaint;
                        break;
                    case iGThemeArea.ScrollBars:
                        // The scroll bars area reads the vertical bar's style. RenderStyle gives
                        // both bars the same UseXPStyles and Appearance values.
                        controlPaint = fVScrollBar.fControlPaintStyle.ControlPaint;
                        break;
                }
            }

            return controlPaint.GetThemeColor(area, token, colorMode);
        }

        /// <summary>
        /// Returns the array of default styles for the levels of group rows.
        /// </summary>
        public static iGCellStyle[] GetDefaultGroupRowLevelStyles()
        {
            // Returns a new one-element array. The array holds a clone made by Clone(), not the
            // static default style object itself.
            return new iGCellStyle[] { (iGCellStyle)cDefaultGroupRowStyle.Clone() };
        }

        // **************************************************************************

        public void About()
        {
            // Shows the about box as a modal dialog owned by the grid.
            new iGAboutForm().ShowDialog(this);
        }

        /// <summary>
        /// Performs the specified action.
        /// </summary>
        public void PerformAction(iGActions action)
        {
            // Maps each public action to its internal navigation, selection or expand routine,
            // always with the same fixed flag values. Enum values not listed here do nothing.
            switch (action)
            {
                case iGActions.GoNextRow:
                    ActionNextRow(true, false);
                    break;
                case iGActions.GoNextCol:
                    ActionNextCol(true);
                    break;
                case iGActions.GoNextPage:
                    ActionNextPage(true, false);
                    break;
                case iGActions.GoPrevRow:
                    ActionPrevRow(true, false);
                    break;
                case iGActions.GoPrevCol:
                    ActionPrevCol(true);
                    break;
                case iGActions.GoPrevPage:
                    ActionPrevPage(true, false);
                    break;
                case iGActions.GoFirstRow:
                    ActionFirstRow(true, false);
                    break;
                case iGActions.GoFirstCol:
                    ActionFirstCol(true);
                    break;
                case iGActions.GoLastRow:
                    ActionLastRow(true, false);
                    break;
                case iGActions.GoLastCol:
                    ActionLastCol(true);
                    break;
                case iGActions.GoFirstCell:
                    ActionFirstRowCol(true, false);
                    break;
                case iGActions.GoLastCell:
                    ActionLastRowCol(true, false);
                    break;
                case iGActions.SelectAllCells:
                    SelectAllCells();
                    break;
                case iGActions.DeselectAllCells:
                    DeselectAllCells();
                    break;
                case iGActions.SelectAllRows:
                    SelectAllRows();
                    break;
                case iGActions.DeselectAllRows:
                    DeselectAllRows();
                    break;
                case iGActions.ExpandAll:
                    ExpandCollapseAll(true);
                    break;
                case iGActions.CollapseAll:
                    ExpandCollapseAll(false);
                    break;
            }
        }

        #endregion Public Methods *************************************************

        #region Private Methods ***************************************************

        // **************************************************************************

        private bool IsCellInClientScrollableArea(int rowIndex, int colOrder, bool checkVert, bool checkHorz)
        {
            // If neither direction is checked, the result is true without measuring anything.
            if (!checkVert && !checkHorz)
                return true;

            // Cell bounds and the cells area both leave out the row header, so the two rectangles
            // can be compared directly.
            Rectangle cellRect = GetCellBounds(rowIndex, colOrder, false);
            Rectangle areaRect = GetCellsAreaBoundsNoRowHdr();

            // Only a cell outside the frozen rows or columns is tested against the area with the
            // frozen band cut off. A frozen cell is tested against the whole area.
            areaRect = ClipFrozenArea(areaRect, rowIndex >= fFrozenRowCount, colOrder >= fFrozenColCount);

            // A cell that is only partly inside counts as outside. Example: with checkVert, an
            // area spanning Y 30 to 300 and a cell at Y 290 with height 20 (bottom 310) give
            // false.
            if ((checkVert && (cellRect.Y < areaRect.Y || cellRect.Bottom > areaRect.Bottom))
                || (checkHorz && (cellRect.X < areaRect.X || cellRect.Right > areaRect.Right)))
            {
                return false;
            }

            return true;
        }

        private Rectangle ClipFrozenArea(Rectangle rect, bool clipRows, bool clipCols)
        {
            // The clipping boundaries are measured from the control's edges, so they include the
            // border and row header widths.
            int borderWidth = GetEffectiveBorderWidth();
            int rowHdrW = fRowHeader.EffectiveWidth();
            int dif;

            if (fFrozenColCount > 1 & clipCols)
            {
                if (RightToLeft == RightToLeft.Yes)
                {
                    // In right-to-left layout the frozen columns sit on the right, so the right
                    // edge is trimmed instead. Example: Width 400, frozen 100, row header 20,
                    // border 1 give boundary 279; a rectangle from 1 to 379 loses 100 pixels of
                    // width.
                    dif = rect.X + rect.Width - (Width - fFrozenColsWidth - rowHdrW - borderWidth);
                    if (dif > 0)
                        rect.Width -= dif;
                }
                else
                {
                    // In left-to-right layout the frozen columns end at border + row header +
                    // frozen width. Anything left of that is cut off by moving X right and
                    // shrinking Width. Example: border 1, row header 20, frozen 100 give boundary
                    // 121; a rectangle at X 21 becomes X 121 and 100 pixels narrower.
                    dif = fFrozenColsWidth + rowHdrW + borderWidth - rect.X;
                    if (dif > 0)
                    {
                        rect.Width -= dif;
                        rect.X += dif;
                    }
                }
            }

            if (fFrozenRowCount > 0 & clipRows)
            {
                // The frozen rows end at header height + frozen rows height + border. Example:
                // header 24, frozen rows 30, border 1 and rect.Y 25 give dif 30, so Y becomes 55
                // and the height drops by 30.
                dif = GetHeaderAreaHeight() + fFrozenRowsHeight + borderWidth - rect.Y;
                if (dif > 0)
                {
                    rect.Height -= dif;
                    rect.Y += dif;
                }
            }

            return rect;
        }

        private void SetPasswordCharEffective()
        {
            // A nonzero PasswordChar is used as is. Zero means the character is taken from a
            // standard TextBox set to use the system password character.
            if (fPasswordChar != 0)
            {
                fPasswordCharEffective = fPasswordChar;
            }
            else
            {
                // Reading Handle creates the native edit window, which SendMessage needs for
                // EM_GETPASSWORDCHAR. The result is cast straight to char.
                TextBox tb = new TextBox();
                tb.UseSystemPasswordChar = true;
                fPasswordCharEffective = (char)iGNativeMethods.SendMessage(tb.Handle, iGNativeMethods.EM_GETPASSWORDCHAR,
                    IntPtr.Zero, IntPtr.Zero);
                // The temporary TextBox is disposed right after the query, which releases the
                // window created for it.
                tb.Dispose();
            }
        }

        // **************************************************************************

        private void DoRequestCellElemControlToolTipText(int rowIndex, int colIndex,
            iGElemControl elemControl, ref string text, ref int autoPopDelay)
        {
            // The event args get the public zero-based column (internal index minus one). After
            // handlers run, Text and AutoPopDelay are copied back into the ref parameters, so the
            // caller shows whatever the args hold at that point.
            iGRequestElemControlToolTipTextEventArgs e = new iGRequestElemControlToolTipTextEventArgs(
                rowIndex, colIndex - 1, elemControl, text, autoPopDelay);
            OnRequestCellElemControlToolTipText(e);

            text = e.Text;
            autoPopDelay = e.AutoPopDelay;
        }

        private void DoRequestColHdrElemControlToolTipText(int rowIndex, int colIndex,
            iGElemControl elemControl, ref string text, ref int autoPopDelay)
        {
            // Uses the same args type as the cell version, but raises the separate column header
            // event.
            iGRequestElemControlToolTipTextEventArgs e = new iGRequestElemControlToolTipTextEventArgs(
                rowIndex, colIndex - 1, elemControl, text, autoPopDelay);
            OnRequestColHdrElemControlToolTipText(e);

            text = e.Text;
            autoPopDelay = e.AutoPopDelay;
        }

        private void DoRequestCellToolTipText(int rowIndex, int colIndex,
            ref string text, ref int autoPopDelay)
        {
            // Same copy-back pattern for an ordinary cell's tooltip text and pop-up delay.
            iGRequestCellToolTipTextEventArgs e = new iGRequestCellToolTipTextEventArgs(
                rowIndex, colIndex - 1, text, autoPopDelay);
            OnRequestCellToolTipText(e);

            text = e.Text;
            autoPopDelay = e.AutoPopDelay;
        }

        private void DoRequestColHdrToolTipText(int rowIndex, int colIndex,
            iGColHdrKind kind, ref string text, ref int autoPopDelay)
        {
            // The header kind is passed through unchanged so handlers can tell which part of the
            // column header is meant.
            iGRequestColHdrToolTipTextEventArgs e = new iGRequestColHdrToolTipTextEventArgs(
                rowIndex, colIndex - 1, kind, text, autoPopDelay);
            OnRequestColHdrToolTipText(e);

            text = e.Text;
            autoPopDelay = e.AutoPopDelay;
        }

        private void DoRequestFooterCellToolTipText(int rowIndex, int colIndex,
            iGFooterCellKind kind, ref string text, ref int autoPopDelay)
        {
            // Footer tooltips follow the same pattern, and the footer cell kind is passed through.
            iGRequestFooterCellToolTipTextEventArgs e = new iGRequestFooterCellToolTipTextEventArgs(
                rowIndex, colIndex - 1, kind, text, autoPopDelay);
            OnRequestFooterCellToolTipText(e);

            text = e.Text;
            autoPopDelay = e.AutoPopDelay;
        }

        private void DoCellDynamicContents(int rowIndex, int colIndex,
            ref string text, ref int imageIndex, ref CheckState checkState)
        {
            // Handlers can replace the displayed text, image index and check state. All three are
            // written back into the ref parameters after the event.
            iGCellDynamicContentsEventArgs e = new iGCellDynamicContentsEventArgs(
                rowIndex, colIndex - 1, text, imageIndex, checkState);
            OnCellDynamicContents(e);

            text = e.Text;
            imageIndex = e.ImageIndex;
            checkState = e.CheckState;
        }

        private void DoFooterCellDynamicContents(int rowIndex, int colIndex,
            ref string text, ref int imageIndex)
        {
            iGFooterCellDynamicContentsEventArgs e = new iGFooterCellDynamicContentsEventArgs(
                rowIndex, colIndex - 1, GetFooterCellDataInternal(rowIndex, colIndex).Total,
                text, imageIndex);
            OnFooterCellDynamicContents(e);

            text = e.Text;
            imageIndex = e.ImageIndex;
        }

        private void DoAdjustTreeButtonLocation(ref int buttonY, int buttonHeight, int placeY, int placeHeight)
        {
            // Only ButtonY is copied back. The button height and the place rectangle are inputs
            // that handlers can read.
            iGAdjustTreeButtonLocationEventArgs e = new iGAdjustTreeButtonLocationEventArgs(
                buttonY, buttonHeight, placeY, placeHeight);
            OnAdjustTreeButtonLocation(e);

            buttonY = e.ButtonY;
        }

        // **************************************************************************

        #endregion Private Methods ************************************************

        #region Protected Methods *************************************************

        protected virtual void OnRequestCellElemControlToolTipText(iGRequestElemControlToolTipTextEventArgs e)
        {
            // Each On* method is virtual, so derived grids can override it. It raises its event
            // only when at least one handler is attached.
            if (RequestCellElemControlToolTipText != null)
                RequestCellElemControlToolTipText(this, e);
        }

        protected virtual void OnRequestColHdrElemControlToolTipText(iGRequestElemControlToolTipTextEventArgs e)
        {
            if (RequestColHdrElemControlToolTipText != null)
                RequestColHdrElemControlToolTipText(this, e);
        }

        protected virtual void OnRequestCellToolTipText(iGRequestCellToolTipTextEventArgs e)
        {
            if (RequestCellToolTipText != null)
                RequestCellToolTipText(this, e);
        }

        protected virtual void OnRequestColHdrToolTipText(iGRequestColHdrToolTipTextEventArgs e)
        {
            if (RequestColHdrToolTipText != null)
                RequestColHdrToolTipText(this, e);
        }

        protected virtual void OnRequestFooterCellToolTipText(iGRequestFooterCellToolTipTextEventArgs e)
        {
            if (RequestFooterCellToolTipText != null)
                RequestFooterCellToolTipText(this, e);
        }

        protected virtual void OnCellDynamicContents(iGCellDynamicContentsEventArgs e)
        {
            if (CellDynamicContents != null)
                CellDynamicContents(this, e);
        }

        protected virtual void OnAdjustTreeButtonLocation(iGAdjustTreeButtonLocationEventArgs e)
        {
            if (AdjustTreeButtonLocation != null)
                AdjustTreeButtonLocation(this, e);
        }

        protected virtual void OnColsAdding(iGColSetChangeEventArgs e)
        {
            // The column-set change events come in pairs around a change: Adding/Added and
            // Removing/Removed.
            if (ColsAdding != null)
                ColsAdding(this, e);
        }

        protected virtual void OnColsAdded(iGColSetChangeEventArgs e)
        {
            if (ColsAdded != null)
                ColsAdded(this, e);
        }

        protected virtual void OnColsRemoving(iGColSetChangeEventArgs e)
        {
            if (ColsRemoving != null)
                ColsRemoving(this, e);
        }

        protected virtual void OnColsRemoved(iGColSetChangeEventArgs e)
        {
            if (ColsRemoved != null)
                ColsRemoved(this, e);
        }

        protected virtual void OnRowsAdding(iGRowSetChangeEventArgs e)
        {
            // Row-set change events use the same before/after pairing as the column events.
            if (RowsAdding != null)
                RowsAdding(this, e);
        }

        protected virtual void OnRowsAdded(iGRowSetChangeEventArgs e)
        {
            if (RowsAdded != null)
                RowsAdded(this, e);
        }

        protected virtual void OnRowsRemoving(iGRowSetChangeEventArgs e)
        {
            if (RowsRemoving != null)
                RowsRemoving(this, e);
        }

        protected virtual void OnRowsRemoved(iGRowSetChangeEventArgs e)
        {
            if (RowsRemoved != null)
                RowsRemoved(this, e);
        }

        protected virtual void OnRowVisibleChanged(iGRowVisibleChangedEventArgs e)
        {
            // Raised through the same null-checked pattern as the other notifications.
            if (RowVisibleChanged != null)
                RowVisibleChanged(this, e);
        }

        #endregion Protected Methods **********************************************

        #region Properties ********************************************************

        internal bool IsDesignMode
        {
            get
            {
                // Exposes the protected DesignMode value to internal code in the assembly.
                return DesignMode;
            }
        }

        /// <summary>
        /// Gets or sets when iGrid commits the edit changes. The default value is 'Always'.
        /// </summary>
        [Category("Behavior")]
        [DefaultValue(iGCommitEditCondition.Always)]
        [Description("Defines when iGrid must commit cell edit.")]
        public iGCommitEditCondition CommitEditCondition
        {
            get
            {
                return fCommitEditCondition;
            }
            set
            {
                // Only stored. Editing code reads it when deciding whether to commit.
                fCommitEditCondition = value;
            }
        }

        /// <summary>
        /// Gets or sets the rendering mode for all texts displayed in iGrid.
        /// </summary>
        [Category("Appearance")]
        [DefaultValue(TextRenderingHint.SystemDefault)]
        [Description("Gets or sets the rendering mode for all texts displayed in iGrid.")]
        public TextRenderingHint TextRenderingHint
        {
            get
            {
                return fTextRenderingHint;
            }
            set
            {
                // There is no equality check, so every assignment repaints while redraw is on.
                fTextRenderingHint = value;
                if (fRedraw)
                    Invalidate();
            }
        }

        /// <summary>
        /// Gets or sets a value specifying whether to change the scroll bar values even if iGrid updates are turned off.
        /// </summary>
        [Category("Behavior")]
        [DefaultValue(true)]
        [Description("Specifies whether to change the scroll bar values even if iGrid updates are turned off.")]
        public bool AdjustScrollBarValuesRedrawOff
        {
            get
            {
                return fAdjustScrollBarValuesRedrawOff;
            }
            set
            {
                // Only stored. No repaint or layout follows.
                fAdjustScrollBarValuesRedrawOff = value;
            }
        }

        /// <summary>
        /// Gets or sets the size of empty space after the last column.
        /// </summary>
        [Category("Appearance")]
        [DefaultValue(0)]
        [Description("Specifies the size of empty space after the last column.")]
        public int MarginAfterLastCol
        {
            get
            {
                return fMarginAfterLastCol;
            }
            set
            {
                // Zero is allowed and negatives throw. The margin changes the scrollable extent,
                // so the scroll bars are adjusted as well as the grid repainted.
                if (value < 0)
                    throw new ArgumentOutOfRangeException();
                fMarginAfterLastCol = value;
                InvalidateGridAndAdjustScrollBarsIfRedraw();
            }
        }

        /// <summary>
        /// Gets or sets the size of empty space after the last row.
        /// </summary>
        [Category("Appearance")]
        [DefaultValue(0)]
        [Description("Specifies the size of empty space after the last row.")]
        public int MarginAfterLastRow
        {
            get
            {
                return fMarginAfterLastRow;
            }
            set
            {
                // Same rule as the column margin, applied to the vertical extent.
                if (value < 0)
                    throw new ArgumentOutOfRangeException();
                fMarginAfterLastRow = value;
                InvalidateGridAndAdjustScrollBarsIfRedraw();
            }
        }

        /// <summary>
        /// Gets or sets a value specifying whether to scroll the grid automatically in the horizontal direction to fully display the current cell.
        /// </summary>
        [Category("Behavior")]
        [DefaultValue(true)]
        [Description("Specifies whether to scroll the grid automatically in the horizontal direction to fully display the current cell.")]
        public bool EnsureVisibleAutoHScroll
        {
            get
            {
                return fEnsureVisibleAutoHScroll;
            }
            set
            {
                // Only stored. Scrolling code reads it when bringing the current cell into view
                // horizontally.
                fEnsureVisibleAutoHScroll = value;
            }
        }

        /// <summary>
        /// Gets or sets a value specifying whether to scroll the grid automatically in the vertical direction to fully display the current cell.
        /// </summary>
        [Category("Behavior")]
        [DefaultValue(true)]
        [Description("Specifies whether to scroll the grid automatically in the vertical direction to fully display the current cell.")]
        public bool EnsureVisibleAutoVScroll
        {
            get
            {
                return fEnsureVisibleAutoVScroll;
            }
            set
            {
                // Vertical counterpart of EnsureVisibleAutoHScroll, also only stored.
                fEnsureVisibleAutoVScroll = value;
            }
        }

        /// <summary>
        /// Gets or sets the custom character used to mask characters of a password.
        /// </summary>
        [Category("Behavior")]
        [DefaultValue('\0')]
        [Description("Gets or sets the custom character used to mask characters of a password.")]
        public char PasswordChar
        {
            get
            {
                return fPasswordChar;
            }
            set
            {
                // Works only on a real change. The effective character is recomputed, and '\0'
                // switches back to the system password character.
                if (fPasswordChar != value)
                {
                    fPasswordChar = value;
                    SetPasswordCharEffective();
                    if (fRedraw)
                        Invalidate();
                }
            }
        }

        /// <summary>
        /// Gets the GridLines object that exposes all grid line properties.
        /// </summary>
        [Category("Appearance")]
        [Description("Exposes the set of all grid line properties.")]
        [TypeConverter("EvteRio.Windows.iGridLib.Design" + iGEnv.DesignAssemblySuffix + ".iGExpandableTypeConverter" + iGEnv.DesignAssemblyStrongName)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public iGGridLines GridLines
        {
            get
            {
                // Created on the first read with this grid as owner and reused afterwards, so the
                // getter never returns null.
                if (fGridLines == null)
                    fGridLines = new iGGridLines(this);
                return fGridLines;
            }
        }

        /// <summary>
        /// Gets the grid layout object.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Always)]
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public iGLayout LayoutObject
        {
            get
            {
                // Read-only access to the layout field. The designer serializes its contents.
                return fLayout;
            }
        }



        /// <summary>
        /// Gets the cells area bounds rectangle in pixels relative to the iGrid control. The rectangle excludes
        /// the row header area and scroll bars.
        /// </summary>
        [Browsable(false)]
        public Rectangle CellsAreaBounds
        {
            get
            {
                // The same rectangle the internal code uses: cells without the row header.
                return GetCellsAreaBoundsNoRowHdr();
            }
        }

        /// <summary>
        /// Gets or sets the grid's behavior when the user moves the mouse pointer and the left mouse button is pressed.
        /// The default value is 'Selection'.
        /// </summary>
        [Category("Behavior")]
        [DefaultValue(iGPressedMouseMoveMode.Selection)]
        [Description("Determines the grid's behavior when the user moves the mouse pointer and the left mouse button is pressed.")]
        public iGPressedMouseMoveMode PressedMouseMoveMode
        {
            get
            {
                return fPressedMouseMoveMode;
            }
            set
            {
                // Only stored. Mouse handling reads it while the left button is held down.
                fPressedMouseMoveMode = value;
            }
        }

        /// <summary>
        /// Gets or sets whether the row text cells are visible.
        /// The row text cells can be visible only in a row mode.
        /// </summary>
        [Category("Behavior")]
        [DefaultValue(false)]
        [Description("Determines whether the row text cells are visible. The row text cells can be visible only in row mode.")]
        public bool RowTextVisible
        {
            get
            {
                return fRowTextVisible;
            }
            set
            {
                // Setting the current value returns early, so the overlap checks and the repaint
                // are skipped.
                if (fRowTextVisible == value)
                    return;
                // Both overlap checks run with the proposed visibility before the field is
                // assigned. The frozen-column check uses the current frozen and total column
                // counts.
                CheckRowTextCellsOverlapWithFrozenCols(fRowMode,
                    value, fRowTextStartColNear, fRowTextEndColFar, fFrozenColCount, fColCount);
                CheckRowTextCellsOverlapWithMergedCells(fRowMode,
                    value, fRowTextStartColNear, fRowTextEndColFar, int.MaxValue, 0);
                // The displayed state is recorded first, so a repaint happens only when
                // IsRowTextDisplayed actually changes as a result of this assignment.
                bool odl = IsRowTextDisplayed();
                fRowTextVisible = value;
                if (fRedraw && IsRowTextDisplayed() != odl)
                    Invalidate();
            }
        }

        /// <summary>
        /// Gets or sets the zero-based index of the column the row text cell starts at.
        /// </summary>
        [Category("Behavior")]
        [DefaultValue(0)]
        [Description("Specifies the column the row text cell starts at. Its value specifies how many columns should be omitted from the left (or right in right-to-left mode).")]
        public int RowTextStartColNear
        {
            get
            {
                // The field is stored one higher than the public value. Example: setting 2 stores
                // 3, and the getter returns 2 again.
                return fRowTextStartColNear - 1;
            }
            set
            {
                if (value < 0)
                    throw new ArgumentOutOfRangeException();

                // The comparison and the overlap checks below both use the incremented value,
                // matching how the field is stored.
                value++;
                if (value == fRowTextStartColNear)
                    return;

                CheckRowTextCellsOverlapWithFrozenCols(fRowMode,
                    fRowTextVisible, value, fRowTextEndColFar, fFrozenColCount, fColCount);
                CheckRowTextCellsOverlapWithMergedCells(fRowMode,
                    fRowTextVisible, value, fRowTextEndColFar, int.MaxValue, 0);

                fRowTextStartColNear = value;
                // A repaint happens only when row text is enabled, because otherwise the change
                // affects nothing on screen.
                if (fRedraw && IsRowTextEnabled())
                    Invalidate();
            }
        }

        /// <summary>
        /// Gets or sets the zero-based index of the column the row text cell ends at.
        /// </summary>
        [Category("Behavior")]
        [DefaultValue(0)]
        [Description("Specifies the column the row text cell ends at. Its value specifies how many columns should be omitted from the right (or left in right-to-left mode).")]
        public int RowTextEndColFar
        {
            get
            {
                // Unlike the start column, the end offset is stored and returned without any
                // adjustment.
                return fRowTextEndColFar;
            }
            set
            {
                if (value < 0)
                    throw new ArgumentOutOfRangeException();

                if (value == fRowTextEndColFar)
                    return;

                // The overlap checks see the proposed end value together with the current start,
                // which is already in its stored form.
                CheckRowTextCellsOverlapWithFrozenCols(fRowMode,
                    fRowTextVisible, fRowTextStartColNear, value, fFrozenColCount, fColCount);
                CheckRowTextCellsOverlapWithMergedCells(fRowMode,
                    fRowTextVisible, fRowTextStartColNear, value, int.MaxValue, 0);

                fRowTextEndColFar = value;
                if (fRedraw && IsRowTextEnabled())
                    Invalidate();
            }
        }

        #endregion Properties *****************************************************

        #region Color Properties ********************************************************

        /// <summary>
        /// Gets or sets the background color of the controls in the cells (combo buttons and check boxes).
        /// </summary>
        [Category("Appearance")]
        [Description("The background color of the controls in the cells (combo buttons and check boxes).")]
        [TypeConverter("EvteRio.Windows.iGridLib.Design" + iGEnv.DesignAssemblySuffix + ".iGColorEmptyAsNotSetConverter" + iGEnv.DesignAssemblyStrongName)]
        public Color CellCtrlBackColor
        {
            get
            {
                return fCellCtrlBackColor;
            }
            set
            {
                // Color equality also compares known-color identity, so a named color and an
                // identical ARGB value count as different and cause a repaint.
                if (fCellCtrlBackColor == value)
                    return;

                fCellCtrlBackColor = value;
                if (fRedraw)
                    Invalidate();
            }
        }

        /// <summary>
        /// Gets or sets the foreground color of the controls in the cells (combo button arrows, check box ticks).
        /// </summary>
        [Category("Appearance")]
        [Description("The foreground color of the controls in the cells (combo button arrows, check box ticks).")]
        [TypeConverter("EvteRio.Windows.iGridLib.Design" + iGEnv.DesignAssemblySuffix + ".iGColorEmptyAsNotSetConverter" + iGEnv.DesignAssemblyStrongName)]
        public Color CellCtrlForeColor
        {
            get
            {
                return fCellCtrlForeColor;
            }
            set
            {
                if (fCellCtrlForeColor == value)
                    return;

                // Repaints only when the color actually changes and redraw is on.
                fCellCtrlForeColor = value;
                if (fRedraw)
                    Invalidate();
            }
        }

        /// <summary>
        /// Gets or sets the foreground color of the disabled controls in the cells (combo button arrows, check box ticks).
        /// </summary>
        [Category("Appearance")]
        [Description("The foreground color of the disabled controls in the cells (combo button arrows, check box ticks).")]
        [TypeConverter("EvteRio.Windows.iGridLib.Design" + iGEnv.DesignAssemblySuffix + ".iGColorEmptyAsNotSetConverter" + iGEnv.DesignAssemblyStrongName)]
        public Color CellCtrlForeColorDisabled
        {
            get
            {
                return fCellCtrlForeColorDisabled;
            }
            set
            {
                if (fCellCtrlForeColorDisabled == value)
                    return;

                // Same change-check-then-repaint pattern as the enabled control colors.
                fCellCtrlForeColorDisabled = value;
                if (fRedraw)
                    Invalidate();
            }
        }

        /// <summary>
        /// Gets or sets the style used to paint the grid.
        /// </summary>
        [Category("Appearance")]
        [DefaultValue(iGRenderStyle.System)]
        [Description("Gets or sets the style used to render the grid.")]
        public iGRenderStyle RenderStyle
        {
            get
            {
                return fRenderStyle;
            }
            set
            {
                if (fRenderStyle == value)
                    return;

                fRenderStyle = value;

                bool useXPThemes;
                iGControlPaintAppearance appearance;

                // System turns on visual styles with 3D appearance, Flat turns styles off with
                // flat appearance, and any other value turns styles off with 3D appearance.
                switch (fRenderStyle)
                {
                    case iGRenderStyle.System:
                        useXPThemes = true;
                        appearance = iGControlPaintAppearance.Style3D;
                        break;
                    case iGRenderStyle.Flat:
                        useXPThemes = false;
                        appearance = iGControlPaintAppearance.StyleFlat;
                        break;
                    default:
                        useXPThemes = false;
                        appearance = iGControlPaintAppearance.Style3D;
                        break;
                }

                // Both scroll bars, the row header, the column header and the cells all get the
                // same visual-style flag.
                fVScrollBar.UseXPStyles = fHScrollBar.UseXPStyles = useXPThemes;
                fRowHeader.fControlPaintStyle.UseXPStyles = useXPThemes;
                fHeaderControlPaintStyle.UseXPStyles = useXPThemes;
                fCellControlPaintStyle.UseXPStyles = useXPThemes;

                // A chained assignment gives every painted part the same appearance value.
                fVScrollBar.Appearance = fHScrollBar.Appearance =
                    fRowHeader.fControlPaintStyle.Appearance = fHeaderControlPaintStyle.Appearance =
                    fCellControlPaintStyle.Appearance = appearance;

                // Level indents and header auto-height run after every style holds the new values,
                // so they see the new appearance.
                UpdateLevelIndentVars();
                AutoHeightHeaderOnEvent(iGAutoHeightEvents.OnThemeChange, true);
                if (fRedraw)
                    Invalidate();
            }
        }

        /// <summary>
        /// Iggnored.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        new public string Text
        {
            get
            {
                // Hidden from the designer and from IntelliSense. Reading and writing pass
                // straight through to Control.Text.
                return base.Text;
            }
            set
            {
                base.Text = value;
            }
        }

        /// <summary>
        /// Gets or sets the background color of the control.
        /// </summary>
        public override Color BackColor
        {
            get
            {
                return base.BackColor;
            }
            set
            {
                // Control throws when a color that is not opaque is assigned without
                // SupportsTransparentBackColor. This style is therefore switched on for any alpha
                // below 255 before the base setter runs, and off again for opaque colors.
                SetStyle(ControlStyles.SupportsTransparentBackColor, value.A != 255);
                base.BackColor = value;
            }
        }

        /// <summary>
        /// Gets or sets the foreground color of the grid.
        /// </summary>
        public override Color ForeColor
        {
            get
            {
                return base.ForeColor;
            }
            set
            {
                // Passes straight through to Control.ForeColor.
                base.ForeColor = value;
            }
        }
        /// <summary>
        /// Gets or sets the color of the Flat and Standard border.
        /// </summary>
        [Category("Appearance")]
        [Description("The color of the Flat and Standard border.")]
        public Color BorderColor
        {
            get
            {
                return fBorderColor;
            }
            set
            {
                if (fBorderColor == value)
                    return;

                // Repaints only when the color actually changes and redraw is on.
                fBorderColor = value;
                if (fRedraw)
                    Invalidate();
            }
        }

        /// <summary>
        /// Gets or sets the border style.
        /// </summary>
        [Category("Appearance")]
        [DefaultValue(iGBorderStyle.Auto)]
        [Description("The style of the border.")]
        public iGBorderStyle BorderStyle
        {
            get
            {
                return fBorderStyle;
            }
            set
            {
                if (fBorderStyle == value)
                    return;

                // The style can change the effective border width that every area rectangle
                // subtracts, so layout and scroll bars are refreshed, not just repainted.
                fBorderStyle = value;
                InvalidateGridAndAdjustScrollBarsIfRedraw();
            }
        }

        /// <summary>
        /// Gets or sets the border width.
        /// </summary>
        [Category("Appearance")]
        [DefaultValue(1)]
        [Description("The width of the Flat border.")]
        public int BorderWidth
        {
            get
            {
                return fBorderWidth;
            }
            set
            {
                // The width must be at least 1. Invalid values throw even if they equal nothing
                // currently set.
                if (value <= 0)
                    throw new ArgumentOutOfRangeException();

                if (fBorderWidth == value)
                    return;

                fBorderWidth = value;
                // Area rectangles subtract GetEffectiveBorderWidth, so a new width means
                // refreshing the scroll bars as well as repainting.
                InvalidateGridAndAdjustScrollBarsIfRedraw();
            }
        }

        /// <summary>
        /// Gets the default size of the control.
        /// </summary>
        protected override Size DefaultSize
        {
            get
            {
                // Returns the cDefaultSize constant, which Control uses for a newly created grid.
                return cDefaultSize;
            }
        }

        /// <summary>
        /// Gets or sets the images to display in the cells.
        /// </summary>
        [Category("Appearance")]
        [DefaultValue(null)]
        [Description("The images to display in the cells.")]
        public ImageList ImageList
        {
            get
            {
                return fImageList;
            }
            set
            {
                // The comparison is by reference. A different ImageList instance always triggers a
                // repaint when redraw is on.
                if (fImageList == value)
                    return;

                fImageList = value;
                if (fRedraw)
                    Invalidate();
            }
        }

        #endregion Color Properties *****************************************************
    }
}
