/*
 * Shows a launcher list of demo samples in a read-only grid with one column, where group rows are
 * collapsible headings and each sample row holds its title in column 0, its description in the row
 * text cell and the form type to open in its Tag. MainForm_Load builds the rows and restores
 * window height, group expansion and scroll position from DemoTools, and FormMain_Closed writes
 * the same values back before saving them. The mouse handlers share fHotRowIndex with the
 * background painter and swap status bar hints. WndProc keeps resizing vertical, and the enums
 * after the form are value sets for individual samples.
 */
using System;
using System.Drawing;
using System.Drawing.Design;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Collections.Generic;
using System.ComponentModel;
using EvteRio.Windows.iGridLib;
using iGridDemo.Samples;
using iGridDemo.Tutorials.How_to_Start;
using System.Runtime.InteropServices;

using System.Drawing.Design;


namespace iGridDemo
{
  /// <summary>
  /// The main application's form.
  /// </summary>
  public class FormMain : System.Windows.Forms.Form
  {
    #region Designer Fields

    private System.ComponentModel.IContainer components;
    private EvteRio.Windows.iGridLib.iGrid fGrid;
    /// <summary>
    /// The three styles are applied by AddSampleGroup and AddSample; the group and sample-title
    /// styles request background custom drawing, which is what routes those cells to
    /// fGrid_CustomDrawCellBackground.
    /// </summary>
    private EvteRio.Windows.iGridLib.iGCellStyleDesign fCellStyleSampleGroup;
    private EvteRio.Windows.iGridLib.iGCellStyleDesign fCellStyleSample;
    private EvteRio.Windows.iGridLib.iGCellStyleDesign fCellStyleSampleDesc;
    private System.Windows.Forms.LinkLabel fLinkLabelExtraSamples;
    private System.Windows.Forms.StatusStrip fStatusStrip;
    private System.Windows.Forms.ToolStripStatusLabel fToolStripStatusLabel;

    /// <summary>
    /// Disposes the designer container only on an explicit Dispose (disposing is true), then lets
    /// the base form release its child controls.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }
    #endregion

    #region InitializeComponent

