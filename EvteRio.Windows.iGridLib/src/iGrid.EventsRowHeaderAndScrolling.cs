/*
 * Declares the grid's public mouse and action events for column headers, footer cells, cells and
 * row headers, and handles the row header and the scroll bars. For the row header it picks the
 * glyph for a row from the current cell and the editing state, and computes the header's bounds.
 * In right-to-left layout it mirrors a left-to-right offset against the control's width. Its
 * custom-draw and dynamic-color events follow one pattern: an internal Do* method builds the event
 * args, raises the event through a virtual On* method, and returns whatever the args hold once the
 * handlers have run. The scrolling part creates both scroll bars, keeps matching attach and detach
 * lists for their handlers, and changes visibility only on a real transition. It also reports bar
 * visibility from layout when the bars' own state cannot be read.
 */
#nullable disable
using System;
using System.ComponentModel.Design.Serialization;
using System.ComponentModel;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Drawing;
using System.Runtime.CompilerServices;

namespace EvteRio.Windows.iGridLib
{
    #region Main Grid

    public partial class iGrid : System.Windows.Forms.Control, ISupportInitialize, ICustomTypeDescriptor
    {

        #region Events

        #region Column Events

        [Category("Column Header Action")]
        [Description("Occurs when a column header is clicked.")]
        public event iGColHdrClickEventHandler ColHdrClick;

        [Category("Column Header Action")]
        [Description("Occurs when a column header is double-clicked.")]
        public event iGColHdrDoubleClickEventHandler ColHdrDoubleClick;

        [Category("Column Header Mouse")]
        [Description("Occurs when the mouse pointer is over a column header and a mouse button is pressed. " +
            "Using this event you can prohibit sorting of a column and indication of the pressed state of the column's header.")]
        public event iGColHdrMouseDownEventHandler ColHdrMouseDown;

        [Category("Column Header Mouse")]
        [Description("Occurs when the mouse pointer is over a column header and a mouse button is released.")]
        public event iGColHdrMouseUpEventHandler ColHdrMouseUp;

        [Category("Column Header Mouse")]
        [Description("Occurs when the mouse pointer enters a column header.")]
        public event iGColHdrMouseEnterLeaveEventHandler ColHdrMouseEnter;

        [Category("Column Header Mouse")]
        [Description("Occurs when the mouse pointer leaves a column header.")]
        public event iGColHdrMouseEnterLeaveEventHandler ColHdrMouseLeave;

        [Category("Column Header Mouse")]
        [Description("Occurs when the mouse pointer moves over a column header.")]
        public event iGColHdrMouseMoveEventHandler ColHdrMouseMove;

        [Category("Column Header Action")]
        [Description("Occurs when the divider of a column header is double-clicked. " +
            "The default action is adjusting of the column's width.")]
        public event iGColDividerDoubleClickEventHandler ColDividerDoubleClick;

        [Category("Columns")]
        [Description("Occurs when the user starts column resizing.")]
        public event iGColWidthEventHandler ColWidthStartChange;

        [Category("Columns")]
        [Description("Occurs when the user has finished column resizing.")]
        public event iGColWidthEventHandler ColWidthEndChange;

        [Category("Columns")]
        [Description("Occurs while the user resizes a column.")]
        public event iGColWidthEventHandler ColWidthChanging;

        [Category("Column Header Action")]
        [Description("Occurs when the user starts to drag a column header.")]
        public event iGColHdrStartDragEventHandler ColHdrStartDrag;

        [Category("Column Header Action")]
        [Description("Occurs when column header dragging has been finished. " +
            "The default action is column grouping or moving.")]
        public event iGColHdrEndDragEventHandler ColHdrEndDrag;

        /// <summary>
        /// This event uses the same handler type as ColHdrEndDrag, so one handler method can serve
        /// both the final drop and each intermediate position while dragging.
        /// </summary>
        [Category("Column Header Action")]
        [Description("Occurs while dragging a column header. Use this event to limit legal positions of the column.")]
        public event iGColHdrEndDragEventHandler ColHdrDragging; // to limit legal positions of the column

        [Category("Column Header Action")]
        [Description("Occurs when the user clicks the x-button in a column header.")]
        public event iGColHdrXButtonClickEventHandler ColHdrXButtonClick;

        #endregion

        #region Footer Events

        [Category("Footer Mouse")]
        [Description("Occurs when the mouse pointer moves over a footer cell.")]
        public event iGFooterCellMouseMoveEventHandler FooterCellMouseMove;

        [Category("Footer Mouse")]
        [Description("Occurs when the mouse pointer is over a footer cell and a mouse button is pressed.")]
        public event iGFooterCellMouseDownEventHandler FooterCellMouseDown;

