/*
 * Holds part of the iGrid control: properties and events that the Windows Forms designer shows,
 * the ISupportInitialize pair, and an ICustomTypeDescriptor implementation. Most appearance
 * setters store the value and repaint only when fRedraw is true. Several setters also update both
 * scroll bars. The frozen-row and frozen-column setters check merged cells and keep the scroll
 * position consistent. BeginInit opens an update batch and EndInit closes it, after computing
 * auto-set row heights and row-header width from the settings applied in between. GetProperties
 * swaps the descriptors of named composite properties for iGComplexPropertyDescriptor instances,
 * and two helpers measure cell buttons and row-header height.
 */
using System.Linq;

namespace EvteRio.Windows.iGridLib {

public partial class iGrid : System.Windows.Forms.Control , System.ComponentModel.ISupportInitialize, System.ComponentModel.ICustomTypeDescriptor {

#region Public properties

    #region Appearance

    /// <summary>
    /// The type converter is named by an assembly-qualified string, so the designer resolves it at
    /// design time and this assembly needs no compile-time reference to it. Assigning an equal
    /// color returns early and does not repaint. When fRedraw is false, the new color is only
    /// stored.
    /// </summary>
    [System.ComponentModel.Category("Appearance")]
    [System.ComponentModel.Description("The color of the text displayed in the disabled cells.")]
    [System.ComponentModel.TypeConverter("EvteRio.Windows.iGridLib.Design.iGColorEmptyAsNotSetConverter, EvteRio.Windows.iGridLib.Design.14.0.0.net10, Version=14.0.0.0")]
    public System.Drawing.Color ForeColorDisabled {
			get {
                return fForeColorDisabled;
            }
            
            set {
                // Color equality compares the name and known-color state as well as ARGB. A named
                // color and an unnamed color with the same ARGB value therefore count as different
                // and still trigger a repaint.
                if (fForeColorDisabled == value) {
		            return;
                }
                fForeColorDisabled = value;
                if (fRedraw) {
		            Invalidate();
                }
			}
    }

    /// <summary>
    /// Uses the same store-then-repaint pattern as ForeColorDisabled. Only the field for even rows
    /// is written here.
    /// </summary>
    [System.ComponentModel.Category("Appearance")]
    [System.ComponentModel.TypeConverter("EvteRio.Windows.iGridLib.Design.iGColorEmptyAsNotSetConverter, EvteRio.Windows.iGridLib.Design.14.0.0.net10, Version=14.0.0.0")]
    [System.ComponentModel.Description("The background color of the cells in the even rows.")]
    public System.Drawing.Color BackColorEvenRows {
			get {
                return fBackColorEvenRows;
            }
            
            set {
                if (fBackColorEvenRows == value) {
		            return;
                }
                fBackColorEvenRows = value;
                if (fRedraw) {
		            Invalidate();
                }
			}
    }

    /// <summary>
    /// Mirrors BackColorEvenRows for the odd-row field. The two colors are independent, and setting
    /// one never touches the other.
    /// </summary>
    [System.ComponentModel.Category("Appearance")]
    [System.ComponentModel.TypeConverter("EvteRio.Windows.iGridLib.Design.iGColorEmptyAsNotSetConverter, EvteRio.Windows.iGridLib.Design.14.0.0.net10, Version=14.0.0.0")]
    [System.ComponentModel.Description("The background color of the cells in the odd rows.")]
    public System.Drawing.Color BackColorOddRows {
			get {
                return fBackColorOddRows;
            }
            
            set {
                if (fBackColorOddRows == value) {
		            return;
                }
                fBackColorOddRows = value;
                if (fRedraw) {
		            Invalidate();
                }
			}
    }

    /// <summary>
    /// While fCursor is non-null, the getter reports it instead of the base cursor. The setter
    /// writes only base.Cursor, so while fCursor is set, reading Cursor does not return the value
    /// just assigned.
    /// </summary>
    public override System.Windows.Forms.Cursor Cursor {
		get {
			if (fCursor == null) {
				return base.Cursor;
			}
			return fCursor;
		}

		set {
			base.Cursor = value;
		}
	}

    /// <summary>
    /// The setter skips equal values. Otherwise it stores the flag and repaints when fRedraw is
    /// true, with no other relayout.
    /// </summary>
    [System.ComponentModel.Category("Appearance")]
    [System.ComponentModel.DefaultValue(true)]
    [System.ComponentModel.Description("Determines whether the combo button is displayed only in the current cell or in all the cells with the Combo style.")]
    public bool ShowControlsInAllCells {
			get {
                return fShowControlsInAllCells;
            }
            
            set {
                if (value == fShowControlsInAllCells) {
			        return;
                }
                fShowControlsInAllCells = value;
                if (fRedraw) {
			        Invalidate();
                }
			}
    }

    /// <summary>
    /// Null is rejected with ArgumentNullException. There is no equality check, so every non-null
    /// assignment repaints when fRedraw is true, even if the same style object is passed again.
    /// </summary>
    internal iGPenStyle FrozenRowsSeparatingLine {
        get {
            return fFrozenRowsSeparatingLineStyle;
        }

        set {
            if (value == null) {
                throw new System.ArgumentNullException();
            }
            fFrozenRowsSeparatingLineStyle = value;
            if (fRedraw) {
                Invalidate();
            }
        }
    }

