/*
 * Shows a test grid beside a log grid and records which of the test grid's events fire, along with
 * the values carried by each event's arguments. Every event of the test grid is wired to a handler
 * named "fGridMain_" plus the event name. Each handler passes a fixed event name and its arguments
 * to AddEvent. AddEvent writes a log row only when that name is checked in the list of watched
 * events. On load, the list is filled by reflection: it holds only those iGrid events that have a
 * handler method following that naming pattern. Argument values are turned into text by reflecting
 * over the argument object's public instance fields and properties.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Reflection;
using System.Text;

using EvteRio.Windows.iGridLib;


namespace iGridDemo
{
    public class FormWatchingEvents : Form
    {
        /// <summary>
        /// Container that owns fDropDownList, which is constructed with it in InitializeComponent.
        /// Dispose releases the list through this container.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Layout: the settings panel is docked right, the log panel is docked bottom, and the test
        /// panel fills what is left. Each docked panel has its own splitter.
        /// </summary>
        private System.Windows.Forms.Panel fPanelTestGrid;
        private System.Windows.Forms.Label fLabelTestGrid;
        private System.Windows.Forms.Panel fPanelLoggedEvents;
        private System.Windows.Forms.Label fLabelLoggedEvents;
        private System.Windows.Forms.Splitter fSplitterSettings;
        private System.Windows.Forms.Panel fPanelSettings;
        private System.Windows.Forms.Splitter fSplitterLoggedEvents;

        /// <summary>
        /// The grid whose events are watched. It is also the object shown in fPropertyGrid, so
        /// property edits made there act on it directly.
        /// </summary>
        private iGrid fGridMain;

        private System.Windows.Forms.Button fButtonClearTrapEvents;
        /// <summary>
        /// Image-type cell style with centered images, assigned to column 1 ("Min-Max width").
        /// </summary>
        private iGCellStyle fCellStyleMinMaxCol;
        /// <summary>
        /// Gives column 6 a drop-down that uses fDropDownList.
        /// </summary>
        private iGCellStyle fCellStyleDropDownCol;
        /// <summary>
        /// Gives column 7 cells an ellipsis button, which raises CellEllipsisButtonClick.
        /// </summary>
        private iGCellStyle fCellStyleEllipsisCol;
        /// <summary>
        /// One three-item list is shared by the DropDown column style and by header cell (1, 0),
        /// which Load sets up.
        /// </summary>
        private iGDropDownList fDropDownList;
        /// <summary>
        /// Read-only log grid. Its columns have the keys "id", "name" and "args", and AddEvent
        /// addresses cells by those keys.
        /// </summary>
        private iGrid fGridEvents;
        private System.Windows.Forms.TabControl fTabControlSettings;
        private System.Windows.Forms.TabPage fTabPageEventsForLogging;
        private System.Windows.Forms.Panel fPanelWatchedEventsButtons;
        private System.Windows.Forms.Button fButtonUncheckAll;
        private System.Windows.Forms.Button fButtonCheckAll;
        /// <summary>
        /// Holds the event names found by Load. The checked names are the filter AddEvent applies
        /// before logging anything.
        /// </summary>
        private System.Windows.Forms.CheckedListBox fCheckedListBoxWatchedEvents;
        private System.Windows.Forms.TabPage fTabPageGridProperties;
        /// <summary>
        /// Shows and edits fGridMain's properties live, because fGridMain is set as its
        /// SelectedObject.
        /// </summary>
        private System.Windows.Forms.PropertyGrid fPropertyGrid;

        /// <summary>
        /// InitializeComponent must run here, before Load, because Load uses the grids and list
        /// boxes it creates.
        /// </summary>
        public FormWatchingEvents()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Finishes the test grid's setup at run time and fills the watched-event list. The grid
        /// work is done before the list is filled, so any events the grid raises during setup are
        /// not logged: the list has no checked names yet.
        /// </summary>
        private void FormWatchingEvents_Load(object sender, EventArgs e)
        {
            // BeginUpdate and EndUpdate bracket the bulk changes. The finally block makes sure
            // EndUpdate runs even if a step throws, so the grid is not left in update mode.
            fGridMain.BeginUpdate();
            try
            {
                // create a header
                fGridMain.Header.Rows.Add();
                // Index 1 is the header row just added. Its cell 0 spans columns 0 and 1 and opens
                // the shared drop-down list.
                fGridMain.Header.Cells[1, 0].SpanCols = 2;
                fGridMain.Header.Cells[1, 0].DropDownControl = fDropDownList;
                // The second header cell starts at column 2 and covers all remaining columns. With
                // the eight designed columns, it spans 8 - 2 = 6 columns, which are columns 2
                // through 7.
                fGridMain.Header.Cells[1, 2].SpanCols = fGridMain.Cols.Count - 2;
                fGridMain.Header.AutoHeight();

                // Set the minimum default heights for nomal rows and cells
                fGridMain.Rows.AutoHeight();
                // The auto-sized height of row 0 becomes the default for rows added later, so they
                // match the existing rows. This needs at least one row; twelve are created in
                // InitializeComponent.
                fGridMain.DefaultRow.Height = fGridMain.Rows[0].Height;
                fGridMain.DefaultRow.NormalCellHeight = fGridMain.Rows[0].NormalCellHeight;
                fGridMain.DefaultAutoGroupRow.Height = fGridMain.GetPreferredRowHeight(true, false);
                // Sets the default height of log rows once here, so every row AddEvent appends
                // gets the same height.
                fGridEvents.DefaultRow.Height = fGridEvents.GetPreferredRowHeight(true, false);

                // Fill the cells
                for (int c = 2; c < 6; c++)
                    foreach (iGCell cell in fGridMain.Cols[c].Cells)
                        cell.Value = "R" + cell.RowIndex.ToString() + "C" + cell.ColIndex.ToString();

                // Autosize all columns
                fGridMain.Cols.AutoWidth();
            }
            finally
            {
                fGridMain.EndUpdate();
            }

            // Discovers watchable events by naming convention. An iGrid event is listed only if
            // this form has an instance method named "fGridMain_" plus the event name, public or
            // not. Renaming a handler drops its event from the list, although the += wiring still
            // calls it.
            foreach (EventInfo eventInfo in typeof(iGrid).GetEvents())
                if (typeof(FormWatchingEvents).GetMethod("fGridMain_" + eventInfo.Name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic) != null)
                    fCheckedListBoxWatchedEvents.Items.Add(eventInfo.Name);
            // Setting Sorted after the items are added sorts them alphabetically. The checks below
            // look items up by text, so they do not depend on position.
            fCheckedListBoxWatchedEvents.Sorted = true;
            // Each name checked here must be in the list. If it is missing, FindStringExact
            // returns -1 and SetItemChecked throws ArgumentOutOfRangeException. These nine events
            // are the ones logged until the user changes the selection.
            fCheckedListBoxWatchedEvents.SetItemChecked(fCheckedListBoxWatchedEvents.FindStringExact("AfterContentsSorted"), true);
            fCheckedListBoxWatchedEvents.SetItemChecked(fCheckedListBoxWatchedEvents.FindStringExact("CellMouseEnter"), true);
            fCheckedListBoxWatchedEvents.SetItemChecked(fCheckedListBoxWatchedEvents.FindStringExact("CellMouseLeave"), true);
            fCheckedListBoxWatchedEvents.SetItemChecked(fCheckedListBoxWatchedEvents.FindStringExact("ColHdrDragging"), true);
            fCheckedListBoxWatchedEvents.SetItemChecked(fCheckedListBoxWatchedEvents.FindStringExact("VScrollBarCustomButtonClick"), true);
            fCheckedListBoxWatchedEvents.SetItemChecked(fCheckedListBoxWatchedEvents.FindStringExact("HScrollBarCustomButtonClick"), true);
            fCheckedListBoxWatchedEvents.SetItemChecked(fCheckedListBoxWatchedEvents.FindStringExact("VScrollBarCustomButtonMouseEnter"), true);
            fCheckedListBoxWatchedEvents.SetItemChecked(fCheckedListBoxWatchedEvents.FindStringExact("VScrollBarCustomButtonMouseLeave"), true);
            fCheckedListBoxWatchedEvents.SetItemChecked(fCheckedListBoxWatchedEvents.FindStringExact("RequestCellElemControlToolTipText"), true);
        }

        /// <summary>
        /// Removes all log rows. Log ids come from the row count, so numbering starts again at 0
        /// after clearing.
        /// </summary>
        private void fButtonClearTrapEvents_Click(object sender, EventArgs e)
        {
            fGridEvents.Rows.Clear();
        }

        /// <summary>
        /// Checks every listed event, so every handler call from now on is logged.
        /// </summary>
        private void fButtonCheckAll_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < fCheckedListBoxWatchedEvents.Items.Count; ++i)
                fCheckedListBoxWatchedEvents.SetItemChecked(i, true);
        }

        /// <summary>
        /// Unchecks every event. The handlers still run on each event, but AddEvent then skips them
        /// all.
        /// </summary>
        private void fButtonUncheckAll_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < fCheckedListBoxWatchedEvents.Items.Count; ++i)
                fCheckedListBoxWatchedEvents.SetItemChecked(i, false);
        }

        /// <summary>
        /// Shared sink for all handlers. The name must match a list entry exactly, because
        /// CheckedItems.Contains compares it against the strings added in Load. A name with no list
        /// entry is never logged.
        /// </summary>
        private void AddEvent(string name, EventArgs e)
        {
            if (fCheckedListBoxWatchedEvents.CheckedItems.Contains(name))
            {
                // Appends a row and scrolls the log so that the newest entry is in view.
                fGridEvents.Rows.Add().EnsureVisible();
                // The new row is the last one, so its index is Count - 1. This makes the "#"
                // column zero-based: the first logged event shows 0, and the third shows 2.
                int counter = fGridEvents.Rows.Count - 1;
                fGridEvents.Cells[counter, "id"].Value = counter;
                fGridEvents.Cells[counter, "name"].Value = name;
                fGridEvents.Cells[counter, "args"].Value = ArgsToString(e);
            }
        }

        /// <summary>
        /// Builds text of the form "Name = value" for every public instance field, followed by
        /// every public instance property, joined by ", ". A plain EventArgs has neither, because
        /// its Empty field is static, so the result is an empty string.
        /// </summary>
        private string ArgsToString(EventArgs args)
        {
            Type argsType = args.GetType();
            StringBuilder builder = new StringBuilder();

            // Fields come first. The first field is written without a leading separator.
            FieldInfo[] fields = argsType.GetFields(BindingFlags.Instance | BindingFlags.Public);
            for (int i = 0; i < fields.Length; ++i)
                AddArg(builder, (i == 0), fields[i].Name, fields[i].GetValue(args));

            // Properties follow the fields. A property is treated as first only when there were no
            // fields and it is the first property. For example, a field A = 1 followed by a
            // property B = null gives "A = 1, B = Null".
            PropertyInfo[] properties = argsType.GetProperties(BindingFlags.Instance | BindingFlags.Public);
            for (int i = 0; i < properties.Length; ++i)
                AddArg(builder, ((fields.Length == 0) && (i == 0)), properties[i].Name, properties[i].GetValue(args, null));

            return builder.ToString();
        }

        /// <summary>
        /// Appends one "name = value" pair. When isFirst is false, ", " is written before the pair.
        /// </summary>
        private void AddArg(StringBuilder builder, bool isFirst, string name, object value)
        {
            if (!isFirst) builder.Append(", ");
            builder.Append(name);
            builder.Append(" = ");
            // A null value is written as the literal text "Null", so it stays visible in the log
            // instead of leaving an empty value.
            if (value != null)
                builder.Append(value.ToString());
            else
                builder.Append("Null");
        }

        /// <summary>
        /// Every handler below passes its event name to AddEvent and does nothing else. The text
        /// must equal the method name after "fGridMain_", because Load builds the list entries from
        /// that suffix. A mismatch means the event is listed but never logged.
        /// </summary>
        private void fGridMain_HScrollBarCustomButtonMouseEnter(object sender, iGScrollBarCustomButtonMouseEnterLeaveEventArgs e)
        {
            AddEvent("HScrollBarCustomButtonMouseEnter", e);
        }

        private void fGridMain_HScrollBarCustomButtonMouseLeave(object sender, iGScrollBarCustomButtonMouseEnterLeaveEventArgs e)
        {
            AddEvent("HScrollBarCustomButtonMouseLeave", e);
        }

        private void fGridMain_HScrollBarCustomButtonMouseMove(object sender, iGScrollBarCustomButtonMouseMoveEventArgs e)
        {
            AddEvent("HScrollBarCustomButtonMouseMove", e);
        }

        private void fGridMain_VScrollBarCustomButtonMouseEnter(object sender, iGScrollBarCustomButtonMouseEnterLeaveEventArgs e)
        {
            AddEvent("VScrollBarCustomButtonMouseEnter", e);
        }

        private void fGridMain_VScrollBarCustomButtonMouseLeave(object sender, iGScrollBarCustomButtonMouseEnterLeaveEventArgs e)
        {
            AddEvent("VScrollBarCustomButtonMouseLeave", e);
        }

        private void fGridMain_VScrollBarCustomButtonMouseMove(object sender, iGScrollBarCustomButtonMouseMoveEventArgs e)
        {
            AddEvent("VScrollBarCustomButtonMouseMove", e);
        }

        private void fGridMain_CurCellChanged(object sender, iGCurCellChangedEventArgs e)
        {
            AddEvent("CurCellChanged", e);
        }

        private void fGridMain_SelectionChanged(object sender, EventArgs e)
        {
            AddEvent("SelectionChanged", e);
        }

        private void fGridMain_ColDividerDoubleClick(object sender, iGColDividerDoubleClickEventArgs e)
        {
            AddEvent("ColDividerDoubleClick", e);
        }

        private void fGridMain_ColWidthChanging(object sender, iGColWidthEventArgs e)
        {
            AddEvent("ColWidthChanging", e);
        }

        private void fGridMain_ColWidthStartChange(object sender, iGColWidthEventArgs e)
        {
            AddEvent("ColWidthStartChange", e);
        }

        private void fGridMain_ColWidthEndChange(object sender, iGColWidthEventArgs e)
        {
            AddEvent("ColWidthEndChange", e);
        }

        private void fGridMain_ColHdrStartDrag(object sender, iGColHdrStartDragEventArgs e)
        {
            AddEvent("ColHdrStartDrag", e);
        }

        private void fGridMain_ColHdrClick(object sender, iGColHdrClickEventArgs e)
        {
            AddEvent("ColHdrClick", e);
        }

        private void fGridMain_ColHdrEndDrag(object sender, iGColHdrEndDragEventArgs e)
        {
            AddEvent("ColHdrEndDrag", e);
        }

        private void fGridMain_ColHdrDoubleClick(object sender, iGColHdrDoubleClickEventArgs e)
        {
            AddEvent("ColHdrDoubleClick", e);
        }

        private void fGridMain_ColHdrMouseDown(object sender, iGColHdrMouseDownEventArgs e)
        {
            AddEvent("ColHdrMouseDown", e);
        }

        private void fGridMain_ColHdrMouseEnter(object sender, iGColHdrMouseEnterLeaveEventArgs e)
        {
            AddEvent("ColHdrMouseEnter", e);
        }

        private void fGridMain_ColHdrMouseUp(object sender, iGColHdrMouseUpEventArgs e)
        {
            AddEvent("ColHdrMouseUp", e);
        }

        private void fGridMain_ColHdrMouseLeave(object sender, iGColHdrMouseEnterLeaveEventArgs e)
        {
            AddEvent("ColHdrMouseLeave", e);
        }

        private void fGridMain_ColHdrDragging(object sender, iGColHdrEndDragEventArgs e)
        {
            AddEvent("ColHdrDragging", e);
        }

        private void fGridMain_HScrollBarCustomButtonClick(object sender, iGScrollBarCustomButtonClickEventArgs e)
        {
            AddEvent("HScrollBarCustomButtonClick", e);
        }

        private void fGridMain_HScrollBarCustomButtonMouseDown(object sender, iGScrollBarCustomButtonMouseDownUpEventArgs e)
        {
            AddEvent("HScrollBarCustomButtonMouseDown", e);
        }

        private void fGridMain_HScrollBarCustomButtonMouseUp(object sender, iGScrollBarCustomButtonMouseDownUpEventArgs e)
        {
            AddEvent("HScrollBarCustomButtonMouseUp", e);
        }

        private void fGridMain_VScrollBarCustomButtonClick(object sender, iGScrollBarCustomButtonClickEventArgs e)
        {
            AddEvent("VScrollBarCustomButtonClick", e);
        }

        private void fGridMain_VScrollBarCustomButtonMouseUp(object sender, iGScrollBarCustomButtonMouseDownUpEventArgs e)
        {
            AddEvent("VScrollBarCustomButtonMouseUp", e);
        }

        private void fGridMain_VScrollBarCustomButtonMouseDown(object sender, iGScrollBarCustomButtonMouseDownUpEventArgs e)
        {
            AddEvent("VScrollBarCustomButtonMouseDown", e);
        }

        private void fGridMain_CellClick(object sender, iGCellClickEventArgs e)
        {
            AddEvent("CellClick", e);
        }

        private void fGridMain_CellDoubleClick(object sender, iGCellDoubleClickEventArgs e)
        {
            AddEvent("CellDoubleClick", e);
        }

        private void fGridMain_CellMouseDown(object sender, iGCellMouseDownEventArgs e)
        {
            AddEvent("CellMouseDown", e);
        }

        private void fGridMain_CellMouseEnter(object sender, iGCellMouseEnterLeaveEventArgs e)
        {
            AddEvent("CellMouseEnter", e);
        }

        private void fGridMain_CellMouseLeave(object sender, iGCellMouseEnterLeaveEventArgs e)
        {
            AddEvent("CellMouseLeave", e);
        }

        private void fGridMain_CellMouseMove(object sender, iGCellMouseMoveEventArgs e)
        {
            AddEvent("CellMouseMove", e);
        }

        private void fGridMain_CellMouseUp(object sender, iGCellMouseUpEventArgs e)
        {
            AddEvent("CellMouseUp", e);
        }

        private void fGridMain_ColHdrMouseMove(object sender, iGColHdrMouseMoveEventArgs e)
        {
            AddEvent("ColHdrMouseMove", e);
        }

        private void fGridMain_DragSelectRangeChange(object sender, iGDragSelectRangeChangeEventArgs e)
        {
            AddEvent("DragSelectRangeChange", e);
        }

        private void fGridMain_DragSelectStart(object sender, iGDragSelectStartEndEventArgs e)
        {
            AddEvent("DragSelectStart", e);
        }

        private void fGridMain_DragSelectEnd(object sender, iGDragSelectStartEndEventArgs e)
        {
            AddEvent("DragSelectEnd", e);
        }

        private void fGridMain_AfterContentsGrouped(object sender, EventArgs e)
        {
            AddEvent("AfterContentsGrouped", e);
        }

        private void fGridMain_AfterContentsSorted(object sender, EventArgs e)
        {
            AddEvent("AfterContentsSorted", e);
        }

        private void fGridMain_QuitCustomEdit(object sender, EventArgs e)
        {
            AddEvent("QuitCustomEdit", e);
        }

        private void fGridMain_RequestEdit(object sender, iGRequestEditEventArgs e)
        {
            AddEvent("RequestEdit", e);
        }

        private void fGridMain_BeforeRowStateChanged(object sender, iGBeforeRowStateChangedEventArgs e)
        {
            AddEvent("BeforeRowStateChanged", e);
        }

        private void fGridMain_BeforeContentsGrouped(object sender, EventArgs e)
        {
            AddEvent("BeforeContentsGrouped", e);
        }

        private void fGridMain_BeforeContentsSorted(object sender, EventArgs e)
        {
            AddEvent("BeforeContentsSorted", e);
        }

        private void fGridMain_AfterCommitEdit(object sender, iGAfterCommitEditEventArgs e)
        {
            AddEvent("AfterCommitEdit", e);
        }

        private void fGridMain_BeforeCommitEdit(object sender, iGBeforeCommitEditEventArgs e)
        {
            AddEvent("BeforeCommitEdit", e);
        }

        private void fGridMain_CancelEdit(object sender, iGCancelEditEventArgs e)
        {
            AddEvent("CancelEdit", e);
        }

        private void fGridMain_AfterRowStateChanged(object sender, iGAfterRowStateChangedEventArgs e)
        {
            AddEvent("AfterRowStateChanged", e);
        }

        private void fGridMain_TextBoxFilterChar(object sender, iGTextBoxFilterCharEventArgs e)
        {
            AddEvent("TextBoxFilterChar", e);
        }

        private void fGridMain_TextBoxKeyDown(object sender, iGTextBoxKeyDownEventArgs e)
        {
            AddEvent("TextBoxKeyDown", e);
        }

        private void fGridMain_TextBoxKeyPress(object sender, iGTextBoxKeyPressEventArgs e)
        {
            AddEvent("TextBoxKeyPress", e);
        }

        private void fGridMain_TextBoxKeyUp(object sender, iGTextBoxKeyUpEventArgs e)
        {
            AddEvent("TextBoxKeyUp", e);
        }

        private void fGridMain_TextBoxTextChanged(object sender, iGTextBoxTextChangedEventArgs e)
        {
            AddEvent("TextBoxTextChanged", e);
        }

        private void fGridMain_HScrollBarHeightChanged(object sender, EventArgs e)
        {
            AddEvent("HScrollBarHeightChanged", e);
        }

        private void fGridMain_HScrollBarScroll(object sender, iGScrollEventArgs e)
        {
            AddEvent("HScrollBarScroll", e);
        }

        private void fGridMain_HScrollBarValueChanged(object sender, EventArgs e)
        {
            AddEvent("HScrollBarValueChanged", e);
        }

        private void fGridMain_HScrollBarVisibleChanged(object sender, EventArgs e)
        {
            AddEvent("HScrollBarVisibleChanged", e);
        }

        private void fGridMain_VScrollBarScroll(object sender, iGScrollEventArgs e)
        {
            AddEvent("VScrollBarScroll", e);
        }

        private void fGridMain_VScrollBarValueChanged(object sender, EventArgs e)
        {
            AddEvent("VScrollBarValueChanged", e);
        }

        private void fGridMain_VScrollBarVisibleChanged(object sender, EventArgs e)
        {
            AddEvent("VScrollBarVisibleChanged", e);
        }

        private void fGridMain_VScrollBarWidthChanged(object sender, EventArgs e)
        {
            AddEvent("VScrollBarWidthChanged", e);
        }

        private void fGridMain_CurRowChanged(object sender, iGCurRowChangedEventArgs e)
        {
            AddEvent("CurRowChanged", e);
        }

        private void fGridMain_CellEllipsisButtonClick(object sender, iGEllipsisButtonClickEventArgs e)
        {
            AddEvent("CellEllipsisButtonClick", e);
        }

        private void fGridMain_StartDragCell(object sender, iGStartDragCellEventArgs e)
        {
            AddEvent("StartDragCell", e);
        }

        private void fGridMain_RequestAutoCompleteControl(object sender, iGRequestAutoCompleteControlEventArgs e)
        {
            AddEvent("RequestAutoCompleteControl", e);
        }

        private void fGridMain_RowHdrClick(object sender, iGRowHdrClickEventArgs e)
        {
            AddEvent("RowHdrClick", e);
        }

        private void fGridMain_RowHdrDoubleClick(object sender, iGRowHdrDoubleClickEventArgs e)
        {
            AddEvent("RowHdrDoubleClick", e);
        }

        private void fGridMain_RowHdrMouseDown(object sender, iGRowHdrMouseDownEventArgs e)
        {
            AddEvent("RowHdrMouseDown", e);
        }

        private void fGridMain_RowHdrMouseEnter(object sender, iGRowHdrMouseEnterLeaveEventArgs e)
        {
            AddEvent("RowHdrMouseEnter", e);
        }

        private void fGridMain_RowHdrMouseLeave(object sender, iGRowHdrMouseEnterLeaveEventArgs e)
        {
            AddEvent("RowHdrMouseLeave", e);
        }

        private void fGridMain_RowHdrMouseMove(object sender, iGRowHdrMouseMoveEventArgs e)
        {
            AddEvent("RowHdrMouseMove", e);
        }

        private void fGridMain_RowHdrMouseUp(object sender, iGRowHdrMouseUpEventArgs e)
        {
            AddEvent("RowHdrMouseUp", e);
        }

        private void fGridMain_RequestRowResize(object sender, iGRequestRowResizeEventArgs e)
        {
            AddEvent("RequestRowResize", e);
        }

        private void fGridMain_RowDividerDoubleClick(object sender, iGRowDividerDoubleClickEventArgs e)
        {
            AddEvent("RowDividerDoubleClick", e);
        }

        private void fGridMain_RowHeightChanging(object sender, iGRowHeightEventArgs e)
        {
            AddEvent("RowHeightChanging", e);
        }

        private void fGridMain_RowHeightEndChange(object sender, iGRowHeightEventArgs e)
        {
            AddEvent("RowHeightEndChange", e);
        }

        private void fGridMain_RowHeightStartChange(object sender, iGRowHeightEventArgs e)
        {
            AddEvent("RowHeightStartChange", e);
        }
        private void fGridMain_RequestSearchAsTypeMatchRule(object sender, iGRequestSearchAsTypeMatchRuleEventArgs e)
        {
            AddEvent("RequestSearchAsTypeMatchRule", e);
        }

        private void fGridMain_SearchAsTypeRowSetChanged(object sender, EventArgs e)
        {
            AddEvent("SearchAsTypeRowSetChanged", e);
        }

        private void fGridMain_ColOrderChanged(object sender, iGColOrderChangedEventArgs e)
        {
            AddEvent("ColOrderChanged", e);
        }

        private void fGridMain_AfterAutoGroupRowCreated(object sender, iGAfterAutoGroupRowCreatedEventArgs e)
        {
            AddEvent("AfterAutoGroupRowCreated", e);
        }

        private void fGridMain_CurCellChangeRequest(object sender, iGCurCellChangeRequestEventArgs e)
        {
            AddEvent("CurCellChangeRequest", e);
        }

        private void fGridMain_CurRowChangeRequest(object sender, iGCurRowChangeRequestEventArgs e)
        {
            AddEvent("CurRowChangeRequest", e);
        }

        private void fGridMain_RequestCellElemControlToolTipText(object sender, iGRequestElemControlToolTipTextEventArgs e)
        {
            AddEvent("RequestCellElemControlToolTipText", e);
        }

        private void fGridMain_RequestCellToolTipText(object sender, iGRequestCellToolTipTextEventArgs e)
        {
            AddEvent("RequestCellToolTipText", e);
        }

        private void fGridMain_RequestColHdrElemControlToolTipText(object sender, iGRequestElemControlToolTipTextEventArgs e)
        {
            AddEvent("RequestColHdrElemControlToolTipText", e);
        }

        private void fGridMain_RequestColHdrToolTipText(object sender, iGRequestColHdrToolTipTextEventArgs e)
        {
            AddEvent("RequestColHdrToolTipText", e);
        }

        private void fGridMain_ColHdrComboAfterCommit(object sender, iGColHdrComboAfterCommitEventArgs e)
        {
            AddEvent("ColHdrComboAfterCommit", e);
        }

        private void fGridMain_ColHdrComboBeforeCommit(object sender, iGColHdrComboBeforeCommitEventArgs e)
        {
            AddEvent("ColHdrComboBeforeCommit", e);
        }

        private void fGridMain_ColHdrComboCancel(object sender, iGColHdrComboCancelEventArgs e)
        {
            AddEvent("ColHdrComboCancel", e);
        }

        private void fGridMain_CellDynamicContents(object sender, iGCellDynamicContentsEventArgs e)
        {
            AddEvent("CellDynamicContents", e);
        }

        private void fGridMain_CellDynamicFormatting(object sender, iGCellDynamicFormattingEventArgs e)
        {
            AddEvent("CellDynamicFormatting", e);
        }

        private void fGridMain_CellDynamicStringFormat(object sender, iGCellDynamicStringFormatEventArgs e)
        {
            AddEvent("CellDynamicStringFormat", e);
        }

        private void fGridMain_ColHdrXButtonClick(object sender, iGColHdrXButtonClickEventArgs e)
        {
            AddEvent("ColHdrXButtonClick", e);
        }

        private void fGridMain_HScrollBarValueChanging(object sender, iGScrollBarValueChangingEventArgs e)
        {
            AddEvent("HScrollBarValueChanging", e);
        }

        private void fGridMain_VScrollBarValueChanging(object sender, iGScrollBarValueChangingEventArgs e)
        {
            AddEvent("VScrollBarValueChanging", e);
        }

        private void fGridMain_RowHdrDynamicBackColor(object sender, iGRowHdrDynamicColorEventArgs e)
        {
            AddEvent("RowHdrDynamicBackColor", e);
        }

        private void fGridMain_VScrollBarCustomButtonDrawForeground(object sender, iGScrollBarCustomButtonDrawEventArgs e)
        {
            AddEvent("VScrollBarCustomButtonDrawForeground", e);
        }

        private void fGridMain_HScrollBarCustomButtonDrawForeground(object sender, iGScrollBarCustomButtonDrawEventArgs e)
        {
            AddEvent("HScrollBarCustomButtonDrawForeground", e);
        }

        private void fGridMain_VScrollBarCustomButtonDrawBackground(object sender, iGScrollBarCustomButtonDrawEventArgs e)
        {
            AddEvent("VScrollBarCustomButtonDrawBackground", e);
        }

        private void fGridMain_HScrollBarCustomButtonDrawBackground(object sender, iGScrollBarCustomButtonDrawEventArgs e)
        {
            AddEvent("HScrollBarCustomButtonDrawBackground", e);
        }

        private void fGridMain_CurColChanged(object sender, iGCurColChangedEventArgs e)
        {
            AddEvent("CurColChanged", e);
        }

        private void fGridMain_CurColChangeRequest(object sender, iGCurColChangeRequestEventArgs e)
        {
            AddEvent("CurColChangeRequest", e);
        }

        private void fGridMain_TextBoxMouseClick(object sender, iGTextBoxMouseEventArgs e)
        {
            AddEvent("TextBoxMouseClick", e);
        }

        private void fGridMain_TextBoxMouseDoubleClick(object sender, iGTextBoxMouseEventArgs e)
        {
            AddEvent("TextBoxMouseDoubleClick", e);
        }

        private void fGridMain_TextBoxMouseDown(object sender, iGTextBoxMouseEventArgs e)
        {
            AddEvent("TextBoxMouseDown", e);
        }

        private void fGridMain_TextBoxMouseEnter(object sender, iGTextBoxEventArgs e)
        {
            AddEvent("TextBoxMouseEnter", e);
        }

        private void fGridMain_TextBoxMouseHover(object sender, iGTextBoxEventArgs e)
        {
            AddEvent("TextBoxMouseHover", e);
        }

        private void fGridMain_TextBoxMouseLeave(object sender, iGTextBoxEventArgs e)
        {
            AddEvent("TextBoxMouseLeave", e);
        }

        private void fGridMain_TextBoxMouseMove(object sender, iGTextBoxMouseEventArgs e)
        {
            AddEvent("TextBoxMouseMove", e);
        }

        private void fGridMain_TextBoxMouseUp(object sender, iGTextBoxMouseEventArgs e)
        {
            AddEvent("TextBoxMouseUp", e);
        }

        /// <summary>
        /// Disposing the container releases fDropDownList along with any other component registered
        /// with it. The base class then disposes the form and its child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the form. The test grid gets eight column patterns and twelve 32-pixel rows,
        /// whose heights Load later replaces by auto-sizing. The row cells come from 108 cell
        /// patterns, nine per row. The first pattern in each group of nine has the value "Row text
        /// cell" and the other eight have "Cell". Each fGridMain event is subscribed to its
        /// matching handler, and these += lines are what make the handlers run. Custom resize
        /// buttons are added to both scroll bars. The log grid's column keys are set, the property
        /// grid is pointed at fGridMain, and Load is subscribed last.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            iGDropDownListItem iGDropDownListItem11 = new iGDropDownListItem();
            iGDropDownListItem iGDropDownListItem12 = new iGDropDownListItem();
            iGDropDownListItem iGDropDownListItem13 = new iGDropDownListItem();
            iGColPattern iGColPattern21 = new iGColPattern();
            iGColPattern iGColPattern22 = new iGColPattern();
            iGColPattern iGColPattern23 = new iGColPattern();
            iGColPattern iGColPattern24 = new iGColPattern();
            iGColPattern iGColPattern25 = new iGColPattern();
            iGColPattern iGColPattern26 = new iGColPattern();
            iGColPattern iGColPattern27 = new iGColPattern();
            iGColPattern iGColPattern28 = new iGColPattern();
            iGRowPattern iGRowPattern21 = new iGRowPattern();
            iGRowPattern iGRowPattern22 = new iGRowPattern();
            iGRowPattern iGRowPattern23 = new iGRowPattern();
            iGRowPattern iGRowPattern24 = new iGRowPattern();
            iGRowPattern iGRowPattern25 = new iGRowPattern();
            iGRowPattern iGRowPattern26 = new iGRowPattern();
            iGRowPattern iGRowPattern27 = new iGRowPattern();
            iGRowPattern iGRowPattern28 = new iGRowPattern();
            iGRowPattern iGRowPattern29 = new iGRowPattern();
            iGRowPattern iGRowPattern30 = new iGRowPattern();
            iGRowPattern iGRowPattern31 = new iGRowPattern();
            iGRowPattern iGRowPattern32 = new iGRowPattern();
            iGCellPattern iGCellPattern45 = new iGCellPattern();
            iGCellPattern iGCellPattern46 = new iGCellPattern();
            iGCellPattern iGCellPattern47 = new iGCellPattern();
            iGCellPattern iGCellPattern48 = new iGCellPattern();
            iGCellPattern iGCellPattern49 = new iGCellPattern();
            iGCellPattern iGCellPattern50 = new iGCellPattern();
            iGCellPattern iGCellPattern51 = new iGCellPattern();
            iGCellPattern iGCellPattern52 = new iGCellPattern();
            iGCellPattern iGCellPattern53 = new iGCellPattern();
            iGCellPattern iGCellPattern54 = new iGCellPattern();
            iGCellPattern iGCellPattern55 = new iGCellPattern();
            iGCellPattern iGCellPattern56 = new iGCellPattern();
            iGCellPattern iGCellPattern57 = new iGCellPattern();
            iGCellPattern iGCellPattern58 = new iGCellPattern();
            iGCellPattern iGCellPattern59 = new iGCellPattern();
            iGCellPattern iGCellPattern60 = new iGCellPattern();
            iGCellPattern iGCellPattern61 = new iGCellPattern();
            iGCellPattern iGCellPattern62 = new iGCellPattern();
            iGCellPattern iGCellPattern63 = new iGCellPattern();
            iGCellPattern iGCellPattern64 = new iGCellPattern();
            iGCellPattern iGCellPattern65 = new iGCellPattern();
            iGCellPattern iGCellPattern66 = new iGCellPattern();
            iGCellPattern iGCellPattern67 = new iGCellPattern();
            iGCellPattern iGCellPattern68 = new iGCellPattern();
            iGCellPattern iGCellPattern69 = new iGCellPattern();
            iGCellPattern iGCellPattern70 = new iGCellPattern();
            iGCellPattern iGCellPattern71 = new iGCellPattern();
            iGCellPattern iGCellPattern72 = new iGCellPattern();
            iGCellPattern iGCellPattern73 = new iGCellPattern();
            iGCellPattern iGCellPattern74 = new iGCellPattern();
            iGCellPattern iGCellPattern75 = new iGCellPattern();
            iGCellPattern iGCellPattern76 = new iGCellPattern();
            iGCellPattern iGCellPattern77 = new iGCellPattern();
            iGCellPattern iGCellPattern78 = new iGCellPattern();
            iGCellPattern iGCellPattern79 = new iGCellPattern();
            iGCellPattern iGCellPattern80 = new iGCellPattern();
            iGCellPattern iGCellPattern81 = new iGCellPattern();
            iGCellPattern iGCellPattern82 = new iGCellPattern();
            iGCellPattern iGCellPattern83 = new iGCellPattern();
            iGCellPattern iGCellPattern84 = new iGCellPattern();
            iGCellPattern iGCellPattern85 = new iGCellPattern();
            iGCellPattern iGCellPattern86 = new iGCellPattern();
            iGCellPattern iGCellPattern87 = new iGCellPattern();
            iGCellPattern iGCellPattern88 = new iGCellPattern();
            iGCellPattern iGCellPattern89 = new iGCellPattern();
            iGCellPattern iGCellPattern90 = new iGCellPattern();
            iGCellPattern iGCellPattern91 = new iGCellPattern();
            iGCellPattern iGCellPattern92 = new iGCellPattern();
            iGCellPattern iGCellPattern93 = new iGCellPattern();
            iGCellPattern iGCellPattern94 = new iGCellPattern();
            iGCellPattern iGCellPattern95 = new iGCellPattern();
            iGCellPattern iGCellPattern96 = new iGCellPattern();
            iGCellPattern iGCellPattern97 = new iGCellPattern();
            iGCellPattern iGCellPattern98 = new iGCellPattern();
            iGCellPattern iGCellPattern99 = new iGCellPattern();
            iGCellPattern iGCellPattern100 = new iGCellPattern();
            iGCellPattern iGCellPattern101 = new iGCellPattern();
            iGCellPattern iGCellPattern102 = new iGCellPattern();
            iGCellPattern iGCellPattern103 = new iGCellPattern();
            iGCellPattern iGCellPattern104 = new iGCellPattern();
            iGCellPattern iGCellPattern105 = new iGCellPattern();
            iGCellPattern iGCellPattern106 = new iGCellPattern();
            iGCellPattern iGCellPattern107 = new iGCellPattern();
            iGCellPattern iGCellPattern108 = new iGCellPattern();
            iGCellPattern iGCellPattern109 = new iGCellPattern();
            iGCellPattern iGCellPattern110 = new iGCellPattern();
            iGCellPattern iGCellPattern111 = new iGCellPattern();
            iGCellPattern iGCellPattern112 = new iGCellPattern();
            iGCellPattern iGCellPattern113 = new iGCellPattern();
            iGCellPattern iGCellPattern114 = new iGCellPattern();
            iGCellPattern iGCellPattern115 = new iGCellPattern();
            iGCellPattern iGCellPattern116 = new iGCellPattern();
            iGCellPattern iGCellPattern117 = new iGCellPattern();
            iGCellPattern iGCellPattern118 = new iGCellPattern();
            iGCellPattern iGCellPattern119 = new iGCellPattern();
            iGCellPattern iGCellPattern120 = new iGCellPattern();
            iGCellPattern iGCellPattern121 = new iGCellPattern();
            iGCellPattern iGCellPattern122 = new iGCellPattern();
            iGCellPattern iGCellPattern123 = new iGCellPattern();
            iGCellPattern iGCellPattern124 = new iGCellPattern();
            iGCellPattern iGCellPattern125 = new iGCellPattern();
            iGCellPattern iGCellPattern126 = new iGCellPattern();
            iGCellPattern iGCellPattern127 = new iGCellPattern();
            iGCellPattern iGCellPattern128 = new iGCellPattern();
            iGCellPattern iGCellPattern129 = new iGCellPattern();
            iGCellPattern iGCellPattern130 = new iGCellPattern();
            iGCellPattern iGCellPattern131 = new iGCellPattern();
            iGCellPattern iGCellPattern132 = new iGCellPattern();
            iGCellPattern iGCellPattern133 = new iGCellPattern();
            iGCellPattern iGCellPattern134 = new iGCellPattern();
            iGCellPattern iGCellPattern135 = new iGCellPattern();
            iGCellPattern iGCellPattern136 = new iGCellPattern();
            iGCellPattern iGCellPattern137 = new iGCellPattern();
            iGCellPattern iGCellPattern138 = new iGCellPattern();
            iGCellPattern iGCellPattern139 = new iGCellPattern();
            iGCellPattern iGCellPattern140 = new iGCellPattern();
            iGCellPattern iGCellPattern141 = new iGCellPattern();
            iGCellPattern iGCellPattern142 = new iGCellPattern();
            iGCellPattern iGCellPattern143 = new iGCellPattern();
            iGCellPattern iGCellPattern144 = new iGCellPattern();
            iGCellPattern iGCellPattern145 = new iGCellPattern();
            iGCellPattern iGCellPattern146 = new iGCellPattern();
            iGCellPattern iGCellPattern147 = new iGCellPattern();
            iGCellPattern iGCellPattern148 = new iGCellPattern();
            iGCellPattern iGCellPattern149 = new iGCellPattern();
            iGCellPattern iGCellPattern150 = new iGCellPattern();
            iGCellPattern iGCellPattern151 = new iGCellPattern();
            iGCellPattern iGCellPattern152 = new iGCellPattern();
            iGColPattern iGColPattern29 = new iGColPattern();
            iGColPattern iGColPattern30 = new iGColPattern();
            iGColPattern iGColPattern31 = new iGColPattern();
            this.fCellStyleMinMaxCol = new iGCellStyle(true);
            this.fCellStyleDropDownCol = new iGCellStyle(true);
            this.fDropDownList = new iGDropDownList(this.components);
            this.fCellStyleEllipsisCol = new iGCellStyle(true);
            this.fGridMain = new EvteRio.Windows.iGridLib.iGrid();
            this.fTabControlSettings = new System.Windows.Forms.TabControl();
            this.fTabPageEventsForLogging = new System.Windows.Forms.TabPage();
            this.fPanelWatchedEventsButtons = new System.Windows.Forms.Panel();
            this.fButtonUncheckAll = new System.Windows.Forms.Button();
            this.fButtonCheckAll = new System.Windows.Forms.Button();
            this.fCheckedListBoxWatchedEvents = new System.Windows.Forms.CheckedListBox();
            this.fTabPageGridProperties = new System.Windows.Forms.TabPage();
            this.fPropertyGrid = new System.Windows.Forms.PropertyGrid();
            this.fSplitterSettings = new System.Windows.Forms.Splitter();
            this.fPanelSettings = new System.Windows.Forms.Panel();
            this.fPanelTestGrid = new System.Windows.Forms.Panel();
            this.fLabelTestGrid = new System.Windows.Forms.Label();
            this.fSplitterLoggedEvents = new System.Windows.Forms.Splitter();
            this.fPanelLoggedEvents = new System.Windows.Forms.Panel();
            this.fButtonClearTrapEvents = new System.Windows.Forms.Button();
            this.fLabelLoggedEvents = new System.Windows.Forms.Label();
            this.fGridEvents = new EvteRio.Windows.iGridLib.iGrid();
            ((System.ComponentModel.ISupportInitialize)(this.fGridMain)).BeginInit();
            this.fTabControlSettings.SuspendLayout();
            this.fTabPageEventsForLogging.SuspendLayout();
            this.fPanelWatchedEventsButtons.SuspendLayout();
            this.fTabPageGridProperties.SuspendLayout();
            this.fPanelSettings.SuspendLayout();
            this.fPanelTestGrid.SuspendLayout();
            this.fPanelLoggedEvents.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fGridEvents)).BeginInit();
            this.SuspendLayout();
            // 
            // fCellStyleMinMaxCol
            // 
            this.fCellStyleMinMaxCol.ImageAlign = EvteRio.Windows.iGridLib.iGContentAlignment.MiddleCenter;
            this.fCellStyleMinMaxCol.Type = EvteRio.Windows.iGridLib.iGCellType.Image;
            // 
            // fCellStyleDropDownCol
            // 
            this.fCellStyleDropDownCol.DropDownControl = this.fDropDownList;
            // 
            // fDropDownList
            // 
            iGDropDownListItem11.Value = "Value1";
            iGDropDownListItem12.Value = "Value2";
            iGDropDownListItem13.Value = "Value3";
            this.fDropDownList.Items.AddRange(new iGDropDownListItem[] {
            iGDropDownListItem11,
            iGDropDownListItem12,
            iGDropDownListItem13});
            // 
            // fCellStyleEllipsisCol
            // 
            this.fCellStyleEllipsisCol.TypeFlags = EvteRio.Windows.iGridLib.iGCellTypeFlags.HasEllipsisButton;
            // 
            // fGridMain
            // 
            this.fGridMain.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
								| System.Windows.Forms.AnchorStyles.Left) 
								| System.Windows.Forms.AnchorStyles.Right));
            iGColPattern21.AllowGrouping = false;
            iGColPattern21.AllowMoving = false;
            iGColPattern21.DefaultCellValue = "Cell";
            iGColPattern21.Text = "Col0";
            iGColPattern21.Width = 35;
            iGColPattern22.CellStyle = this.fCellStyleMinMaxCol;
            iGColPattern22.DefaultCellValue = "Cell";
            iGColPattern22.MaxWidth = 200;
            iGColPattern22.MinWidth = 10;
            iGColPattern22.Text = "Min-Max width";
            iGColPattern22.Width = 53;
            iGColPattern23.DefaultCellValue = "Cell";
            iGColPattern23.Text = "Col2";
            iGColPattern23.Width = 45;
            iGColPattern24.DefaultCellValue = "Cell";
            iGColPattern24.Text = "Col3";
            iGColPattern24.Width = 45;
            iGColPattern25.DefaultCellValue = "Cell";
            iGColPattern25.Text = "Col4";
            iGColPattern25.Width = 45;
            iGColPattern26.DefaultCellValue = "Cell";
            iGColPattern26.Text = "Col5";
            iGColPattern26.Width = 45;
            iGColPattern27.CellStyle = this.fCellStyleDropDownCol;
            iGColPattern27.DefaultCellValue = "Cell";
            iGColPattern27.Text = "DropDown";
            iGColPattern28.CellStyle = this.fCellStyleEllipsisCol;
            iGColPattern28.DefaultCellValue = "Cell";
            iGColPattern28.Text = "Ellipsis";
            this.fGridMain.Cols.AddRange(new EvteRio.Windows.iGridLib.iGColPattern[] {
            iGColPattern21,
            iGColPattern22,
            iGColPattern23,
            iGColPattern24,
            iGColPattern25,
            iGColPattern26,
            iGColPattern27,
            iGColPattern28});
            this.fGridMain.CurCellBackColor = System.Drawing.SystemColors.Window;
            this.fGridMain.CurCellForeColor = System.Drawing.SystemColors.WindowText;
            this.fGridMain.DefaultAutoGroupRow.Height = 20;
            this.fGridMain.DefaultCol.DefaultCellValue = "Cell";
            this.fGridMain.DefaultCol.Text = "Col";
            this.fGridMain.DefaultRow.Height = 20;
            this.fGridMain.DefaultRow.NormalCellHeight = 20;
            this.fGridMain.GroupBox.Visible = true;
            this.fGridMain.Header.Height = 21;
            this.fGridMain.HScrollBar.CustomButtons.AddRange(new iGScrollBarCustomButton[] {
            new iGScrollBarCustomButton(iGScrollBarCustomButtonAlign.Far, EvteRio.Windows.iGridLib.iGActions.Resize, -1, null, true, null)});
            this.fGridMain.HScrollBar.HeightOverride = ((Nullable<int>)(null));
            this.fGridMain.HScrollBar.WidthOverride = ((Nullable<int>)(null));
            this.fGridMain.Location = new System.Drawing.Point(8, 37);
            this.fGridMain.Name = "fGridMain";
            this.fGridMain.RowHeader.Visible = true;
            this.fGridMain.RowMode = true;
            this.fGridMain.RowModeHasCurCell = true;
            iGRowPattern21.Height = 32;
            iGRowPattern22.Height = 32;
            iGRowPattern23.Height = 32;
            iGRowPattern24.Height = 32;
            iGRowPattern25.Height = 32;
            iGRowPattern26.Height = 32;
            iGRowPattern27.Height = 32;
            iGRowPattern28.Height = 32;
            iGRowPattern29.Height = 32;
            iGRowPattern30.Height = 32;
            iGRowPattern31.Height = 32;
            iGRowPattern32.Height = 32;
            iGCellPattern45.Value = "Row text cell";
            iGCellPattern46.Value = "Cell";
            iGCellPattern47.Value = "Cell";
            iGCellPattern48.Value = "Cell";
            iGCellPattern49.Value = "Cell";
            iGCellPattern50.Value = "Cell";
            iGCellPattern51.Value = "Cell";
            iGCellPattern52.Value = "Cell";
            iGCellPattern53.Value = "Cell";
            iGCellPattern54.Value = "Row text cell";
            iGCellPattern55.Value = "Cell";
            iGCellPattern56.Value = "Cell";
            iGCellPattern57.Value = "Cell";
            iGCellPattern58.Value = "Cell";
            iGCellPattern59.Value = "Cell";
            iGCellPattern60.Value = "Cell";
            iGCellPattern61.Value = "Cell";
            iGCellPattern62.Value = "Cell";
            iGCellPattern63.Value = "Row text cell";
            iGCellPattern64.Value = "Cell";
            iGCellPattern65.Value = "Cell";
            iGCellPattern66.Value = "Cell";
            iGCellPattern67.Value = "Cell";
            iGCellPattern68.Value = "Cell";
            iGCellPattern69.Value = "Cell";
            iGCellPattern70.Value = "Cell";
            iGCellPattern71.Value = "Cell";
            iGCellPattern72.Value = "Row text cell";
            iGCellPattern73.Value = "Cell";
            iGCellPattern74.Value = "Cell";
            iGCellPattern75.Value = "Cell";
            iGCellPattern76.Value = "Cell";
            iGCellPattern77.Value = "Cell";
            iGCellPattern78.Value = "Cell";
            iGCellPattern79.Value = "Cell";
            iGCellPattern80.Value = "Cell";
            iGCellPattern81.Value = "Row text cell";
            iGCellPattern82.Value = "Cell";
            iGCellPattern83.Value = "Cell";
            iGCellPattern84.Value = "Cell";
            iGCellPattern85.Value = "Cell";
            iGCellPattern86.Value = "Cell";
            iGCellPattern87.Value = "Cell";
            iGCellPattern88.Value = "Cell";
            iGCellPattern89.Value = "Cell";
            iGCellPattern90.Value = "Row text cell";
            iGCellPattern91.Value = "Cell";
            iGCellPattern92.Value = "Cell";
            iGCellPattern93.Value = "Cell";
            iGCellPattern94.Value = "Cell";
            iGCellPattern95.Value = "Cell";
            iGCellPattern96.Value = "Cell";
            iGCellPattern97.Value = "Cell";
            iGCellPattern98.Value = "Cell";
            iGCellPattern99.Value = "Row text cell";
            iGCellPattern100.Value = "Cell";
            iGCellPattern101.Value = "Cell";
            iGCellPattern102.Value = "Cell";
            iGCellPattern103.Value = "Cell";
            iGCellPattern104.Value = "Cell";
            iGCellPattern105.Value = "Cell";
            iGCellPattern106.Value = "Cell";
            iGCellPattern107.Value = "Cell";
            iGCellPattern108.Value = "Row text cell";
            iGCellPattern109.Value = "Cell";
            iGCellPattern110.Value = "Cell";
            iGCellPattern111.Value = "Cell";
            iGCellPattern112.Value = "Cell";
            iGCellPattern113.Value = "Cell";
            iGCellPattern114.Value = "Cell";
            iGCellPattern115.Value = "Cell";
            iGCellPattern116.Value = "Cell";
            iGCellPattern117.Value = "Row text cell";
            iGCellPattern118.Value = "Cell";
            iGCellPattern119.Value = "Cell";
            iGCellPattern120.Value = "Cell";
            iGCellPattern121.Value = "Cell";
            iGCellPattern122.Value = "Cell";
            iGCellPattern123.Value = "Cell";
            iGCellPattern124.Value = "Cell";
            iGCellPattern125.Value = "Cell";
            iGCellPattern126.Value = "Row text cell";
            iGCellPattern127.Value = "Cell";
            iGCellPattern128.Value = "Cell";
            iGCellPattern129.Value = "Cell";
            iGCellPattern130.Value = "Cell";
            iGCellPattern131.Value = "Cell";
            iGCellPattern132.Value = "Cell";
            iGCellPattern133.Value = "Cell";
            iGCellPattern134.Value = "Cell";
            iGCellPattern135.Value = "Row text cell";
            iGCellPattern136.Value = "Cell";
            iGCellPattern137.Value = "Cell";
            iGCellPattern138.Value = "Cell";
            iGCellPattern139.Value = "Cell";
            iGCellPattern140.Value = "Cell";
            iGCellPattern141.Value = "Cell";
            iGCellPattern142.Value = "Cell";
            iGCellPattern143.Value = "Cell";
            iGCellPattern144.Value = "Row text cell";
            iGCellPattern145.Value = "Cell";
            iGCellPattern146.Value = "Cell";
            iGCellPattern147.Value = "Cell";
            iGCellPattern148.Value = "Cell";
            iGCellPattern149.Value = "Cell";
            iGCellPattern150.Value = "Cell";
            iGCellPattern151.Value = "Cell";
            iGCellPattern152.Value = "Cell";
            this.fGridMain.Rows.AddRange(new EvteRio.Windows.iGridLib.iGRowPattern[] {
            iGRowPattern21,
            iGRowPattern22,
            iGRowPattern23,
            iGRowPattern24,
            iGRowPattern25,
            iGRowPattern26,
            iGRowPattern27,
            iGRowPattern28,
            iGRowPattern29,
            iGRowPattern30,
            iGRowPattern31,
            iGRowPattern32}, new EvteRio.Windows.iGridLib.iGCellPattern[] {
            iGCellPattern45,
            iGCellPattern46,
            iGCellPattern47,
            iGCellPattern48,
            iGCellPattern49,
            iGCellPattern50,
            iGCellPattern51,
            iGCellPattern52,
            iGCellPattern53,
            iGCellPattern54,
            iGCellPattern55,
            iGCellPattern56,
            iGCellPattern57,
            iGCellPattern58,
            iGCellPattern59,
            iGCellPattern60,
            iGCellPattern61,
            iGCellPattern62,
            iGCellPattern63,
            iGCellPattern64,
            iGCellPattern65,
            iGCellPattern66,
            iGCellPattern67,
            iGCellPattern68,
            iGCellPattern69,
            iGCellPattern70,
            iGCellPattern71,
            iGCellPattern72,
            iGCellPattern73,
            iGCellPattern74,
            iGCellPattern75,
            iGCellPattern76,
            iGCellPattern77,
            iGCellPattern78,
            iGCellPattern79,
            iGCellPattern80,
            iGCellPattern81,
            iGCellPattern82,
            iGCellPattern83,
            iGCellPattern84,
            iGCellPattern85,
            iGCellPattern86,
            iGCellPattern87,
            iGCellPattern88,
            iGCellPattern89,
            iGCellPattern90,
            iGCellPattern91,
            iGCellPattern92,
            iGCellPattern93,
            iGCellPattern94,
            iGCellPattern95,
            iGCellPattern96,
            iGCellPattern97,
            iGCellPattern98,
            iGCellPattern99,
            iGCellPattern100,
            iGCellPattern101,
            iGCellPattern102,
            iGCellPattern103,
            iGCellPattern104,
            iGCellPattern105,
            iGCellPattern106,
            iGCellPattern107,
            iGCellPattern108,
            iGCellPattern109,
            iGCellPattern110,
            iGCellPattern111,
            iGCellPattern112,
            iGCellPattern113,
            iGCellPattern114,
            iGCellPattern115,
            iGCellPattern116,
            iGCellPattern117,
            iGCellPattern118,
            iGCellPattern119,
            iGCellPattern120,
            iGCellPattern121,
            iGCellPattern122,
            iGCellPattern123,
            iGCellPattern124,
            iGCellPattern125,
            iGCellPattern126,
            iGCellPattern127,
            iGCellPattern128,
            iGCellPattern129,
            iGCellPattern130,
            iGCellPattern131,
            iGCellPattern132,
            iGCellPattern133,
            iGCellPattern134,
            iGCellPattern135,
            iGCellPattern136,
            iGCellPattern137,
            iGCellPattern138,
            iGCellPattern139,
            iGCellPattern140,
            iGCellPattern141,
            iGCellPattern142,
            iGCellPattern143,
            iGCellPattern144,
            iGCellPattern145,
            iGCellPattern146,
            iGCellPattern147,
            iGCellPattern148,
            iGCellPattern149,
            iGCellPattern150,
            iGCellPattern151,
            iGCellPattern152});
            this.fGridMain.RowTextEndColFar = 2;
            this.fGridMain.RowTextStartColNear = 2;
            this.fGridMain.RowTextVisible = true;
            this.fGridMain.SelectionMode = EvteRio.Windows.iGridLib.iGSelectionMode.MultiExtended;
            this.fGridMain.Size = new System.Drawing.Size(654, 272);
            this.fGridMain.TabIndex = 1;
            this.fGridMain.VScrollBar.CustomButtons.AddRange(new iGScrollBarCustomButton[] {
            new iGScrollBarCustomButton(iGScrollBarCustomButtonAlign.Near, EvteRio.Windows.iGridLib.iGActions.Resize, -1, null, true, null)});
            this.fGridMain.VScrollBar.HeightOverride = ((Nullable<int>)(null));
            this.fGridMain.VScrollBar.WidthOverride = ((Nullable<int>)(null));
            this.fGridMain.ColOrderChanged += new EvteRio.Windows.iGridLib.iGColOrderChangedEventHandler(this.fGridMain_ColOrderChanged);
            this.fGridMain.CellDynamicContents += new EvteRio.Windows.iGridLib.iGCellDynamicContentsEventHandler(this.fGridMain_CellDynamicContents);
            this.fGridMain.CellDynamicFormatting += new EvteRio.Windows.iGridLib.iGCellDynamicFormattingEventHandler(this.fGridMain_CellDynamicFormatting);
            this.fGridMain.CellDynamicStringFormat += new EvteRio.Windows.iGridLib.iGCellDynamicStringFormatEventHandler(this.fGridMain_CellDynamicStringFormat);
            this.fGridMain.RequestEdit += new EvteRio.Windows.iGridLib.iGRequestEditEventHandler(this.fGridMain_RequestEdit);
            this.fGridMain.QuitCustomEdit += new System.EventHandler(this.fGridMain_QuitCustomEdit);
            this.fGridMain.BeforeCommitEdit += new EvteRio.Windows.iGridLib.iGBeforeCommitEditEventHandler(this.fGridMain_BeforeCommitEdit);
            this.fGridMain.AfterCommitEdit += new EvteRio.Windows.iGridLib.iGAfterCommitEditEventHandler(this.fGridMain_AfterCommitEdit);
            this.fGridMain.CancelEdit += new EvteRio.Windows.iGridLib.iGCancelEditEventHandler(this.fGridMain_CancelEdit);
            this.fGridMain.RequestAutoCompleteControl += new EvteRio.Windows.iGridLib.iGRequestAutoCompleteControlEventHandler(this.fGridMain_RequestAutoCompleteControl);
            this.fGridMain.TextBoxKeyDown += new EvteRio.Windows.iGridLib.iGTextBoxKeyDownEventHandler(this.fGridMain_TextBoxKeyDown);
            this.fGridMain.TextBoxKeyPress += new EvteRio.Windows.iGridLib.iGTextBoxKeyPressEventHandler(this.fGridMain_TextBoxKeyPress);
            this.fGridMain.TextBoxKeyUp += new EvteRio.Windows.iGridLib.iGTextBoxKeyUpEventHandler(this.fGridMain_TextBoxKeyUp);
            this.fGridMain.TextBoxTextChanged += new EvteRio.Windows.iGridLib.iGTextBoxTextChangedEventHandler(this.fGridMain_TextBoxTextChanged);
            this.fGridMain.TextBoxFilterChar += new EvteRio.Windows.iGridLib.iGTextBoxFilterCharEventHandler(this.fGridMain_TextBoxFilterChar);
            this.fGridMain.TextBoxMouseMove += new EvteRio.Windows.iGridLib.iGTextBoxMouseEventHandler(this.fGridMain_TextBoxMouseMove);
            this.fGridMain.TextBoxMouseDown += new EvteRio.Windows.iGridLib.iGTextBoxMouseEventHandler(this.fGridMain_TextBoxMouseDown);
            this.fGridMain.TextBoxMouseUp += new EvteRio.Windows.iGridLib.iGTextBoxMouseEventHandler(this.fGridMain_TextBoxMouseUp);
            this.fGridMain.TextBoxMouseClick += new EvteRio.Windows.iGridLib.iGTextBoxMouseEventHandler(this.fGridMain_TextBoxMouseClick);
            this.fGridMain.TextBoxMouseDoubleClick += new EvteRio.Windows.iGridLib.iGTextBoxMouseEventHandler(this.fGridMain_TextBoxMouseDoubleClick);
            this.fGridMain.TextBoxMouseEnter += new EvteRio.Windows.iGridLib.iGTextBoxEventHandler(this.fGridMain_TextBoxMouseEnter);
            this.fGridMain.TextBoxMouseLeave += new EvteRio.Windows.iGridLib.iGTextBoxEventHandler(this.fGridMain_TextBoxMouseLeave);
            this.fGridMain.TextBoxMouseHover += new EvteRio.Windows.iGridLib.iGTextBoxEventHandler(this.fGridMain_TextBoxMouseHover);
            this.fGridMain.ColHdrComboBeforeCommit += new EvteRio.Windows.iGridLib.iGColHdrComboBeforeCommitEventHandler(this.fGridMain_ColHdrComboBeforeCommit);
            this.fGridMain.ColHdrComboAfterCommit += new EvteRio.Windows.iGridLib.iGColHdrComboAfterCommitEventHandler(this.fGridMain_ColHdrComboAfterCommit);
            this.fGridMain.ColHdrComboCancel += new EvteRio.Windows.iGridLib.iGColHdrComboCancelEventHandler(this.fGridMain_ColHdrComboCancel);
            this.fGridMain.RequestSearchAsTypeMatchRule += new EvteRio.Windows.iGridLib.iGRequestSearchAsTypeMatchRuleEventHandler(this.fGridMain_RequestSearchAsTypeMatchRule);
            this.fGridMain.SearchAsTypeRowSetChanged += new System.EventHandler(this.fGridMain_SearchAsTypeRowSetChanged);
            this.fGridMain.ColHdrClick += new EvteRio.Windows.iGridLib.iGColHdrClickEventHandler(this.fGridMain_ColHdrClick);
            this.fGridMain.ColHdrDoubleClick += new EvteRio.Windows.iGridLib.iGColHdrDoubleClickEventHandler(this.fGridMain_ColHdrDoubleClick);
            this.fGridMain.ColHdrMouseDown += new EvteRio.Windows.iGridLib.iGColHdrMouseDownEventHandler(this.fGridMain_ColHdrMouseDown);
            this.fGridMain.ColHdrMouseUp += new EvteRio.Windows.iGridLib.iGColHdrMouseUpEventHandler(this.fGridMain_ColHdrMouseUp);
            this.fGridMain.ColHdrMouseEnter += new EvteRio.Windows.iGridLib.iGColHdrMouseEnterLeaveEventHandler(this.fGridMain_ColHdrMouseEnter);
            this.fGridMain.ColHdrMouseLeave += new EvteRio.Windows.iGridLib.iGColHdrMouseEnterLeaveEventHandler(this.fGridMain_ColHdrMouseLeave);
            this.fGridMain.ColHdrMouseMove += new EvteRio.Windows.iGridLib.iGColHdrMouseMoveEventHandler(this.fGridMain_ColHdrMouseMove);
            this.fGridMain.ColDividerDoubleClick += new EvteRio.Windows.iGridLib.iGColDividerDoubleClickEventHandler(this.fGridMain_ColDividerDoubleClick);
            this.fGridMain.ColWidthStartChange += new EvteRio.Windows.iGridLib.iGColWidthEventHandler(this.fGridMain_ColWidthStartChange);
            this.fGridMain.ColWidthEndChange += new EvteRio.Windows.iGridLib.iGColWidthEventHandler(this.fGridMain_ColWidthEndChange);
            this.fGridMain.ColWidthChanging += new EvteRio.Windows.iGridLib.iGColWidthEventHandler(this.fGridMain_ColWidthChanging);
            this.fGridMain.ColHdrStartDrag += new EvteRio.Windows.iGridLib.iGColHdrStartDragEventHandler(this.fGridMain_ColHdrStartDrag);
            this.fGridMain.ColHdrEndDrag += new EvteRio.Windows.iGridLib.iGColHdrEndDragEventHandler(this.fGridMain_ColHdrEndDrag);
            this.fGridMain.ColHdrDragging += new EvteRio.Windows.iGridLib.iGColHdrEndDragEventHandler(this.fGridMain_ColHdrDragging);
            this.fGridMain.ColHdrXButtonClick += new EvteRio.Windows.iGridLib.iGColHdrXButtonClickEventHandler(this.fGridMain_ColHdrXButtonClick);
            this.fGridMain.CellMouseDown += new EvteRio.Windows.iGridLib.iGCellMouseDownEventHandler(this.fGridMain_CellMouseDown);
            this.fGridMain.CellMouseUp += new EvteRio.Windows.iGridLib.iGCellMouseUpEventHandler(this.fGridMain_CellMouseUp);
            this.fGridMain.CellMouseEnter += new EvteRio.Windows.iGridLib.iGCellMouseEnterLeaveEventHandler(this.fGridMain_CellMouseEnter);
            this.fGridMain.CellMouseLeave += new EvteRio.Windows.iGridLib.iGCellMouseEnterLeaveEventHandler(this.fGridMain_CellMouseLeave);
            this.fGridMain.CellDoubleClick += new EvteRio.Windows.iGridLib.iGCellDoubleClickEventHandler(this.fGridMain_CellDoubleClick);
            this.fGridMain.CellClick += new EvteRio.Windows.iGridLib.iGCellClickEventHandler(this.fGridMain_CellClick);
            this.fGridMain.CellMouseMove += new EvteRio.Windows.iGridLib.iGCellMouseMoveEventHandler(this.fGridMain_CellMouseMove);
            this.fGridMain.CellEllipsisButtonClick += new EvteRio.Windows.iGridLib.iGEllipsisButtonClickEventHandler(this.fGridMain_CellEllipsisButtonClick);
            this.fGridMain.RowHdrMouseDown += new EvteRio.Windows.iGridLib.iGRowHdrMouseDownEventHandler(this.fGridMain_RowHdrMouseDown);
            this.fGridMain.RowHdrMouseUp += new EvteRio.Windows.iGridLib.iGRowHdrMouseUpEventHandler(this.fGridMain_RowHdrMouseUp);
            this.fGridMain.RowHdrMouseEnter += new EvteRio.Windows.iGridLib.iGRowHdrMouseEnterLeaveEventHandler(this.fGridMain_RowHdrMouseEnter);
            this.fGridMain.RowHdrMouseLeave += new EvteRio.Windows.iGridLib.iGRowHdrMouseEnterLeaveEventHandler(this.fGridMain_RowHdrMouseLeave);
            this.fGridMain.RowHdrDoubleClick += new EvteRio.Windows.iGridLib.iGRowHdrDoubleClickEventHandler(this.fGridMain_RowHdrDoubleClick);
            this.fGridMain.RowHdrClick += new EvteRio.Windows.iGridLib.iGRowHdrClickEventHandler(this.fGridMain_RowHdrClick);
            this.fGridMain.RowHdrMouseMove += new EvteRio.Windows.iGridLib.iGRowHdrMouseMoveEventHandler(this.fGridMain_RowHdrMouseMove);
            this.fGridMain.RequestRowResize += new EvteRio.Windows.iGridLib.iGRequestRowResizeEventHandler(this.fGridMain_RequestRowResize);
            this.fGridMain.RowHeightStartChange += new EvteRio.Windows.iGridLib.iGRowHeightEventHandler(this.fGridMain_RowHeightStartChange);
            this.fGridMain.RowHeightEndChange += new EvteRio.Windows.iGridLib.iGRowHeightEventHandler(this.fGridMain_RowHeightEndChange);
            this.fGridMain.RowHeightChanging += new EvteRio.Windows.iGridLib.iGRowHeightEventHandler(this.fGridMain_RowHeightChanging);
            this.fGridMain.RowDividerDoubleClick += new EvteRio.Windows.iGridLib.iGRowDividerDoubleClickEventHandler(this.fGridMain_RowDividerDoubleClick);
            this.fGridMain.RowHdrDynamicBackColor += new EvteRio.Windows.iGridLib.iGRowHdrDynamicColorEventHandler(this.fGridMain_RowHdrDynamicBackColor);
            this.fGridMain.DragSelectStart += new EvteRio.Windows.iGridLib.iGDragSelectStartEndEventHandler(this.fGridMain_DragSelectStart);
            this.fGridMain.DragSelectRangeChange += new EvteRio.Windows.iGridLib.iGDragSelectRangeChangeEventHandler(this.fGridMain_DragSelectRangeChange);
            this.fGridMain.DragSelectEnd += new EvteRio.Windows.iGridLib.iGDragSelectStartEndEventHandler(this.fGridMain_DragSelectEnd);
            this.fGridMain.SelectionChanged += new System.EventHandler(this.fGridMain_SelectionChanged);
            this.fGridMain.CurRowChangeRequest += new EvteRio.Windows.iGridLib.iGCurRowChangeRequestEventHandler(this.fGridMain_CurRowChangeRequest);
            this.fGridMain.CurRowChanged += new EvteRio.Windows.iGridLib.iGCurRowChangedEventHandler(this.fGridMain_CurRowChanged);
            this.fGridMain.CurColChangeRequest += new EvteRio.Windows.iGridLib.iGCurColChangeRequestEventHandler(this.fGridMain_CurColChangeRequest);
            this.fGridMain.CurColChanged += new EvteRio.Windows.iGridLib.iGCurColChangedEventHandler(this.fGridMain_CurColChanged);
            this.fGridMain.CurCellChangeRequest += new EvteRio.Windows.iGridLib.iGCurCellChangeRequestEventHandler(this.fGridMain_CurCellChangeRequest);
            this.fGridMain.CurCellChanged += new EvteRio.Windows.iGridLib.iGCurCellChangedEventHandler(this.fGridMain_CurCellChanged);
            this.fGridMain.VScrollBarWidthChanged += new System.EventHandler(this.fGridMain_VScrollBarWidthChanged);
            this.fGridMain.HScrollBarHeightChanged += new System.EventHandler(this.fGridMain_HScrollBarHeightChanged);
            this.fGridMain.VScrollBarVisibleChanged += new System.EventHandler(this.fGridMain_VScrollBarVisibleChanged);
            this.fGridMain.HScrollBarVisibleChanged += new System.EventHandler(this.fGridMain_HScrollBarVisibleChanged);
            this.fGridMain.VScrollBarScroll += new EvteRio.Windows.iGridLib.iGScrollEventHandler(this.fGridMain_VScrollBarScroll);
            this.fGridMain.HScrollBarScroll += new EvteRio.Windows.iGridLib.iGScrollEventHandler(this.fGridMain_HScrollBarScroll);
            this.fGridMain.VScrollBarValueChanging += new EvteRio.Windows.iGridLib.iGScrollBarValueChangingEventHandler(this.fGridMain_VScrollBarValueChanging);
            this.fGridMain.HScrollBarValueChanging += new EvteRio.Windows.iGridLib.iGScrollBarValueChangingEventHandler(this.fGridMain_HScrollBarValueChanging);
            this.fGridMain.VScrollBarValueChanged += new System.EventHandler(this.fGridMain_VScrollBarValueChanged);
            this.fGridMain.HScrollBarValueChanged += new System.EventHandler(this.fGridMain_HScrollBarValueChanged);
            this.fGridMain.VScrollBarCustomButtonDrawForeground += new EvteRio.Windows.iGridLib.iGScrollBarCustomButtonDrawEventHandler(this.fGridMain_VScrollBarCustomButtonDrawForeground);
            this.fGridMain.VScrollBarCustomButtonDrawBackground += new EvteRio.Windows.iGridLib.iGScrollBarCustomButtonDrawEventHandler(this.fGridMain_VScrollBarCustomButtonDrawBackground);
            this.fGridMain.VScrollBarCustomButtonMouseDown += new EvteRio.Windows.iGridLib.iGScrollBarCustomButtonMouseDownUpEventHandler(this.fGridMain_VScrollBarCustomButtonMouseDown);
            this.fGridMain.VScrollBarCustomButtonMouseUp += new EvteRio.Windows.iGridLib.iGScrollBarCustomButtonMouseDownUpEventHandler(this.fGridMain_VScrollBarCustomButtonMouseUp);
            this.fGridMain.VScrollBarCustomButtonMouseEnter += new EvteRio.Windows.iGridLib.iGScrollBarCustomButtonMouseEnterLeaveEventHandler(this.fGridMain_VScrollBarCustomButtonMouseEnter);
            this.fGridMain.VScrollBarCustomButtonMouseLeave += new EvteRio.Windows.iGridLib.iGScrollBarCustomButtonMouseEnterLeaveEventHandler(this.fGridMain_VScrollBarCustomButtonMouseLeave);
            this.fGridMain.VScrollBarCustomButtonMouseMove += new EvteRio.Windows.iGridLib.iGScrollBarCustomButtonMouseMoveEventHandler(this.fGridMain_VScrollBarCustomButtonMouseMove);
            this.fGridMain.VScrollBarCustomButtonClick += new EvteRio.Windows.iGridLib.iGScrollBarCustomButtonClickEventHandler(this.fGridMain_VScrollBarCustomButtonClick);
            this.fGridMain.HScrollBarCustomButtonDrawForeground += new EvteRio.Windows.iGridLib.iGScrollBarCustomButtonDrawEventHandler(this.fGridMain_HScrollBarCustomButtonDrawForeground);
            this.fGridMain.HScrollBarCustomButtonDrawBackground += new EvteRio.Windows.iGridLib.iGScrollBarCustomButtonDrawEventHandler(this.fGridMain_HScrollBarCustomButtonDrawBackground);
            this.fGridMain.HScrollBarCustomButtonMouseDown += new EvteRio.Windows.iGridLib.iGScrollBarCustomButtonMouseDownUpEventHandler(this.fGridMain_HScrollBarCustomButtonMouseDown);
            this.fGridMain.HScrollBarCustomButtonMouseUp += new EvteRio.Windows.iGridLib.iGScrollBarCustomButtonMouseDownUpEventHandler(this.fGridMain_HScrollBarCustomButtonMouseUp);
            this.fGridMain.HScrollBarCustomButtonMouseEnter += new EvteRio.Windows.iGridLib.iGScrollBarCustomButtonMouseEnterLeaveEventHandler(this.fGridMain_HScrollBarCustomButtonMouseEnter);
            this.fGridMain.HScrollBarCustomButtonMouseLeave += new EvteRio.Windows.iGridLib.iGScrollBarCustomButtonMouseEnterLeaveEventHandler(this.fGridMain_HScrollBarCustomButtonMouseLeave);
            this.fGridMain.HScrollBarCustomButtonMouseMove += new EvteRio.Windows.iGridLib.iGScrollBarCustomButtonMouseMoveEventHandler(this.fGridMain_HScrollBarCustomButtonMouseMove);
            this.fGridMain.HScrollBarCustomButtonClick += new EvteRio.Windows.iGridLib.iGScrollBarCustomButtonClickEventHandler(this.fGridMain_HScrollBarCustomButtonClick);
            this.fGridMain.RequestCellToolTipText += new EvteRio.Windows.iGridLib.iGRequestCellToolTipTextEventHandler(this.fGridMain_RequestCellToolTipText);
            this.fGridMain.RequestColHdrToolTipText += new EvteRio.Windows.iGridLib.iGRequestColHdrToolTipTextEventHandler(this.fGridMain_RequestColHdrToolTipText);
            this.fGridMain.RequestCellElemControlToolTipText += new EvteRio.Windows.iGridLib.iGRequestElemControlToolTipTextEventHandler(this.fGridMain_RequestCellElemControlToolTipText);
            this.fGridMain.RequestColHdrElemControlToolTipText += new EvteRio.Windows.iGridLib.iGRequestElemControlToolTipTextEventHandler(this.fGridMain_RequestColHdrElemControlToolTipText);
            this.fGridMain.BeforeContentsGrouped += new System.EventHandler(this.fGridMain_BeforeContentsGrouped);
            this.fGridMain.AfterContentsGrouped += new System.EventHandler(this.fGridMain_AfterContentsGrouped);
            this.fGridMain.BeforeContentsSorted += new System.EventHandler(this.fGridMain_BeforeContentsSorted);
            this.fGridMain.AfterContentsSorted += new System.EventHandler(this.fGridMain_AfterContentsSorted);
            this.fGridMain.BeforeRowStateChanged += new EvteRio.Windows.iGridLib.iGBeforeRowStateChangedEventHandler(this.fGridMain_BeforeRowStateChanged);
            this.fGridMain.AfterRowStateChanged += new EvteRio.Windows.iGridLib.iGAfterRowStateChangedEventHandler(this.fGridMain_AfterRowStateChanged);
            this.fGridMain.AfterAutoGroupRowCreated += new EvteRio.Windows.iGridLib.iGAfterAutoGroupRowCreatedEventHandler(this.fGridMain_AfterAutoGroupRowCreated);
            this.fGridMain.StartDragCell += new EvteRio.Windows.iGridLib.iGStartDragCellEventHandler(this.fGridMain_StartDragCell);
            // 
            // fTabControlSettings
            // 
            this.fTabControlSettings.Controls.Add(this.fTabPageEventsForLogging);
            this.fTabControlSettings.Controls.Add(this.fTabPageGridProperties);
            this.fTabControlSettings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fTabControlSettings.Location = new System.Drawing.Point(8, 8);
            this.fTabControlSettings.Name = "fTabControlSettings";
            this.fTabControlSettings.SelectedIndex = 0;
            this.fTabControlSettings.Size = new System.Drawing.Size(294, 645);
            this.fTabControlSettings.TabIndex = 3;
            // 
            // fTabPageEventsForLogging
            // 
            this.fTabPageEventsForLogging.Controls.Add(this.fPanelWatchedEventsButtons);
            this.fTabPageEventsForLogging.Controls.Add(this.fCheckedListBoxWatchedEvents);
            this.fTabPageEventsForLogging.Location = new System.Drawing.Point(4, 25);
            this.fTabPageEventsForLogging.Name = "fTabPageEventsForLogging";
            this.fTabPageEventsForLogging.Size = new System.Drawing.Size(286, 616);
            this.fTabPageEventsForLogging.TabIndex = 0;
            this.fTabPageEventsForLogging.Text = "Events for Logging";
            // 
            // fPanelWatchedEventsButtons
            // 
            this.fPanelWatchedEventsButtons.Controls.Add(this.fButtonUncheckAll);
            this.fPanelWatchedEventsButtons.Controls.Add(this.fButtonCheckAll);
            this.fPanelWatchedEventsButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.fPanelWatchedEventsButtons.Location = new System.Drawing.Point(0, 567);
            this.fPanelWatchedEventsButtons.Name = "fPanelWatchedEventsButtons";
            this.fPanelWatchedEventsButtons.Size = new System.Drawing.Size(286, 49);
            this.fPanelWatchedEventsButtons.TabIndex = 4;
            // 
            // fButtonUncheckAll
            // 
            this.fButtonUncheckAll.Location = new System.Drawing.Point(121, 10);
            this.fButtonUncheckAll.Name = "fButtonUncheckAll";
            this.fButtonUncheckAll.Size = new System.Drawing.Size(103, 30);
            this.fButtonUncheckAll.TabIndex = 1;
            this.fButtonUncheckAll.Text = "Uncheck All";
            this.fButtonUncheckAll.Click += new System.EventHandler(this.fButtonUncheckAll_Click);
            // 
            // fButtonCheckAll
            // 
            this.fButtonCheckAll.Location = new System.Drawing.Point(9, 10);
            this.fButtonCheckAll.Name = "fButtonCheckAll";
            this.fButtonCheckAll.Size = new System.Drawing.Size(103, 30);
            this.fButtonCheckAll.TabIndex = 0;
            this.fButtonCheckAll.Text = "Check All";
            this.fButtonCheckAll.Click += new System.EventHandler(this.fButtonCheckAll_Click);
            // 
            // fCheckedListBoxWatchedEvents
            // 
            this.fCheckedListBoxWatchedEvents.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
								| System.Windows.Forms.AnchorStyles.Left) 
								| System.Windows.Forms.AnchorStyles.Right));
            this.fCheckedListBoxWatchedEvents.CheckOnClick = true;
            this.fCheckedListBoxWatchedEvents.HorizontalScrollbar = true;
            this.fCheckedListBoxWatchedEvents.IntegralHeight = false;
            this.fCheckedListBoxWatchedEvents.Location = new System.Drawing.Point(0, 0);
            this.fCheckedListBoxWatchedEvents.Name = "fCheckedListBoxWatchedEvents";
            this.fCheckedListBoxWatchedEvents.Size = new System.Drawing.Size(286, 553);
            this.fCheckedListBoxWatchedEvents.TabIndex = 3;
            // 
            // fTabPageGridProperties
            // 
            this.fTabPageGridProperties.Controls.Add(this.fPropertyGrid);
            this.fTabPageGridProperties.Location = new System.Drawing.Point(4, 25);
            this.fTabPageGridProperties.Name = "fTabPageGridProperties";
            this.fTabPageGridProperties.Size = new System.Drawing.Size(286, 616);
            this.fTabPageGridProperties.TabIndex = 1;
            this.fTabPageGridProperties.Text = "Grid Properties";
            // 
            // fPropertyGrid
            // 
            this.fPropertyGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fPropertyGrid.LineColor = System.Drawing.SystemColors.ScrollBar;
            this.fPropertyGrid.Location = new System.Drawing.Point(0, 0);
            this.fPropertyGrid.Name = "fPropertyGrid";
            this.fPropertyGrid.SelectedObject = this.fGridMain;
            this.fPropertyGrid.Size = new System.Drawing.Size(286, 616);
            this.fPropertyGrid.TabIndex = 2;
            // 
            // fSplitterSettings
            // 
            this.fSplitterSettings.BackColor = System.Drawing.SystemColors.ControlDark;
            this.fSplitterSettings.Dock = System.Windows.Forms.DockStyle.Right;
            this.fSplitterSettings.Location = new System.Drawing.Point(670, 0);
            this.fSplitterSettings.MinExtra = 130;
            this.fSplitterSettings.MinSize = 200;
            this.fSplitterSettings.Name = "fSplitterSettings";
            this.fSplitterSettings.Size = new System.Drawing.Size(4, 661);
            this.fSplitterSettings.TabIndex = 3;
            this.fSplitterSettings.TabStop = false;
            // 
            // fPanelSettings
            // 
            this.fPanelSettings.Controls.Add(this.fTabControlSettings);
            this.fPanelSettings.Dock = System.Windows.Forms.DockStyle.Right;
            this.fPanelSettings.Location = new System.Drawing.Point(674, 0);
            this.fPanelSettings.Name = "fPanelSettings";
            this.fPanelSettings.Padding = new System.Windows.Forms.Padding(8);
            this.fPanelSettings.Size = new System.Drawing.Size(310, 661);
            this.fPanelSettings.TabIndex = 0;
            // 
            // fPanelTestGrid
            // 
            this.fPanelTestGrid.Controls.Add(this.fGridMain);
            this.fPanelTestGrid.Controls.Add(this.fLabelTestGrid);
            this.fPanelTestGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fPanelTestGrid.Location = new System.Drawing.Point(0, 0);
            this.fPanelTestGrid.Name = "fPanelTestGrid";
            this.fPanelTestGrid.Size = new System.Drawing.Size(670, 317);
            this.fPanelTestGrid.TabIndex = 0;
            // 
            // fLabelTestGrid
            // 
            this.fLabelTestGrid.AutoSize = true;
            this.fLabelTestGrid.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
            this.fLabelTestGrid.Location = new System.Drawing.Point(8, 8);
            this.fLabelTestGrid.Name = "fLabelTestGrid";
            this.fLabelTestGrid.Size = new System.Drawing.Size(69, 16);
            this.fLabelTestGrid.TabIndex = 0;
            this.fLabelTestGrid.Text = "Test Grid:";
            // 
            // fSplitterLoggedEvents
            // 
            this.fSplitterLoggedEvents.BackColor = System.Drawing.SystemColors.ControlDark;
            this.fSplitterLoggedEvents.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.fSplitterLoggedEvents.Location = new System.Drawing.Point(0, 317);
            this.fSplitterLoggedEvents.Name = "fSplitterLoggedEvents";
            this.fSplitterLoggedEvents.Size = new System.Drawing.Size(670, 4);
            this.fSplitterLoggedEvents.TabIndex = 2;
            this.fSplitterLoggedEvents.TabStop = false;
            // 
            // fPanelLoggedEvents
            // 
            this.fPanelLoggedEvents.Controls.Add(this.fButtonClearTrapEvents);
            this.fPanelLoggedEvents.Controls.Add(this.fLabelLoggedEvents);
            this.fPanelLoggedEvents.Controls.Add(this.fGridEvents);
            this.fPanelLoggedEvents.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.fPanelLoggedEvents.Location = new System.Drawing.Point(0, 321);
            this.fPanelLoggedEvents.Name = "fPanelLoggedEvents";
            this.fPanelLoggedEvents.Size = new System.Drawing.Size(670, 340);
            this.fPanelLoggedEvents.TabIndex = 1;
            // 
            // fButtonClearTrapEvents
            // 
            this.fButtonClearTrapEvents.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.fButtonClearTrapEvents.Location = new System.Drawing.Point(560, 5);
            this.fButtonClearTrapEvents.Name = "fButtonClearTrapEvents";
            this.fButtonClearTrapEvents.Size = new System.Drawing.Size(103, 30);
            this.fButtonClearTrapEvents.TabIndex = 1;
            this.fButtonClearTrapEvents.Text = "Clear";
            this.fButtonClearTrapEvents.Click += new System.EventHandler(this.fButtonClearTrapEvents_Click);
            // 
            // fLabelLoggedEvents
            // 
            this.fLabelLoggedEvents.AutoSize = true;
            this.fLabelLoggedEvents.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
            this.fLabelLoggedEvents.Location = new System.Drawing.Point(8, 8);
            this.fLabelLoggedEvents.Name = "fLabelLoggedEvents";
            this.fLabelLoggedEvents.Size = new System.Drawing.Size(107, 16);
            this.fLabelLoggedEvents.TabIndex = 0;
            this.fLabelLoggedEvents.Text = "Logged Events:";
            // 
            // fGridEvents
            // 
            this.fGridEvents.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
								| System.Windows.Forms.AnchorStyles.Left) 
								| System.Windows.Forms.AnchorStyles.Right));
            iGColPattern29.Key = "id";
            iGColPattern29.Text = "#";
            iGColPattern29.Width = 39;
            iGColPattern30.Key = "name";
            iGColPattern30.Text = "Event";
            iGColPattern30.Width = 220;
            iGColPattern31.Key = "args";
            iGColPattern31.Text = "Arguments";
            iGColPattern31.Width = 370;
            this.fGridEvents.Cols.AddRange(new EvteRio.Windows.iGridLib.iGColPattern[] {
            iGColPattern29,
            iGColPattern30,
            iGColPattern31});
            this.fGridEvents.Header.Height = 21;
            this.fGridEvents.Location = new System.Drawing.Point(8, 37);
            this.fGridEvents.Name = "fGridEvents";
            this.fGridEvents.ReadOnly = true;
            this.fGridEvents.Size = new System.Drawing.Size(654, 295);
            this.fGridEvents.TabIndex = 2;
            // 
            // FormWatchingEvents
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(984, 661);
            this.Controls.Add(this.fPanelTestGrid);
            this.Controls.Add(this.fSplitterLoggedEvents);
            this.Controls.Add(this.fPanelLoggedEvents);
            this.Controls.Add(this.fSplitterSettings);
            this.Controls.Add(this.fPanelSettings);
            this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
            this.Name = "FormWatchingEvents";
            this.Text = "Watching iGrid Events";
            this.Load += new System.EventHandler(this.FormWatchingEvents_Load);
            ((System.ComponentModel.ISupportInitialize)(this.fGridMain)).EndInit();
            this.fTabControlSettings.ResumeLayout(false);
            this.fTabPageEventsForLogging.ResumeLayout(false);
            this.fPanelWatchedEventsButtons.ResumeLayout(false);
            this.fTabPageGridProperties.ResumeLayout(false);
            this.fPanelSettings.ResumeLayout(false);
            this.fPanelTestGrid.ResumeLayout(false);
            this.fPanelTestGrid.PerformLayout();
            this.fPanelLoggedEvents.ResumeLayout(false);
            this.fPanelLoggedEvents.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fGridEvents)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
