using System;
using System.ComponentModel;
using System.Drawing;

namespace EvteRio.Windows.iGridLib
{
    /// <summary>
    /// Public properties and events of the grid: editing options, level indents and elementary
    /// control sizes, custom painting, and the events of dynamic formatting, custom drawing and
    /// editing.
    /// </summary>
    public partial class iGrid
    {
        #region Behavior

        /// <summary>
        /// Gets or sets whether the cells cannot be edited. A cell, row or column style can
        /// override it.
        /// </summary>
        [Category("Behavior")]
        [DefaultValue(false)]
        [Description(iGPropGridDescriptions.cReadOnly)]
        public bool ReadOnly
        {
            get { return fReadOnly; }
            set
            {
                if (fReadOnly == value)
                    return;
                fReadOnly = value;
                // Cell controls (check boxes, combo buttons) are drawn differently in read-only
                // cells.
                if (fRedraw)
                    Invalidate();
            }
        }

        /// <summary>
        /// Gets or sets whether a single click starts editing any cell, not only the current one.
        /// A cell, row or column style can override it.
        /// </summary>
        [Category("Behavior")]
        [DefaultValue(false)]
        [Description(iGPropGridDescriptions.cSingleClickEdit)]
        public bool SingleClickEdit
        {
            get { return fSingleClickEdit; }
            set { fSingleClickEdit = value; }
        }

        /// <summary>
        /// Gets or sets whether no standard error message is shown when the text entered in a
        /// text box cell cannot be converted to the cell's value type.
        /// </summary>
        [Category("Behavior")]
        [DefaultValue(false)]
        [Description(iGPropGridDescriptions.cSilentValidation)]
        public bool SilentValidation
        {
            get { return fSilentValidation; }
            set { fSilentValidation = value; }
        }

        #endregion

        #region Appearance

        /// <summary>
        /// Gets or sets whether the grid is drawn as if it had the input focus (selection colors,
        /// focus rectangle), even when it has not.
        /// </summary>
        [Category("Appearance")]
        [DefaultValue(false)]
        [Description("Determines whether the grid is drawn as focused even if it does not have the input focus.")]
        public bool DrawAsFocused
        {
            get { return fDrawAsFocused; }
            set
            {
                if (fDrawAsFocused == value)
                    return;
                fDrawAsFocused = value;
                if (fRedraw)
                    Invalidate();
            }
        }

        /// <summary>
        /// Gets or sets whether the level area of a row is filled with the row's background color
        /// and, when the row is selected, with the selection color.
        /// </summary>
        [Category("Appearance")]
        [DefaultValue(true)]
        [Description(iGPropGridDescriptions.cColorizeRowLevelIndent)]
        public bool ColorizeRowLevelIndent
        {
            get { return fColorizeRowLevelIndent; }
            set
            {
                if (fColorizeRowLevelIndent == value)
                    return;
                fColorizeRowLevelIndent = value;
                if (fRedraw)
                    Invalidate();
            }
        }

        /// <summary>
        /// Gets or sets whether the background of the grid is drawn by the CustomDrawBackground
        /// event.
        /// </summary>
        [Category("Appearance")]
        [DefaultValue(false)]
        [Description(iGPropGridDescriptions.cDrawCustomBackground)]
        public bool DrawCustomBackground
        {
            get { return fDrawCustomBackground; }
            set
            {
                if (fDrawCustomBackground == value)
                    return;
                fDrawCustomBackground = value;
                if (fRedraw)
                    Invalidate();
            }
        }

        /// <summary>
        /// Gets or sets the object that draws the grid controls (check boxes, buttons, tree
        /// buttons, headers, scroll bar parts) it supports instead of the grid. Null for none.
        /// </summary>
        [Browsable(false)]
        [DefaultValue(null)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Description(iGPropGridDescriptions.cCustomControlPaint)]
        public IiGControlPaint CustomControlPaint
        {
            get { return fCustomControlPaint; }
            set
            {
                if (fCustomControlPaint == value)
                    return;
                fCustomControlPaint = value;
                // The scroll bars draw with it too.
                fVScrollBar.fCustomControlPaint = value;
                fHScrollBar.fCustomControlPaint = value;
                // The painter may size tree buttons differently, which the level indent follows.
                UpdateLevelIndentVars();
                InvalidateGridAndAdjustScrollBarsIfRedraw();
                if (fRedraw)
                {
                    fVScrollBar.Invalidate();
                    fHScrollBar.Invalidate();
                }
            }
        }

        #endregion

        #region Level indent, tree buttons and elementary controls

