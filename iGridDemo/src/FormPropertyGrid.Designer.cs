using System;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Windows.Forms;
using EvteRio.Windows.iGridLib;

namespace iGridDemo
{
    public class FormPropertyGrid : Form
    {
        private int fContextMenuRowIndex;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            fGrid = new iGrid();
            fStyleGroup = new iGCellStyleDesign();
            fPanelLabel = new Panel();
            fLabel = new Label();
            fStyleName = new iGCellStyleDesign();
            fSplitterLabel = new Splitter();
            fContextMenu = new ContextMenuStrip(components);
            fMenuItemReset = new ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(fGrid)).BeginInit();
            fPanelLabel.SuspendLayout();
            fContextMenu.SuspendLayout();
            SuspendLayout();
            // 
            // fGrid
            // 
            fGrid.AutoResizeCols = true;
            fGrid.BorderStyle = EvteRio.Windows.iGridLib.iGBorderStyle.Flat;
            fGrid.Dock = DockStyle.Fill;
            fGrid.GroupRowLevelStyles = new iGCellStyle[] { fStyleGroup };
            fGrid.Header.Visible = false;
            fGrid.Location = new Point(141, 0);
            fGrid.Name = "fGrid";
            fGrid.SilentValidation = true;
            fGrid.Size = new Size(313, 471);
            fGrid.TabIndex = 2;
            fGrid.VScrollBar.CustomButtons.AddRange(
            new iGScrollBarCustomButton[]
            {
                new iGScrollBarCustomButton(
                    EvteRio.Windows.iGridLib.iGScrollBarCustomButtonAlign.BottomFirst, EvteRio.Windows.iGridLib.iGActions.CollapseAllGroups, -1,
                    "Collapse All", true, null),
                new iGScrollBarCustomButton(
                    EvteRio.Windows.iGridLib.iGScrollBarCustomButtonAlign.BottomFirst, EvteRio.Windows.iGridLib.iGActions.ExpandAllGroups, -1,
                    "Expand All", true, null)
            });
#pragma warning disable 0612 // obsolete
            fGrid.VScrollBar.HeightOverride = null;
#pragma warning restore 0612 // obsolete
            fGrid.VScrollBar.Visibility = EvteRio.Windows.iGridLib.iGScrollBarVisibility.Always;
#pragma warning disable 0612 // obsolete
            fGrid.VScrollBar.WidthOverride = null;
#pragma warning restore 0612 // obsolete
            fGrid.BeforeCommitEdit += fGrid_BeforeCommitEdit;
            fGrid.AfterCommitEdit += fGrid_AfterCommitEdit;
            fGrid.RequestAutoCompleteControl += fGrid_RequestAutoCompleteControl;
            fGrid.CellMouseUp += fGrid_CellMouseUp;
            fGrid.CellEllipsisButtonClick += fGrid_CellEllipsisButtonClick;
            // 
            // fStyleGroup
            // 
            fStyleGroup.BackColor = Color.Tan;
            fStyleGroup.Font = new Font("Tahoma", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 204);
            fStyleGroup.ForeColor = Color.White;
            // 
            // fPanelLabel
            // 
            fPanelLabel.Controls.Add(fLabel);
            fPanelLabel.Dock = DockStyle.Left;
            fPanelLabel.Location = new Point(0, 0);
            fPanelLabel.Name = "fPanelLabel";
            fPanelLabel.Size = new Size(140, 471);
            fPanelLabel.TabIndex = 0;
            // 
            // fLabel
            // 
            fLabel.BackColor = Color.FromArgb(255, 224, 192);
            fLabel.BorderStyle = BorderStyle.Fixed3D;
            fLabel.Font = new Font("Comic Sans MS", 14.25F, FontStyle.Regular, GraphicsUnit.Point, 204);
            fLabel.ForeColor = Color.Red;
            fLabel.Location = new Point(8, 8);
            fLabel.Name = "fLabel";
            fLabel.Size = new Size(124, 89);
            fLabel.TabIndex = 1;
            fLabel.Text = "Label";
            fLabel.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // fStyleName
            // 
            fStyleName.BackColor = SystemColors.ControlLight;
            fStyleName.ReadOnly = EvteRio.Windows.iGridLib.iGBool.True;
            fStyleName.TextAlign = iGContentAlignment.MiddleLeft;
            // 
            // fSplitterLabel
            // 
            fSplitterLabel.BackColor = SystemColors.ControlDark;
            fSplitterLabel.Enabled = false;
            fSplitterLabel.Location = new Point(140, 0);
            fSplitterLabel.Name = "fSplitterLabel";
            fSplitterLabel.Size = new Size(1, 471);
            fSplitterLabel.TabIndex = 3;
            fSplitterLabel.TabStop = false;
            // 
            // fContextMenu
            // 
            fContextMenu.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 204);
            fContextMenu.Items.AddRange(new ToolStripItem[] { fMenuItemReset });
            fContextMenu.Name = "fContextMenu";
            fContextMenu.Size = new Size(181, 48);
            // 
            // fMenuItemReset
            // 
            fMenuItemReset.Name = "fMenuItemReset";
            fMenuItemReset.Size = new Size(180, 22);
            fMenuItemReset.Text = "Reset";
            fMenuItemReset.Click += fMenuItemReset_Click;
            // 
            // FormPropertyGrid
            // 
            AutoScaleDimensions = new SizeF(7F, 16F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(454, 471);
            Controls.Add(fGrid);
            Controls.Add(fSplitterLabel);
            Controls.Add(fPanelLabel);
            Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 204);
            Name = "FormPropertyGrid";
            Text = "Property Grid";
            Load += FormPropertyGrid_Load;
            ((System.ComponentModel.ISupportInitialize)(fGrid)).EndInit();
            fPanelLabel.ResumeLayout(false);
            fContextMenu.ResumeLayout(false);
            ResumeLayout(false);
        }

        private System.ComponentModel.IContainer components;
        private iGCellStyleDesign fStyleGroup;
        private iGCellStyleDesign fStyleName;
        private iGrid fGrid;
        private Panel fPanelLabel;
        private Label fLabel;
        private Splitter fSplitterLabel;
        private ContextMenuStrip fContextMenu;
        private ToolStripMenuItem fMenuItemReset;
        private ToolStripButton fToolStripButtonCategorizedLook = new ToolStripButton();
        private ToolStripButton fToolStripButtonAlphabeticalLook = new ToolStripButton();

        public FormPropertyGrid()
        {
            InitializeComponent();
        }

        private void FormPropertyGrid_Load(
            object sender,
            EventArgs e)
        {
            fToolStripButtonCategorizedLook.Checked = true;
            fToolStripButtonCategorizedLook.Image = (Image)new Bitmap(
                typeof(DemoTools),
                "Graphics.Toolbar.PropertyGrid.categorized-look.png");
            fToolStripButtonCategorizedLook.Text = "Categorized";
            fToolStripButtonCategorizedLook.ToolTipText = "Properties are grouped by categories";
            fToolStripButtonCategorizedLook.Click += fToolStripButtonCategorizedLook_Click;

            fToolStripButtonAlphabeticalLook.Image = (Image)new Bitmap(
                typeof(DemoTools),
                "Graphics.Toolbar.PropertyGrid.alphabetical-look.png");
            fToolStripButtonAlphabeticalLook.Text = "Alphabetical";
            fToolStripButtonAlphabeticalLook.ToolTipText = "Alphabetical list of properties";
            fToolStripButtonAlphabeticalLook.Click += fToolStripButtonAlphabeticalLook_Click;

            DemoTools.CommonToolbarInsertSeparator(this);
            DemoTools.CommonToolbarInsertItem(this, fToolStripButtonAlphabeticalLook);
            DemoTools.CommonToolbarInsertItem(this, fToolStripButtonCategorizedLook);

            fGrid.BeginUpdate();
            try
            {
                fGrid.RenderStyle = EvteRio.Windows.iGridLib.iGRenderStyle.Flat;
                fGrid.FocusRect = false;

                var nameCol = fGrid.Cols.Add("Name", "Property Name");
                nameCol.CellStyle = fStyleName;
                nameCol.IncludeInSelect = false;
                fGrid.Cols.Add("Value", "Value").CellStyle.SingleClickEdit = EvteRio.Windows.iGridLib.iGBool.True;
                fGrid.Cols.Add("Category", string.Empty).Visible = false;
                fGrid.Cols.Add("DefaultValue", string.Empty).Visible = false;

                AddProperty("Text", fLabel.Text, null, typeof(string), "Appearance");
                AddProperty("BorderStyle", fLabel.BorderStyle, BorderStyle.None, typeof(BorderStyle),
                    "Appearance");
                AddProperty("TextAlign", fLabel.TextAlign, ContentAlignment.TopLeft,
                    typeof(ContentAlignment), "Appearance");
                AddProperty("ForeColor", fLabel.ForeColor, SystemColors.ControlText, typeof(Color),
                    "Appearance");
                AddProperty("BackColor", fLabel.BackColor, SystemColors.Control, typeof(Color),
                    "Appearance");
                AddProperty("FlatStyle", fLabel.FlatStyle, FlatStyle.Standard, typeof(FlatStyle),
                    "Appearance");
                AddProperty("Font", fLabel.Font, Font, typeof(Font), "Appearance");
                AddProperty("RightToLeft", fLabel.RightToLeft, RightToLeft.Inherit,
                    typeof(RightToLeft), "Appearance");
                AddProperty("UseMnemonic", fLabel.UseMnemonic, true, typeof(bool),
                    "Appearance");

                AddProperty("AllowDrop", fLabel.AllowDrop, false, typeof(bool), "Behavior");
                AddProperty("TabIndex", fLabel.TabIndex, 0, typeof(int), "Behavior");
                AddProperty("Enabled", fLabel.Enabled, true, typeof(bool), "Behavior");
                AddProperty("Visible", fLabel.Visible, true, typeof(bool), "Behavior");
                AddProperty("AutoSize", fLabel.AutoSize, false, typeof(bool), "Behavior");
                AddProperty("Dock", fLabel.Dock, DockStyle.None, typeof(DockStyle), "Layout");
                AddProperty("Location", fLabel.Location, fLabel.Location, typeof(Point),
                    "Layout");
                AddProperty("Size", fLabel.Size, fLabel.Size, typeof(Size), "Layout");

                fGrid.Cols["Name"].AutoWidth();
                fGrid.Cols["Name"].AllowSizing = false;

                fGrid.GroupTitleOptions.AddColTitlePrefix = false;
                fGrid.GroupTitleOptions.ItemCountFormatString = null;

                SortAndGroup();
            }
            finally
            {
                fGrid.EndUpdate();
            }
        }

        private void AddProperty(
            string name,
            object value,
            object defaultValue,
            Type type,
            string categoryName)
        {
            var row = fGrid.Rows.Add();
            row.Cells["Name"].Value = name;
            row.Cells["Category"].Value = categoryName;
            row.Cells["DefaultValue"].Value = defaultValue;

            var cell = row.Cells["Value"];

            if (type.IsEnum)
            {
                var dropDown = new iGDropDownList();
                dropDown.Font = fGrid.Font;
                foreach (var item in Enum.GetValues(type))
                    dropDown.Items.Add(item);

                if (type == typeof(ContentAlignment))
                {
                    var ddc = new ContentAlignmentDropDown();
                    cell.DropDownControl = ddc;
                }
                else
                {
                    cell.DropDownControl = dropDown;
                }

                cell.Value = value;
                cell.ValueType = type;
            }
            else if (type == typeof(bool))
            {
                cell.Type = EvteRio.Windows.iGridLib.iGCellType.Check;
                cell.ImageAlign = iGContentAlignment.MiddleCenter;
                cell.Value = value;
                cell.ValueType = type;
            }
            else if (type == typeof(Color))
            {
                ColorManager.InitializeCell(cell, (Color)value);
            }
            else if (type == typeof(Font))
            {
                FontManager.InitializeCell(fGrid, cell, (Font)value);
            }
            else if (type == typeof(Point) || type == typeof(Size))
            {
                ComplexTypeManager.InitializeCell(cell, value);
            }
            else
            {
                cell.Type = EvteRio.Windows.iGridLib.iGCellType.Text;
                cell.Value = value;
                cell.ValueType = type;
            }

            AdjustCellValueAfterEdit(row.Index);
        }

        private void fToolStripButtonCategorizedLook_Click(
            object sender,
            EventArgs e)
        {
            fToolStripButtonCategorizedLook.Checked = true;
            fToolStripButtonAlphabeticalLook.Checked = false;
            SortAndGroup();
        }

        private void fToolStripButtonAlphabeticalLook_Click(
            object sender,
            EventArgs e)
        {
            fToolStripButtonCategorizedLook.Checked = false;
            fToolStripButtonAlphabeticalLook.Checked = true;
            SortAndGroup();
        }

        private void SortAndGroup()
        {
            fGrid.GroupObject.Clear();
            fGrid.SortObject.Clear();
            if (fToolStripButtonAlphabeticalLook.Checked)
            {
                fGrid.SortObject.Add("Name");
                fGrid.VScrollBar.Visibility = iGScrollBarVisibility.Auto;
                fGrid.VScrollBar.CustomButtons[0].Enabled = false;
                fGrid.VScrollBar.CustomButtons[1].Enabled = false;
            }
            else
            {
                fGrid.SortObject.Add("Name");
                fGrid.GroupObject.Add("Category");
                fGrid.VScrollBar.Visibility = iGScrollBarVisibility.Always;
                fGrid.VScrollBar.CustomButtons[0].Enabled = true;
                fGrid.VScrollBar.CustomButtons[1].Enabled = true;
            }

            fGrid.Group();
            fGrid.Sort();
        }

        private void fGrid_BeforeCommitEdit(
            object sender,
            iGBeforeCommitEditEventArgs e)
        {
            Exception exception = null;

            var cell = fGrid.Cells[e.RowIndex, e.ColIndex];
            if (FontManager.IsFontCell(cell))
            {
                try
                {
                    e.NewValue = FontManager.ParseValue(e.NewText);
                }
                catch (Exception ex)
                {
                    exception = ex;
                }
            }
            else
            {
                if (ColorManager.IsColorCell(cell) && e.NewValue == null)
                {
                    try
                    {
                        e.NewValue = ColorManager.ParseValue(e.NewText);
                    }
                    catch (Exception ex)
                    {
                        exception = ex;
                    }
                }
                else
                {
                    if (cell.ValueType == typeof(Point) || cell.ValueType == typeof(Size))
                    {
                        try
                        {
                            e.NewValue = ComplexTypeManager.ParseValue(e.NewText, cell);
                        }
                        catch (Exception ex)
                        {
                            exception = ex;
                        }
                    }
                    else
                    {
                        exception = e.Exception;
                    }
                }
            }

            if (exception != null)
            {
                MessageBox.Show(this, exception.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                e.Result = iGEditResult.Error;
            }
        }

        private void fGrid_AfterCommitEdit(
            object sender,
            iGAfterCommitEditEventArgs e)
        {
            AdjustCellValueAfterEdit(e.RowIndex);
        }

        private void fGrid_CellEllipsisButtonClick(
            object sender,
            iGEllipsisButtonClickEventArgs e)
        {
            var cell = fGrid.Cells[e.RowIndex, e.ColIndex];

            if (ColorManager.IsColorCell(cell))
            {
                ColorManager.EditCellWithDialog(fGrid, cell);
                AdjustCellValueAfterEdit(e.RowIndex);
            }
            else
            {
                if (FontManager.IsFontCell(cell))
                {
                    if (FontManager.EditCellWithDialog(fGrid, cell))
                        AdjustCellValueAfterEdit(e.RowIndex);
                }
            }
        }

        private void fGrid_RequestAutoCompleteControl(
            object sender,
            iGRequestAutoCompleteControlEventArgs e)
        {
            if (e.Control != null)
                return;

            var cell = fGrid.Cells[e.RowIndex, "Value"];
            if (cell.ValueType != null && cell.ValueType.IsEnum)
            {
                var values = Enum.GetValues(cell.ValueType);
                var dropDown = new iGDropDownList();
                foreach (var value in values)
                    dropDown.Items.Add(value);
                dropDown.SearchAsType.MatchRule = iGMatchRule.StartsWith;
                e.Control = dropDown;
            }
        }

        private void AdjustCellValueAfterEdit(
            int rowIndex)
        {
            SetLabelPropertyValue(rowIndex);

            var cell = fGrid.Cells[rowIndex, "Value"];
            if (ColorManager.IsColorCell(cell))
                ColorManager.AdjustCellImageAfterEdit(cell);

            Font font;
            if (IsLabelPropertyDefaultValue(rowIndex))
            {
                if (cell.Font == null)
                    font = fGrid.Font;
                else
                    font = new Font(cell.Font, FontStyle.Regular);
            }
            else
            {
                if (cell.Font == null)
                    font = new Font(fGrid.Font, FontStyle.Bold);
                else
                    font = new Font(cell.Font, FontStyle.Bold);
            }

            cell.Font = font;
        }

        /// <summary>
        /// Gets the reflected label's property info for the specified grid row index.
        /// </summary>
        private System.Reflection.PropertyInfo GetLabelProperty(
            int rowIndex)
        {
            return fLabel.GetType().GetProperty(fGrid.Cells[rowIndex, "Name"].Value as string);
        }

        /// <summary>
        /// Indicates whether the label's property for the specified row index can be reset
        /// to its default value.
        /// </summary>
        private bool CanResetLabelProperty(
            int rowIndex)
        {
            return !IsLabelPropertyDefaultValue(rowIndex);
        }

        /// <summary>
        /// Resets the label's property for the specified row index to its default value.
        /// </summary>
        private void ResetLabelPropertyValue(
            int rowIndex)
        {
            var defaultValue = fGrid.Cells[rowIndex, "DefaultValue"].Value;

            var cell = fGrid.Cells[rowIndex, "Value"];
            if (ColorManager.IsColorCell(cell))
                cell.Value = ColorManager.ColorToCellValue((Color)defaultValue);
            else
                cell.Value = defaultValue;

            SetLabelPropertyValue(rowIndex);
            AdjustCellValueAfterEdit(rowIndex);
        }

        /// <summary>
        /// Indicates whether the grid's row value for the specified row index is its default value.
        /// </summary>
        private bool IsLabelPropertyDefaultValue(
            int rowIndex)
        {
            var defaultValue = fGrid.Cells[rowIndex, "DefaultValue"].Value;

            var cell = fGrid.Cells[rowIndex, "Value"];
            object value;
            if (ColorManager.IsColorCell(cell))
                value = ColorManager.CellValueToColor(cell);
            else
                value = cell.Value;

            return Equals(value, defaultValue);
        }

        /// <summary>
        /// Updates the label's property corresponding to the specified row index with the grid's row value.
        /// </summary>
        private void SetLabelPropertyValue(
            int rowIndex)
        {
            var property = GetLabelProperty(rowIndex);

            var valueCell = fGrid.Rows[rowIndex].Cells["Value"];
            object cellValue;
            if (ColorManager.IsColorCell(valueCell))
                cellValue = ColorManager.CellValueToColor(valueCell);
            else
                cellValue = valueCell.Value;
            property.SetValue(fLabel, cellValue, null);
        }

        #region ContextMenu

        private void fGrid_CellMouseUp(
            object sender,
            iGCellMouseUpEventArgs e)
        {
            if (e.Button == MouseButtons.Right && e.ColIndex >= 0)
            {
                fContextMenuRowIndex = e.RowIndex;
                fMenuItemReset.Enabled = CanResetLabelProperty(e.RowIndex);
                fContextMenu.Show(fGrid, new Point(e.MousePos.X, e.Bounds.Bottom));
            }
        }

        private void fMenuItemReset_Click(
            object sender,
            EventArgs e)
        {
            ResetLabelPropertyValue(fContextMenuRowIndex);
        }

        #endregion
    }
}