        [Category("Footer Mouse")]
        [Description("Occurs when the mouse pointer is over a footer cell and a mouse button is released.")]
        public event iGFooterCellMouseUpEventHandler FooterCellMouseUp;

        [Category("Footer Mouse")]
        [Description("Occurs when the mouse pointer enters a footer cell.")]
        public event iGFooterCellMouseEnterLeaveEventHandler FooterCellMouseEnter;

        [Category("Footer Mouse")]
        [Description("Occurs when the mouse pointer leaves a footer cell.")]
        public event iGFooterCellMouseEnterLeaveEventHandler FooterCellMouseLeave;

        [Category("Footer Cell Action")]
        [Description("Occurs when a footer cell is clicked.")]
        public event iGFooterCellClickEventHandler FooterCellClick;

        [Category("Footer Cell Action")]
        [Description("Occurs when a footer cell is double-clicked.")]
        public event iGFooterCellDoubleClickEventHandler FooterCellDoubleClick;

        #endregion

        #region Cell Events

        [Category("Cell Mouse")]
        [Description("Occurs when the mouse pointer is over a cell and a mouse button is pressed.")]
        public event iGCellMouseDownEventHandler CellMouseDown;

        [Category("Cell Mouse")]
        [Description("Occurs when the mouse pointer is over a cell and a mouse button is released.")]
        public event iGCellMouseUpEventHandler CellMouseUp;

        [Category("Cell Mouse")]
        [Description("Occurs when the mouse pointer enters a cell.")]
        public event iGCellMouseEnterLeaveEventHandler CellMouseEnter;

        [Category("Cell Mouse")]
        [Description("Occurs when the mouse pointer leaves a cell.")]
        public event iGCellMouseEnterLeaveEventHandler CellMouseLeave;

        [Category("Cell Action")]
        [Description("Occurs when a cell is double-clicked.")]
        public event iGCellDoubleClickEventHandler CellDoubleClick;

        [Category("Cell Action")]
        [Description("Occurs when a cell is clicked.")]
        public event iGCellClickEventHandler CellClick;

        [Category("Cell Mouse")]
        [Description("Occurs when the mouse pointer moves over a cell.")]
        public event iGCellMouseMoveEventHandler CellMouseMove;

        [Category("Cell Action")]
        [Description("Occurs when the ellipsis button in a cell is clicked.")]
        public event iGEllipsisButtonClickEventHandler CellEllipsisButtonClick;

        #endregion

        #region Row Events

        [Category("Row Header Mouse")]
        [Description("Occurs when the mouse pointer is over a row header and a mouse button is pressed.")]
        public event iGRowHdrMouseDownEventHandler RowHdrMouseDown;

        [Category("Row Header Mouse")]
        [Description("Occurs when the mouse pointer is over a row header and a mouse button is released.")]
        public event iGRowHdrMouseUpEventHandler RowHdrMouseUp;

        [Category("Row Header Mouse")]
        [Description("Occurs when the mouse pointer enters a row header.")]
        public event iGRowHdrMouseEnterLeaveEventHandler RowHdrMouseEnter;

        [Category("Row Header Mouse")]
        [Description("Occurs when the mouse pointer leaves a row header.")]
        public event iGRowHdrMouseEnterLeaveEventHandler RowHdrMouseLeave;

        [Category("Row Header Action")]
        [Description("Occurs when a row header is double-clicked.")]
        public event iGRowHdrDoubleClickEventHandler RowHdrDoubleClick;

        [Category("Row Header Action")]
        [Description("Occurs when a row header is clicked.")]
        public event iGRowHdrClickEventHandler RowHdrClick;

        [Category("Row Header Mouse")]
        [Description("Occurs when the mouse pointer moves over a row header.")]
        public event iGRowHdrMouseMoveEventHandler RowHdrMouseMove;

        [Category("Rows")]
        [Description("Occurs when the mouse pointer is near a row edge. This event allows you to prohibit resizing " +
            "separate rows as well as set their minimal and maximal heights.")]
        public event iGRequestRowResizeEventHandler RequestRowResize;

        [Category("Rows")]
        [Description("Occurs when the user starts resizing a row.")]
        public event iGRowHeightEventHandler RowHeightStartChange;

        [Category("Rows")]
        [Description("Occurs when the user has finished resizing a row.")]
        public event iGRowHeightEventHandler RowHeightEndChange;

        [Category("Rows")]
        [Description("Occurs while the user resizes a row.")]
        public event iGRowHeightEventHandler RowHeightChanging;