        /// <summary>
        /// Gets the width of one level indent: LevelIndentOverride when set, otherwise
        /// LevelIndentAutoValue.
        /// </summary>
        [Browsable(false)]
        public int LevelIndent
        {
            get { return fLevelIndent; }
        }

        /// <summary>
        /// Gets or sets a custom width of one level indent. Null makes the grid calculate it.
        /// </summary>
        [Category("Appearance")]
        [DefaultValue(null)]
        [Description(iGPropGridDescriptions.cLevelIndentOverride)]
        public int? LevelIndentOverride
        {
            get { return fLevelIndentOverride; }
            set
            {
                if (value.HasValue && value.Value < 0)
                    throw new ArgumentOutOfRangeException("value", "Value cannot be negative");
                if (fLevelIndentOverride == value)
                    return;
                fLevelIndentOverride = value;
                UpdateLevelIndentVars();
                InvalidateGridAndAdjustScrollBarsIfRedraw();
            }
        }

        /// <summary>
        /// The level indent the grid calculates: room for a tree button with its indents, and at
        /// least 16 pixels at 96 DPI.
        /// </summary>
        internal int LevelIndentAutoValue
        {
            get { return Math.Max(iGDpiManager.DpiScaleX(16), GetTreeButtonAreaWidth()); }
        }

        /// <summary>
        /// Gets or sets the indent around tree buttons, in pixels.
        /// </summary>
        [Category("Appearance")]
        [DefaultValue(3)]
        [Description(iGPropGridDescriptions.cTreeButtonIndent)]
        public int TreeButtonIndent
        {
            get { return fTreeButtonIndent; }
            set
            {
                if (value < 0)
                    throw new ArgumentOutOfRangeException("value", "Value cannot be negative");
                if (fTreeButtonIndent == value)
                    return;
                fTreeButtonIndent = value;
                UpdateLevelIndentVars();
                InvalidateGridAndAdjustScrollBarsIfRedraw();
            }
        }

        /// <summary>
        /// Gets the base size of the elementary controls of cells and column headers (check
        /// boxes, buttons, tree buttons): ElemControlBaseSizeOverride when set, otherwise
        /// ElemControlBaseSizeAutoValue.
        /// </summary>
        [Browsable(false)]
        public int ElemControlBaseSize
        {
            get
            {
                if (fElemControlBaseSizeOverride.HasValue)
                    return fElemControlBaseSizeOverride.Value;
                return ElemControlBaseSizeAutoValue;
            }
        }

        /// <summary>
        /// Gets the base size of the elementary controls the grid calculates from the system
        /// metrics.
        /// </summary>
        [Browsable(false)]
        public int ElemControlBaseSizeAutoValue
        {
            get { return GetElemControlBaseSizeAuto(); }
        }

        /// <summary>
        /// Gets or sets a custom base size of the elementary controls. Null makes the grid
        /// calculate it.
        /// </summary>
        [Category("Appearance")]
        [DefaultValue(null)]
        [Description(iGPropGridDescriptions.cElemControlBaseSizeOverride)]
        public int? ElemControlBaseSizeOverride
        {
            get { return fElemControlBaseSizeOverride; }
            set
            {
                if (value.HasValue && value.Value <= 0)
                    throw new ArgumentOutOfRangeException("value", "Value must be positive");
                if (fElemControlBaseSizeOverride == value)
                    return;
                fElemControlBaseSizeOverride = value;
                // Tree buttons are sized from the base size, and the level indent from them.
                UpdateLevelIndentVars();
                InvalidateGridAndAdjustScrollBarsIfRedraw();
            }
        }

        #endregion

        #region Custom drawing events

        /// <summary>
        /// Occurs when the background of a custom draw cell is drawn.
        /// </summary>
        [Category("Custom Draw")]
        [Description(iGPropGridDescriptions.cCustomDrawCellBackground)]
        public event iGCustomDrawCellEventHandler CustomDrawCellBackground;

        /// <summary>
        /// Occurs when the foreground of a custom draw cell is drawn.
        /// </summary>
        [Category("Custom Draw")]
        [Description(iGPropGridDescriptions.cCustomDrawCellForeground)]
        public event iGCustomDrawCellEventHandler CustomDrawCellForeground;

        /// <summary>
        /// Occurs when the background of a cell ellipsis button is drawn.
        /// </summary>
        [Category("Custom Draw")]
        [Description(iGPropGridDescriptions.cCustomDrawCellEllipsisButtonBackground)]
        public event iGCustomDrawEllipsisButtonEventHandler CustomDrawCellEllipsisButtonBackground;

        /// <summary>
        /// Occurs when the foreground of a cell ellipsis button is drawn.
        /// </summary>
        [Category("Custom Draw")]
        [Description(iGPropGridDescriptions.cCustomDrawCellEllipsisButtonForeground)]
        public event iGCustomDrawEllipsisButtonEventHandler CustomDrawCellEllipsisButtonForeground;

