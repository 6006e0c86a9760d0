/*
 * Shows customer records in an iGrid where the user can filter, group, sort, edit, delete and add
 * rows, and writes the data and column layout back when the form closes. The Load handler fills
 * the grid from DemoTools and then pins a special row at index 0. That row's row type doubles as
 * its state: AddNew while idle, Undefined while the user types a new customer. Mouse, key and
 * current-cell events switch it between the two states, and a commit copies its values into a new
 * data row inserted at index 1. Grouping, summary and painting handlers treat only Undefined rows
 * as data, and the fGridModified flag set by edits decides whether closing asks to save.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using EvteRio.Windows.iGridLib;
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Data;

namespace iGridDemo
{
    public class FormMyCustomers : Form
    {
        /// <summary>
        /// The add-new row is inserted at index 0 by CreateAddNewCustomerRow and frozen there.
        /// Every add-new helper addresses it through this index rather than through a stored row
        /// reference.
        /// </summary>
        private const int cAddNewCustomerRowIndex = 0;
    
        /// <summary>
        /// Created once in the Load handler from the grid font. It is shared by the level-0 group
        /// rows, the footer and the red highlighting of large debts.
        /// </summary>
        private Font fGridBoldFont;
        /// <summary>
        /// Loaded from an embedded resource the first time the background option is checked, then
        /// reused on every later toggle.
        /// </summary>
        private Bitmap fGridBackgroundImage;
        /// <summary>
        /// Set by committed edits in data rows, by new-customer commits and by deletions. The
        /// Closing handler reads it to decide whether to offer saving.
        /// </summary>
        private bool fGridModified;
        /// <summary>
        /// Keys of the two integer money columns. The Load handler uses them to turn on group and
        /// footer sums, and RequestEdit uses them to pick the columns whose editor gets the raw
        /// number.
        /// </summary>
        private string[] fMoneyColKeys = new string[] { "Sales", "Debt" };
    
        #region Designer code

        private IContainer components = null;
        private iGrid fGrid;
        private Panel fPanelOptions;
        private Button fButtonAutoFitRowHeights;
        private Button fButtonAutoFitColWidths;
        private GroupBox fGroupBoxQuickFilter;
        private RadioButton fRadioButtonFilterFinland;
        private RadioButton fRadioButtonFilterNo;
        private RadioButton fRadioButtonFilterDebtors;
        private GroupBox fGroupBoxFocusRectangle;
        private iGDropDownList fDropDownListType;
        private iGDropDownList fDropDownListCountry;
        private ImageList fImageListType;
        private ToolTip fToolTip;
        private iGCellStyle fCellStyleType;
        private iGCellStyle fCellStyleID;
        private iGCellStyle fCellStyleName;
        private iGCellStyle fCellStyleCountry;
        private iGCellStyle fCellStyleDiscount;
        private iGCellStyle fCellStyleSales;
        private iGCellStyle fCellStyleDebt;
        private iGCellStyle fCellStyleNotes;
        private iGColHdrStyle fColHdrStyleType;
        private iGColHdrStyle fColHdrStyleID;
        private iGColHdrStyle fColHdrStyleName;
        private iGColHdrStyle fColHdrStyleCountry;
        private iGColHdrStyle fColHdrStyleDiscount;
        private iGColHdrStyle fColHdrStyleSales;
        private iGColHdrStyle fColHdrStyleDebt;
        private iGColHdrStyle fColHdrStyleNotes;
        private ImageList fImageListCountries;
        private Panel fPanelGrid;
        private ContextMenuStrip fContextMenuStripColumnChooser;
        private RadioButton fRadioButtonFocusRectSolid;
        private RadioButton fRadioButtonFocusRectDotted;
        private GroupBox fGroupBoxMisc;
        private Label fLabelSalesOrHigher;
        private NumericUpDown fNumericUpDownHighlightSales;
        private Label fLabelSalesOf;
        private CheckBox fCheckBoxShowAllComboButtons;
        private CheckBox fCheckBoxHighlightSales;
        private CheckBox fCheckBoxSingleClickEdit;
        private CheckBox fCheckBoxBackgroundPicture;
    
        /// <summary>
        /// Builds the grid with eight columns in a fixed index order. SaveData relies on that order
        /// when it copies cells by index into the customers DataSet. Sales and Debt use
        /// CustomGrouping, so their groups come from fGrid_CustomGroupValue. Their format string's
        /// third section is an empty literal, so a zero amount shows as a blank cell and 12345
        /// shows as $12,345.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMyCustomers));
            EvteRio.Windows.iGridLib.iGColPattern iGridColPattern1 = new EvteRio.Windows.iGridLib.iGColPattern();
            EvteRio.Windows.iGridLib.iGColPattern iGridColPattern2 = new EvteRio.Windows.iGridLib.iGColPattern();
            EvteRio.Windows.iGridLib.iGColPattern iGridColPattern3 = new EvteRio.Windows.iGridLib.iGColPattern();
            EvteRio.Windows.iGridLib.iGColPattern iGridColPattern4 = new EvteRio.Windows.iGridLib.iGColPattern();
            EvteRio.Windows.iGridLib.iGColPattern iGridColPattern5 = new EvteRio.Windows.iGridLib.iGColPattern();
            EvteRio.Windows.iGridLib.iGColPattern iGridColPattern6 = new EvteRio.Windows.iGridLib.iGColPattern();
            EvteRio.Windows.iGridLib.iGColPattern iGridColPattern7 = new EvteRio.Windows.iGridLib.iGColPattern();
            EvteRio.Windows.iGridLib.iGColPattern iGridColPattern8 = new EvteRio.Windows.iGridLib.iGColPattern();
            this.fCellStyleID = new EvteRio.Windows.iGridLib.iGCellStyle(true);
            this.fColHdrStyleID = new EvteRio.Windows.iGridLib.iGColHdrStyle(true);
            this.fCellStyleName = new EvteRio.Windows.iGridLib.iGCellStyle(true);
            this.fColHdrStyleName = new EvteRio.Windows.iGridLib.iGColHdrStyle(true);
            this.fCellStyleType = new EvteRio.Windows.iGridLib.iGCellStyle(true);
            this.fDropDownListType = new EvteRio.Windows.iGridLib.iGDropDownList(this.components);
            this.fImageListType = new System.Windows.Forms.ImageList(this.components);
            this.fColHdrStyleType = new EvteRio.Windows.iGridLib.iGColHdrStyle(true);
            this.fCellStyleCountry = new EvteRio.Windows.iGridLib.iGCellStyle(true);
            this.fDropDownListCountry = new EvteRio.Windows.iGridLib.iGDropDownList(this.components);
            this.fImageListCountries = new System.Windows.Forms.ImageList(this.components);
            this.fColHdrStyleCountry = new EvteRio.Windows.iGridLib.iGColHdrStyle(true);
            this.fCellStyleDiscount = new EvteRio.Windows.iGridLib.iGCellStyle(true);
            this.fColHdrStyleDiscount = new EvteRio.Windows.iGridLib.iGColHdrStyle(true);
            this.fCellStyleSales = new EvteRio.Windows.iGridLib.iGCellStyle(true);
            this.fColHdrStyleSales = new EvteRio.Windows.iGridLib.iGColHdrStyle(true);
            this.fCellStyleDebt = new EvteRio.Windows.iGridLib.iGCellStyle(true);
            this.fColHdrStyleDebt = new EvteRio.Windows.iGridLib.iGColHdrStyle(true);
            this.fCellStyleNotes = new EvteRio.Windows.iGridLib.iGCellStyle(true);
            this.fColHdrStyleNotes = new EvteRio.Windows.iGridLib.iGColHdrStyle(true);
            this.fGrid = new EvteRio.Windows.iGridLib.iGrid();
            this.fPanelOptions = new System.Windows.Forms.Panel();
            this.fGroupBoxMisc = new System.Windows.Forms.GroupBox();
            this.fLabelSalesOrHigher = new System.Windows.Forms.Label();
            this.fNumericUpDownHighlightSales = new System.Windows.Forms.NumericUpDown();
            this.fLabelSalesOf = new System.Windows.Forms.Label();
            this.fCheckBoxShowAllComboButtons = new System.Windows.Forms.CheckBox();
            this.fCheckBoxHighlightSales = new System.Windows.Forms.CheckBox();
            this.fCheckBoxSingleClickEdit = new System.Windows.Forms.CheckBox();
            this.fCheckBoxBackgroundPicture = new System.Windows.Forms.CheckBox();
            this.fGroupBoxFocusRectangle = new System.Windows.Forms.GroupBox();
            this.fRadioButtonFocusRectSolid = new System.Windows.Forms.RadioButton();
            this.fRadioButtonFocusRectDotted = new System.Windows.Forms.RadioButton();
            this.fGroupBoxQuickFilter = new System.Windows.Forms.GroupBox();
            this.fRadioButtonFilterFinland = new System.Windows.Forms.RadioButton();
            this.fRadioButtonFilterNo = new System.Windows.Forms.RadioButton();
            this.fRadioButtonFilterDebtors = new System.Windows.Forms.RadioButton();
            this.fButtonAutoFitRowHeights = new System.Windows.Forms.Button();
            this.fButtonAutoFitColWidths = new System.Windows.Forms.Button();
            this.fToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.fPanelGrid = new System.Windows.Forms.Panel();
            this.fContextMenuStripColumnChooser = new System.Windows.Forms.ContextMenuStrip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.fGrid)).BeginInit();
            this.fPanelOptions.SuspendLayout();
            this.fGroupBoxMisc.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fNumericUpDownHighlightSales)).BeginInit();
            this.fGroupBoxFocusRectangle.SuspendLayout();
            this.fGroupBoxQuickFilter.SuspendLayout();
            this.fPanelGrid.SuspendLayout();
            this.SuspendLayout();
            // 
            // fCellStyleID
            // 
            this.fCellStyleID.SingleClickEdit = EvteRio.Windows.iGridLib.iGBool.False;
            this.fCellStyleID.ValueType = typeof(string);
            // 
            // fCellStyleName
            // 
            this.fCellStyleName.SingleClickEdit = EvteRio.Windows.iGridLib.iGBool.False;
            this.fCellStyleName.ValueType = typeof(string);
            // 
            // fCellStyleType
            // 
            this.fCellStyleType.DropDownControl = this.fDropDownListType;
            this.fCellStyleType.Flags = EvteRio.Windows.iGridLib.iGCellFlags.DisplayDropDownInCurCell;
            this.fCellStyleType.ImageAlign = EvteRio.Windows.iGridLib.iGContentAlignment.MiddleCenter;
            this.fCellStyleType.ImageList = this.fImageListType;
            this.fCellStyleType.SingleClickEdit = EvteRio.Windows.iGridLib.iGBool.False;
            this.fCellStyleType.TypeFlags = EvteRio.Windows.iGridLib.iGCellTypeFlags.DropDownAutoWidth;
            // 
            // fDropDownListType
            // 
            this.fDropDownListType.AutoWidth = true;
            this.fDropDownListType.ImageList = this.fImageListType;
            // 
            // fImageListType
            // 
            this.fImageListType.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("fImageListType.ImageStream")));
            this.fImageListType.TransparentColor = System.Drawing.Color.Transparent;
            this.fImageListType.Images.SetKeyName(0, "");
            this.fImageListType.Images.SetKeyName(1, "");
            this.fImageListType.Images.SetKeyName(2, "");
            this.fImageListType.Images.SetKeyName(3, "");
            this.fImageListType.Images.SetKeyName(4, "");
            this.fImageListType.Images.SetKeyName(5, "");
            this.fImageListType.Images.SetKeyName(6, "");
            this.fImageListType.Images.SetKeyName(7, "");
            this.fImageListType.Images.SetKeyName(8, "");
            this.fImageListType.Images.SetKeyName(9, "");
            this.fImageListType.Images.SetKeyName(10, "");
            this.fImageListType.Images.SetKeyName(11, "");
            // 
            // fCellStyleCountry
            // 
            this.fCellStyleCountry.DropDownControl = this.fDropDownListCountry;
            this.fCellStyleCountry.ImageList = this.fImageListCountries;
            this.fCellStyleCountry.SingleClickEdit = EvteRio.Windows.iGridLib.iGBool.False;
            this.fCellStyleCountry.TypeFlags = EvteRio.Windows.iGridLib.iGCellTypeFlags.DropDownAutoWidth;
            // 
            // fDropDownListCountry
            // 
            this.fDropDownListCountry.ImageList = this.fImageListCountries;
            this.fDropDownListCountry.MaxVisibleRowCount = 100;
            // 
            // fImageListCountries
            // 
            this.fImageListCountries.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("fImageListCountries.ImageStream")));
            this.fImageListCountries.TransparentColor = System.Drawing.Color.Transparent;
            this.fImageListCountries.Images.SetKeyName(0, "");
            this.fImageListCountries.Images.SetKeyName(1, "");
            this.fImageListCountries.Images.SetKeyName(2, "");
            this.fImageListCountries.Images.SetKeyName(3, "");
            this.fImageListCountries.Images.SetKeyName(4, "");
            this.fImageListCountries.Images.SetKeyName(5, "");
            this.fImageListCountries.Images.SetKeyName(6, "");
            this.fImageListCountries.Images.SetKeyName(7, "");
            this.fImageListCountries.Images.SetKeyName(8, "");
            this.fImageListCountries.Images.SetKeyName(9, "");
            this.fImageListCountries.Images.SetKeyName(10, "");
            this.fImageListCountries.Images.SetKeyName(11, "");
            this.fImageListCountries.Images.SetKeyName(12, "");
            this.fImageListCountries.Images.SetKeyName(13, "");
            // 
            // fCellStyleDiscount
            // 
            this.fCellStyleDiscount.ImageAlign = EvteRio.Windows.iGridLib.iGContentAlignment.MiddleCenter;
            this.fCellStyleDiscount.SingleClickEdit = EvteRio.Windows.iGridLib.iGBool.False;
            this.fCellStyleDiscount.Type = EvteRio.Windows.iGridLib.iGCellType.CheckBox;
            // 
            // fCellStyleSales
            // 
            this.fCellStyleSales.EmptyStringAs = EvteRio.Windows.iGridLib.iGEmptyStringAs.Zero;
            this.fCellStyleSales.FormatString = "{0:$#,#;;\'\'}";
            this.fCellStyleSales.SingleClickEdit = EvteRio.Windows.iGridLib.iGBool.False;
            this.fCellStyleSales.TextAlign = EvteRio.Windows.iGridLib.iGContentAlignment.MiddleRight;
            this.fCellStyleSales.ValueType = typeof(int);
            // 
            // fCellStyleDebt
            // 
            this.fCellStyleDebt.EmptyStringAs = EvteRio.Windows.iGridLib.iGEmptyStringAs.Zero;
            this.fCellStyleDebt.FormatString = "{0:$#,#;;\'\'}";
            this.fCellStyleDebt.SingleClickEdit = EvteRio.Windows.iGridLib.iGBool.False;
            this.fCellStyleDebt.TextAlign = EvteRio.Windows.iGridLib.iGContentAlignment.MiddleRight;
            this.fCellStyleDebt.ValueType = typeof(int);
            // 
            // fCellStyleNotes
            // 
            this.fCellStyleNotes.SingleClickEdit = EvteRio.Windows.iGridLib.iGBool.False;
            this.fCellStyleNotes.TextFormatFlags = EvteRio.Windows.iGridLib.iGStringFormatFlags.NoWrap;
            this.fCellStyleNotes.ValueType = typeof(string);
            // 
            // fGrid
            // 
            this.fGrid.BorderStyle = EvteRio.Windows.iGridLib.iGBorderStyle.Flat;
            iGridColPattern1.CellStyle = this.fCellStyleID;
            iGridColPattern1.ColHdrStyle = this.fColHdrStyleID;
            iGridColPattern1.Key = "ID";
            iGridColPattern1.Text = "ID";
            iGridColPattern1.Width = 68;
            iGridColPattern2.CellStyle = this.fCellStyleName;
            iGridColPattern2.ColHdrStyle = this.fColHdrStyleName;
            iGridColPattern2.Key = "Name";
            iGridColPattern2.Text = "Name";
            iGridColPattern2.Width = 135;
            iGridColPattern3.CellStyle = this.fCellStyleType;
            iGridColPattern3.ColHdrStyle = this.fColHdrStyleType;
            iGridColPattern3.Key = "Type";
            iGridColPattern3.Text = "Type";
            iGridColPattern3.Width = 41;
            iGridColPattern4.CellStyle = this.fCellStyleCountry;
            iGridColPattern4.ColHdrStyle = this.fColHdrStyleCountry;
            iGridColPattern4.Key = "Country";
            iGridColPattern4.Text = "Country";
            iGridColPattern4.Width = 120;
            iGridColPattern5.CellStyle = this.fCellStyleDiscount;
            iGridColPattern5.ColHdrStyle = this.fColHdrStyleDiscount;
            iGridColPattern5.Key = "Discount";
            iGridColPattern5.SortOrder = EvteRio.Windows.iGridLib.iGSortOrder.Ascending;
            iGridColPattern5.Text = "Discount";
            iGridColPattern5.Width = 80;
            iGridColPattern6.CellStyle = this.fCellStyleSales;
            iGridColPattern6.ColHdrStyle = this.fColHdrStyleSales;
            iGridColPattern6.CustomGrouping = true;
            iGridColPattern6.Key = "Sales";
            iGridColPattern6.ShowWhenGrouped = true;
            iGridColPattern6.SortOrder = EvteRio.Windows.iGridLib.iGSortOrder.Ascending;
            iGridColPattern6.Text = "Sales";
            iGridColPattern6.Width = 84;
            iGridColPattern7.CellStyle = this.fCellStyleDebt;
            iGridColPattern7.ColHdrStyle = this.fColHdrStyleDebt;
            iGridColPattern7.CustomGrouping = true;
            iGridColPattern7.Key = "Debt";
            iGridColPattern7.ShowWhenGrouped = true;
            iGridColPattern7.SortOrder = EvteRio.Windows.iGridLib.iGSortOrder.Ascending;
            iGridColPattern7.Text = "Debt";
            iGridColPattern7.Width = 86;
            iGridColPattern8.AllowGrouping = false;
            iGridColPattern8.CellStyle = this.fCellStyleNotes;
            iGridColPattern8.ColHdrStyle = this.fColHdrStyleNotes;
            iGridColPattern8.Key = "Notes";
            iGridColPattern8.Text = "Notes";
            iGridColPattern8.Width = 214;
            this.fGrid.Cols.AddRange(new EvteRio.Windows.iGridLib.iGColPattern[] {
            iGridColPattern1,
            iGridColPattern2,
            iGridColPattern3,
            iGridColPattern4,
            iGridColPattern5,
            iGridColPattern6,
            iGridColPattern7,
            iGridColPattern8});
            this.fGrid.CommitEditCondition = EvteRio.Windows.iGridLib.iGCommitEditCondition.MouseMoveWhenEditFlag;
            this.fGrid.DefaultAutoGroupRow.Expanded = false;
            this.fGrid.DefaultAutoGroupRow.Height = 20;
            this.fGrid.DefaultRow.Height = 20;
            this.fGrid.DefaultRow.NormalCellHeight = 20;
            this.fGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fGrid.FrozenArea.ColCount = 2;
            this.fGrid.FrozenArea.ColsEdge = new EvteRio.Windows.iGridLib.iGPenStyle(System.Drawing.SystemColors.ControlDark, 1, System.Drawing.Drawing2D.DashStyle.Solid);
            this.fGrid.GroupBox.Visible = true;
            this.fGrid.GroupTitleOptions.AddColTitlePrefix = false;
            this.fGrid.Header.Height = 21;
            this.fGrid.LayoutObject.Flags = EvteRio.Windows.iGridLib.iGLayoutFlags.Text | EvteRio.Windows.iGridLib.iGLayoutFlags.Cols | EvteRio.Windows.iGridLib.iGLayoutFlags.Rows;
            this.fGrid.Location = new System.Drawing.Point(8, 8);
            this.fGrid.Name = "fGrid";
            this.fGrid.RowHeader.Visible = true;
            this.fGrid.RowModeHasCurCell = true;
            this.fGrid.RowSelectionInCellMode = EvteRio.Windows.iGridLib.iGRowSelectionInCellModeTypes.SingleRow;
            this.fGrid.SelRowsBackColor = System.Drawing.Color.Pink;
            this.fGrid.SelRowsForeColor = System.Drawing.Color.Black;
            this.fGrid.ShowControlsInAllCells = false;
            this.fGrid.Size = new System.Drawing.Size(685, 523);
            this.fGrid.TabIndex = 0;
            this.fGrid.VScrollBar.CustomButtons.AddRange(new EvteRio.Windows.iGridLib.iGScrollBarCustomButton[] {
            new EvteRio.Windows.iGridLib.iGScrollBarCustomButton(EvteRio.Windows.iGridLib.iGScrollBarCustomButtonAlign.Top, EvteRio.Windows.iGridLib.iGActions.CollapseAll, -1, "Collapse All", false, null),
            new EvteRio.Windows.iGridLib.iGScrollBarCustomButton(EvteRio.Windows.iGridLib.iGScrollBarCustomButtonAlign.Top, EvteRio.Windows.iGridLib.iGActions.ExpandAll, -1, "Expand All", false, null)});
            this.fGrid.VScrollBar.Visibility = EvteRio.Windows.iGridLib.iGScrollBarVisibility.VisibleAlways;
            this.fGrid.CustomGroupTitle += new EvteRio.Windows.iGridLib.iGCustomGroupTitleEventHandler(this.fGrid_CustomGroupTitle);
            this.fGrid.CustomGroupValue += new EvteRio.Windows.iGridLib.iGCustomGroupValueEventHandler(this.fGrid_CustomGroupValue);
            this.fGrid.CustomGroupValueText += new EvteRio.Windows.iGridLib.iGCustomGroupValueTextEventHandler(this.fGrid_CustomGroupValueText);
            this.fGrid.BeforeContentsGrouped += new System.EventHandler(this.fGrid_BeforeContentsGrouped);
            this.fGrid.AfterContentsGrouped += new System.EventHandler(this.fGrid_AfterContentsGrouped);
            this.fGrid.AfterAutoGroupRowCreated += new EvteRio.Windows.iGridLib.iGAfterAutoGroupRowCreatedEventHandler(this.fGrid_AfterAutoGroupRowCreated);
            this.fGrid.IncludeCellInFooterSummary += new EvteRio.Windows.iGridLib.iGIncludeCellInFooterSummaryEventHandler(this.fGrid_IncludeCellInFooterSummary);
            this.fGrid.CellDynamicFormatting += new EvteRio.Windows.iGridLib.iGCellDynamicFormattingEventHandler(this.fGrid_CellDynamicFormatting);
            this.fGrid.RequestEdit += new EvteRio.Windows.iGridLib.iGRequestEditEventHandler(this.fGrid_RequestEdit);
            this.fGrid.AfterCommitEdit += new EvteRio.Windows.iGridLib.iGAfterCommitEditEventHandler(this.fGrid_AfterCommitEdit);
            this.fGrid.ColHdrMouseUp += new EvteRio.Windows.iGridLib.iGColHdrMouseUpEventHandler(this.fGrid_ColHdrMouseUp);
            this.fGrid.CellMouseDown += new EvteRio.Windows.iGridLib.iGCellMouseDownEventHandler(this.fGrid_CellMouseDown);
            this.fGrid.RowHdrMouseDown += new EvteRio.Windows.iGridLib.iGRowHdrMouseDownEventHandler(this.fGrid_RowHdrMouseDown);
            this.fGrid.RowHdrMouseUp += new EvteRio.Windows.iGridLib.iGRowHdrMouseUpEventHandler(this.fGrid_RowHdrMouseUp);
            this.fGrid.CustomDrawRowHdrForeground += new EvteRio.Windows.iGridLib.iGCustomDrawRowHdrForegroundEventHandler(this.fGrid_CustomDrawRowHdrForeground);
            this.fGrid.CurCellChangeRequest += new EvteRio.Windows.iGridLib.iGCurCellChangeRequestEventHandler(this.fGrid_CurCellChangeRequest);
            this.fGrid.RequestCellToolTipText += new EvteRio.Windows.iGridLib.iGRequestCellToolTipTextEventHandler(this.fGrid_RequestCellToolTipText);
            this.fGrid.KeyDown += new System.Windows.Forms.KeyEventHandler(this.fGrid_KeyDown);
            // 
            // fPanelOptions
            // 
            this.fPanelOptions.Controls.Add(this.fGroupBoxMisc);
            this.fPanelOptions.Controls.Add(this.fGroupBoxFocusRectangle);
            this.fPanelOptions.Controls.Add(this.fGroupBoxQuickFilter);
            this.fPanelOptions.Controls.Add(this.fButtonAutoFitRowHeights);
            this.fPanelOptions.Controls.Add(this.fButtonAutoFitColWidths);
            this.fPanelOptions.Dock = System.Windows.Forms.DockStyle.Right;
            this.fPanelOptions.Location = new System.Drawing.Point(701, 0);
            this.fPanelOptions.Name = "fPanelOptions";
            this.fPanelOptions.Size = new System.Drawing.Size(208, 539);
            this.fPanelOptions.TabIndex = 1;
            // 
            // fGroupBoxMisc
            // 
            this.fGroupBoxMisc.Controls.Add(this.fLabelSalesOrHigher);
            this.fGroupBoxMisc.Controls.Add(this.fNumericUpDownHighlightSales);
            this.fGroupBoxMisc.Controls.Add(this.fLabelSalesOf);
            this.fGroupBoxMisc.Controls.Add(this.fCheckBoxShowAllComboButtons);
            this.fGroupBoxMisc.Controls.Add(this.fCheckBoxHighlightSales);
            this.fGroupBoxMisc.Controls.Add(this.fCheckBoxSingleClickEdit);
            this.fGroupBoxMisc.Controls.Add(this.fCheckBoxBackgroundPicture);
            this.fGroupBoxMisc.Location = new System.Drawing.Point(4, 223);
            this.fGroupBoxMisc.Name = "fGroupBoxMisc";
            this.fGroupBoxMisc.Size = new System.Drawing.Size(196, 162);
            this.fGroupBoxMisc.TabIndex = 2;
            this.fGroupBoxMisc.TabStop = false;
            this.fGroupBoxMisc.Text = "Misc.";
            // 
            // fLabelSalesOrHigher
            // 
            this.fLabelSalesOrHigher.AutoSize = true;
            this.fLabelSalesOrHigher.Location = new System.Drawing.Point(127, 127);
            this.fLabelSalesOrHigher.Name = "fLabelSalesOrHigher";
            this.fLabelSalesOrHigher.Size = new System.Drawing.Size(59, 16);
            this.fLabelSalesOrHigher.TabIndex = 7;
            this.fLabelSalesOrHigher.Text = "or higher";
            // 
            // fNumericUpDownHighlightSales
            // 
            this.fNumericUpDownHighlightSales.Increment = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.fNumericUpDownHighlightSales.Location = new System.Drawing.Point(55, 125);
            this.fNumericUpDownHighlightSales.Maximum = new decimal(new int[] {
            999999,
            0,
            0,
            0});
            this.fNumericUpDownHighlightSales.Name = "fNumericUpDownHighlightSales";
            this.fNumericUpDownHighlightSales.Size = new System.Drawing.Size(66, 23);
            this.fNumericUpDownHighlightSales.TabIndex = 6;
            this.fNumericUpDownHighlightSales.ThousandsSeparator = true;
            this.fNumericUpDownHighlightSales.Value = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.fNumericUpDownHighlightSales.ValueChanged += new System.EventHandler(this.fNumericUpDownHighlightSales_ValueChanged);
            // 
            // fLabelSalesOf
            // 
            this.fLabelSalesOf.AutoSize = true;
            this.fLabelSalesOf.Location = new System.Drawing.Point(30, 126);
            this.fLabelSalesOf.Name = "fLabelSalesOf";
            this.fLabelSalesOf.Size = new System.Drawing.Size(18, 16);
            this.fLabelSalesOf.TabIndex = 5;
            this.fLabelSalesOf.Text = "of";
            // 
            // fCheckBoxShowAllComboButtons
            // 
            this.fCheckBoxShowAllComboButtons.AutoSize = true;
            this.fCheckBoxShowAllComboButtons.Location = new System.Drawing.Point(13, 78);
            this.fCheckBoxShowAllComboButtons.Name = "fCheckBoxShowAllComboButtons";
            this.fCheckBoxShowAllComboButtons.Size = new System.Drawing.Size(163, 20);
            this.fCheckBoxShowAllComboButtons.TabIndex = 3;
            this.fCheckBoxShowAllComboButtons.Text = "Show all combo buttons";
            this.fToolTip.SetToolTip(this.fCheckBoxShowAllComboButtons, "Specifies whether the combo button is displayed\r\nonly in the current combo box c" +
                    "ell.");
            this.fCheckBoxShowAllComboButtons.CheckedChanged += new System.EventHandler(this.fCheckBoxShowAllComboButtons_CheckedChanged);
            // 
            // fCheckBoxHighlightSales
            // 
            this.fCheckBoxHighlightSales.AutoSize = true;
            this.fCheckBoxHighlightSales.Location = new System.Drawing.Point(13, 104);
            this.fCheckBoxHighlightSales.Name = "fCheckBoxHighlightSales";
            this.fCheckBoxHighlightSales.Size = new System.Drawing.Size(168, 20);
            this.fCheckBoxHighlightSales.TabIndex = 4;
            this.fCheckBoxHighlightSales.Text = "Highlight rows with sales";
            this.fToolTip.SetToolTip(this.fCheckBoxHighlightSales, "Demonstrates dynamic highlighting of rows depending on a condition.");
            this.fCheckBoxHighlightSales.CheckedChanged += new System.EventHandler(this.fCheckBoxHighlightSales_CheckedChanged);
            // 
            // fCheckBoxSingleClickEdit
            // 
            this.fCheckBoxSingleClickEdit.AutoSize = true;
            this.fCheckBoxSingleClickEdit.Location = new System.Drawing.Point(13, 50);
            this.fCheckBoxSingleClickEdit.Name = "fCheckBoxSingleClickEdit";
            this.fCheckBoxSingleClickEdit.Size = new System.Drawing.Size(114, 20);
            this.fCheckBoxSingleClickEdit.TabIndex = 2;
            this.fCheckBoxSingleClickEdit.Text = "Single click edit";
            this.fToolTip.SetToolTip(this.fCheckBoxSingleClickEdit, "Indicates whether the single mouse\r\nclick starts to edit a non-current cell.");
            this.fCheckBoxSingleClickEdit.CheckedChanged += new System.EventHandler(this.fCheckBoxSingleClickEdit_CheckedChanged);
            // 
            // fCheckBoxBackgroundPicture
            // 
            this.fCheckBoxBackgroundPicture.AutoSize = true;
            this.fCheckBoxBackgroundPicture.Location = new System.Drawing.Point(13, 22);
            this.fCheckBoxBackgroundPicture.Name = "fCheckBoxBackgroundPicture";
            this.fCheckBoxBackgroundPicture.Size = new System.Drawing.Size(135, 20);
            this.fCheckBoxBackgroundPicture.TabIndex = 1;
            this.fCheckBoxBackgroundPicture.Text = "Background picture";
            this.fToolTip.SetToolTip(this.fCheckBoxBackgroundPicture, "Indicates whether the grid uses a picture as its background.");
            this.fCheckBoxBackgroundPicture.CheckedChanged += new System.EventHandler(this.fCheckBoxBackgroundPicture_CheckedChanged);
            // 
            // fGroupBoxFocusRectangle
            // 
            this.fGroupBoxFocusRectangle.Controls.Add(this.fRadioButtonFocusRectSolid);
            this.fGroupBoxFocusRectangle.Controls.Add(this.fRadioButtonFocusRectDotted);
            this.fGroupBoxFocusRectangle.Location = new System.Drawing.Point(4, 125);
            this.fGroupBoxFocusRectangle.Name = "fGroupBoxFocusRectangle";
            this.fGroupBoxFocusRectangle.Size = new System.Drawing.Size(196, 75);
            this.fGroupBoxFocusRectangle.TabIndex = 1;
            this.fGroupBoxFocusRectangle.TabStop = false;
            this.fGroupBoxFocusRectangle.Text = "Focus Rectangle";
            // 
            // fRadioButtonFocusRectSolid
            // 
            this.fRadioButtonFocusRectSolid.AutoSize = true;
            this.fRadioButtonFocusRectSolid.Location = new System.Drawing.Point(10, 45);
            this.fRadioButtonFocusRectSolid.Name = "fRadioButtonFocusRectSolid";
            this.fRadioButtonFocusRectSolid.Size = new System.Drawing.Size(130, 20);
            this.fRadioButtonFocusRectSolid.TabIndex = 1;
            this.fRadioButtonFocusRectSolid.Text = "Solid sandy brown";
            this.fToolTip.SetToolTip(this.fRadioButtonFocusRectSolid, resources.GetString("fRadioButtonFocusRectSolid.ToolTip"));
            this.fRadioButtonFocusRectSolid.CheckedChanged += new System.EventHandler(this.fRadioButtonFocusRect_CheckedChanged);
            // 
            // fRadioButtonFocusRectDotted
            // 
            this.fRadioButtonFocusRectDotted.AutoSize = true;
            this.fRadioButtonFocusRectDotted.Checked = true;
            this.fRadioButtonFocusRectDotted.Location = new System.Drawing.Point(10, 22);
            this.fRadioButtonFocusRectDotted.Name = "fRadioButtonFocusRectDotted";
            this.fRadioButtonFocusRectDotted.Size = new System.Drawing.Size(107, 20);
            this.fRadioButtonFocusRectDotted.TabIndex = 0;
            this.fRadioButtonFocusRectDotted.TabStop = true;
            this.fRadioButtonFocusRectDotted.Text = "System dotted";
            this.fToolTip.SetToolTip(this.fRadioButtonFocusRectDotted, resources.GetString("fRadioButtonFocusRectDotted.ToolTip"));
            this.fRadioButtonFocusRectDotted.CheckedChanged += new System.EventHandler(this.fRadioButtonFocusRect_CheckedChanged);
            // 
            // fGroupBoxQuickFilter
            // 
            this.fGroupBoxQuickFilter.Controls.Add(this.fRadioButtonFilterFinland);
            this.fGroupBoxQuickFilter.Controls.Add(this.fRadioButtonFilterNo);
            this.fGroupBoxQuickFilter.Controls.Add(this.fRadioButtonFilterDebtors);
            this.fGroupBoxQuickFilter.Location = new System.Drawing.Point(4, 4);
            this.fGroupBoxQuickFilter.Name = "fGroupBoxQuickFilter";
            this.fGroupBoxQuickFilter.Size = new System.Drawing.Size(196, 98);
            this.fGroupBoxQuickFilter.TabIndex = 0;
            this.fGroupBoxQuickFilter.TabStop = false;
            this.fGroupBoxQuickFilter.Text = "Quick Filter";
            // 
            // fRadioButtonFilterFinland
            // 
            this.fRadioButtonFilterFinland.AutoSize = true;
            this.fRadioButtonFilterFinland.Location = new System.Drawing.Point(10, 45);
            this.fRadioButtonFilterFinland.Name = "fRadioButtonFilterFinland";
            this.fRadioButtonFilterFinland.Size = new System.Drawing.Size(129, 20);
            this.fRadioButtonFilterFinland.TabIndex = 1;
            this.fRadioButtonFilterFinland.Text = "Finland customers";
            this.fToolTip.SetToolTip(this.fRadioButtonFilterFinland, "A row in iGrid has the Visible property that allows\r\nyou to hide any of the rows " +
                    "when it is needed.");
            this.fRadioButtonFilterFinland.CheckedChanged += new System.EventHandler(this.fRadioButtonFilter_CheckedChanged);
            // 
            // fRadioButtonFilterNo
            // 
            this.fRadioButtonFilterNo.AutoSize = true;
            this.fRadioButtonFilterNo.Checked = true;
            this.fRadioButtonFilterNo.Location = new System.Drawing.Point(10, 68);
            this.fRadioButtonFilterNo.Name = "fRadioButtonFilterNo";
            this.fRadioButtonFilterNo.Size = new System.Drawing.Size(70, 20);
            this.fRadioButtonFilterNo.TabIndex = 2;
            this.fRadioButtonFilterNo.TabStop = true;
            this.fRadioButtonFilterNo.Text = "No filter";
            this.fToolTip.SetToolTip(this.fRadioButtonFilterNo, "A row in iGrid has the Visible property that allows\r\nyou to hide any of the rows " +
                    "when it is needed.");
            this.fRadioButtonFilterNo.CheckedChanged += new System.EventHandler(this.fRadioButtonFilter_CheckedChanged);
            // 
            // fRadioButtonFilterDebtors
            // 
            this.fRadioButtonFilterDebtors.AutoSize = true;
            this.fRadioButtonFilterDebtors.Location = new System.Drawing.Point(10, 22);
            this.fRadioButtonFilterDebtors.Name = "fRadioButtonFilterDebtors";
            this.fRadioButtonFilterDebtors.Size = new System.Drawing.Size(93, 20);
            this.fRadioButtonFilterDebtors.TabIndex = 0;
            this.fRadioButtonFilterDebtors.Text = "Our debtors";
            this.fToolTip.SetToolTip(this.fRadioButtonFilterDebtors, "A row in iGrid has the Visible property that allows\r\nyou to hide any of the rows " +
                    "when it is needed.");
            this.fRadioButtonFilterDebtors.CheckedChanged += new System.EventHandler(this.fRadioButtonFilter_CheckedChanged);
            // 
            // fButtonAutoFitRowHeights
            // 
            this.fButtonAutoFitRowHeights.Location = new System.Drawing.Point(4, 412);
            this.fButtonAutoFitRowHeights.Name = "fButtonAutoFitRowHeights";
            this.fButtonAutoFitRowHeights.Size = new System.Drawing.Size(196, 23);
            this.fButtonAutoFitRowHeights.TabIndex = 3;
            this.fButtonAutoFitRowHeights.Text = "AutoFit Row Heights";
            this.fToolTip.SetToolTip(this.fButtonAutoFitRowHeights, "iGrid supplies you with functions that allow you to adjust\r\nthe height of the rows" +
                    " automatically.");
            this.fButtonAutoFitRowHeights.Click += new System.EventHandler(this.fButtonAutoFitRowHeights_Click);
            // 
            // fButtonAutoFitColWidths
            // 
            this.fButtonAutoFitColWidths.Location = new System.Drawing.Point(4, 445);
            this.fButtonAutoFitColWidths.Name = "fButtonAutoFitColWidths";
            this.fButtonAutoFitColWidths.Size = new System.Drawing.Size(196, 23);
            this.fButtonAutoFitColWidths.TabIndex = 4;
            this.fButtonAutoFitColWidths.Text = "AutoFit Column Widths";
            this.fToolTip.SetToolTip(this.fButtonAutoFitColWidths, "iGrid supplies you with functions that allow you to adjust\r\nthe width of the colum" +
                    "ns automatically.");
            this.fButtonAutoFitColWidths.Click += new System.EventHandler(this.fButtonAutoFitColWidths_Click);
            // 
            // fPanelGrid
            // 
            this.fPanelGrid.Controls.Add(this.fGrid);
            this.fPanelGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fPanelGrid.Location = new System.Drawing.Point(0, 0);
            this.fPanelGrid.Name = "fPanelGrid";
            this.fPanelGrid.Padding = new System.Windows.Forms.Padding(8);
            this.fPanelGrid.Size = new System.Drawing.Size(701, 539);
            this.fPanelGrid.TabIndex = 0;
            // 
            // fContextMenuStripColumnChooser
            // 
            this.fContextMenuStripColumnChooser.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.fContextMenuStripColumnChooser.Name = "fContextMenuStripColumnChooser";
            this.fContextMenuStripColumnChooser.Size = new System.Drawing.Size(61, 4);
            this.fContextMenuStripColumnChooser.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.fContextMenuStripColumnChooser_ItemClicked);
            // 
            // FormMyCustomers
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(909, 539);
            this.Controls.Add(this.fPanelGrid);
            this.Controls.Add(this.fPanelOptions);
            this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.Name = "FormMyCustomers";
            this.Text = "My Customers";
            this.Closing += new System.ComponentModel.CancelEventHandler(this.FormMyCustomers_Closing);
            this.Load += new System.EventHandler(this.FormMyCustomers_Load);
            ((System.ComponentModel.ISupportInitialize)(this.fGrid)).EndInit();
            this.fPanelOptions.ResumeLayout(false);
            this.fGroupBoxMisc.ResumeLayout(false);
            this.fGroupBoxMisc.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fNumericUpDownHighlightSales)).EndInit();
            this.fGroupBoxFocusRectangle.ResumeLayout(false);
            this.fGroupBoxFocusRectangle.PerformLayout();
            this.fGroupBoxQuickFilter.ResumeLayout(false);
            this.fGroupBoxQuickFilter.PerformLayout();
            this.fPanelGrid.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    
        public FormMyCustomers()
        {
            InitializeComponent();
        }
    
        private void FormMyCustomers_Load(object sender, EventArgs e)
        {
            // Created before BeginUpdate because the footer and group styles below reference it.
            fGridBoldFont = new Font(fGrid.Font, FontStyle.Bold);
            fGrid.BeginUpdate();
            try
            {
                // Row heights are derived from the current font instead of the designer's fixed 20
                // pixels. Group rows get the same height so both kinds of row line up.
                fGrid.DefaultRow.Height = fGrid.GetPreferredRowHeight(true, true);
                fGrid.DefaultAutoGroupRow.Height = fGrid.DefaultRow.Height;
                // With these defaults the int casts in formatting, grouping and filtering code
                // find a number rather than null in cells that were never filled.
                fGrid.Cols["Sales"].DefaultCellValue = 0; // default store <NULL> as 0
                fGrid.Cols["Debt"].DefaultCellValue = 0;
                fGrid.Cols["Type"].DefaultCellValue = 0; // default is PrivatePerson
                fGrid.Cols["Country"].DefaultCellValue = 3; // default is Finland

                // Keeps the level-0 group color but lowers its alpha to 110 of 255, so the group
                // rows are drawn partly transparent.
                fGrid.GroupRowLevelStyles[0].BackColor = Color.FromArgb(110, fGrid.GroupRowLevelStyles[0].BackColor);
                fGrid.GroupRowLevelStyles[0].Font = fGridBoldFont;

                foreach (CustomerType ct in Enum.GetValues(typeof(CustomerType)))
                {
                    // The enum value serves both as the stored cell value and as the image index,
                    // so item N shows image N of the shared image list.
                    fDropDownListType.Items.Add((int)ct, ct.ToString(), (int)ct);
                }
                foreach (Countries c in Enum.GetValues(typeof(Countries)))
                {
                    fDropDownListCountry.Items.Add((int)c, c.ToString(), (int)c);
                }

                // A null DataSet leaves the grid with columns but no data rows. In that case
                // CreateAddNewCustomerRow takes its single-row branch.
                LoadData();

                // NOTE: Data has to be loaded before creating the AddNewCustomerRow
                CreateAddNewCustomerRow();

                // Try loading the Layout
                if (!LoadLayout())
                {
                    // Runs only when no saved layout file exists. Notes keeps its designer width
                    // of 214 because its text is not wrapped and could make the column very wide.
                    foreach (iGCol col in fGrid.Cols)
                    {
                        if (col.Key != "Notes")
                            col.AutoWidth();
                    }
                }

                // prepare for ejecting the cols that user wants
                foreach (iGCol col in fGrid.Cols)
                {
                    // The Tag holds the column key. fContextMenuStripColumnChooser_ItemClicked
                    // uses it to find the column again, so menu items must keep it.
                    ToolStripItem tsi = fContextMenuStripColumnChooser.Items.Add(col.Text.ToString());
                    tsi.Tag = col.Key;
                    ((ToolStripMenuItem)tsi).Checked = col.Visible;
                }

                // for showing group summary
                foreach(string moneyColKey in fMoneyColKeys)
                    fGrid.Cols[moneyColKey].GroupSummaryType = iGSummaryType.Sum;

                fGrid.Footer.Visible = true;
                fGrid.Footer.Font = fGridBoldFont;
                // Looks up the column shown first on screen, not column index 0, so a restored
                // layout with moved columns still gets the label on the left. The cell spans as
                // many columns as are frozen, two by default, so the label covers ID and Name.
                iGFooterCell fc = fGrid.Footer.Cells[0, fGrid.Cols.FromOrder(0).Index];
                fc.SpanCols = fGrid.FrozenArea.ColCount;
                fc.Value = "Grand Total:";
                fc.TextAlign = iGContentAlignment.MiddleRight;
                foreach (string moneyColKey in fMoneyColKeys)
                    fGrid.Footer.Cells[0, moneyColKey].SummaryType = iGSummaryType.Sum;
            }
            finally
            {
                // Inside finally, so a failure in loading or layout still ends the update batch
                // and the grid repaints.
                fGrid.EndUpdate();
            }
        }
    
        private void FormMyCustomers_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Only a modified grid prompts. Answering No closes without saving the data but still
            // saves the layout, while Cancel keeps the form open and skips SaveLayout.
            if (fGridModified)
            {
                switch (MessageBox.Show(this, "Save changes?", Text, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question)) 
                {
                    case DialogResult.Yes:
                        SaveData();
                        break;
                    case DialogResult.Cancel:
                        e.Cancel = true;
                        break;
                }
            }
            if (!e.Cancel)
                SaveLayout();
        }

        private void fButtonAutoFitRowHeights_Click(object sender, EventArgs e)
        {
            fGrid.BeginUpdate();
            try
            {
                // Group rows and the add-new row keep their heights. The add-new row was already
                // fitted to its caption when it was created.
                foreach (iGRow row in fGrid.Rows) 
                {
                    if (row.Type == iGRowType.Undefined && !IsAddNewCustomerRow(row.Index))
                        row.AutoHeight();
                }
            }
            finally
            {
                fGrid.EndUpdate();
            }
        }

        private void fButtonAutoFitColWidths_Click(object sender, EventArgs e)
        {
            // Unlike the Load fallback, this also fits the Notes column.
            fGrid.Cols.AutoWidth();
        }

        private void fCheckBoxBackgroundPicture_CheckedChanged(object sender, EventArgs e)
        {
            if (fCheckBoxBackgroundPicture.Checked)
            {
                if (fGridBackgroundImage == null)
                    fGridBackgroundImage = new Bitmap(GetType(), "Graphics.Background.jpg");
                fGrid.BackgroundImage = fGridBackgroundImage;
                fGrid.BackColor = Color.LightSkyBlue;
            }
            else
            {
                fGrid.BackgroundImage = null;
                fGrid.BackColor = SystemColors.Window;
            }
        }

        private void fRadioButtonFocusRect_CheckedChanged(object sender, EventArgs e)
        {
            // Both radio buttons share this handler, which runs for the button being unchecked as
            // well as the one being checked. Reading the Solid button's state gives the same
            // result either way.
            if (fRadioButtonFocusRectSolid.Checked)
            {
                fGrid.FocusRectColor1 = Color.SandyBrown;
                fGrid.FocusRectColor2 = Color.SandyBrown;
            }
            else
            {
                // Resetting restores the grid's default focus rectangle colors instead of writing
                // a specific color back.
                iGPropertyManager.ResetProperty(fGrid, "FocusRectColor1");
                iGPropertyManager.ResetProperty(fGrid, "FocusRectColor2");
            }
        }
        
        private void fCheckBoxHighlightSales_CheckedChanged(object sender, EventArgs e)
        {
            // Only a repaint is needed, because the highlight is worked out per cell in
            // fGrid_CellDynamicFormatting on every paint.
            fGrid.Invalidate();
        }

        private void fNumericUpDownHighlightSales_ValueChanged(object sender, EventArgs e)
        {
            fGrid.Invalidate();
        }

        /// <summary>
        /// Called while each cell is painted. Group rows and the idle add-new row are skipped
        /// because their cells do not hold customer values.
        /// </summary>
        private void fGrid_CellDynamicFormatting(object sender, iGCellDynamicFormattingEventArgs e)
        {
            if (!IsDataRow(fGrid.Rows[e.RowIndex]))
                return;
            // A debt of 10000 or more is shown in red bold, for example 10000 but not 9999.
            if (fGrid.Cols.GetKey(e.ColIndex) == "Debt" && (int)fGrid.Cells[e.RowIndex, e.ColIndex].Value >= 10000)
            {
                e.ForeColor = Color.Red;
                e.Font = fGridBoldFont;
            }
            // The boxed int has to be unboxed as int before it can be widened to decimal and
            // compared with the NumericUpDown value. With the default threshold of 100000, a row
            // with sales of 120000 gets the PeachPuff background.
            if (fCheckBoxHighlightSales.Checked && (decimal)(int)fGrid.Cells[e.RowIndex, "Sales"].Value >= fNumericUpDownHighlightSales.Value)
                e.BackColor = Color.PeachPuff;
        }

        #region Data -- loading and saving

        private void LoadData()
        {
            DataSet dataSet = DemoTools.LoadCustomersData();
            if (dataSet != null)
            {
                // Filling replaces the grid rows with the table rows. It runs before the add-new
                // row exists, so that row is never overwritten.
                fGrid.FillWithData(dataSet.Tables[0], true);
            }
        }
    
        private void SaveData()
        {
            DataSet dataSet = DemoTools.CreateEmptyCustomersDataSet();
            if (dataSet == null)
                return;
            // One array is reused for every row; DataRowCollection.Add copies the values into a
            // new DataRow. Cells are copied by grid column index, so the DataSet columns must
            // follow the same order.
            object[] values = new object[fGrid.Cols.Count];
            for (int i = 0; i < fGrid.Rows.Count; i++)
            {
                // Group rows and the add-new row in its AddNew state are left out of the saved
                // data.
                if (fGrid.Rows[i].Type == iGRowType.Undefined)
                {
                    for (int j = 0; j < fGrid.Cols.Count; j++)
                    {
                        values[j] = fGrid.Cells[i, j].Value;
                    }
                    dataSet.Tables[0].Rows.Add(values);
                }
            }
            DemoTools.SaveCustomersData(dataSet);
        }

        #endregion

        #region Grouping ------------------------------------------------------------

        /// <summary>
        /// Maps each cell to the value its group is formed on. Sales falls into three bands: 5000
        /// gives 0, 50000 gives 1 and 150000 gives 2. Debt splits into zero and non-zero.
        /// </summary>
        private void fGrid_CustomGroupValue(object sender, iGCustomGroupValueEventArgs e)
        {
            switch (fGrid.Cols.GetKey(e.ColIndex))
            {
                case "Sales":
                    int sales = (int)fGrid.CellValues[e.RowIndex, e.ColIndex];
                    if (sales < 10000)
                        e.Value = 0;
                    else if (sales < 100000)
                        e.Value = 1;
                    else
                        e.Value = 2;
                    break;
                case "Debt":
                    if ((int)fGrid.CellValues[e.RowIndex, e.ColIndex] == 0)
                        e.Value = "Debt: empty";
                    else
                        e.Value = "Debt: present";
                    break;

            }
        }

        /// <summary>
        /// Turns the band numbers produced by fGrid_CustomGroupValue into readable titles. Debt
        /// needs no case here because its group values are already strings.
        /// </summary>
        private void fGrid_CustomGroupValueText(object sender, iGCustomGroupValueTextEventArgs e)
        {
            switch (fGrid.Cols.GetKey(e.ColIndex))
            {
                case "Sales":
                    switch ((int)e.Value)
                    {
                        case 0:
                            e.Text = "Low sales: less than 10K";
                            break;
                        case 1:
                            e.Text = "Medium sales: 10K to less than 100K";
                            break;
                        case 2:
                            e.Text = "High sales: 100K and above";
                            break;
                    }
                    break;
            }
        }

        private void fGrid_CustomGroupTitle(object sender, iGCustomGroupTitleEventArgs e)
        {
            switch (fGrid.Cols.GetKey(e.ColIndex))
            {
                case "Discount":
                    // The Discount column holds check-box booleans. A group of 12 discounted
                    // customers gets the title "Has Discount (12)".
                    string discountText = (bool)e.GroupInfo.GroupValue ? "Has Discount" : "No Discount";
                    e.GroupTitle = string.Format("{0} ({1})", discountText, e.GroupInfo.ItemCount);
                    break;

            }
        }

        #endregion

        #region Auto Group Rows -----------------------------------------------------

        /// <summary>
        /// For the image-bearing Type and Country columns, the group row's text cell gets the image
        /// list and image index of the grouped cell. The group row then shows the same icon as the
        /// rows beneath it.
        /// </summary>
        private void fGrid_AfterAutoGroupRowCreated(object sender, iGAfterAutoGroupRowCreatedEventArgs e)
        {
            switch (fGrid.Cols.GetKey(e.GroupedColIndex))
            {
                case "Type":
                case "Country":
                    iGCell rowTextCell = fGrid.RowTextCol.Cells[e.AutoGroupRowIndex];
                    iGCell groupedCell = fGrid.Cells[e.GroupedRowIndex, e.GroupedColIndex];
                    rowTextCell.ImageList = fGrid.Cols[e.GroupedColIndex].CellStyle.ImageList;
                    rowTextCell.ImageIndex = groupedCell.ImageIndex;
                    break;
            }
        }

        #endregion
    
        #region Sorting, Summary and AddNew Row

        private void fGrid_BeforeContentsGrouped(object sender, EventArgs e)
        {
            // Regrouping rearranges rows, so a half-entered customer is committed first. The false
            // argument keeps the current row where it is.
            if (IsEditingAddNewCustomerRow())
                CommitEditInAddNewCustomerRow(false);
        }

        private void fGrid_AfterContentsGrouped(object sender, EventArgs e)
        {
            // Without grouping, the add-new row is shown and Collapse All / Expand All are
            // disabled, since there is nothing to collapse. With any grouped column the row is
            // hidden and the buttons work again.
            if (fGrid.GroupObject.Count == 0)
            {
                DisableVScrollBarCustomButtons();
                ShowAddNewCustomerRow();
            }
            else
            {
                EnableVScrollBarCustomButtons();
                HideAddNewCustomerRow();
            }
        }

        private void fGrid_IncludeCellInFooterSummary(object sender, iGIncludeCellInFooterSummaryEventArgs e)
        {
            // Limits the footer sums to data rows, so group rows and the add-new row do not add to
            // the grand total.
            e.DoDefault = IsDataRow(fGrid.Rows[e.RowIndex]);
        }

        #endregion

        #region Filter

        private void fRadioButtonFilter_CheckedChanged(object sender, EventArgs e)
        {
            // Unchecking the old radio button raises this event too. Acting only on the checked
            // one applies the filter once per change.
            if ((sender as RadioButton).Checked)
            {
                fGrid.BeginUpdate();
                try
                {
                    if (IsEditingAddNewCustomerRow())
                        CommitEditInAddNewCustomerRow(false);
                
                    if (fRadioButtonFilterNo.Checked)
                        RemoveFilters();
                    else if (fRadioButtonFilterFinland.Checked)
                        FilterByCountry(Countries.Finland);
                    else if (fRadioButtonFilterDebtors.Checked)
                        FilterByDebtors();
                
                    // Grouping is rebuilt after visibility changes so that the groups reflect the
                    // rows that are now visible.
                    fGrid.Group(); // regroup
                }
                finally
                {
                    fGrid.EndUpdate();
                }
            }
        }

        public void FilterByCountry(Countries country)
        {
            // Walks the Country column's cells and hides every data row whose value differs from
            // the requested country. Group rows and the idle add-new row are skipped.
            foreach (iGCell cell in fGrid.Cols["Country"].Cells)
            {
                iGRow row = cell.Row;
                if (IsDataRow(row))
                    if ((Countries)cell.Value != country)
                        row.Visible = false;
                    else
                        row.Visible = true;
            }
        }

        public void RemoveFilters()
        {
            // Only data rows are made visible again. The add-new row's visibility stays under the
            // control of the grouping handlers.
            foreach (iGRow row in fGrid.Rows) 
            {
                if (row.Type == iGRowType.Undefined)
                    row.Visible = true;
            }
        }

        public void FilterByDebtors()
        {
            // Rows with a debt of exactly 0 are hidden and all other data rows are shown, so a
            // debt of 1 counts as a debtor.
            foreach (iGCell cell in fGrid.Cols["Debt"].Cells)
            {
                if (cell.Row.Type == iGRowType.Undefined)
                {
                    if ((int)cell.Value == 0)
                        cell.Row.Visible = false;
                    else
                        cell.Row.Visible = true;
                }
            }
        }

        #endregion

        #region VScrollBar Custom Buttons

        private void DisableVScrollBarCustomButtons()
        {
            // Indexes 0 and 1 are the Collapse All and Expand All buttons that InitializeComponent
            // adds in that order.
            fGrid.VScrollBar.CustomButtons[0].Enabled = false;
            fGrid.VScrollBar.CustomButtons[1].Enabled = false;
        }

        private void EnableVScrollBarCustomButtons()
        {
            fGrid.VScrollBar.CustomButtons[0].Enabled = true;
            fGrid.VScrollBar.CustomButtons[1].Enabled = true;
        }

        #endregion

        #region Column Chooser

        private void fGrid_ColHdrMouseUp(object sender, iGColHdrMouseUpEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                // Opens the column chooser only on a right-button release over a column header.
                fContextMenuStripColumnChooser.Show(this, e.MousePos);
            }
        }

        private void fContextMenuStripColumnChooser_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            ToolStripMenuItem tsmi = (ToolStripMenuItem)e.ClickedItem;
            string colKey = (string)tsmi.Tag;
            // The menu item's check state is the source of truth. It is flipped first and then
            // copied to the column's visibility.
            tsmi.Checked = !tsmi.Checked;
            fGrid.Cols[colKey].Visible = tsmi.Checked;
        }

        #endregion

        #region Single Click Edit

        private void fCheckBoxSingleClickEdit_CheckedChanged(object sender, EventArgs e)
        {
            // The flag is written into each column's own cell style, so it overrides the False
            // that the designer set on every style.
            iGBool sce = fCheckBoxSingleClickEdit.Checked ? iGBool.True : iGBool.False;
            foreach (iGCol col in fGrid.Cols)
            {
                col.CellStyle.SingleClickEdit = sce;
            }
        }

        #endregion

        #region Show All Combo Buttons

        private void fCheckBoxShowAllComboButtons_CheckedChanged(object sender, EventArgs e)
        {
            fGrid.ShowControlsInAllCells = fCheckBoxShowAllComboButtons.Checked;
        }

        #endregion

        #region Cell ToolTip

        private void fGrid_RequestCellToolTipText(object sender, iGRequestCellToolTipTextEventArgs e)
        {
            // The hint appears only while the add-new row is idle, so it does not cover the cell
            // being edited.
            if (IsAddNewCustomerRow(e.RowIndex) && !IsEditingAddNewCustomerRow())
            {
                e.Text = "ENTER finishes cell editing or adds a new record if not cell editing.\nESC cancels " +
                    "cell editing or cancels new record addition mode if not cell editing.";
                e.AutoPopDelay = 20000; // somewhat an unnecessarily high value for demo purpose
            }
        }

        #endregion

        #region Editing

        private void fGrid_RequestEdit(object sender, iGRequestEditEventArgs e)
        {
            string colKey = fGrid.Cols.GetKey(e.ColIndex);
            if (fMoneyColKeys.Contains(colKey)) {
                // KeyChar 0 means editing was started without a typed character, for example by
                // StartEditInAddNewCustomerRow, and '\r' means Enter. The editor then starts with
                // the raw integer, so a value shown as $12,345 is edited as 12345 and a blank zero
                // appears as 0.
                if (e.KeyChar == 0 || e.KeyChar == '\r') {
                    e.Text = fGrid.CellValues[e.RowIndex, e.ColIndex].ToString();
                }
            }
        }
    
        private void fGrid_AfterCommitEdit(object sender, iGAfterCommitEditEventArgs e)
        {
            // Edits in the add-new row are ignored here because its values count only when
            // CommitEditInAddNewCustomerRow copies them.
            if (!IsAddNewCustomerRow(e.RowIndex))
            {
                // If the edited column takes part in the current sort, the sort is cleared, since
                // the changed value may no longer sit in sorted order.
                if (fGrid.Cols[e.ColIndex].SortIndex >= 0)
                    fGrid.SortObject.Clear();
                fGridModified = true;
            }
        }

        #region Remove Records

        private void fGrid_KeyDown(object sender, KeyEventArgs e)
        {
            if (fGrid.CurCell != null && IsAddNewCustomerRow(fGrid.CurCell.RowIndex))
            {
                if (e.KeyCode == Keys.Escape)
                {
                    // Escape while typing returns the row to its idle AddNew state and makes it
                    // current. Escape while idle is left to the grid.
                    if (IsEditingAddNewCustomerRow())
                    {
                        CancelEditInAddNewCustomerRow();
                        SelectAddNewCustomerRow();
                        e.Handled = true;
                    }
                }
                else if (e.KeyCode == Keys.Return)
                {
                    // Enter while typing commits the customer and moves to the new row. Enter
                    // while idle starts editing in the leftmost visible column.
                    if (IsEditingAddNewCustomerRow())
                        CommitEditInAddNewCustomerRow(true);
                    else
                    {
                        int i = GetFirstVisibleColIndex();
                        if (i >= 0)
                            StartEditInAddNewCustomerRow(i);
                    }
                    e.Handled = true; // Prevent the "DING" sound when hitting ENTER key
                }
            }

            if (e.KeyCode == Keys.Delete && fGrid.SelectedRows.Count > 0)
            {
                // Runs backwards because deselecting the add-new row removes it from SelectedRows.
                // Rows selected under a group row are appended at the end, which a backward loop
                // does not revisit.
                for (int i = fGrid.SelectedRows.Count - 1; i >= 0; i--)
                {
                    iGRow selectedRow = fGrid.SelectedRows[i];
                    if (IsAddNewCustomerRow(selectedRow.Index))
                        fGrid.SelectedRows[i].Selected = false;
                    else if (selectedRow.Type == iGRowType.AutoGroup)
                    {
                        // Selects the group's members: every following row with a deeper Level, up
                        // to the next row at the same or a shallower level. For a level-0 group
                        // row at index 5 with level-1 rows 6 to 9 and another level-0 row at 10,
                        // rows 6 to 9 are selected.
                        for (int j = selectedRow.Index + 1; j < fGrid.Rows.Count; j++)
                        {
                            iGRow row = fGrid.Rows[j];
                            if (row.Level <= selectedRow.Level)
                                break;
                            row.Selected = true;
                        }
                    }
                }
                if (fGrid.SelectedRows.Count > 0)
                {
                    if (MessageBox.Show(this, "Remove the selected rows?", Text, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                    {
                        // Removes from the highest position in SelectedRows downward, reading each
                        // row's index just before its removal, because removal changes the
                        // collection.
                        for (int i = fGrid.SelectedRows.Count - 1; i >= 0; i--)
                        {
                            fGrid.Rows.RemoveAt(fGrid.SelectedRows[i].Index);
                            fGridModified = true;
                        }
                    }
                }
                // The key is marked handled even when the user cancels or nothing remains
                // selected.
                e.Handled = true;
            }
        }
    
        #endregion

        #endregion Editing

        #region AddNewCustomerRow

        private void fGrid_CellMouseDown(object sender, iGCellMouseDownEventArgs e)
        {
            if (IsAddNewCustomerRow(e.RowIndex) && !IsEditingAddNewCustomerRow())
            {
                var cs = fGrid.Cols;
                Point p = e.MousePos;
                // The column is found from the mouse X position, so one click starts editing in
                // the clicked column.
                StartEditInAddNewCustomerRow(cs.FromX(p.X).Index);
                e.DoDefault = false; // so you can start editing from the midle of the cell in one click
            }
        }
    
        private void fGrid_CurCellChangeRequest(object sender, iGCurCellChangeRequestEventArgs e)
        {
            // Leaving the add-new row while typing commits the customer. The requested move is
            // cancelled because the commit itself makes the newly inserted row current.
            if (IsEditingAddNewCustomerRow() && !IsAddNewCustomerRow(e.RowIndex))
            {
                CommitEditInAddNewCustomerRow(true);
                e.DoDefault = false;
            }
        }

        /// <summary>
        /// Creates a special empty row at the top that allows adding new customers
        /// </summary>
        private void CreateAddNewCustomerRow()
        {
            // Freezing one row keeps the add-new row pinned at the top while the data scrolls.
            fGrid.FrozenArea.RowCount = 1 ;
            fGrid.FrozenArea.RowsEdge.Width = 3; // to highlight the fact that there is a special row about to handle
            
            // Skip this row when printing
            fGrid.Tag = "PRINT_SKIP_FIRST_ROW";
            iGRow row = fGrid.Rows.Insert(0);
            row.RowTextCell.Value = "Click here to add a new customer";
            row.CellStyle.BackColor = SystemColors.Control;

            // Make the row auto sizeable
            if (fGrid.Rows.Count == 1)
            {
                // Workaround to fix the fGrid.Rows[0].AutoHeight() to work properly
                fGrid.Rows.Add(); 
                row.AutoHeight();
                fGrid.Rows.RemoveAt(fGrid.Rows.Count - 1);
            }
            else
            {
                row.AutoHeight();
            }

            // The type is set last, after AutoHeight. Rows of type AddNew are excluded by the
            // Undefined checks throughout the form.
            row.Type = iGRowType.AddNew;
        }

        /// <summary>
        /// Hides the AddNewCustomer row
        /// </summary>
        private void HideAddNewCustomerRow()
        {
            // Called when the contents become grouped. The row stays at index 0 and only its
            // visibility changes.
            fGrid.Rows[cAddNewCustomerRowIndex].Visible = false;
        }
    
        /// <summary>
        /// Shows the AddNewCustomer row 
        /// </summary>
        private void ShowAddNewCustomerRow()
        {
            fGrid.Rows[cAddNewCustomerRowIndex].Visible = true;
        }

        /// <summary>
        /// Indicates if the row with the index <paramref name="rowIndex"/> is the special customer row
        /// </summary>
        /// <param name="rowIndex"> - the row index to check</param>
        private bool IsAddNewCustomerRow(int rowIndex)
        {
            // Compares indices only, so it is correct only while the add-new row stays at index 0.
            return rowIndex == cAddNewCustomerRowIndex;
        }

        /// <summary>
        /// Makes the special customer row be in editing mode and starts the cell editing
        /// </summary>
        /// <param name="colIndex"> - the column index which must become current</param>
        private void StartEditInAddNewCustomerRow(int colIndex)
        {
            // Switching the type to Undefined makes the row editable. It is also the flag that
            // IsEditingAddNewCustomerRow reads.
            fGrid.Rows[cAddNewCustomerRowIndex].Type = iGRowType.Undefined;
            foreach (iGCell cell in fGrid.Rows[cAddNewCustomerRowIndex].Cells)
            {
                // Each cell is reset to its column default (Sales 0, Debt 0, Type 0, Country 3),
                // so the int casts elsewhere never meet null.
                cell.Value = cell.Col.DefaultCellValue;
                if (cell.ColIndex == colIndex)
                {
                    fGrid.SetCurCell(cAddNewCustomerRowIndex, colIndex);
                }
            }
            // '\0' starts editing without a typed character, so fGrid_RequestEdit prefills money
            // columns with their raw value.
            fGrid.RequestEditCurCell('\0');
        }
    
        /// <summary>
        /// Cancels cell editing in the special customer row and sets its type to iGRowType.AddNew
        /// </summary>
        private void CancelEditInAddNewCustomerRow()
        {
            // Only the type is reverted. Values typed so far stay in the cells until the next
            // StartEditInAddNewCustomerRow resets them to their defaults.
            fGrid.Rows[cAddNewCustomerRowIndex].Type = iGRowType.AddNew;
        }
    
        /// <summary>
        /// Copies values from the special customer row to a new row inserted below it
        /// </summary>
        private void CommitEditInAddNewCustomerRow(bool ensureVisibleNewRow)
        {
            // Copy the new customer from the special customer row to the row below it
            fGrid.BeginUpdate();
            // Index 1 is directly below the frozen add-new row. Values are copied by column index,
            // so the new row has the same column layout.
            iGRow newRow = fGrid.Rows.Insert(1);
            foreach (iGCell cell in fGrid.Rows[cAddNewCustomerRowIndex].Cells)
            {
                newRow.Cells[cell.ColIndex].Value = cell.Value;
            }

            // The new row sits outside sorted order, so the sort is cleared instead of claiming an
            // order that no longer holds.
            fGrid.SortObject.Clear();
            // Disable cell values in the special customer row
            fGrid.Rows[cAddNewCustomerRowIndex].Type = iGRowType.AddNew;
            // Ending the update before SetCurRow lets the grid finish recalculating, so the move
            // to the new row uses current positions.
            fGrid.EndUpdate(); // call EndUpdate here so every thing is calculated when we planning to move to the new row

            // make the new row be current
            if (ensureVisibleNewRow)
                fGrid.SetCurRow(newRow.Index);

            fGridModified = true;
        }

        /// <summary>
        /// Indicates whether the special customer row is in edit mode
        /// </summary>
        private bool IsEditingAddNewCustomerRow()
        {
            // The Count check avoids indexing row 0 when the grid has no rows at all.
            return fGrid.Rows.Count > 0 && fGrid.Rows[cAddNewCustomerRowIndex].Type == iGRowType.Undefined;
        }
    
        /// <summary>
        /// Makes the special customer row be current
        /// </summary>
        private void SelectAddNewCustomerRow()
        {
            // A column index of -1 makes the row current without choosing a current cell.
            fGrid.SetCurCell(cAddNewCustomerRowIndex, -1);
        }

        #region Fancy Drawing For AddNewCustomerRow

        private void fGrid_CustomDrawRowHdrForeground(object sender, iGCustomDrawRowHdrForegroundEventArgs e)
        {
            if (IsAddNewCustomerRow(e.RowIndex))
            {
                // Draws the grid's Add glyph in the glyph area and suppresses the default glyph
                // for that row.
                fGrid.DrawRowHdrGlyph(e.Graphics, iGRowHdrGlyph.Add, e.GlyphAreaBounds.X, e.GlyphAreaBounds.Y, e.GlyphAreaBounds.Width, e.GlyphAreaBounds.Height);
                e.DoDefault = false;
            }
        }

        #endregion

        #region Preventing clicking on the AddNewCustomerRow header for MyCustomers

        private void fGrid_RowHdrMouseDown(object sender, iGRowHdrMouseDownEventArgs e)
        {
            // In cell mode, header clicks on the add-new row are suppressed, so the row cannot be
            // selected or edited through its header.
            if (!fGrid.RowMode && IsAddNewCustomerRow(e.RowIndex))
            {
                e.DoDefault = false;
            }
        }

        private void fGrid_RowHdrMouseUp(object sender, iGRowHdrMouseUpEventArgs e)
        {
            if (!fGrid.RowMode && IsAddNewCustomerRow(e.RowIndex))
            {
                e.DoDefault = false;
            }
        }

        #endregion

        #endregion

        #region Misc

        private void SaveLayout()
        {
            try 
            {
                // The false argument overwrites any previous layout file. Any exception is
                // swallowed, so a failed write never blocks closing.
                using (StreamWriter sw = new StreamWriter(DemoTools.cMyCustomersLayoutFile, false))
                {
                    sw.Write(fGrid.LayoutObject.Text);
                }
            }
            catch
            {
                // Exception ignored
            }
        }

        private bool LoadLayout()
        {
            // Returns true only when a layout file exists and has been applied. A read error is
            // not caught here and propagates to the Load handler.
            if (File.Exists(DemoTools.cMyCustomersLayoutFile))
            {
                using (StreamReader sr = new StreamReader(DemoTools.cMyCustomersLayoutFile))
                {
                    fGrid.LayoutObject.Text = sr.ReadToEnd();
                }
                return true;
            }
            return false;
        }

        #endregion

        #region Utils

        private bool IsDataRow(iGRow row)
        {
            // Undefined is the type of ordinary rows. Group rows and the idle add-new row have
            // other types, while the add-new row also counts as data during editing.
            return row.Type == iGRowType.Undefined;
        }

        private int GetFirstVisibleColIndex() 
        {
            // Walks columns in display order and returns the grid index of the first visible one,
            // or -1 when every column is hidden. Callers check for -1 before starting an edit.
            for (int i = 0; i < fGrid.Cols.Count; i++)
            {
                iGCol col = fGrid.Cols.FromOrder(i);
                if (col.Visible)
                    return col.Index;
            }
            return -1;
        }
    
        #endregion
    
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer-created components, such as the drop-down lists, image lists,
            // tooltip and context menu, before the base Form releases the rest.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