        [Category("Row Header Action")]
        [Description("Occurs when the divider of a row is double-clicked. The default action is adjusting the row's width.")]
        public event iGRowDividerDoubleClickEventHandler RowDividerDoubleClick;

        #endregion

        #endregion

        #region Glyph Drawing

        /// <summary>
        /// The glyph depends only on whether rowIndex is the current cell's row. That row gets
        /// Editing while IsEditing is true and CurRow otherwise, and every other row gets None. An
        /// index that doesn't match the current row returns None, whatever its value.
        /// </summary>
        internal iGRowHdrGlyph GetRowHdrGlyph(int rowIndex)
        {
            // |rowIndex| is assumed to be valid:
            if (fCurCell.RowIndex == rowIndex)
            {
                // Editing is tested first so that it overrides CurRow; the current row's glyph
                // switches while a cell is in edit mode and switches back once editing ends.
                if (IsEditing)
                {
                    return iGRowHdrGlyph.Editing;
                }
                return iGRowHdrGlyph.CurRow;
            }
            return iGRowHdrGlyph.None;
        }

        /// <summary>
        /// Forwards to the row header object and adds the mirroring flag. Only RightToLeft.Yes
        /// counts as mirrored, so both No and Inherit draw the glyph left-to-right.
        /// </summary>
        public void DrawRowHdrGlyph(Graphics g, iGRowHdrGlyph glyph, int glyphAreaX,
            int glyphAreaY, int glyphAreaWidth, int glyphAreaHeight)
        {

            fRowHeader.DrawRowHdrGlyph(g, glyph, glyphAreaX, glyphAreaY,
                glyphAreaWidth, glyphAreaHeight, this.RightToLeft == RightToLeft.Yes);

        }

        /// <summary>
        /// Starts from the combined cells-and-row-header rectangle and narrows it to the row
        /// header's effective width. Example: combined X=2, Width=300, header width 40 gives X=2,
        /// Width=40 in left-to-right, and X=302-40=262, Width=40 in right-to-left. When the header
        /// is hidden the result is Rectangle.Empty, so callers must handle an empty rectangle.
        /// </summary>
        internal Rectangle GetRowHeaderAreaBounds()
        {
            // The return value is in the grid's coordinates.
            if (!fRowHeader.Visible)
            {
                return Rectangle.Empty;
            }
            Rectangle cellsAreaBounds = GetCellsAndRowHeaderAreaBounds(true);
            // X must be moved before Width is overwritten, because Right is X plus the original
            // combined width. Reversing the two steps would put the header at the left edge
            // instead of the right.
            if (this.RightToLeft == RightToLeft.Yes)
            {
                // cellsAreaBounds.Left position above corresponds to the RightToLeft not being set.
                // Thus now shift the cellsAreaBounds.Left position to be right to left
                cellsAreaBounds.X = cellsAreaBounds.Right - fRowHeader.EffectiveWidth(); // position from Right -> Left
            }
            cellsAreaBounds.Width = fRowHeader.EffectiveWidth();
            return cellsAreaBounds;
        }

        /// <summary>
        /// Uses the control's current RightToLeft setting; only the Yes value mirrors the result.
        /// </summary>
        internal int GetRowHeaderAreaLeft()
        {
            return GetRowHeaderAreaLeft(this.RightToLeft == RightToLeft.Yes);
        }

        /// <summary>
        /// Mirrors the left-to-right offset as Width - left - header width. Example: control Width
        /// 500, border 2, header 40 gives left 2 in left-to-right and 500-2-40=458 in
        /// right-to-left, which leaves the same 2-pixel border gap at the right edge. Unlike
        /// GetRowHeaderAreaBounds, this does not check whether the header is visible.
        /// </summary>
        private int GetRowHeaderAreaLeft(bool rightToLeft)
        {
            int left = GetRowHeaderAreaLeft_NoRighToLeft();

            if (rightToLeft)
            {
                // left position above corresponds to the RightToLeft not being set.
                // Thus now shift the left position to be right to left
                left = Width - left - fRowHeader.EffectiveWidth(); // position from Right -> Left
            }
            return left;
        }

        /// <summary>
        /// In left-to-right layout the row header starts right after the border, so its left edge
        /// is just the effective border width.
        /// </summary>
        private int GetRowHeaderAreaLeft_NoRighToLeft()
        {
            return GetEffectiveBorderWidth();
        }


        #endregion

        #region Serialization

        /// <summary>
        /// The Windows Forms designer finds the ShouldSerializeRowHeader and ResetRowHeader pair by
        /// name. Both treat RowHeader as a whole complex property, so the designer writes it only
        /// when a helper reports a modification and can reset it in one step.
        /// </summary>
        private bool ShouldSerializeRowHeader()
        {
            return iGInternalInfrastructure.IsComplexPropertyModified(this.RowHeader);
        }