        /// <summary>
        /// Occurs when the background of the grid is drawn (see DrawCustomBackground).
        /// </summary>
        [Category("Custom Draw")]
        [Description(iGPropGridDescriptions.cCustomDrawBackground)]
        public event iGCustomDrawControlEventHandler CustomDrawBackground;

        /// <summary>
        /// Occurs when the grid draws the level indent parts of a row, so that a handler can draw
        /// them itself.
        /// </summary>
        [Category("Custom Draw")]
        [Description(iGPropGridDescriptions.cCustomDrawLevelIndentPart)]
        public event iGCustomDrawLevelIndentPartEventHandler CustomDrawLevelIndentPart;

        /// <summary>
        /// Occurs when the grid has finished drawing, so that a handler can draw over it.
        /// </summary>
        [Category("Custom Draw")]
        [Description(iGPropGridDescriptions.cPostPaint)]
        public event iGCustomDrawControlEventHandler PostPaint;

        /// <summary>
        /// Whether PostPaint is raised: while a handler is attached. Without one the grid may
        /// scroll its contents natively.
        /// </summary>
        internal bool fPostPaintEnabled
        {
            get { return PostPaint != null; }
        }

        #endregion

        #region Dynamic formatting events

        /// <summary>
        /// Occurs when the grid gets the colors and font of a cell to draw it.
        /// </summary>
        [Category("Appearance")]
        [Description(iGPropGridDescriptions.cCellDynamicFormatting)]
        public event iGCellDynamicFormattingEventHandler CellDynamicFormatting;

        /// <summary>
        /// Occurs when the grid gets the string format to draw the text of a cell.
        /// </summary>
        [Category("Appearance")]
        [Description(iGPropGridDescriptions.cCellDynamicStringFormat)]
        public event iGCellDynamicStringFormatEventHandler CellDynamicStringFormat;

        /// <summary>
        /// Occurs when the grid gets the text, image and check state displayed in a cell.
        /// </summary>
        [Category("Appearance")]
        [Description(iGPropGridDescriptions.cCellDynamicContents)]
        public event iGCellDynamicContentsEventHandler CellDynamicContents;

        #endregion

        #region Editing events

        /// <summary>
        /// Occurs before the user starts editing a cell.
        /// </summary>
        [Category("Editing")]
        [Description(iGPropGridDescriptions.cRequestEdit)]
        public event iGRequestEditEventHandler RequestEdit;

        /// <summary>
        /// Occurs when the user tries to commit the changes of a cell.
        /// </summary>
        [Category("Editing")]
        [Description(iGPropGridDescriptions.cBeforeCommitEdit)]
        public event iGBeforeCommitEditEventHandler BeforeCommitEdit;

        /// <summary>
        /// Occurs when the user has finished editing a cell and the changes have been committed.
        /// </summary>
        [Category("Editing")]
        [Description(iGPropGridDescriptions.cAfterCommitEdit)]
        public event iGAfterCommitEditEventHandler AfterCommitEdit;

        /// <summary>
        /// Occurs when the user has finished editing a cell and the changes have been aborted.
        /// </summary>
        [Category("Editing")]
        [Description(iGPropGridDescriptions.cCancelEdit)]
        public event iGCancelEditEventHandler CancelEdit;

        /// <summary>
        /// Occurs when the grid requests an auto-complete control for a cell being edited.
        /// </summary>
        [Category("Editing")]
        [Description(iGPropGridDescriptions.cRequestAutoCompleteControl)]
        public event iGRequestAutoCompleteControlEventHandler RequestAutoCompleteControl;

        /// <summary>
        /// Occurs when the user tries to select an item in the drop-down list of a column header.
        /// </summary>
        [Category("Editing")]
        [Description(iGPropGridDescriptions.cColHdrComboBeforeCommit)]
        public event iGColHdrComboBeforeCommitEventHandler ColHdrComboBeforeCommit;

        /// <summary>
        /// Occurs when the user has selected an item in the drop-down list of a column header.
        /// </summary>
        [Category("Editing")]
        [Description(iGPropGridDescriptions.cColHdrComboAfterCommit)]
        public event iGColHdrComboAfterCommitEventHandler ColHdrComboAfterCommit;

        /// <summary>
        /// Occurs when the user has closed the drop-down list of a column header without
        /// selecting an item.
        /// </summary>
        [Category("Editing")]
        [Description(iGPropGridDescriptions.cColHdrComboCancel)]
        public event iGColHdrComboCancelEventHandler ColHdrComboCancel;

        #endregion
    }
}