    /// <summary>
    /// Uses the same rules as FrozenRowsSeparatingLine: null throws, and any other value is stored
    /// and repaints when fRedraw is true.
    /// </summary>
    internal iGPenStyle FrozenColsSeparatingLine {
        get {
            return fFrozenColsSeparatingLineStyle;
        }

        set {
            if (value == null) {
                throw new System.ArgumentNullException();
            }
            fFrozenColsSeparatingLineStyle = value;
            if (fRedraw) {
                Invalidate();
            }
        }
    }

    /// <summary>
    /// Has no equality check and no grid repaint. The value is copied to the two internal
    /// scroll-bar fields, fHScrollBar and fVScrollBar, so the grid and both bars always share one
    /// hot-tracking setting.
    /// </summary>
    [System.ComponentModel.DefaultValue(true)]    
    [System.ComponentModel.Description("Determines whether the cells, column headers, and scroll bar elements indicate hot state.")]
    [System.ComponentModel.Category("Appearance")]
    public bool HotTracking {
        get {
            return fHotTracking;
        }

        set {
            fHotTracking = value;
            fHScrollBar.HotTracking = value;
            fVScrollBar.HotTracking = value;
        }
    }

    /// <summary>
    /// The setter stores the reference it is given, and null is valid. Each assignment repaints
    /// when fRedraw is true, even if the same image is set again.
    /// </summary>
    [System.ComponentModel.DefaultValue(null)]
    [System.ComponentModel.Description("Determines the image to be drawn on the ellipsis buttons. If not specified an ellipsis will be drawn.")]
    [System.ComponentModel.Category("Appearance")]
    public System.Drawing.Image EllipsisButtonGlyph {
        get {
            return fEllipsisButtonGlyph;
        }

        set {
            fEllipsisButtonGlyph = value;
            if (fRedraw) {
                Invalidate();
            }
        }
    }

    #endregion Appearance

    #region Misc

    /// <summary>
    /// The flag is pushed to both internal scroll bars so that the grid and its bars agree on
    /// whether a mouse press takes focus.
    /// </summary>
    internal bool DoNotFocusOnMouseDown {
        get {
            return fDoNotFocusOnMouseDown;
        }

        set {
            fDoNotFocusOnMouseDown = value;
            fVScrollBar.DoNotFocusOnMouseDown = value;
            fHScrollBar.DoNotFocusOnMouseDown = value;
        }
    }

    /// <summary>
    /// Any int is accepted and stored unchanged, including zero or negative values. The default is
    /// 4.
    /// </summary>
    [System.ComponentModel.DefaultValue(4)]    
    [System.ComponentModel.Description("Determines the distance the mouse pointer should be moved to start the drag-and-drop operation.")]
    [System.ComponentModel.Category("Behavior")]
    public int StartDragCellDelta {
            get {
                return fStartDragCellDelta;
            }

            set {
                fStartDragCellDelta = value;
		    }
    }

    /// <summary>
    /// The property is get-only, so callers change the strings through the returned object. Content
    /// serialization makes the designer write that object's members rather than replace the object.
    /// </summary>
    [System.ComponentModel.Description("Allows you to specify standard strings used in iGrid user interface.")]
    [System.ComponentModel.Category("Misc")]
    [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Content)]
    [System.ComponentModel.TypeConverter("EvteRio.Windows.iGridLib.Design.iGExpandableTypeConverter, EvteRio.Windows.iGridLib.Design.14.0.0.net10, Version=14.0.0.0")]
    public iGUIStrings UIStrings {
			get {
                return fUIStrings;
            }
    }

    #endregion Misc

    #region iGrid areas