        private void ResetRowHeader()
        {
            iGInternalInfrastructure.ResetComplexProperty(this.RowHeader);
        }



        #endregion

        #region Row Header

        #region Events

        [Category("Row Header Appearance")]
        [Description("Occurs when the grid determines the background color of a row header while drawing." +
            " Allows you to adjust the background color dynamically.")]
        public event iGRowHdrDynamicColorEventHandler RowHdrDynamicBackColor;

        [Category("Row Header Appearance")]
        [Description("Occurs when the background of a row header is redrawn.")]
        public event iGCustomDrawRowHdrBackgroundEventHandler CustomDrawRowHdrBackground;

        [Category("Row Header Appearance")]
        [Description("Occurs when the background of a row header is redrawn.")]
        public event iGCustomDrawRowHdrForegroundEventHandler CustomDrawRowHdrForeground;

        [Category("Row Header Appearance")]
        [Description("Occurs when the grid requires the width necessary to display all the contents of a" +
            " custom draw row header entirely (occurs while row header width adjusting).")]
        public event iGCustomDrawRowHdrGetWidthEventHandler CustomDrawRowHdrGetWidth;

        [Category("Row Header Appearance")]
        [Description("Occurs when the grid requires the height necessary to display all the contents of a" +
            " custom draw row header entirely (occurs while row height adjusting).")]
        public event iGCustomDrawRowHdrGetHeightEventHandler CustomDrawRowHdrGetHeight;

        /// <summary>
        /// The same args instance goes to every subscribed handler in turn, so a later handler sees
        /// an earlier handler's color. The value returned is the Color left in the args after all
        /// of them have run.
        /// </summary>
        internal Color DoRowHdrDynamicBackColor(int rowIndex, iGControlState state, bool selected, Color color)
        {
            iGRowHdrDynamicColorEventArgs args = new iGRowHdrDynamicColorEventArgs(rowIndex, state, selected, color);
            OnRowHdrDynamicBackColor(args);
            return args.Color;
        }

        /// <summary>
        /// The boolean result is the args' DoDefault as the last handler left it; with no
        /// subscribers it is whatever the args were constructed with.
        /// </summary>
        internal bool DoCustomDrawRowHdrBackground(int rowIndex, Graphics g, Rectangle bounds,
            iGControlState state, bool selected)
        {
            iGCustomDrawRowHdrBackgroundEventArgs args = new iGCustomDrawRowHdrBackgroundEventArgs(rowIndex, g, bounds, state, selected);
            OnCustomDrawRowHdrBackground(args);
            return args.DoDefault;
        }

        internal bool DoCustomDrawRowHdrForeground(int rowIndex, Graphics g, Rectangle glyphAreaBounds,
            Rectangle customAreaBounds, iGControlState state, bool selected)
        {
            iGCustomDrawRowHdrForegroundEventArgs args = new iGCustomDrawRowHdrForegroundEventArgs(rowIndex, g,
                glyphAreaBounds, customAreaBounds, state, selected);
            OnCustomDrawRowHdrForeground(args);
            return args.DoDefault;
        }

        /// <summary>
        /// glyphAreaWidth goes in as the args' starting value and is overwritten with the args'
        /// value afterwards. customAreaWidth and includeIndents come only from the args, so all
        /// three outputs reflect the handlers' combined edits.
        /// </summary>
        internal void DoCustomDrawRowHdrGetWidth(int rowIndex, Graphics g, ref int glyphAreaWidth,
            out int customAreaWidth, out bool includeIndents)
        {
            iGCustomDrawRowHdrGetWidthEventArgs args = new iGCustomDrawRowHdrGetWidthEventArgs(rowIndex, g, glyphAreaWidth);
            OnCustomDrawRowHdrGetWidth(args);
            glyphAreaWidth = args.GlyphAreaWidth;
            customAreaWidth = args.CustomAreaWidth;
            includeIndents = args.IncludeIndents;
        }

        /// <summary>
        /// This is the height counterpart of DoCustomDrawRowHdrGetWidth: glyphAreaHeight is passed
        /// in and written back, while customAreaHeight and includeIndents are taken from the args
        /// alone.
        /// </summary>
        internal void DoCustomDrawRowHdrGetHeight(int rowIndex, Graphics g, ref int glyphAreaHeight,
            out int customAreaHeight, out bool includeIndents)
        {
            iGCustomDrawRowHdrGetHeightEventArgs args = new iGCustomDrawRowHdrGetHeightEventArgs(rowIndex, g, glyphAreaHeight);
            OnCustomDrawRowHdrGetHeight(args);
            glyphAreaHeight = args.GlyphAreaHeight;
            customAreaHeight = args.CustomAreaHeight;
            includeIndents = args.IncludeIndents;
        }