    /// <summary>
    /// Besides layout, this wires every grid handler below, so a handler renamed or removed must
    /// also change here; BeginInit/EndInit bracket the grid setup so it applies its properties as
    /// one batch.
    /// </summary>
    private void InitializeComponent()
    {
      this.fGrid = new EvteRio.Windows.iGridLib.iGrid();
      this.fCellStyleSampleGroup = new EvteRio.Windows.iGridLib.iGCellStyleDesign();
      this.fCellStyleSample = new EvteRio.Windows.iGridLib.iGCellStyleDesign();
      this.fCellStyleSampleDesc = new EvteRio.Windows.iGridLib.iGCellStyleDesign();
      this.fLinkLabelExtraSamples = new System.Windows.Forms.LinkLabel();
      this.fStatusStrip = new System.Windows.Forms.StatusStrip();
      this.fToolStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
      ((System.ComponentModel.ISupportInitialize)(this.fGrid)).BeginInit();
      this.fStatusStrip.SuspendLayout();
      this.SuspendLayout();
      // 
      // fGrid
      // 
      this.fGrid.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
      this.fGrid.BackColor = System.Drawing.Color.White;
      this.fGrid.BorderStyle = EvteRio.Windows.iGridLib.iGBorderStyle.Flat;
      this.fGrid.Location = new System.Drawing.Point(10, 10);
      this.fGrid.Name = "fGrid";
      this.fGrid.ReadOnly = true;
      this.fGrid.Size = new System.Drawing.Size(444, 485);
      this.fGrid.TabIndex = 0;
      this.fGrid.CustomDrawCellBackground += new EvteRio.Windows.iGridLib.iGCustomDrawCellEventHandler(this.fGrid_CustomDrawCellBackground);
      this.fGrid.CellMouseEnter += new EvteRio.Windows.iGridLib.iGCellMouseEnterLeaveEventHandler(this.fGrid_CellMouseEnter);
      this.fGrid.CellMouseLeave += new EvteRio.Windows.iGridLib.iGCellMouseEnterLeaveEventHandler(this.fGrid_CellMouseLeave);
      this.fGrid.CellClick += new EvteRio.Windows.iGridLib.iGCellClickEventHandler(this.fGrid_CellClick);
      this.fGrid.VScrollBarCustomButtonMouseEnter += new EvteRio.Windows.iGridLib.iGScrollBarCustomButtonMouseEnterLeaveEventHandler(this.fGrid_VScrollBarCustomButtonMouseEnter);
      this.fGrid.VScrollBarCustomButtonMouseLeave += new EvteRio.Windows.iGridLib.iGScrollBarCustomButtonMouseEnterLeaveEventHandler(this.fGrid_VScrollBarCustomButtonMouseLeave);
      this.fGrid.AfterRowStateChanged += new EvteRio.Windows.iGridLib.iGAfterRowStateChangedEventHandler(this.fGrid_AfterRowStateChanged);
      // 
      // fCellStyleSampleGroup
      // 
      this.fCellStyleSampleGroup.ContentIndent = new EvteRio.Windows.iGridLib.iGIndent(-1, 3, -1, 3);
      this.fCellStyleSampleGroup.CustomDrawFlags = EvteRio.Windows.iGridLib.iGCustomDrawFlags.Background;
      this.fCellStyleSampleGroup.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.fCellStyleSampleGroup.ForeColor = System.Drawing.Color.Black;
      // 
      // fCellStyleSample
      // 
      this.fCellStyleSample.ContentIndent = new EvteRio.Windows.iGridLib.iGIndent(-1, 3, -1, 1);
      this.fCellStyleSample.CustomDrawFlags = EvteRio.Windows.iGridLib.iGCustomDrawFlags.Background;
      this.fCellStyleSample.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.fCellStyleSample.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(90)))), ((int)(((byte)(158)))));
      // 
      // fCellStyleSampleDesc
      // 
      this.fCellStyleSampleDesc.ContentIndent = new EvteRio.Windows.iGridLib.iGIndent(-1, -1, -1, 4);
      this.fCellStyleSampleDesc.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.fCellStyleSampleDesc.ForeColor = System.Drawing.Color.Black;
      this.fCellStyleSampleDesc.TextFormatFlags = EvteRio.Windows.iGridLib.iGStringFormatFlags.NoWrap;
      // 
      // fLinkLabelExtraSamples
      // 
      this.fLinkLabelExtraSamples.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.fLinkLabelExtraSamples.Location = new System.Drawing.Point(109, 507);
      this.fLinkLabelExtraSamples.Name = "fLinkLabelExtraSamples";
      this.fLinkLabelExtraSamples.Size = new System.Drawing.Size(224, 20);
      this.fLinkLabelExtraSamples.TabIndex = 4;
      this.fLinkLabelExtraSamples.TabStop = true;
      this.fLinkLabelExtraSamples.Text = "View Extra Samples for iGrid.NET";
      this.fLinkLabelExtraSamples.TextAlign = System.Drawing.ContentAlignment.TopCenter;
      this.fLinkLabelExtraSamples.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.fLinkLabelExtraSamples_LinkClicked);
      // 
      // fStatusStrip
      // 
      this.fStatusStrip.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.fStatusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fToolStripStatusLabel});
      this.fStatusStrip.Location = new System.Drawing.Point(0, 539);
      this.fStatusStrip.Name = "fStatusStrip";
      this.fStatusStrip.Padding = new System.Windows.Forms.Padding(1, 0, 16, 0);
      this.fStatusStrip.Size = new System.Drawing.Size(464, 22);
      this.fStatusStrip.SizingGrip = false;
      this.fStatusStrip.TabIndex = 5;
      this.fStatusStrip.Text = "statusStrip1";
      // 
      // fToolStripStatusLabel
      // 
      this.fToolStripStatusLabel.Name = "fToolStripStatusLabel";
      this.fToolStripStatusLabel.Size = new System.Drawing.Size(0, 17);
      // 
      // FormMain
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(464, 561);
      this.Controls.Add(this.fStatusStrip);
      this.Controls.Add(this.fLinkLabelExtraSamples);
      this.Controls.Add(this.fGrid);
      this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.MaximizeBox = false;
      this.Name = "FormMain";
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
      this.Text = "iGrid.NET 14.0.0 Demo";
      this.Closed += new System.EventHandler(this.FormMain_Closed);
      this.Load += new System.EventHandler(this.MainForm_Load);
      ((System.ComponentModel.ISupportInitialize)(this.fGrid)).EndInit();
      this.fStatusStrip.ResumeLayout(false);
      this.fStatusStrip.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();

    }
    #endregion

    #region Main

    /// <summary>
    /// Windows Forms needs a single-threaded apartment on the UI thread for features such as the
    /// clipboard and drag-and-drop.
    /// </summary>
    [STAThread]
    static void Main()
    {
      // Makes relative file paths resolve against the executable's folder no matter where the
      // process was started from.
      Environment.CurrentDirectory = Application.StartupPath;
      // Must run before any form is created for the visual styles to take effect.
      Application.EnableVisualStyles();
      Application.Run(new FormMain());
    }
    #endregion

    #region Constructors and Destructors

    public FormMain()
    {
      InitializeComponent();
    }
    #endregion

    #region Private Members

    private void MainForm_Load(object sender, EventArgs e)
    {
      // Only the height is restored; the width stays at the designer value because WndProc blocks
      // horizontal resizing.
      ClientSize = new Size(ClientSize.Width, DemoTools.MainFormHeight);
      Icon = DemoTools.AppIcon;

      // The try/finally guarantees EndUpdate runs, so the grid resumes drawing even if building
      // the list throws.
      fGrid.BeginUpdate();
      try
      {
        // No header, no selection and no focus rectangle make the grid behave as a plain clickable
        // list rather than an editable table.
        fGrid.Header.Visible = false;
        fGrid.GridLines.Mode = iGGridLinesMode.Vertical;
        fGrid.SelectionMode = iGSelectionMode.None;
        fGrid.FocusRect = false;

        fGrid.VScrollBar.Visibility = iGScrollBarVisibility.Always;
        // fGrid_VScrollBarCustomButtonMouseEnter maps index 0 to the collapse hint and any other
        // index to the expand hint, matching the order of these two calls.
        fGrid.VScrollBar.CustomButtons.Add(iGScrollBarCustomButtonAlign.BottomRight, iGActions.CollapseAll, "Collapse All");
        fGrid.VScrollBar.CustomButtons.Add(iGScrollBarCustomButtonAlign.BottomRight, iGActions.ExpandAll, "Expand All");

        // Descriptions and group titles live in the row text cell, so it must be visible; the
        // single added column carries only sample titles.
        fGrid.RowMode = true;
        fGrid.RowTextVisible = true;
        fGrid.Cols.Add();
        fGrid.AutoResizeCols = true;

        // add samples
        AddSampleGroup("Full-featured Demos");
        // Each AddSample appends a level-1 row, so it belongs to the most recently added group
        // row; moving a call moves the sample to another group.
        AddSample("My Customers", 
          "Demonstrates how you can browse and manipulate tabular data from an XML file.", 
          typeof(FormMyCustomers));
        AddSample("Outlook View", 
          "This sample emulates the Microsoft Outlook functionality with iGrid.", 
          typeof(FormOutlookView));
        AddSample("Folder Size Manager", 
          "Use it to see how much space is occupied by each folder on your hard drive.", 
          typeof(FormFolderSizeManager));
        AddSample("Property Grid", 
          "An example of how iGrid can be used to create a property grid.", 
          typeof(FormPropertyGrid));
        AddSample("Project Plan", 
          "Merged cells, tree functionality and post-paint drawing can be used together to display project plans in a Gantt chart form.", 
          typeof(FormProjectPlan));

        AddSampleGroup("Remarkable Features of iGrid");
        AddSample("AutoFilter Tester", 
          "See the iGrid autofilter in action!", 
          typeof(FormAutoFilterTester));
        AddSample("Group Summaries", 
          "This example demonstrates the two types of built-in group summaries.", 
          typeof(FormGroupSummaries));
        AddSample("Footer Section", 
          "The footer section at the bottom of iGrid can display any textual data and/or totals calculated automatically.", 
          typeof(FormFooterSection));
        AddSample("Scroll Bar Custom Buttons", 
          "iGrid allows you to add custom buttons to its scroll bars. This sample demonstrates standard iGrid actions linked to custom scroll bar buttons.", 
          typeof(FormScrollBarCustomButtons));
        AddSample("Column Header Drop-Down Lists", 
          "You can assign drop-down controls to column headers and open them with the column header combo button or from code.", 
          typeof(FormColumnHeaderDropDown));

        AddSampleGroup("Ideas for Your Apps");
        AddSample("Bind to DataTable",
          "Implements binding of iGrid's data to a DataTable.",
          typeof(FormBindToDataTable));
        AddSample("Row Drag-and-Drop",
          "This sample shows how to implement drag-and-drop functionality for rows.",
          typeof(FormRowDragNDrop));
        AddSample("Multithreading", 
          "Demonstrates how to populate iGrid in a multi-threaded application.", 
          typeof(FormMultithreading));
        AddSample("Custom Search-as-Type", 
          "In this sample you can see how iGrid rows can be filtered on the fly.",
          typeof(FormCustomSearchAsType));

        AddSampleGroup("Using Particular Features");
        AddSample("Scroll Bar Look and Visibility", 
          "The look of the iGrid scroll bars can be adjusted, and you can even make them always visible or hidden regardless of the grid contents!", 
          typeof(FormScrollBarModes));
        AddSample("Cell Control Tooltips", 
          "Cell controls like combo and ellipsis buttons can have individual tooltips. This is also possible for column header combo buttons.", 
          typeof(FormCellControlTooltips));
        AddSample("Colored Drop-Down List Items", 
          "You can colorize drop-down list items and even make them disabled.", 
          typeof(FormColoredDropDownListItems));
        AddSample("Row Header and Row Resizing", 
          "This sample shows the main features of the row header area and various row resize modes.", 
          typeof(FormRowHeader));
        AddSample("Grid Lines Demo",
          "Demonstrates how you can customize iGrid grid lines.",
          typeof(FormGridLines));
        AddSample("Ellipsis Buttons", 
          "Shows the ellipsis button functionality in various types of cells. You can also know how to create custom draw ellipsis buttons from this sample.", 
          typeof(FormEllipsisButtons));
        AddSample("Colors", 
          "iGrid allows you to specify the colors of its header, scroll bars, and even internal cell controls. See the demonstration of this.", 
          typeof(FormColors));
        AddSample("Formatting Sample",
          "Allows you to learn how to apply custom formatting to iGrid cells.",
          typeof(FormFormatting));
        AddSample("Row and Column Keys", 
          "iGrid rows and columns can have string keys. See how to use these keys to locate cells in the grid.", 
          typeof(FormRowColumnKeys));
        AddSample("Right-to-Left Mode", 
          "iGrid supports the right-to-left mode. Test how it works.", 
          typeof(FormRightToLeft));
        AddSample("Non-Selectable Columns and Cells", 
          "iGrid columns or individual cells can be marked as \"non-selectable\". Find out more about this feature.", 
          typeof(FormNonSelectable));
        AddSample("Stay Sorted Mode", 
          "iGrid can automatically re-sort its contents when you edit a cell in a sorted column. See how this feature works.", 
          typeof(FormStaySorted));
        AddSample("Save/Restore Column Layout",
          "Shows how to save and restore the columns layout in iGrid.",
          typeof(FormColumnLayout));
        AddSample("Password Column",
          "You can easily convert cells into password editors and specify your own password character.",
          typeof(FormPasswordColumn));

        AddSampleGroup("Cell Merging");
        AddSample("Cell Merging Simple Demo", 
          "Demonstrates the basics of merged cells and their integration with other features like color formatting and custom grid lines.", 
          typeof(FormCellMergingSimpleDemo));
        AddSample("Merge Cells in Columns", 
          "When you browse tables from relational databases, iGrid can merge adjacent cells with same values for better visual perception.", 
          typeof(FormMergeCellsInColumns));
        AddSample("Sort and Merge", 
          "An easy way to sort a column and combine its cells with same values into merged cells.", 
          typeof(FormSortAndMerge));

        AddSampleGroup("Customizing Drawing and Editing");
        AddSample("Custom Draw Cells", 
          "In iGrid you can draw the contents of a cell or column header by yourself using GDI+. See how to change the background and/or foreground of cells with custom drawing.", 
          typeof(FormCustomDrawCells));
        AddSample("Single-Click Edit Mode", 
          "The purpose of this sample is to demonstrate the single-click edit mode in iGrid.", 
          typeof(FormSingleClickEditMode));
        AddSample("Custom Editors", 
          "If the iGrid built-in editors do not provide you with required features, you can use other external controls to edit its cells. The Custom Editors sample demonstrates it.", 
          typeof(FormCustomEditors));
        AddSample("Custom Drop-Down Control", 
          "iGrid allows you to use any control as a drop-down part of a combo box cell. This sample demonstrates how to create a custom drop-down calendar to edit date values in cells.", 
          typeof(FormCustomDropDownControl));
        AddSample("Cell Text Auto-Complete", 
          "In this sample you can see different ways to use the autocomplete functionality.", 
          typeof(FormAutoComplete));

        AddSampleGroup("Printing and Print Preview");
        AddSample("Printing Basics", 
          "Demonstrates how to print iGrid.NET with the PrintManager add-on.", 
          typeof(FormPrintingBasics));
        AddSample("Custom Print Preview", 
          "In this example you can see how to display iGrid.NET in a custom print preview control and play with printing adjustments.", 
          typeof(FormCustomPrintPreview));

        AddSampleGroup("Exploring iGrid");
        AddSample("Cell, Column, and Row Properties", 
          "Explore the properties of iGrid cells, columns and rows and change them at run-time to learn how they work.", 
          typeof(FormCellColRowProperties));
        AddSample("Watching iGrid Events", 
          "See how and when the most of iGrid events are fired.", 
          typeof(FormWatchingEvents));
        AddSample("Sort Demo", 
          "Demonstrates different sorting criteria you can use in iGrid.", 
          typeof(FormSort));
        AddSample("Selection Modes", 
          "Learn various selection modes of iGrid.NET in this sample.", 
          typeof(FormSelectionModes));
        AddSample("Search-as-Type", 
          "Demonstrates the main features of the search-as-type functionality: navigating to matching rows, filtering, custom search criteria.", 
          typeof(FormSearchAsType));

        // Sample titles repeat across groups (two "Sample #1" rows), which is harmless because
        // launching uses the Tag type; group titles, however, are the keys for saved expansion
        // state, so two groups with the same title would share one state and renaming a group
        // drops its saved state.
        AddSampleGroup("TUTORIALS: How to Start");
        AddSample("Sample #1", 
          "This sample demonstrates how to start with iGrid.NET if you need to represent to the user table information, and the data needn't to be stored in a database. In this unbound mode you simply deal with a cell matrix, and this is the main mode iGrid.NET works in.", 
          typeof(TutorialsHowToStart1));
        AddSample("Sample #2", 
          "In this sample you will learn how to format iGrid.NET cells. In iGrid.NET you can easily format each cell individually or apply the same formatting for such group of cells like all the cells in one column.", 
          typeof(TutorialsHowToStart2));
        AddSample("Sample #3", 
          "This tutorial explains when and how you can change the settings of the entire grid. It also contains a typical code used to populate iGrid.NET.", 
          typeof(TutorialsHowToStart3));
        AddSample("Sample #4", 
          "You can easily create and use combo box cells in iGrid.NET, and this sample shows it.", 
          typeof(TutorialsHowToStart4));

        AddSampleGroup("TUTORIALS: Filling iGrid with Data");
        AddSample("Sample #1", 
          "Demonstrates the basic technique of populating iGrid.NET with data from a database.", 
          typeof(TutorialsFillWithData1));
        AddSample("Sample #2", 
          "Explains how to format all the cells in a column with the column cell style object after you have populated the grid with data.", 
          typeof(TutorialsFillWithData2));
        AddSample("Sample #3",
          "In this sample we demonstrate how to apply the same formatting to several columns using an iGrid cell style object.",
          typeof(TutorialsFillWithData3));
        AddSample("Sample #4",
          "An enhancement to the preceding sample: dynamic change of look of the cells formatted with a predefined style.",
          typeof(TutorialsFillWithData4));
        AddSample("Sample #5",
          "Using dynamic formatting to highlight cells with different values.",
          typeof(TutorialsFillWithData5));
        AddSample("Sample #6",
          "Demonstrates how to format individual cells with their properties.",
          typeof(TutorialsFillWithData6));
        AddSample("Sample #7",
          "Implements the task from the preceding sample, but does it much more effectively using an iGrid cell style object.",
          typeof(TutorialsFillWithData7));
        AddSample("Sample #8",
          "Demonstrates how to populate iGrid with a subset of columns of the data source.",
          typeof(TutorialsFillWithData8));
        AddSample("Sample #9",
          "Extends the previous sample by adding custom formatting and a drop-down list to columns.",
          typeof(TutorialsFillWithData9));

        // autoresize rows
        fGrid.Rows.AutoHeight();

        // expand previously expanded groups
        foreach (iGRow row in fGrid.Rows)
        {
          // Runs after every row exists so that each group row can be looked up by its title text;
          // sample rows are skipped by the type check.
          if (row.Type == iGRowType.Group)
            row.Expanded = DemoTools.GetGroupExpanded(row.RowTextCell.Value.ToString());
        }
      }
      finally
      {
        // The scroll position is restored only after this, once row heights and group expansion
        // are in place.
        fGrid.EndUpdate();
      }

      // restore the scroll bar value
      fGrid.VScrollBar.Value = DemoTools.MainFormVScrollBarValue;
    }

    /// <summary>
    /// Saves in the reverse direction of MainForm_Load: group states by title, then height and
    /// scroll value, and SaveProperties comes last so it persists the values just set.
    /// </summary>
    private void FormMain_Closed(object sender, EventArgs e)
    {
      // save last states of sample groups
      foreach (iGRow row in fGrid.Rows)
      {
        if (row.Type == iGRowType.Group)
          DemoTools.SetGroupExpanded(row.RowTextCell.Value.ToString(), row.Expanded);
      }

      // save properties
      DemoTools.MainFormHeight = ClientSize.Height;
      DemoTools.MainFormVScrollBarValue = fGrid.VScrollBar.Value;
      DemoTools.SaveProperties();
    }

    /// <summary>
    /// The group row keeps its default level and gets a visible tree button so it can be expanded
    /// and collapsed; fGrid_AfterRowStateChanged treats a level of 0 as the start of the next
    /// group.
    /// </summary>
    private void AddSampleGroup(string groupTitle)
    {
      iGRow row = fGrid.Rows.Add();
      row.Type = iGRowType.Group;
      row.RowTextCell.Value = groupTitle;
      row.RowTextCell.Style = fCellStyleSampleGroup;
      row.TreeButton = iGTreeButtonState.Visible;
    }

    /// <summary>
    /// The title cell in column 0 is the clickable, highlighted part; Level 1 nests the row under
    /// the preceding group, and the Type in Tag is what fGrid_CellClick passes on to open the
    /// sample.
    /// </summary>
    private void AddSample(string title, string desc, Type formType)
    {
      iGRow row = fGrid.Rows.Add();
      row.Cells[0].Value = title;
      row.Cells[0].Style = fCellStyleSample;
      row.RowTextCell.Value = desc;
      row.RowTextCell.Style = fCellStyleSampleDesc;
      row.Level = 1;

      row.Tag = formType;
    }

    /// <summary>
    /// Only clicks on the title column launch anything; the "as" cast yields null instead of
    /// throwing when the row's Tag is not a Type.
    /// </summary>
    private void fGrid_CellClick(object sender, iGCellClickEventArgs e)
    {
      if (e.ColIndex == 0)
      {
        DemoTools.ShowForm(fGrid.Rows[e.RowIndex].Tag as Type);
      }
    }

    /// <summary>
    /// -1 means no title cell is under the mouse; set by fGrid_CellMouseEnter, reset by
    /// fGrid_CellMouseLeave and read by the background painter.
    /// </summary>
    private int fHotRowIndex = -1;

    /// <summary>
    /// In column 0 only the hot row is filled, with a vertical white-to-light-blue gradient, and
    /// other title cells keep the grid's background; every other cell reaching here, which by the
    /// styles means group row text cells, gets a semi-transparent blue gradient.
    /// </summary>
    private void fGrid_CustomDrawCellBackground(object sender, iGCustomDrawCellEventArgs e)
    {
      if (e.ColIndex == 0)
      {
        if (e.RowIndex == fHotRowIndex)
        {
          Rectangle bounds = e.Bounds;
          // The brush rectangle is grown by one pixel above and below while the fill uses the
          // original bounds, so the filled area lies strictly inside the gradient; for a 20-pixel
          // cell the brush spans 22 pixels starting one pixel higher.
          bounds.Inflate(0, 1);
          using (LinearGradientBrush brush = new LinearGradientBrush(bounds,
            Color.White, Color.LightBlue, 90f))
            e.Graphics.FillRectangle(brush, e.Bounds);
        }
      }
      else
      {
        Rectangle bounds = e.Bounds;
        // Leaves the cell's bottom pixel row unpainted, e.g. a 20-pixel group row is filled over
        // 19 rows; the alpha values 150 and 200 out of 255 let the grid background show through.
        bounds.Height -= 1;
        using (LinearGradientBrush brush = new LinearGradientBrush(bounds,
          Color.FromArgb(150, 224, 224, 255), 
          Color.FromArgb(200, 192, 192, 255), 90f))
          e.Graphics.FillRectangle(brush, bounds);
      }
    }

    /// <summary>
    /// Entering a title cell makes its row hot, shows the hand cursor and invalidates only that
    /// cell so the painter redraws it with the highlight; other cells only change the status hint,
    /// chosen by whether the row is a sample or a group.
    /// </summary>
    private void fGrid_CellMouseEnter(object sender, iGCellMouseEnterLeaveEventArgs e)
    {
      if (e.ColIndex == 0)
      {
        fHotRowIndex = e.RowIndex;
        fGrid.Cursor = Cursors.Hand;
        fGrid.Invalidate(e.Bounds);

        SetStatusBarSampleCell();
      }
      else
      {
        if (fGrid.Rows[e.RowIndex].Type == iGRowType.Normal)
          SetStatusBarSampleDescription();
        else
          SetStatusBarGroupRow();
      }
    }

    /// <summary>
    /// Leaving a title cell undoes the hot state and repaints that cell without the highlight;
    /// leaving any cell restores the default hint.
    /// </summary>
    private void fGrid_CellMouseLeave(object sender, iGCellMouseEnterLeaveEventArgs e)
    {
      if (e.ColIndex == 0)
      {
        fGrid.Cursor = Cursors.Default;
        fHotRowIndex = -1;
        fGrid.Invalidate(e.Bounds);
      }

      SetStatusBarDefault();
    }

    /// <summary>
    /// On expansion, scrolls so the group's last child is shown and then the group row itself,
    /// keeping the heading in view with as many children as fit; collapsing is ignored.
    /// </summary>
    private void fGrid_AfterRowStateChanged(object sender, iGAfterRowStateChangedEventArgs e)
    {
      if (e.Expanded)
      {
        int i2;
        // Stops at the last row before the next level-0 row, or at the last grid row: a group at
        // 10 with children 11-15 and a group at 16 gives i2 = 15, and a group whose next row is
        // level 0 gives i2 = its own index.
        for (i2 = e.RowIndex; i2 < fGrid.Rows.Count - 1; i2++)
        {
          if (fGrid.Rows[i2 + 1].Level == 0)
            break;
        }
        fGrid.Rows[i2].EnsureVisible();
        fGrid.Rows[e.RowIndex].EnsureVisible();
      }
    }
    /// <summary>
    /// Index 0 is the Collapse All button added first in MainForm_Load; any other index is treated
    /// as Expand All.
    /// </summary>
    private void fGrid_VScrollBarCustomButtonMouseEnter(object sender, iGScrollBarCustomButtonMouseEnterLeaveEventArgs e)
    {
      if (e.Index == 0)
        SetStatusBarCollapseAll();
      else
        SetStatusBarExpandAll();
    }

    private void fGrid_VScrollBarCustomButtonMouseLeave(object sender, iGScrollBarCustomButtonMouseEnterLeaveEventArgs e)
    {
      SetStatusBarDefault();
    }

    private void fLinkLabelExtraSamples_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
      LinkManager.GoToLink("https://vendor.example/winforms-grid/extra-samples.aspx");
    }

    /// <summary>
    /// Each SetStatusBar method writes one fixed hint to the single status label; the mouse
    /// handlers pick among them, and every leave event falls back to SetStatusBarDefault.
    /// </summary>
    private void SetStatusBarGroupRow()
    {
      fToolStripStatusLabel.Text = "Double click to expand/collapse the group of samples.";
    }

    private void SetStatusBarDefault()
    {
      fToolStripStatusLabel.Text = "Click a sample name to launch the sample.";
    }

    private void SetStatusBarSampleCell()
    {
      fToolStripStatusLabel.Text = "Click to launch the sample.";
    }

    private void SetStatusBarSampleDescription()
    {
      fToolStripStatusLabel.Text = "A short description of the sample.";
    }

    private void SetStatusBarExpandAll()
    {
      fToolStripStatusLabel.Text = "Click to expand all groups.";
    }

    private void SetStatusBarCollapseAll()
    {
      fToolStripStatusLabel.Text = "Click to collapse all groups.";
    }

    #endregion

    #region Native Methods

    // the main window can be resized only vertically
    protected override void WndProc(ref Message m)
    {
      // The default hit test runs first so that its result can be inspected and replaced.
      base.WndProc(ref m);
      // Reporting HTBORDER tells Windows the point is on a border without a sizing handle, so the
      // side edges show no resize cursor and dragging them does nothing.
      if (m.Msg == WM_NCHITTEST)
      {
        switch ((int)m.Result)
        {
          case HTLEFT:
          case HTRIGHT:
            m.Result = (IntPtr)HTBORDER;
            break;
          // The corners are blocked as well because they would resize horizontally too; only HTTOP
          // and HTBOTTOM keep their sizing behaviour.
          case HTTOPLEFT:
          case HTTOPRIGHT:
          case HTBOTTOMLEFT:
          case HTBOTTOMRIGHT:
            m.Result = (IntPtr)HTBORDER;
            break;
        }
      }
    }

    // hit values returned by WM_NCHITTEST message
    // documented in MSDN
    private const int WM_NCHITTEST = 0x84;
    private const int HTNOWHERE = 0;
    private const int HTCLIENT = 1;
    private const int HTCAPTION = 2;
    private const int HTSYSMENU = 3;
    private const int HTGROWBOX = 4;
    private const int HTSIZE = HTGROWBOX;
    private const int HTMENU = 5;
    private const int HTHSCROLL = 6;
    private const int HTVSCROLL = 7;
    private const int HTMINBUTTON = 8;
    private const int HTMAXBUTTON = 9;
    private const int HTLEFT = 10;
    private const int HTRIGHT = 11;
    private const int HTTOP = 12;
    private const int HTTOPLEFT = 13;
    private const int HTTOPRIGHT = 14;
    private const int HTBOTTOM = 15;
    private const int HTBOTTOMLEFT = 16;
    private const int HTBOTTOMRIGHT = 17;
    /// <summary>
    /// The code WndProc substitutes for the side and corner sizing codes.
    /// </summary>
    private const int HTBORDER = 18;
    #endregion
  }


  /// <summary>
  /// Defines a set of constant values that specify countries used in the samples.
  /// </summary>
  public enum Countries
  {
    /// <summary>
    /// Values are implicit, counting up from Argentina = 0 to USA = 13 in declaration order.
    /// </summary>
    Argentina,
    Brazil,
    Canada,
    Finland,
    France,
    Germany,
    Italy,
    Mexico,
    Portugal,
    Ukraine,
    Spain,
    Sweden,
    UK,
    USA
  }

  /// <summary>
  /// Defines a set of constant values that specify which types customers in the My Customers sample are.
  /// </summary>
  public enum CustomerType
  {
    /// <summary>
    /// Person is 0, so it is the default value of an uninitialized field of this type.
    /// </summary>
    Person,
    Company
  }

  /// <summary>
  /// Defines a set of constant values that specify message attachments in the Outlook View sample.
  /// </summary>
  public enum MessageAttachment
  {
    /// <summary>
    /// None is 0, so an unset value means no attachment.
    /// </summary>
    None,
    Exists
  }

  /// <summary>
  /// Defines a set of constant values that specify message flags in the Outlook View sample.
  /// </summary>
  public enum MessageFlag
  {
    /// <summary>
    /// None is declared last with value 5, so default(MessageFlag) is Red (0), not None.
    /// </summary>
    Red,
    Blue,
    Yellow,
    Green,
    Complete,
    None
  }

  /// <summary>
  /// Defines a set of constant values the specify message importance in the Outlook View sample.
  /// </summary>
  public enum MessageImportance
  {
    /// <summary>
    /// High is 0 and Low is 2, so an ascending numeric sort puts high importance first.
    /// </summary>
    High,
    Normal,
    Low
  }

  /// <summary>
  /// Defines a set of constant values that specify message sizes in the Outlook View sample.
  /// </summary>
  public enum MessageSizeCategory
  {
    /// <summary>
    /// Declared in increasing order, so numeric comparisons follow size: Tiny is 0 and Enormous is
    /// 6.
    /// </summary>
    Tiny,
    Small,
    Medium,
    Large,
    VeryLarge,
    Huge,
    Enormous
  }

  /// <summary>
  /// Defines a set of constants that specify how much of message is previewed in the Outlook View sample.
  /// </summary>
  public enum AutoPreviewMode
  {
    /// <summary>
    /// All is 0 and is the default value.
    /// </summary>
    All,
    Unread,
    None
  }
}
