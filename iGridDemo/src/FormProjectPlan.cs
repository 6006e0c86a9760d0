/*
 * Builds a read-only Gantt-style plan in a grid. Two frozen columns hold the project and the task,
 * and the task column is the tree column; they are followed by one column per day over several
 * weeks under a two-row header. Each task row is followed by its subtask rows at level 1. Staff
 * assignments are cells on subtask rows that span their day count and are colored per person. Task
 * rows get no values in the day columns; instead their TaskInfo records are kept in a list, and
 * PostPaint draws a bar over each one. The constructor order matters: fonts and colors must exist
 * before PopulateGrid uses them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using EvteRio.Windows.iGridLib;

namespace iGridDemo
{
    public partial class FormProjectPlan : Form
    {
        // Cons
        static readonly Color GRIDLINE_COLOR = Color.Gainsboro;
        /// <summary>
        /// Number of leading non-day columns. A day number maps to column index FIXED_COLS + day,
        /// so day 1 is column 3, the second day column, and day 0 would be the first.
        /// </summary>
        const int FIXED_COLS = 2;

        /// <summary>
        /// Describes the bar painted over one top-level task row.
        /// </summary>
        private class TaskInfo
        {
            public string TaskKey;
            /// <summary>
            /// Day offset that is added to FIXED_COLS to find the bar's first column.
            /// </summary>
            public int StartDay;
            /// <summary>
            /// Number of day columns the bar covers; the last column is FIXED_COLS + StartDay +
            /// Duration - 1.
            /// </summary>
            public int Duration;
        }

        // Staff
        const string STAFF_PETER = "Peter";
        const string STAFF_ANNA = "Anna";
        const string STAFF_JOHN = "John";
        const string STAFF_EDWARD = "Edward";
        const string STAFF_MARY = "Mary";

        // Vars
        Font fTaskFont;
        Font fStaffFont;
        /// <summary>
        /// AddStaff indexes this dictionary directly, so a name that is not listed here throws
        /// KeyNotFoundException.
        /// </summary>
        Dictionary<string, Color> fDicStaffColors = new Dictionary<string, Color>();
        /// <summary>
        /// Holds only task rows, never subtasks, and is read on every PostPaint.
        /// </summary>
        List<TaskInfo> fListTasks = new List<TaskInfo>();

        public FormProjectPlan()
        {
            // This must run first, because fGrid is created here and InitFonts derives its task
            // font from fGrid.Font.
            InitializeComponent();

            InitStaffColors();
            InitFonts();

            PopulateGrid();
        }

        private void InitStaffColors()
        {
            fDicStaffColors[STAFF_PETER] = Color.LightPink;
            fDicStaffColors[STAFF_ANNA] = Color.Aquamarine;
            fDicStaffColors[STAFF_JOHN] = Color.Moccasin;
            fDicStaffColors[STAFF_EDWARD] = Color.LightSkyBlue;
            fDicStaffColors[STAFF_MARY] = Color.DarkSeaGreen;
        }

        private void InitFonts()
        {
            // Bold copy of the grid font, used for task rows.
            fTaskFont = new Font(fGrid.Font, FontStyle.Bold);
            fStaffFont = new Font("Tahoma", 9, FontStyle.Bold);
        }

        private void PopulateGrid()
        {
            // Batches all the layout changes until EndUpdate at the end of this method.
            fGrid.BeginUpdate();

            // Design
            fGrid.ReadOnly = true;

            fGrid.RowMode = true;
            // The alpha of 128 lets the staff colors show through the row selection.
            fGrid.SelRowsBackColor = Color.FromArgb(128, Color.LightSkyBlue);
            fGrid.SelRowsForeColor = Color.Crimson;
            fGrid.FocusRect = false;
            fGrid.DefaultRow.Height = 19;

            fGrid.BackColor = Color.White;
            fGrid.ForeColor = Color.Black;

            fGrid.GridLines.Horizontal.Color = GRIDLINE_COLOR;
            fGrid.GridLines.Vertical.Color = GRIDLINE_COLOR;

            // Header row 0 holds the per-day headers and the Project and Task headers that span
            // both rows; row 1 holds the week-range headers.
            fGrid.Header.Rows.Count = 2;
            fGrid.Header.BackColor = Color.WhiteSmoke;
            fGrid.Header.ForeColor = Color.Black;
            fGrid.Header.AllowPress = false;

            fGrid.VScrollBar.Visibility = iGScrollBarVisibility.Always;
            // Scroll bar buttons that collapse or expand every task in the tree.
            fGrid.VScrollBar.CustomButtons.Add(iGScrollBarCustomButtonAlign.Top, iGActions.CollapseAll, "Collapse all tasks");
            fGrid.VScrollBar.CustomButtons.Add(iGScrollBarCustomButtonAlign.Top, iGActions.ExpandAll, "Expand all tasks");

            // Cols
            iGCellStyle iGCS = fGrid.Cols.Add("proj", "Project").CellStyle;
            iGCS.BackColor = Color.SandyBrown;
            iGCS.ForeColor = Color.White;
            iGCS.TextAlign = iGContentAlignment.MiddleCenter;
            iGCS.TextTrimming = iGStringTrimming.None;
            // Vertical, wrapped text fits the narrow project column after its cells are merged
            // down many rows.
            iGCS.TextFormatFlags = iGStringFormatFlags.DirectionVertical | iGStringFormatFlags.WordWrap;
            iGCS.Font = new Font("Arial", 11, FontStyle.Bold);

            iGColHdr iGCH = fGrid.Header.Cells[0, "proj"];
            // Spans both header rows.
            iGCH.SpanRows = 2;
            iGCH.TextAlign = iGContentAlignment.MiddleCenter;

            iGCS = fGrid.Cols.Add("task", "Task").CellStyle;
            iGCS.BackColor = Color.FloralWhite;
            iGCS.TextAlign = iGContentAlignment.MiddleLeft;

            iGCH = fGrid.Header.Cells[0, "task"];
            iGCH.SpanRows = 2;
            iGCH.TextAlign = iGContentAlignment.MiddleCenter;

            // TreeCol
            fGrid.TreeCol = fGrid.Cols["task"];

            // FrozenArea
            fGrid.FrozenArea.ColCount = FIXED_COLS;
            // Frozen columns stay in place while the day columns scroll horizontally.
            fGrid.FrozenArea.ColsEdge.Color = GRIDLINE_COLOR;

            // Cols
            DateTime startDate = new DateTime(2018, 2, 18);
            // Four weeks give 28 day columns, at indices 2 through 29.
            const int WEEK_COUNT = 4;

            // The day columns must exist before AddTask and AddStaff, which address cells by
            // column index.
            AddWeekCols(startDate, WEEK_COUNT);

            // Rows
            AddTask(1, 1, 3, 1, 8);
            // Each AddStaff call must follow the AddTask that created its subtask row key. For
            // example, "P1T1S3" with start 2 and duration 7 fills columns 4 through 10.
            AddStaff(STAFF_PETER, "P1T1S1", 1, 3);
            AddStaff(STAFF_ANNA, "P1T1S2", 1, 5);
            AddStaff(STAFF_JOHN, "P1T1S3", 2, 7);

            // Task 2 of project 1 with five subtasks; its bar runs from column 6 to 6 + 14 - 1 =
            // 19.
            AddTask(1, 2, 5, 4, 14);
            AddStaff(STAFF_PETER, "P1T2S1", 4, 7);
            AddStaff(STAFF_ANNA, "P1T2S2", 8, 5);
            AddStaff(STAFF_JOHN, "P1T2S3", 9, 1);
            AddStaff(STAFF_JOHN, "P1T2S4", 10, 3);
            AddStaff(STAFF_ANNA, "P1T2S5", 15, 3);

            AddTask(1, 3, 2, 11, 9);
            AddStaff(STAFF_PETER, "P1T3S1", 11, 5);
            AddStaff(STAFF_JOHN, "P1T3S2", 15, 5);

            AddTask(2, 1, 2, 1, 5);
            AddStaff(STAFF_EDWARD, "P2T1S1", 1, 4);
            AddStaff(STAFF_MARY, "P2T1S2", 2, 4);

            // Tasks with no AddStaff calls get subtask rows with empty day cells.
            AddTask(2, 2, 3, 8, 5);
            AddTask(2, 3, 4, 8, 9);
            AddTask(2, 4, 2, 15, 5);

            // Runs after all rows exist, so that adjacent equal project names merge into one tall
            // cell per project.
            fGrid.MergeCellsInCols("proj");
            // Adjust TreeCol width.
            fGrid.Cols["proj"].AutoWidth();
            // Sized after the values are set, so the widths fit the text.
            fGrid.Cols["task"].AutoWidth();

            fGrid.EndUpdate();
        }

        /// <summary>
        /// Each outer pass adds seven columns, one per day starting at startDate, puts a header
        /// spanning them in header row 1, then moves startDate on by seven days.
        /// </summary>
        private void AddWeekCols(DateTime startDate, int weekCount)
        {
            for (int m = 1; m <= weekCount; m++)
            {
                for (int i = 0; i <= 6; i++)
                {
                    DateTime date = startDate.AddDays(i);

                    // The header text shows the abbreviated weekday name over the day of the
                    // month, on two lines; each column is 60 wide.
                    iGCol c = fGrid.Cols.Add(date.ToString("ddd\nd"), 60);

                    iGColHdr iGCH = fGrid.Header.Cells[0, c.Index];
                    iGCH.TextAlign = iGContentAlignment.TopCenter;

                    // Weekend columns are tinted in both their cells and their header.
                    if (date.DayOfWeek == DayOfWeek.Saturday || date.DayOfWeek == DayOfWeek.Sunday)
                    {
                        c.CellStyle.BackColor = Color.MistyRose;
                        iGCH.BackColor = Color.MistyRose;
                    }
                }

                // Add header
                iGColHdr weekHdr = fGrid.Header.Cells[1, fGrid.Cols.Count - 7];
                // Anchored at Cols.Count - 7, which is the first of the seven columns just added.
                weekHdr.SpanCols = 7;
                weekHdr.Value = string.Format("{0:MMMM dd} .. {1:MMMM dd}", startDate, startDate.AddDays(6));
                weekHdr.TextAlign = iGContentAlignment.TopCenter;

                // DateTime is a value type, so advancing the parameter does not change the
                // caller's variable.
                startDate = startDate.AddDays(7);
            }
        }

        /// <summary>
        /// Adds a task row keyed "P{proj}T{task}" with a visible tree button, then subtaskCount
        /// rows keyed "P{proj}T{task}S{i}", then records the task's bar.
        /// </summary>
        private void AddTask(int projNo, int taskNo, int subtaskCount, int startDay, int duration)
        {
            string projName = string.Format("Project {0}", projNo);
            string taskKey = string.Format("P{0}T{1}", projNo, taskNo);

            // Add task
            iGRow iGR = fGrid.Rows.Add();
            iGR.Key = taskKey;
            iGR.TreeButton = iGTreeButtonState.Visible;
            iGR.Cells["proj"].Value = projName;

            iGCell iGC = iGR.Cells["task"];
            iGC.Value = string.Format("Task {0}", taskNo);
            iGC.ForeColor = Color.DimGray;
            iGC.Font = fTaskFont;

            // Add subtasks
            for (int i = 1; i <= subtaskCount; i++)
            {
                iGR = fGrid.Rows.Add();
                iGR.Key = string.Format("P{0}T{1}S{2}", projNo, taskNo, i);
                // Level 1 places the row under the preceding level-0 task row, so collapsing that
                // task hides it.
                iGR.Level = 1; // IMPORTANT - SubTask
                iGR.Cells["proj"].Value = projName;
                iGR.Cells["task"].Value = string.Format("Subtask {0}.{1}", taskNo, i);
            }

            // MEMO - SubTask not is in fListTasks
            fListTasks.Add(new TaskInfo { TaskKey = taskKey, StartDay = startDay, Duration = duration });
        }

        /// <summary>
        /// Writes a staff name into a subtask row and spans it over duration day columns, starting
        /// at column FIXED_COLS + startDay.
        /// </summary>
        private void AddStaff(string staffName, string taskKey, int startDay, int duration)
        {
            // For example, startDay 4 gives column 6; with duration 7 the span covers columns 6
            // through 12.
            iGCell iGC = fGrid.Cells[taskKey, FIXED_COLS + startDay];
            iGC.Value = staffName;
            iGC.SpanCols = duration;
            iGC.BackColor = fDicStaffColors[staffName];
            iGC.ForeColor = Color.Navy;
            iGC.TextAlign = iGContentAlignment.TopCenter;
            iGC.Font = fStaffFont;
        }

        /// <summary>
        /// Stops users from reordering columns by dragging their headers.
        /// </summary>
        private void fGrid_ColHdrStartDrag(object sender, iGColHdrStartDragEventArgs e)
        {
            // No drag column.
            e.DoDefault = false;
        }

        /// <summary>
        /// Draws each task bar after the grid has painted. It saves the clip and smoothing mode and
        /// restores them at the end, so that later painting is unaffected.
        /// </summary>
        private void fGrid_PostPaint(object sender, iGCustomDrawControlEventArgs e)
        {
            Region clip = e.Graphics.Clip;
            // Clipping to the cells area right of the frozen Project and Task columns keeps bars
            // from drawing over them, the header or scrollbars when scrolled.
            Rectangle cellsArea = fGrid.CellsAreaBounds;
            e.Graphics.SetClip(Rectangle.FromLTRB(fGrid.Header.Cells[0, "task"].Bounds.Right, cellsArea.Top, cellsArea.Right, cellsArea.Bottom));

            SmoothingMode smoothingMode = e.Graphics.SmoothingMode;
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;

            foreach (TaskInfo taskInfo in fListTasks)
            {
                // Each row is found by the key that AddTask gave it.
                iGRow iGR = fGrid.Rows[taskInfo.TaskKey];

                Rectangle startBounds = iGR.Cells[FIXED_COLS + taskInfo.StartDay].GetBounds(true);
                // For StartDay 1 and Duration 8, the bar spans from column 3 to column 10.
                Rectangle endBounds = iGR.Cells[FIXED_COLS + taskInfo.StartDay + taskInfo.Duration - 1].GetBounds(true);

                int left = startBounds.Left;
                // Insets the right, top and bottom edges by 2 pixels, so the bar stays inside the
                // grid lines.
                int right = endBounds.Right - 2;
                int top = startBounds.Top + 2;
                int bottom = endBounds.Bottom - 2;

                Point p1 = new Point(left, top);
                Point p2 = new Point(right, top);
                Point p3 = new Point(right, bottom);
                // The points trace the top edge and the right side, then rise 6 pixels inward,
                // cross to the left, and drop back down. The bottom edge is cut up between the two
                // ends, leaving pointed tips at each corner.
                Point p4 = new Point(right - 6, bottom - 6);
                Point p5 = new Point(left + 6, bottom - 6);
                Point p6 = new Point(left, bottom);
                Point[] arrPoints = { p1, p2, p3, p4, p5, p6 };

                e.Graphics.FillPolygon(Brushes.Salmon, arrPoints);
                e.Graphics.DrawPolygon(Pens.Red, arrPoints);
            }

            // Restores the caller's clip region.
            e.Graphics.Clip = clip;
            e.Graphics.SmoothingMode = smoothingMode;
        }
    }
}