        /// <summary>
        /// The null check keeps the call from throwing when nothing is subscribed. A derived class
        /// can override this method; if the override skips the base call, the event is not raised
        /// and the Do* caller gets the args unchanged.
        /// </summary>
        protected virtual void OnRowHdrDynamicBackColor(iGRowHdrDynamicColorEventArgs e)
        {
            if (RowHdrDynamicBackColor != null)
            {
                RowHdrDynamicBackColor(this, e);
            }
        }

        protected virtual void OnCustomDrawRowHdrBackground(iGCustomDrawRowHdrBackgroundEventArgs e)
        {
            if (CustomDrawRowHdrBackground != null)
            {
                CustomDrawRowHdrBackground(this, e);
            }
        }

        protected virtual void OnCustomDrawRowHdrForeground(iGCustomDrawRowHdrForegroundEventArgs e)
        {
            if (CustomDrawRowHdrForeground != null)
            {
                CustomDrawRowHdrForeground(this, e);
            }
        }

        protected virtual void OnCustomDrawRowHdrGetWidth(iGCustomDrawRowHdrGetWidthEventArgs e)
        {
            if (CustomDrawRowHdrGetWidth != null)
            {
                CustomDrawRowHdrGetWidth(this, e);
            }
        }

        protected virtual void OnCustomDrawRowHdrGetHeight(iGCustomDrawRowHdrGetHeightEventArgs e)
        {
            if (CustomDrawRowHdrGetHeight != null)
            {
                CustomDrawRowHdrGetHeight(this, e);
            }
        }

        #endregion

        #region iGRowResizeMode

        /// <summary>
        /// The setter stores the value as given, with no validation and no repaint, so a new mode
        /// only takes effect the next time the grid reads it.
        /// </summary>
        [DefaultValue(iGRowResizeMode.RowHdr)]
        [Description("Determines the areas of the grid " +
            "where rows can be resized with the mouse.")]
        [Category("Behavior")]
        public iGRowResizeMode RowResizeMode
        {
            get { return fRowResizeMode; }
            set
            {
                fRowResizeMode = value;
            }
        }

        #endregion

        #region RowResizeAreaExtentToDivider

        [Category("Behavior")]
        [Description("The area around row dividers in which the user can resize rows with the mouse.")]
        [DefaultValue(4)]
        public int RowResizeAreaExtentToDivider
        {
            get { return fRowResizeAreaExtentToDivider; }
            set
            {
                // Zero is accepted and only negative values throw; the stored field is left
                // untouched when the setter throws.
                if (value < 0)
                {
                    throw new ArgumentOutOfRangeException();
                }
                fRowResizeAreaExtentToDivider = value;
            }
        }

        #endregion

        #region RowResizeAreaProtectedSpace

        [Category("Behavior")]
        [Description("The area inside every row in which the user can never resize " +
            "rows with the mouse (left for clicks and drag operations).")]
        [DefaultValue(8)]
        public int RowResizeAreaProtectedSpace
        {
            get { return fRowResizeAreaProtectedSpace; }
            set
            {
                // Same rule as RowResizeAreaExtentToDivider: zero is allowed, a negative value
                // throws before the field changes.
                if (value < 0)
                {
                    throw new ArgumentOutOfRangeException();
                }
                fRowResizeAreaProtectedSpace = value;
            }
        }

        #endregion

        #region ImmediateRowResizing

        [Category("Behavior")]
        [Description("Determines whether a row should be resized immediately as the user is dragging the edge of the row's header.")]
        [DefaultValue(true)]
        public bool ImmediateRowResizing
        {
            get { return fImmediateRowResizing; }
            // Plain storage with no side effects; the flag is only read when a row resize is in
            // progress.
            set { fImmediateRowResizing = value; }
        }

        #endregion

        #region SingleClickEditOnDropDownClose

        [Category("Behavior")]
        [Description("Specifies whether iGrid will activate editing in the clicked cell" +
            " if the user clicks outside of a drop-down control when single click edit mode is enabled.")]
        [DefaultValue(false)]
        public bool SingleClickEditOnDropDownClose
        {
            get { return fSingleClickEditOnDropDownClose; }
            // Plain storage; changing it neither validates nor refreshes anything.
            set { fSingleClickEditOnDropDownClose = value; }
        }

        #endregion

        #region RowHeader

