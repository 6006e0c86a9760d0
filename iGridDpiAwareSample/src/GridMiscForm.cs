/*
 * Toggles assorted options of the main form's grid, and each check box handler applies its setting
 * at once with no apply step. The grid and main form are stored before InitializeComponent runs.
 * Handlers use objects owned by the main form, a drop-down list and a custom paint object, and two
 * of them change column index 5's cell style. The Load handler sets the main form's icon on an
 * ErrorProvider and attaches explanatory text to two check boxes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using EvteRio.Windows.iGridLib;

namespace iGridDpiAwareSample
{
  public class GridMiscForm : GridOptionsForm
  {
    #region Fields

    private MainForm fMainForm;
    private iGrid fMainGrid;

    private IContainer components;
    private CheckBox checkBoxGridRightToLeft;
    private CheckBox checkBoxHeaderComboButtons;
    private CheckBox checkBoxSemiTransparentScrollBars;
    private CheckBox checkBoxStyledCheckBox;
    private ErrorProvider errorProvider1;
    private CheckBox checkBoxSingleClickEditCheckBoxCells;

    #endregion Fields

    #region Constructor

    public GridMiscForm(MainForm mainForm)
    {
      fMainForm = mainForm;
      fMainGrid = fMainForm.iGrid1;

      InitializeComponent();
    }

    #endregion Constructor

    #region EventsHandlers

    private void Form_Load(object sender, EventArgs e)
    {
      fMainForm.SetErrorProviderIcon(errorProvider1);
      DisplayInfoIcons();
    }

    private void DisplayInfoIcons()
    {
      string text =
          "If this option is set, the first click on non-selected\n" +
          "check box cell also changes the state of check box.";
      errorProvider1.SetError(checkBoxSingleClickEditCheckBoxCells, text);

      text =
          "An example of styled check box. The provided source code is\n" +
          "easily reusable and allows you to adjust colors, shapes, etc.";
      errorProvider1.SetError(checkBoxStyledCheckBox, text);
    }

    #endregion EventsHandlers

    #region Controls EventHandlers

    private void checkBoxHeaderComboButtons_CheckedChanged(object sender, EventArgs e)
    {
      // When this is on, every header cell shares the same drop-down list instance; null removes
      // the list from each one.
      IiGDropDownControl ddc = checkBoxHeaderComboButtons.Checked ?
        fMainForm.iGDropDownList1 : null;
      foreach (iGCol col in fMainGrid.Cols)
      {
        // Header row 0 is addressed by each column's Index, so only the columns present when the
        // box is toggled are updated.
        fMainGrid.Header.Cells[0, col.Index].DropDownControl = ddc;
      }
    }

    private void checkBoxSingleClickEditCheckBoxCells_CheckedChanged(object sender, EventArgs e)
    {
      // This writes to the cell style of column index 5, the same style whose type flags the
      // styled check box handler changes.
      fMainGrid.Cols[5].CellStyle.SingleClickEdit = checkBoxSingleClickEditCheckBoxCells.Checked ?
        iGBool.True : iGBool.False;
    }

    private void checkBoxSemiTransparentScrollBars_CheckedChanged(object sender, EventArgs e)
    {
      // 0.7 makes the scroll bars partly see-through; 1.0 makes them fully opaque again.
      fMainGrid.ScrollBarSettings.Opacity = checkBoxSemiTransparentScrollBars.Checked ? 0.7 : 1.0;
    }

    private void checkBoxGridRightToLeft_CheckedChanged(object sender, EventArgs e)
    {
      fMainGrid.RightToLeft = checkBoxGridRightToLeft.Checked ? RightToLeft.Yes : RightToLeft.No;
    }

    private void checkBoxStyledCheckBox_CheckedChanged(object sender, EventArgs e)
    {
      // Custom painting and the cell type flags change together. The flags go back to the main
      // form's ThreeStates when the styled box is off, and to no flags when it is on.
      fMainGrid.CustomControlPaint = checkBoxStyledCheckBox.Checked ?
        fMainForm.fCustomCheckBoxPaint : null;
      fMainGrid.Cols[5].CellStyle.TypeFlags = checkBoxStyledCheckBox.Checked ?
        default(iGCellTypeFlags) : iGCellTypeFlags.ThreeStates;
    }

    #endregion Controls EventHandlers

    #region Designer

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        // components owns errorProvider1, so disposing it here disposes the error provider as
        // well.
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      this.components = new Container();
      this.checkBoxGridRightToLeft = new CheckBox();
      this.checkBoxHeaderComboButtons = new CheckBox();
      this.checkBoxSemiTransparentScrollBars = new CheckBox();
      this.checkBoxStyledCheckBox = new CheckBox();
      this.errorProvider1 = new ErrorProvider(this.components);
      this.checkBoxSingleClickEditCheckBoxCells = new CheckBox();
      ((ISupportInitialize)(this.errorProvider1)).BeginInit();
      this.SuspendLayout();
      // 
      // checkBoxGridRightToLeft
      // 
      this.checkBoxGridRightToLeft.AutoSize = true;
      this.checkBoxGridRightToLeft.Location = new Point(12, 124);
      this.checkBoxGridRightToLeft.Margin = new Padding(4);
      this.checkBoxGridRightToLeft.Name = "checkBoxGridRightToLeft";
      this.checkBoxGridRightToLeft.Size = new Size(139, 21);
      this.checkBoxGridRightToLeft.TabIndex = 4;
      this.checkBoxGridRightToLeft.Text = "Right-to-Left Mode";
      this.checkBoxGridRightToLeft.UseVisualStyleBackColor = true;
      this.checkBoxGridRightToLeft.CheckedChanged += new EventHandler(this.checkBoxGridRightToLeft_CheckedChanged);
      // 
      // checkBoxHeaderComboButtons
      // 
      this.checkBoxHeaderComboButtons.AutoSize = true;
      this.checkBoxHeaderComboButtons.Location = new Point(12, 68);
      this.checkBoxHeaderComboButtons.Margin = new Padding(4);
      this.checkBoxHeaderComboButtons.Name = "checkBoxHeaderComboButtons";
      this.checkBoxHeaderComboButtons.Size = new Size(239, 21);
      this.checkBoxHeaderComboButtons.TabIndex = 2;
      this.checkBoxHeaderComboButtons.Text = "Drop-Down Lists in Column Headers";
      this.checkBoxHeaderComboButtons.UseVisualStyleBackColor = true;
      this.checkBoxHeaderComboButtons.CheckedChanged += new EventHandler(this.checkBoxHeaderComboButtons_CheckedChanged);
      // 
      // checkBoxSemiTransparentScrollBars
      // 
      this.checkBoxSemiTransparentScrollBars.AutoSize = true;
      this.checkBoxSemiTransparentScrollBars.Location = new Point(12, 96);
      this.checkBoxSemiTransparentScrollBars.Name = "checkBoxSemiTransparentScrollBars";
      this.checkBoxSemiTransparentScrollBars.Size = new Size(192, 21);
      this.checkBoxSemiTransparentScrollBars.TabIndex = 3;
      this.checkBoxSemiTransparentScrollBars.Text = "Semi-transparent Scroll Bars";
      this.checkBoxSemiTransparentScrollBars.UseVisualStyleBackColor = true;
      this.checkBoxSemiTransparentScrollBars.CheckedChanged += new EventHandler(this.checkBoxSemiTransparentScrollBars_CheckedChanged);
      // 
      // checkBoxStyledCheckBox
      // 
      this.checkBoxStyledCheckBox.AutoSize = true;
      this.checkBoxStyledCheckBox.Location = new Point(12, 40);
      this.checkBoxStyledCheckBox.Name = "checkBoxStyledCheckBox";
      this.checkBoxStyledCheckBox.Size = new Size(138, 21);
      this.checkBoxStyledCheckBox.TabIndex = 1;
      this.checkBoxStyledCheckBox.Text = "iOS Style Checkbox";
      this.checkBoxStyledCheckBox.UseVisualStyleBackColor = true;
      this.checkBoxStyledCheckBox.CheckedChanged += new EventHandler(this.checkBoxStyledCheckBox_CheckedChanged);
      // 
      // errorProvider1
      // 
      this.errorProvider1.BlinkStyle = ErrorBlinkStyle.NeverBlink;
      this.errorProvider1.ContainerControl = this;
      // 
      // checkBoxSingleClickEditCheckBoxCells
      // 
      this.checkBoxSingleClickEditCheckBoxCells.AutoSize = true;
      this.checkBoxSingleClickEditCheckBoxCells.Location = new Point(12, 12);
      this.checkBoxSingleClickEditCheckBoxCells.Name = "checkBoxSingleClickEditCheckBoxCells";
      this.checkBoxSingleClickEditCheckBoxCells.Size = new Size(241, 21);
      this.checkBoxSingleClickEditCheckBoxCells.TabIndex = 0;
      this.checkBoxSingleClickEditCheckBoxCells.Text = "Change Check Box State on Cell Click";
      this.checkBoxSingleClickEditCheckBoxCells.UseVisualStyleBackColor = true;
      this.checkBoxSingleClickEditCheckBoxCells.CheckedChanged += new EventHandler(this.checkBoxSingleClickEditCheckBoxCells_CheckedChanged);
      // 
      // GridMiscForm
      // 
      this.AutoScaleDimensions = new SizeF(96F, 96F);
      this.AutoScaleMode = AutoScaleMode.Dpi;
      this.ClientSize = new Size(334, 159);
      this.Controls.Add(this.checkBoxSingleClickEditCheckBoxCells);
      this.Controls.Add(this.checkBoxStyledCheckBox);
      this.Controls.Add(this.checkBoxSemiTransparentScrollBars);
      this.Controls.Add(this.checkBoxHeaderComboButtons);
      this.Controls.Add(this.checkBoxGridRightToLeft);
      this.Font = new Font("Segoe UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
      this.FormBorderStyle = FormBorderStyle.FixedDialog;
      this.Margin = new Padding(4);
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "GridMisc";
      this.ShowInTaskbar = false;
      this.StartPosition = FormStartPosition.Manual;
      this.Text = "Miscelaneous Options";
      this.Load += new EventHandler(this.Form_Load);
      ((ISupportInitialize)(this.errorProvider1)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    #endregion Designer
  }
}