    /// <summary>
    /// The area object is created on the first read and kept in fFrozenArea, so every later read
    /// returns that same instance bound to this grid.
    /// </summary>
    [System.ComponentModel.Category("iGrid Areas")]
    [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Content)]
    [System.ComponentModel.TypeConverter("EvteRio.Windows.iGridLib.Design.iGExpandableTypeConverter, EvteRio.Windows.iGridLib.Design.14.0.0.net10, Version=14.0.0.0")]
	[System.ComponentModel.Description("The set of properties which allow you to set up the frozen rows and columns.")]    
    public iGFrozenArea FrozenArea {
            get {
                if (fFrozenArea == null) {
                    fFrozenArea = new iGFrozenArea(this);
                }
                return fFrozenArea;
            }
    }
    
    /// <summary>
    /// The count of rows frozen at the top. Changing it moves rows between the frozen band and the
    /// scrolling viewport, so the cached hidden height of the viewport's first row has to be
    /// corrected before the scroll bars are readjusted.
    /// </summary>
    internal int FrozenRowCount {
        get {
            return fFrozenRowCount;
        }

        set {
            // A negative value is rejected before the equality check, so it throws even when
            // nothing would change.
            if (value < 0) {
		        throw new System.ArgumentOutOfRangeException("value", "Value cannot be negative");
            }
            // This returns early before the merged-cell check, so re-assigning the current count
            // never throws for merged cells.
            if (fFrozenRowCount == value) {
                return;
            }
            // The merge check runs only when the edge falls strictly inside the rows. With
            // fRowCount of 10, the values 0 and 10 skip CanSeparateRows, because no row lies on
            // both sides of such an edge.
            if (0 < value && value < fRowCount && !CanSeparateRows(value)) {
                throw new System.ArgumentException("Frozen area edge cannot break merged cells");
            }
            // The signed difference drives which branch runs below. For example, going from 2 to 5
            // gives +3, and going from 5 to 2 gives -3.
            int change = value - fFrozenRowCount;
            fFrozenRowCount = value;
            if (IsScrollableVert()) {
                // If the viewport's first row index is now inside the frozen band, the cached
                // first-row state and the vertical bar are reset rather than adjusted.
                if (fViewportFirstRowIndex < fFrozenRowCount) {
                    NullViewportFirstRowVars();
                    NullVScrollBar();
                } else {
                    iGRowData rData;
                    // The rows newly frozen are the ones from old count to new count-1. For 2 to
                    // 5, the loop visits indices 4, 3 and 2 and adds the heights of the visible
                    // ones to fViewportFirstRowHiddenHeight. It then recomputes the first-row
                    // variables from the bar value minus that total.
                    if (change > 0) {
                        int index = fFrozenRowCount-1;
                        for (; change > 0; change--) {
                            rData = GetRowDataInternal(index);
                            // Only rows that pass all three visibility flags add height. Hidden,
                            // collapsed or filtered rows occupy no pixels, so counting them would
                            // shift the offset.
                            if (IsRowVisibleInternal(rData.Visible, rData.VisibleParentExpanded, rData.VisibleFiltered)) {
                                fViewportFirstRowHiddenHeight += rData.Height;
                            }
                            index--;
                        }
                        AdjustViewportFirstRowVars_Plus(fVScrollBar.Value-fViewportFirstRowHiddenHeight);
                    } else {
                        // The rows leaving the frozen band are the ones from new count to old
                        // count-1. For 5 to 2, indexa takes the values 2, 3 and 4, and the heights
                        // of the visible ones are subtracted before the Minus adjustment runs.
                        for (int i=change, indexa=fFrozenRowCount; i<0; i++) {
                            rData = GetRowDataInternal(indexa);
                            if (IsRowVisibleInternal(rData.Visible, rData.VisibleParentExpanded, rData.VisibleFiltered)) {
                                fViewportFirstRowHiddenHeight -= rData.Height;
                            }
                            indexa++;
                        }
                        AdjustViewportFirstRowVars_Minus(fVScrollBar.Value-fViewportFirstRowHiddenHeight);
                    }
                }
            } else if (fViewportFirstRowIndex < fFrozenRowCount) {
                // Unscrolled, the viewport still starts after the frozen rows; row lookups from
                // a point step from the last frozen row to it.
                NullViewportFirstRowVars();
            }
            // When rows leave the frozen band while stay-sorted is on and frozen rows are not
            // sorted, those rows are re-sorted into place. For 5 to 2, the range is
            // AdjustRowsToStaySorted(2, 2 - (-3) - 1) = (2, 4).
            if (change < 0 && fStaySorted && !fSortFrozenRows) {
                AdjustRowsToStaySorted(fFrozenRowCount, fFrozenRowCount-change-1);
            }
            // The repaint and scroll-bar adjustment run last, after the count, the viewport
            // variables and the sort order are all updated.
            InvalidateGridAndAdjustScrollBarsIfRedraw();
        }
    }

    /// <summary>
    /// The field stores one more than the public count. Setting 2 stores 3, and the getter
    /// subtracts 1 and returns 2. Every comparison in the setter uses the stored form.
    /// </summary>
    internal int FrozenColCount {
            get {
                return fFrozenColCount-1;
            }
            
            set {
                if (value < 0) {
			        throw new System.ArgumentOutOfRangeException("value", "Value cannot be negative");
                }
                // From here on, value is in stored form. The equality test, the overlap check and
                // the merge check all compare against fFrozenColCount and fColCount in that form.
                value = value + 1;
                if (fFrozenColCount == value) {
			        return;
                }
                // The row-text overlap check receives the candidate count before anything is
                // assigned, so a rejected value leaves fFrozenColCount unchanged.
                CheckRowTextCellsOverlapWithFrozenCols(fRowMode, fRowTextVisible, fRowTextStartColNear, fRowTextEndColFar, value, fColCount);
                // The check applies only when the stored value is above 1 and below fColCount. It
                // compares the two columns on either side of the edge by display order through
                // fColIdxFromOrd: ordinal value-1 on the frozen side and ordinal value on the
                // scrolling side.
                if (value > 1 && value < fColCount && !CanSeparateCols(fColIdxFromOrd[value-1], fColIdxFromOrd[value], null)) {
                    throw new System.ArgumentException("Frozen area edge cannot break merged cells");
                }
                fFrozenColCount = value;
                InvalidateGridAndAdjustScrollBarsIfRedraw();
			}
	}

    /// <summary>
    /// The property is get-only and returns the same settings object each time. Content
    /// serialization makes the designer persist that object's members.
    /// </summary>
    [System.ComponentModel.Category("iGrid Areas")]
    [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Content)]
	[System.ComponentModel.Description("The common parameters for the both vertical and horizontal scroll bars.")]
    public iGScrollBarSettings ScrollBarSettings {
			get {
			    return fScrollBarSettings;
			}
	}

    /// <summary>
    /// The wrapper is created on the first read with the vertical flag true and then cached. It is
    /// a separate object from the internal fVScrollBar that HotTracking and DoNotFocusOnMouseDown
    /// update.
    /// </summary>
    [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Content)]
    [System.ComponentModel.Category("iGrid Areas")]
	[System.ComponentModel.Description("The set of the properties which allow you to set up the vertical scroll bar.")]
    public iGScrollBar VScrollBar {
            get {
                if (fVScrollObject == null) {
                    fVScrollObject = new iGScrollBar(this, true);
                }
			    return fVScrollObject;
            }
    }

    /// <summary>
    /// The horizontal counterpart of VScrollBar: it is created with the flag false on the first
    /// read and cached in fHScrollObject.
    /// </summary>
    [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Content)]
    [System.ComponentModel.Category("iGrid Areas")]
	[System.ComponentModel.Description("The set of the properties which allow you to set up the horizontal scroll bar.")]
    public iGScrollBar HScrollBar {
            get {
                if (fHScrollObject == null) {
                    fHScrollObject = new iGScrollBar(this, false);
                }
			    return fHScrollObject;
            }
    }

        #endregion group iGrid areas

        #region Behavior

    /// <summary>
    /// fTreeColIndex of -1 means that no column shows the tree. The getter builds a new iGCol
    /// wrapper on every read, so two reads give different references for the same column.
    /// </summary>
    [System.ComponentModel.Category("Behavior")]
	[System.ComponentModel.Description("The column which the tree buttons and branches are displayed in.")]
    [System.ComponentModel.TypeConverter("EvteRio.Windows.iGridLib.Design.iGColListConverter, EvteRio.Windows.iGridLib.Design.14.0.0.net10, Version=14.0.0.0")]
    [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
    public iGCol TreeCol {
        get {
            if (!IsTreeColSpecified()) {
                return null;
            }
            return new iGCol(this, fTreeColIndex);
        }

        set {
            int newTreeColIndex;
            // Null maps to -1 and clears the tree column. A non-null column first has to pass the
            // row-text-column check, so that assignment throws even if it equals the current
            // value.
            if (value == null) {                
                newTreeColIndex = -1;
            } else {                
                newTreeColIndex = value.fIndex;
                if (IsExtraCol(newTreeColIndex)) {                            
                    throw new System.ArgumentException("The row text column cannot contain tree");
                }                    
            }            
            if (fTreeColIndex == newTreeColIndex) {                
                return;
            }
            // Group rows block only enabling a tree column. Clearing it to -1 is always allowed,
            // even when group rows exist.
            if (newTreeColIndex != -1 && fGroupRowCount > 0) {                
                throw new System.Exception("This mode is not available if the grid contains group rows");
            }            
            fTreeColIndex = newTreeColIndex;
            if (fRedraw) {
                Invalidate();
            }
        }
    }

    /// <summary>
    /// The value is only stored, so existing column widths are not recomputed when the mode
    /// changes.
    /// </summary>
    [System.ComponentModel.Category("Behavior")]
    [System.ComponentModel.Description("Determines whether to take into account the header and/or cells of the column when adjusting its width.")]
    [System.ComponentModel.DefaultValue(iGAutoWidthColMode.HeaderAndCells)]
    public iGAutoWidthColMode AutoWidthColMode {
        get {
            return fAutoWidthColMode;
        }

        set {
            fAutoWidthColMode = value;
        }
    }

    /// <summary>
    /// The value is a flags combination. By default, only the Visible and VisibleFiltered
    /// conditions are checked when choosing which rows to measure.
    /// </summary>
    [System.ComponentModel.Category("Behavior")]
    [System.ComponentModel.Description("Determines which invisible rows must be considered while adjusting column width.")]
    [System.ComponentModel.DefaultValue(iGRowVisibilityProperties.Visible | iGRowVisibilityProperties.VisibleFiltered)]
    public iGRowVisibilityProperties AutoWidthColCheckRowVisibility {
        get {
            return fAutoWidthColCheckRowVisibility;
        }

        set {
            fAutoWidthColCheckRowVisibility = value;
        }
    }

    /// <summary>
    /// The value is stored with no recomputation, and it applies only to later width adjustments.
    /// </summary>
    [System.ComponentModel.Category("Behavior")]
    [System.ComponentModel.Description("Determines how merged cells are processed during auto-sizing.")]
    [System.ComponentModel.DefaultValue(iGAutoSizeSpanHandling.Ignore)]
    public iGAutoSizeSpanHandling AutoWidthColSpanHandling {
            get {
                return fAutoWidthColSpanHandling;
            }
            
            set {
                fAutoWidthColSpanHandling = value;
		    }
    }

    /// <summary>
    /// Enabling the option resizes the columns immediately. Disabling it only clears the flag, and
    /// the columns keep their current widths.
    /// </summary>
    [System.ComponentModel.DefaultValue(false)]
    [System.ComponentModel.Category("Behavior")]
    [System.ComponentModel.Description("Determines whether to keep the width of all the columns equal to the width of the grid's client area.")]    
    public bool AutoResizeCols {
            get {
                return fAutoResizeCols;
            }

            set {
                if (fAutoResizeCols == value) {
                    return;
                }
                fAutoResizeCols = value;
                if (fAutoResizeCols) {
                    // The saved widths are cleared before the resize so that DoAutoResizeCols
                    // starts from the current layout rather than from values recorded earlier.
                    NullOldColWidths();
                    DoAutoResizeCols(true);
                }
            }
    }

    /// <summary>
    /// The mode is a flags value. IncludeRowHdrHeightInAutoHeightRowResult tests its RowHdr bit to
    /// decide whether the row header counts toward the height.
    /// </summary>
    [System.ComponentModel.Category("Behavior")]
    [System.ComponentModel.Description("Determines whether to take into account the row header and/or cells of a row when adjusting its height.")]
    [System.ComponentModel.DefaultValue(iGAutoHeightRowMode.RowHdrAndCells)]
    public iGAutoHeightRowMode AutoHeightRowMode {
        get {
            return fAutoHeightRowMode;
        }

        set {
            fAutoHeightRowMode = value;
        }
    }

    /// <summary>
    /// Like the width counterpart, this value is stored without recalculating any row heights.
    /// </summary>
    [System.ComponentModel.Category("Behavior")]
    [System.ComponentModel.Description("Determines how merged cells are processed during auto-sizing.")]
    [System.ComponentModel.DefaultValue(iGAutoSizeSpanHandling.Ignore)]
    public iGAutoSizeSpanHandling AutoHeightRowSpanHandling {
            get {
                return fAutoHeightRowSpanHandling;
            }
            
            set {
                fAutoHeightRowSpanHandling = value;
		    }
    }

    #endregion Behavior

#endregion Public properties

#region Events

    #region Appearance

    /// <summary>
    /// This is a field-like event, so its backing delegate is null until a handler is added.
    /// </summary>
    [System.ComponentModel.Category("Appearance")]
    [System.ComponentModel.Description("Occurs when the grid is determining a tree button's Y-coordinate. Allows you to customize the Y-coordinate.")]
    public event iGAdjustTreeButtonLocationEventHandler AdjustTreeButtonLocation;

    #endregion group Appearance

    #region Scroll

    /// <summary>
    /// Each scroll-bar event below is a field-like event, and each one is declared in a vertical
    /// and a horizontal form.
    /// </summary>
    [System.ComponentModel.Category("Scroll Bars")]
    [System.ComponentModel.Description("Occurs when the width of the vertical scroll bar is changed.")]
    public event System.EventHandler VScrollBarWidthChanged;

    [System.ComponentModel.Category("Scroll Bars")]
    [System.ComponentModel.Description("Occurs when the height of the horizontal scroll bar is changed.")]
    public event System.EventHandler HScrollBarHeightChanged;

    [System.ComponentModel.Category("Scroll Bars")]
    [System.ComponentModel.Description("Occurs when the vertical scroll bar is shown or hided.")]
    public event System.EventHandler VScrollBarVisibleChanged;

    [System.ComponentModel.Category("Scroll Bars")]
    [System.ComponentModel.Description("Occurs when the horizontal scroll bar is shown or hided.")]
    public event System.EventHandler HScrollBarVisibleChanged;

    [System.ComponentModel.Category("Scroll Bars")]
    [System.ComponentModel.Description("Occurs when the scroll box of the vertical scroll bar has been moved by either a mouse or keyboard action.")]
    public event iGScrollEventHandler VScrollBarScroll;

    [System.ComponentModel.Category("Scroll Bars")]
    [System.ComponentModel.Description("Occurs when the scroll box of the horizontal scroll bar has been moved by either a mouse or keyboard action.")]
    public event iGScrollEventHandler HScrollBarScroll;

    /// <summary>
    /// The Changing and Changed pairs separate notification before a value change from notification
    /// after it, for both bars.
    /// </summary>
    [System.ComponentModel.Category("Scroll Bars")]
    [System.ComponentModel.Description("Occurs when the Value property of the vertical scroll bar is about to change, either by the user or programmatically.")]
    public event iGScrollBarValueChangingEventHandler VScrollBarValueChanging;

    [System.ComponentModel.Category("Scroll Bars")]
    [System.ComponentModel.Description("Occurs when the Value property of the horizontal scroll bar is about to change, either by the user or programmatically.")]
    public event iGScrollBarValueChangingEventHandler HScrollBarValueChanging;

    [System.ComponentModel.Category("Scroll Bars")]
    [System.ComponentModel.Description("Occurs when the Value property of the vertical scroll bar has changed, either by the user or programmatically.")]
    public event System.EventHandler VScrollBarValueChanged;

    [System.ComponentModel.Category("Scroll Bars")]
    [System.ComponentModel.Description("Occurs when the Value property of the horizontal scroll bar has changed, either by the user or programmatically.")]
    public event System.EventHandler HScrollBarValueChanged;

    /// <summary>
    /// Custom-button events are declared for both bars with matching handler types, covering
    /// drawing, mouse and click notifications.
    /// </summary>
    [System.ComponentModel.Category("Scroll Bars")]
    [System.ComponentModel.Description("Occurs when the foreground of a custom button of the vertical scroll bar is redrawn.")]
    public event iGScrollBarCustomButtonDrawEventHandler VScrollBarCustomButtonDrawForeground;

    [System.ComponentModel.Category("Scroll Bars")]
    [System.ComponentModel.Description("Occurs when the background of a custom button of the vertical scroll bar is redrawn.")]
    public event iGScrollBarCustomButtonDrawEventHandler VScrollBarCustomButtonDrawBackground;

    [System.ComponentModel.Category("Scroll Bars")]
    [System.ComponentModel.Description("Occurs when the mouse pointer is over a custom button of the vertical scroll bar and a mouse button is pressed.")]
    public event iGScrollBarCustomButtonMouseDownUpEventHandler VScrollBarCustomButtonMouseDown;

    [System.ComponentModel.Category("Scroll Bars")]
    [System.ComponentModel.Description("Occurs when the mouse pointer is over a custom button of the vertical scroll bar and a mouse button is released.")]
    public event iGScrollBarCustomButtonMouseDownUpEventHandler VScrollBarCustomButtonMouseUp;

    [System.ComponentModel.Category("Scroll Bars")]
    [System.ComponentModel.Description("Occurs when the mouse pointer enters a custom button of the vertical scroll bar.")]
    public event iGScrollBarCustomButtonMouseEnterLeaveEventHandler VScrollBarCustomButtonMouseEnter;

    [System.ComponentModel.Category("Scroll Bars")]
    [System.ComponentModel.Description("Occurs when the mouse pointer leaves a custom button of the vertical scroll bar.")]
    public event iGScrollBarCustomButtonMouseEnterLeaveEventHandler VScrollBarCustomButtonMouseLeave;

    [System.ComponentModel.Category("Scroll Bars")]
    [System.ComponentModel.Description("Occurs when the mouse pointer moves over a custom button of the vertical scroll bar.")]
    public event iGScrollBarCustomButtonMouseMoveEventHandler VScrollBarCustomButtonMouseMove;

    [System.ComponentModel.Category("Scroll Bars")]
    [System.ComponentModel.Description("Occurs when a custom button of the vertical scroll bar is clicked.")]
    public event iGScrollBarCustomButtonClickEventHandler VScrollBarCustomButtonClick;

    [System.ComponentModel.Category("Scroll Bars")]
    [System.ComponentModel.Description("Occurs when the foreground of a custom button of the horizontal scroll bar is redrawn.")]
    public event iGScrollBarCustomButtonDrawEventHandler HScrollBarCustomButtonDrawForeground;

    [System.ComponentModel.Category("Scroll Bars")]
    [System.ComponentModel.Description("Occurs when the background of a custom button of the horizontal scroll bar is redrawn.")]
    public event iGScrollBarCustomButtonDrawEventHandler HScrollBarCustomButtonDrawBackground;

    [System.ComponentModel.Category("Scroll Bars")]
    [System.ComponentModel.Description("Occurs when the mouse pointer is over a custom button of the horizontal scroll bar and a mouse button is pressed.")]
    public event iGScrollBarCustomButtonMouseDownUpEventHandler HScrollBarCustomButtonMouseDown;

    [System.ComponentModel.Category("Scroll Bars")]
    [System.ComponentModel.Description("Occurs when the mouse pointer is over a custom button of the horizontal scroll bar and a mouse button is released.")]
    public event iGScrollBarCustomButtonMouseDownUpEventHandler HScrollBarCustomButtonMouseUp;

    [System.ComponentModel.Category("Scroll Bars")]
    [System.ComponentModel.Description("Occurs when the mouse pointer enters a custom button of the horizontal scroll bar.")]
    public event iGScrollBarCustomButtonMouseEnterLeaveEventHandler HScrollBarCustomButtonMouseEnter;

    [System.ComponentModel.Category("Scroll Bars")]
    [System.ComponentModel.Description("Occurs when the mouse pointer leaves a custom button of the horizontal scroll bar.")]
    public event iGScrollBarCustomButtonMouseEnterLeaveEventHandler HScrollBarCustomButtonMouseLeave;

    [System.ComponentModel.Category("Scroll Bars")]
    [System.ComponentModel.Description("Occurs when the mouse pointer moves over a custom button of the horizontal scroll bar.")]
    public event iGScrollBarCustomButtonMouseMoveEventHandler HScrollBarCustomButtonMouseMove;

    [System.ComponentModel.Category("Scroll Bars")]
    [System.ComponentModel.Description("Occurs when a custom button of the horizontal scroll bar is clicked.")]
    public event iGScrollBarCustomButtonClickEventHandler HScrollBarCustomButtonClick;

    #endregion Scroll

    #region ToolTips

    /// <summary>
    /// The tool-tip request events cover cells, column headers, footer cells and the elementary
    /// controls inside cells and headers. The two elementary-control events share one handler type.
    /// </summary>
    [System.ComponentModel.Category("ToolTips")]
    [System.ComponentModel.Description("Occurs when the mouse pointer enters a cell, and iGrid is determining whether a tool tip should be displayed for this cell.")]
    public event iGRequestCellToolTipTextEventHandler RequestCellToolTipText;

    [System.ComponentModel.Category("ToolTips")]
	[System.ComponentModel.Description("Occurs when the mouse pointer enters a column header, and iGrid is determining whether a tool tip should be displayed for this column header.")]
    public event iGRequestColHdrToolTipTextEventHandler RequestColHdrToolTipText;

    [System.ComponentModel.Category("ToolTips")]
    [System.ComponentModel.Description("Occurs when the mouse pointer enters a footer cell, and iGrid is determining whether a tool tip should be displayed for this cell.")]
    public event iGRequestFooterCellToolTipTextEventHandler RequestFooterCellToolTipText;

    [System.ComponentModel.Category("ToolTips")]
    [System.ComponentModel.Description("Occurs when the mouse pointer enters an elementary control (such as combo button) in a cell, and iGrid is determining whether a tool tip should be displayed for it.")]
    public event iGRequestElemControlToolTipTextEventHandler RequestCellElemControlToolTipText;

    [System.ComponentModel.Category("ToolTips")]
    [System.ComponentModel.Description("Occurs when the mouse pointer enters a control (such as combo button) in a column header, and iGrid is determining whether a tool tip should be displayed for it.")]
    public event iGRequestElemControlToolTipTextEventHandler RequestColHdrElemControlToolTipText;

    #endregion ToolTips

    #region Drag drop

    /// <summary>
    /// The 4-pixel figure in the description equals the DefaultValue declared on
    /// StartDragCellDelta.
    /// </summary>
    [System.ComponentModel.Category("Drag Drop")]
    [System.ComponentModel.Description("Occurs after the user has pressed the left or right mouse button over a cell and moved the mouse pointer more than 4 pixels in any direction. Use this event to start drag-and-drop operations.")]
    public event iGStartDragCellEventHandler StartDragCell;

    #endregion Drag Drop

    #region Columns

    /// <summary>
    /// The column events come in before and after pairs for additions and removals, and all four
    /// share iGColSetChangeEventHandler.
    /// </summary>
    [System.ComponentModel.Category("Columns")]
    [System.ComponentModel.Description("Occurs when a new column or multiple columns are going to be added to the grid.")]
    public event iGColSetChangeEventHandler ColsAdding;

    [System.ComponentModel.Category("Columns")]
    [System.ComponentModel.Description("Occurs when a new column or multiple columns have been added to the grid.")]
    public event iGColSetChangeEventHandler ColsAdded;

    [System.ComponentModel.Category("Columns")]
    [System.ComponentModel.Description("Occurs when a column or multiple columns are going to be deleted.")]
    public event iGColSetChangeEventHandler ColsRemoving;

    [System.ComponentModel.Category("Columns")]
    [System.ComponentModel.Description("Occurs when a column or multiple columns have been deleted.")]
    public event iGColSetChangeEventHandler ColsRemoved;

    #endregion Columns

    #region Rows

    /// <summary>
    /// The row events follow the same before and after pattern as the column events, using
    /// iGRowSetChangeEventHandler.
    /// </summary>
    [System.ComponentModel.Category("Rows")]
    [System.ComponentModel.Description("Occurs when a new row or multiple rows are going to be added to the grid.")]
    public event iGRowSetChangeEventHandler RowsAdding;

    [System.ComponentModel.Category("Rows")]
    [System.ComponentModel.Description("Occurs when a new row or multiple rows have been added to the grid.")]
    public event iGRowSetChangeEventHandler RowsAdded;

    [System.ComponentModel.Category("Rows")]
    [System.ComponentModel.Description("Occurs when a row or multiple rows are going to be deleted.")]
    public event iGRowSetChangeEventHandler RowsRemoving;

    [System.ComponentModel.Category("Rows")]
    [System.ComponentModel.Description("Occurs when a row or multiple rows have been deleted.")]
    public event iGRowSetChangeEventHandler RowsRemoved;

    /// <summary>
    /// This event concerns only changes made through a row's Visible property.
    /// </summary>
    [System.ComponentModel.Category("Rows")]
    [System.ComponentModel.Description("Occurs when a row is hidden or shown through its Visible property.")]
    public event iGRowVisibleChangedEventHandler RowVisibleChanged;

    #endregion Rows

#endregion Events

#region ISupportInitialize

    /// <summary>
    /// Designer-generated initialization calls BeginInit before assigning properties and EndInit
    /// afterwards. BeginUpdate here pairs with the EndUpdate at the end of EndInit.
    /// </summary>
    void System.ComponentModel.ISupportInitialize.BeginInit() {
        BeginUpdate();
    }
    
    /// <summary>
    /// By this point, every property assigned during initialization is in place, so sizes derived
    /// from those settings are computed once here rather than after each assignment.
    /// </summary>
    void System.ComponentModel.ISupportInitialize.EndInit() {
        if (fDefaultRowHeightAutoSet) {
            // One preferred height is computed and applied to the default row height, the normal
            // cell height and the default auto group row, so all three start out equal.
            int prefHeight = GetPreferredRowHeight(true, false);
            DefaultRow.Height = prefHeight;
            DefaultRow.NormalCellHeight = prefHeight;
            DefaultAutoGroupRow.Height = prefHeight;
        }
        // The header width is recomputed only while its WidthAutoSet flag is true. An explicitly
        // set width is left alone.
        if (fRowHeader.WidthAutoSet) {
            fRowHeader.Width = fRowHeader.GetPreferredWidth();
        }
        // EndUpdate comes last, so the recomputed heights and width are already in place when the
        // update batch closes.
        EndUpdate();
    }

#endregion ISupportInitialize

#region ICustomTypeDescriptor Members
    
    /// <summary>
    /// Passing true as the last argument skips this object's ICustomTypeDescriptor. Without it, the
    /// call would route back into this method and recurse. The result array matches the standard
    /// descriptors one to one and keeps their order.
    /// </summary>
    System.ComponentModel.PropertyDescriptorCollection System.ComponentModel.ICustomTypeDescriptor.GetProperties(System.Attribute[] attributes) {
        System.ComponentModel.PropertyDescriptorCollection tmps = System.ComponentModel.TypeDescriptor.GetProperties(this, attributes, true);
        System.ComponentModel.PropertyDescriptor[] res = new System.ComponentModel.PropertyDescriptor[tmps.Count];
        for (int i=0; i<tmps.Count; i++) {
            string name = tmps[i].Name;
            switch (name) {
            // Only the names listed here are substituted. A listed name that is not among the
            // standard descriptors simply never matches.
            case "Cols":
            case "Rows":
            case "DefaultAutoGroupRow":
            case "Footer":
            case "Header":
            case "FrozenArea":
            case "HScrollBar":
            case "RowTextCol":
            case "VScrollBar":
            case "GridLines":
            case "RowHeader":
            case "TreeLines":
            case "UIStrings":
            case "GroupBox":
            case "GroupTitleOptions":
            case "ScrollBarSettings":
            case "SearchAsType":
                // The wrapper gets the original descriptor's attributes, so category, description
                // and converter attributes carry over. Cast is needed because AttributeCollection
                // is not a generic collection.
                res[i] = new iGInternalInfrastructure.iGComplexPropertyDescriptor(this, name, tmps[i].Attributes.Cast<System.Attribute>().ToArray());
                break;
            default:
                // Every other property keeps its standard descriptor unchanged.
                res[i] = tmps[i];
                break;
            }
        }
        return new System.ComponentModel.PropertyDescriptorCollection(res);
    }

    /// <summary>
    /// This and the following members delegate to TypeDescriptor with the custom descriptor
    /// skipped, which avoids re-entering this implementation.
    /// </summary>
    System.ComponentModel.AttributeCollection System.ComponentModel.ICustomTypeDescriptor.GetAttributes() {
        return System.ComponentModel.TypeDescriptor.GetAttributes(this, true);
    }

    string System.ComponentModel.ICustomTypeDescriptor.GetClassName() {
        return System.ComponentModel.TypeDescriptor.GetClassName(this, true);
    }

    string System.ComponentModel.ICustomTypeDescriptor.GetComponentName() {
        return System.ComponentModel.TypeDescriptor.GetComponentName(this, true);
    }

    System.ComponentModel.TypeConverter System.ComponentModel.ICustomTypeDescriptor.GetConverter() {
        return System.ComponentModel.TypeDescriptor.GetConverter(this, true);
    }

    System.ComponentModel.EventDescriptor System.ComponentModel.ICustomTypeDescriptor.GetDefaultEvent() {
        return System.ComponentModel.TypeDescriptor.GetDefaultEvent(this, true);
    }

    System.ComponentModel.PropertyDescriptor System.ComponentModel.ICustomTypeDescriptor.GetDefaultProperty() {
        return System.ComponentModel.TypeDescriptor.GetDefaultProperty(this, true);
    }

    object System.ComponentModel.ICustomTypeDescriptor.GetEditor(System.Type editorBaseType) {
        return System.ComponentModel.TypeDescriptor.GetEditor(this, editorBaseType, true);
    }

    System.ComponentModel.EventDescriptorCollection System.ComponentModel.ICustomTypeDescriptor.GetEvents(System.Attribute[] attributes) {
        return System.ComponentModel.TypeDescriptor.GetEvents(this, attributes, true);
    }

    System.ComponentModel.EventDescriptorCollection System.ComponentModel.ICustomTypeDescriptor.GetEvents() {
        return System.ComponentModel.TypeDescriptor.GetEvents(this, true);
    }

    /// <summary>
    /// The parameterless overload returns the standard descriptors without substitution. Only the
    /// attribute-filtered overload swaps in complex descriptors.
    /// </summary>
    System.ComponentModel.PropertyDescriptorCollection System.ComponentModel.ICustomTypeDescriptor.GetProperties() {
        return System.ComponentModel.TypeDescriptor.GetProperties(this, true);
    }

    /// <summary>
    /// The owner is this grid for every descriptor, including the substituted complex ones.
    /// </summary>
    object System.ComponentModel.ICustomTypeDescriptor.GetPropertyOwner(System.ComponentModel.PropertyDescriptor pd) {
        return this;
    }

#endregion ICustomTypeDescriptor Members

#region Helpers

    /// <summary>
    /// Up to three buttons are counted: combo, ellipsis and X. Each takes one button width plus 1
    /// pixel, and the height is that of a single button. With two buttons of size 16×17, the width
    /// is 2×(16+1)=34 and the height 17. With no buttons, both outputs stay 0 and the button size
    /// is never queried.
    /// </summary>
    private void MeasureCellButtons(iGGridSection gridSection, iGCellDrawType cellDrawType, iGCellDrawTypeFlags cellDrawTypeFlags, IiGDropDownControl dropDownControl, bool colHdrInGroupBox, ref int buttonsHeight, ref int buttonsWidth) {
        buttonsHeight = 0;
        buttonsWidth = 0;
        int buttonCount = 0;
        if (ShouldDrawComboButton(cellDrawType, cellDrawTypeFlags, dropDownControl)) {
            buttonCount++;
        }
        if (ShouldDrawEllipsisButton(cellDrawTypeFlags)) {
            buttonCount++;
        }
        if (ShouldDrawXButton(gridSection, colHdrInGroupBox)) {
            buttonCount++;
        }
        if (buttonCount > 0) {            
            System.Drawing.Size prefSize;
            prefSize = GetCellButtonSize();
            buttonsHeight = prefSize.Height;
            // buttonsWidth was reset to 0 above, so this is just the count multiplied by the
            // padded width.
            buttonsWidth = buttonsWidth + buttonCount * (prefSize.Width + 1);
        }
    }

    /// <summary>
    /// The method only raises maxHeight, and it does so only when the row header is visible and the
    /// mode includes the RowHdr flag. With maxHeight 20 and a header preference of 24, the result
    /// is 24. With a preference of 18, it stays 20.
    /// </summary>
    private void IncludeRowHdrHeightInAutoHeightRowResult(int rowIndex, ref int maxHeight, System.Drawing.Graphics graphics) {
        if (fRowHeader.Visible && (fAutoHeightRowMode & iGAutoHeightRowMode.RowHdr) != 0) {
            // The right-to-left setting is passed as a boolean, so only RightToLeft.Yes counts as
            // right to left. Inherit and No both pass false.
            int rowHdrHeight = fRowHeader.GetPreferredHeight(graphics, rowIndex, (RightToLeft == System.Windows.Forms.RightToLeft.Yes));
            if (rowHdrHeight > maxHeight) {
                maxHeight = rowHdrHeight;
            }
        }
    }


#endregion Helpers

}

}