        /// <summary>
        /// The property is read-only, so the row header object is never replaced.
        /// DesignerSerializationVisibility.Content makes the designer write the object's own
        /// properties rather than assign a new instance. The type converter is named by string and
        /// resolved at design time.
        /// </summary>
        [Category("iGrid Areas")]
        [Description("Exposes the set of properties which allow you to set up the row header.")]
        [TypeConverter("EvteRio.Windows.iGridLib.Design.iGExpandableTypeConverter, EvteRio.Windows.iGridLib.Design.14.0.0.net10, Version=14.0.0.0")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public iGRowHeader RowHeader
        {
            get { return fRowHeader; }
        }

        #endregion

        #endregion

        #region Scrolling

        #region Main Stuff

        /// <summary>
        /// The settings object is created first and each bar is stored in its field before
        /// HideVScrollBar or HideHScrollBar runs, because those methods use the fields. Hiding
        /// comes before the grid attaches its handlers, so the initial reset of value and maximum
        /// does not reach them. The visibility policy fields read while hiding must already be set
        /// before this method is called. Adding the bars to Controls last makes them child controls
        /// of the grid.
        /// </summary>
        private void InitializeScrollBars()
        {
            fScrollBarSettings = new iGScrollBarSettings(this);
            //
            iGVScrollBar vScrollBar = fVScrollBar = new iGVScrollBar(this, false, false, true);
            HideVScrollBar();
            // The vertical small step is a fixed 16, while the horizontal bar takes its step from
            // a named constant.
            vScrollBar.SmallChange = 16;
            AttachVScrollBarEventHandlers();
            Controls.Add(vScrollBar);
            //
            iGHScrollBar hScrollBar = fHScrollBar = new iGHScrollBar(this, false, false, true);
            HideHScrollBar();
            hScrollBar.SmallChange = cDefaultHScrollSmallChange;
            AttachHScrollBarEventHandlers();
            Controls.Add(hScrollBar);
        }

        /// <summary>
        /// Every subscription here has a matching removal in DetachVScrollBarEventHandlers, so keep
        /// the two lists in sync when adding a handler. Calling this twice without a detach
        /// subscribes each handler twice, and it then runs twice per event. The AutoScroll mouse
        /// handlers are shared with the horizontal bar, so they receive either bar as sender.
        /// </summary>
        private void AttachVScrollBarEventHandlers()
        {
            fVScrollBar.ValueChanging += fVScrollBar_ValueChanging;
            fVScrollBar.ValueChanged += fVScrollBar_ValueChanged;
            fVScrollBar.Invalidated += fVScrollBar_Invalidated;

            fVScrollBar.MouseDown += AutoScroll_OnScrollBarMouseDown;
            fVScrollBar.MouseMove += AutoScroll_OnScrollBarMouseMove;

            fVScrollBar.Scroll += fVScrollBar_Scroll;

            // The following event handlers are for internal stuff
            fVScrollBar.ThicknessChanged += fVScrollBar_ThicknessChanged;

            fVScrollBar.CustomButtonClick += VScrollBar_CustomButtonClick;
            fVScrollBar.CustomButtonDrawBackground += VScrollBar_CustomButtonDrawBackground;
            fVScrollBar.CustomButtonDrawForeground += VScrollBar_CustomButtonDrawForeground;
            fVScrollBar.CustomButtonMouseDown += VScrollBar_CustomButtonMouseDown;
            fVScrollBar.CustomButtonMouseUp += VScrollBar_CustomButtonMouseUp;
            fVScrollBar.CustomButtonMouseEnter += VScrollBar_CustomButtonMouseEnter;
            fVScrollBar.CustomButtonMouseLeave += VScrollBar_CustomButtonMouseLeave;
            fVScrollBar.CustomButtonMouseMove += VScrollBar_CustomButtonMouseMove;
        }

        /// <summary>
        /// This is the horizontal mirror of AttachVScrollBarEventHandlers, with its own value,
        /// scroll, thickness and custom-button handlers. It shares the two AutoScroll mouse
        /// handlers with the vertical bar.
        /// </summary>
        private void AttachHScrollBarEventHandlers()
        {
            fHScrollBar.ValueChanging += fHScrollBar_ValueChanging;
            fHScrollBar.ValueChanged += fHScrollBar_ValueChanged;
            fHScrollBar.Invalidated += fHScrollBar_Invalidated;

            fHScrollBar.MouseDown += AutoScroll_OnScrollBarMouseDown;
            fHScrollBar.MouseMove += AutoScroll_OnScrollBarMouseMove;

            fHScrollBar.Scroll += fHScrollBar_Scroll;

            // The following event handlers are for internal stuff
            fHScrollBar.ThicknessChanged += fHScrollBar_ThicknessChanged;

            fHScrollBar.CustomButtonClick += HScrollBar_CustomButtonClick;
            fHScrollBar.CustomButtonDrawBackground += HScrollBar_CustomButtonDrawBackground;
            fHScrollBar.CustomButtonDrawForeground += HScrollBar_CustomButtonDrawForeground;
            fHScrollBar.CustomButtonMouseDown += HScrollBar_CustomButtonMouseDown;
            fHScrollBar.CustomButtonMouseUp += HScrollBar_CustomButtonMouseUp;
            fHScrollBar.CustomButtonMouseEnter += HScrollBar_CustomButtonMouseEnter;
            fHScrollBar.CustomButtonMouseLeave += HScrollBar_CustomButtonMouseLeave;
            fHScrollBar.CustomButtonMouseMove += HScrollBar_CustomButtonMouseMove;
        }

        /// <summary>
        /// Removes exactly the set added by AttachVScrollBarEventHandlers. Removing a handler that
        /// was never added is a no-op for C# events, so calling this before an attach does not
        /// throw.
        /// </summary>
        private void DetachVScrollBarEventHandlers()
        {
            fVScrollBar.ValueChanging -= fVScrollBar_ValueChanging;
            fVScrollBar.ValueChanged -= fVScrollBar_ValueChanged;
            fVScrollBar.Invalidated -= fVScrollBar_Invalidated;

            fVScrollBar.MouseDown -= AutoScroll_OnScrollBarMouseDown;
            fVScrollBar.MouseMove -= AutoScroll_OnScrollBarMouseMove;

            fVScrollBar.Scroll -= fVScrollBar_Scroll;

            fVScrollBar.ThicknessChanged -= fVScrollBar_ThicknessChanged;

            fVScrollBar.CustomButtonClick -= VScrollBar_CustomButtonClick;
            fVScrollBar.CustomButtonDrawBackground -= VScrollBar_CustomButtonDrawBackground;
            fVScrollBar.CustomButtonDrawForeground -= VScrollBar_CustomButtonDrawForeground;
            fVScrollBar.CustomButtonMouseDown -= VScrollBar_CustomButtonMouseDown;
            fVScrollBar.CustomButtonMouseUp -= VScrollBar_CustomButtonMouseUp;
            fVScrollBar.CustomButtonMouseEnter -= VScrollBar_CustomButtonMouseEnter;
            fVScrollBar.CustomButtonMouseLeave -= VScrollBar_CustomButtonMouseLeave;
            fVScrollBar.CustomButtonMouseMove -= VScrollBar_CustomButtonMouseMove;
        }

        /// <summary>
        /// This is the horizontal mirror of DetachVScrollBarEventHandlers and must list the same
        /// handlers as AttachHScrollBarEventHandlers.
        /// </summary>
        private void DetachHScrollBarEventHandlers()
        {
            fHScrollBar.ValueChanging -= fHScrollBar_ValueChanging;
            fHScrollBar.ValueChanged -= fHScrollBar_ValueChanged;
            fHScrollBar.Invalidated -= fHScrollBar_Invalidated;

            fHScrollBar.MouseDown -= AutoScroll_OnScrollBarMouseDown;
            fHScrollBar.MouseMove -= AutoScroll_OnScrollBarMouseMove;

            fHScrollBar.Scroll -= fHScrollBar_Scroll;

            fHScrollBar.ThicknessChanged -= fHScrollBar_ThicknessChanged;

            fHScrollBar.CustomButtonClick -= HScrollBar_CustomButtonClick;
            fHScrollBar.CustomButtonDrawBackground -= HScrollBar_CustomButtonDrawBackground;
            fHScrollBar.CustomButtonDrawForeground -= HScrollBar_CustomButtonDrawForeground;
            fHScrollBar.CustomButtonMouseDown -= HScrollBar_CustomButtonMouseDown;
            fHScrollBar.CustomButtonMouseUp -= HScrollBar_CustomButtonMouseUp;
            fHScrollBar.CustomButtonMouseEnter -= HScrollBar_CustomButtonMouseEnter;
            fHScrollBar.CustomButtonMouseLeave -= HScrollBar_CustomButtonMouseLeave;
            fHScrollBar.CustomButtonMouseMove -= HScrollBar_CustomButtonMouseMove;
        }

        #endregion

        #region Scrollbar Visibility

        /// <summary>
        /// The comparison uses the cached flag, not fHScrollBar.Visible, because a child control
        /// reports Visible as false while its parent is hidden. The bar and the flag are both
        /// updated before the change event is raised, so handlers see a consistent state. A
        /// repeated call with the same value raises nothing.
        /// </summary>
        private void SetHScrollBarVisible(bool value)
        {
            if (fHScrollBarVisible != value)
            {
                fHScrollBar.Visible = value;
                fHScrollBarVisible = value;
                OnHScrollBarVisibleChanged(EventArgs.Empty);
            }
        }

        /// <summary>
        /// Same pattern as SetHScrollBarVisible: the cached flag decides whether anything changes,
        /// and the event is raised only on a real transition.
        /// </summary>
        private void SetVScrollBarVisible(bool value)
        {
            if (fVScrollBarVisible != value)
            {
                fVScrollBar.Visible = value;
                fVScrollBarVisible = value;
                OnVScrollBarVisibleChanged(EventArgs.Empty);
            }
        }

        /// <summary>
        /// The value is reset to 0 with native window scrolling suppressed. Under the Always policy
        /// the bar stays visible with an empty range, so hiding means the cells cannot scroll, not
        /// necessarily that the bar disappears. Clearing fAreCellsSrollableHorz makes both
        /// IsScrollableHorz and CanScrollHorz return false.
        /// </summary>
        private void HideHScrollBar()
        {
            SetHScrollBarValue(0, true);
            fHScrollBar.Maximum = 0; // actually, this is redundant, but...
            SetHScrollBarVisible(fHScrollBarVisibility == iGScrollBarVisibility.Always);
            fAreCellsSrollableHorz = false;
        }

        /// <summary>
        /// Unlike the horizontal version, this clears the viewport's first-row state before
        /// resetting the bar, so the first-row state and the bar are reset together. Clearing
        /// fAreCellsSrollableVert disables vertical scrolling in the same way.
        /// </summary>
        private void HideVScrollBar()
        {
            NullViewportFirstRowVars();
            NullVScrollBar();
            fVScrollBar.Maximum = 0; // actually, this is redundant, but...
            SetVScrollBarVisible(fVScrollBarVisibility == iGScrollBarVisibility.Always);
            fAreCellsSrollableVert = false;
        }

        #endregion

        /// <summary>
        /// The flag is stored before Value is assigned so that it is already in place for anything
        /// the assignment triggers. The flag is not reset here and keeps its value after the call
        /// returns.
        /// </summary>
        private void SetHScrollBarValue(int value, bool prohibitNativeScrollWindow)
        {
            fProhibitNativeScrollWindow = prohibitNativeScrollWindow;
            this.fHScrollBar.Value = value;
        }

        /// <summary>
        /// Same order as SetHScrollBarValue: the flag first, then the vertical bar's Value.
        /// </summary>
        private void SetVScrollBarValue(int value, bool prohibitNativeScrollWindow)
        {
            fProhibitNativeScrollWindow = prohibitNativeScrollWindow;
            fVScrollBar.Value = value;
        }

        /// <summary>
        /// True when the cells overflow vertically, whether or not the bar is enabled;
        /// CanScrollVert adds the Enabled check.
        /// </summary>
        private bool IsScrollableVert()
        {
            return fAreCellsSrollableVert;
        }

        private bool IsScrollableHorz()
        {
            return fAreCellsSrollableHorz;
        }

        /// <summary>
        /// Scrolling needs both overflowing content and an enabled bar, so a disabled bar blocks
        /// scrolling even when the rows don't fit.
        /// </summary>
        private bool CanScrollVert()
        {
            return fAreCellsSrollableVert && fVScrollBar.Enabled;
        }

        private bool CanScrollHorz()
        {
            return fAreCellsSrollableHorz && fHScrollBar.Enabled;
        }

        /// <summary>
        /// While redraw is off or the control is hidden, the answer is computed from the current
        /// layout and border width instead of read from the bars, since a hidden control's children
        /// report Visible as false. The viewportRight and viewportWidth values adjusted by the
        /// overload are discarded here. Otherwise the bars' own Visible values are returned.
        /// </summary>
        internal void GetScrollBarsVisible(out bool hScrollVisible, out bool vScrollVisible)
        {
            if (!fRedraw || !this.Visible)
            {
                int columnsWidth, viewportLeft, viewportRight, viewportWidth;
                GetScrollableCellsAndClientAreaSize(GetEffectiveBorderWidth(),
                    out columnsWidth, out viewportLeft, out viewportRight, out viewportWidth);
                GetScrollBarsVisible(out hScrollVisible, out vScrollVisible, ref viewportRight, ref viewportWidth,
                    columnsWidth, viewportLeft);
            }
            else
            {
                hScrollVisible = fHScrollBar.Visible;
                vScrollVisible = fVScrollBar.Visible;
            }
        }

        #endregion
    }

    #endregion
}
