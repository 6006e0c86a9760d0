/*
 * Edits the group box settings of the main form's grid live: each control's handler writes
 * straight into fMainGrid.GroupBox, so there is no apply step. The constructor stores the main
 * form and its grid before InitializeComponent runs, and then InitTrackBars scales the spacing
 * track bar from the grid's current ColHdrSpace. ReflectCurrentGridSettings pushes that grid value
 * back into the track bar. The Load handler attaches info text through an ErrorProvider whose icon
 * the main form supplies.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using EvteRio.Windows.iGridLib;

namespace iGridDpiAwareSample
{
  public class GridGroupBoxForm : GridOptionsForm
  {
    #region Fields

    private MainForm fMainForm;
    private iGrid fMainGrid;

    private IContainer components;
    private Label label7;
    private RadioButton radioButtonGroupBoxLayoutSteps;
    private Label label6;
    private RadioButton radioButtonGroupBoxLayoutRow;
    private CheckBox checkBoxGroupBoxConnectorLines;
    private CheckBox checkBoxXButtonsVisible;
    private ErrorProvider errorProvider1;
    internal CheckBox checkBoxXButtonsCustomTooltip;
    internal CheckBox checkBoxXButtonsActionEnabled;
    private CheckBox checkBoxGroupBoxVisible;
    private TrackBar trackBarColHdrSpace;
    private Label label1;
    private Panel panel1;
    private Label label2;
    private Panel panel2;
    private Label labelColHdrSpace;

    #endregion Fields

    #region Constructor

    public GridGroupBoxForm(MainForm mainForm)
    {
      fMainForm = mainForm;
      fMainGrid = fMainForm.iGrid1;

      InitializeComponent();
      // This must follow InitializeComponent, because the track bar it configures is created
      // there; setting the track bar's Value here can also fire ValueChanged, which fills the size
      // label.
      InitTrackBars();
    }

    #endregion Constructor

    #region Methods

    public override void ReflectCurrentGridSettings()
    {
      // Setting Value in code raises ValueChanged but not Scroll, so the label refreshes without
      // writing the value back to the grid.
      trackBarColHdrSpace.Value = fMainGrid.GroupBox.ColHdrSpace;
    }

    #endregion Methods

    #region EventsHandlers

    private void Form_Load(object sender, EventArgs e)
    {
      fMainForm.SetErrorProviderIcon(errorProvider1);
      DisplayInfoIcons();
    }

    private void DisplayInfoIcons()
    {
      string text = 
          "Clear this check box to disable the removal of column\n" +
          "from grouping when the x-button is clicked.";
      errorProvider1.SetError(checkBoxXButtonsActionEnabled, text);

      text =
          "By default x-buttons do not have tooltips. If this check box is set,\n" +
          "a custom tooltip with the column name will be displayed for them.";
      errorProvider1.SetError(checkBoxXButtonsCustomTooltip, text);
    }

    #endregion EventsHandlers

    #region TrackBars

    private void InitTrackBars()
    {
      int currentSize = fMainGrid.GroupBox.ColHdrSpace;
      trackBarColHdrSpace.Minimum = 0;
      // Maximum is set before Value because Value must lie within Minimum..Maximum; with a current
      // size of 4 the range becomes 0..28, with ticks every 4, and Page Up/Down moves by 4.
      trackBarColHdrSpace.Maximum = currentSize * 7;
      trackBarColHdrSpace.TickFrequency = currentSize;
      trackBarColHdrSpace.LargeChange = currentSize;
      trackBarColHdrSpace.Value = currentSize;
    }

    #endregion TrackBars

    #region Controls Eventhandlers

    private void radioButtonGroupBoxLayoutRow_CheckedChanged(object sender, EventArgs e)
    {
      // CheckedChanged fires on both radio buttons when the choice moves, so only the newly
      // checked one writes the layout.
      if (radioButtonGroupBoxLayoutRow.Checked)
      {
        fMainGrid.GroupBox.Layout = iGGroupBoxLayout.Row;
      }
    }

    private void radioButtonGroupBoxLayoutSteps_CheckedChanged(object sender, EventArgs e)
    {
      if (radioButtonGroupBoxLayoutSteps.Checked)
      {
        fMainGrid.GroupBox.Layout = iGGroupBoxLayout.Steps;
      }
    }

    private void trackBarColHdrSpace_Scroll(object sender, EventArgs e)
    {
      fMainGrid.GroupBox.ColHdrSpace = trackBarColHdrSpace.Value;
    }

    private void trackBarColHdrSpace_ValueChanged(object sender, EventArgs e)
    {
      // The label reads the grid's value, not the track bar's, so it shows what the grid actually
      // holds.
      labelColHdrSpace.Text = fMainGrid.GroupBox.ColHdrSpace.ToString() + " px";
    }

    private void checkBoxGroupBoxConnectorLines_CheckedChanged(object sender, EventArgs e)
    {
      fMainGrid.GroupBox.ConnectorLines = checkBoxGroupBoxConnectorLines.Checked;
    }

    private void checkBoxXButtonsVisible_CheckedChanged(object sender, EventArgs e)
    {
      bool visible = checkBoxXButtonsVisible.Checked;
      fMainGrid.GroupBox.ColHdrXButtons = visible;
      // The two x-button option boxes are greyed out while x-buttons are hidden, and their checked
      // state is left unchanged.
      checkBoxXButtonsActionEnabled.Enabled = visible;
      checkBoxXButtonsCustomTooltip.Enabled = visible;
    }

    private void checkBoxGroupBoxVisible_CheckedChanged(object sender, EventArgs e)
    {
      fMainGrid.GroupBox.Visible = checkBoxGroupBoxVisible.Checked;
    }

    #endregion Controls Eventhandlers

    #region Designer

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        // components owns errorProvider1, so this call disposes it too.
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      this.components = new Container();
      this.trackBarColHdrSpace = new TrackBar();
      this.label7 = new Label();
      this.radioButtonGroupBoxLayoutSteps = new RadioButton();
      this.label6 = new Label();
      this.radioButtonGroupBoxLayoutRow = new RadioButton();
      this.checkBoxGroupBoxConnectorLines = new CheckBox();
      this.checkBoxXButtonsVisible = new CheckBox();
      this.checkBoxXButtonsCustomTooltip = new CheckBox();
      this.checkBoxXButtonsActionEnabled = new CheckBox();
      this.errorProvider1 = new ErrorProvider(this.components);
      this.checkBoxGroupBoxVisible = new CheckBox();
      this.panel1 = new Panel();
      this.labelColHdrSpace = new Label();
      this.label1 = new Label();
      this.panel2 = new Panel();
      this.label2 = new Label();
      ((ISupportInitialize)(this.trackBarColHdrSpace)).BeginInit();
      ((ISupportInitialize)(this.errorProvider1)).BeginInit();
      this.panel1.SuspendLayout();
      this.panel2.SuspendLayout();
      this.SuspendLayout();
      // 
      // trackBarColHdrSpace
      // 
      this.trackBarColHdrSpace.AutoSize = false;
      this.trackBarColHdrSpace.Location = new Point(9, 99);
      this.trackBarColHdrSpace.Margin = new Padding(4, 5, 4, 5);
      this.trackBarColHdrSpace.Name = "trackBarColHdrSpace";
      this.trackBarColHdrSpace.Size = new Size(262, 36);
      this.trackBarColHdrSpace.TabIndex = 6;
      this.trackBarColHdrSpace.Scroll += new EventHandler(this.trackBarColHdrSpace_Scroll);
      this.trackBarColHdrSpace.ValueChanged += new EventHandler(this.trackBarColHdrSpace_ValueChanged);
      // 
      // label7
      // 
      this.label7.AutoSize = true;
      this.label7.Location = new Point(12, 12);
      this.label7.Margin = new Padding(4, 0, 4, 0);
      this.label7.Name = "label7";
      this.label7.Size = new Size(49, 17);
      this.label7.TabIndex = 0;
      this.label7.Text = "Layout:";
      // 
      // radioButtonGroupBoxLayoutSteps
      // 
      this.radioButtonGroupBoxLayoutSteps.AutoSize = true;
      this.radioButtonGroupBoxLayoutSteps.Location = new Point(128, 10);
      this.radioButtonGroupBoxLayoutSteps.Margin = new Padding(4, 5, 4, 5);
      this.radioButtonGroupBoxLayoutSteps.Name = "radioButtonGroupBoxLayoutSteps";
      this.radioButtonGroupBoxLayoutSteps.Size = new Size(58, 21);
      this.radioButtonGroupBoxLayoutSteps.TabIndex = 2;
      this.radioButtonGroupBoxLayoutSteps.Text = "Steps";
      this.radioButtonGroupBoxLayoutSteps.UseVisualStyleBackColor = true;
      this.radioButtonGroupBoxLayoutSteps.CheckedChanged += new EventHandler(this.radioButtonGroupBoxLayoutSteps_CheckedChanged);
      // 
      // label6
      // 
      this.label6.AutoSize = true;
      this.label6.Location = new Point(12, 70);
      this.label6.Margin = new Padding(4, 0, 4, 0);
      this.label6.Name = "label6";
      this.label6.Size = new Size(133, 17);
      this.label6.TabIndex = 4;
      this.label6.Text = "Empty Space Around:";
      // 
      // radioButtonGroupBoxLayoutRow
      // 
      this.radioButtonGroupBoxLayoutRow.AutoSize = true;
      this.radioButtonGroupBoxLayoutRow.Checked = true;
      this.radioButtonGroupBoxLayoutRow.Location = new Point(69, 10);
      this.radioButtonGroupBoxLayoutRow.Margin = new Padding(4, 5, 4, 5);
      this.radioButtonGroupBoxLayoutRow.Name = "radioButtonGroupBoxLayoutRow";
      this.radioButtonGroupBoxLayoutRow.Size = new Size(51, 21);
      this.radioButtonGroupBoxLayoutRow.TabIndex = 1;
      this.radioButtonGroupBoxLayoutRow.TabStop = true;
      this.radioButtonGroupBoxLayoutRow.Text = "Row";
      this.radioButtonGroupBoxLayoutRow.UseVisualStyleBackColor = true;
      this.radioButtonGroupBoxLayoutRow.CheckedChanged += new EventHandler(this.radioButtonGroupBoxLayoutRow_CheckedChanged);
      // 
      // checkBoxGroupBoxConnectorLines
      // 
      this.checkBoxGroupBoxConnectorLines.AutoSize = true;
      this.checkBoxGroupBoxConnectorLines.Location = new Point(15, 41);
      this.checkBoxGroupBoxConnectorLines.Margin = new Padding(4, 5, 4, 5);
      this.checkBoxGroupBoxConnectorLines.Name = "checkBoxGroupBoxConnectorLines";
      this.checkBoxGroupBoxConnectorLines.Size = new Size(120, 21);
      this.checkBoxGroupBoxConnectorLines.TabIndex = 3;
      this.checkBoxGroupBoxConnectorLines.Text = "Connector Lines";
      this.checkBoxGroupBoxConnectorLines.UseVisualStyleBackColor = true;
      this.checkBoxGroupBoxConnectorLines.CheckedChanged += new EventHandler(this.checkBoxGroupBoxConnectorLines_CheckedChanged);
      // 
      // checkBoxXButtonsVisible
      // 
      this.checkBoxXButtonsVisible.AutoSize = true;
      this.checkBoxXButtonsVisible.Checked = true;
      this.checkBoxXButtonsVisible.CheckState = CheckState.Checked;
      this.checkBoxXButtonsVisible.Location = new Point(12, 12);
      this.checkBoxXButtonsVisible.Margin = new Padding(4, 5, 4, 5);
      this.checkBoxXButtonsVisible.Name = "checkBoxXButtonsVisible";
      this.checkBoxXButtonsVisible.Size = new Size(65, 21);
      this.checkBoxXButtonsVisible.TabIndex = 0;
      this.checkBoxXButtonsVisible.Text = "Visible";
      this.checkBoxXButtonsVisible.CheckedChanged += new EventHandler(this.checkBoxXButtonsVisible_CheckedChanged);
      // 
      // checkBoxXButtonsCustomTooltip
      // 
      this.checkBoxXButtonsCustomTooltip.AutoSize = true;
      this.checkBoxXButtonsCustomTooltip.Location = new Point(12, 74);
      this.checkBoxXButtonsCustomTooltip.Margin = new Padding(4, 5, 4, 5);
      this.checkBoxXButtonsCustomTooltip.Name = "checkBoxXButtonsCustomTooltip";
      this.checkBoxXButtonsCustomTooltip.Size = new Size(115, 21);
      this.checkBoxXButtonsCustomTooltip.TabIndex = 2;
      this.checkBoxXButtonsCustomTooltip.Text = "Custom Tooltip";
      this.checkBoxXButtonsCustomTooltip.UseVisualStyleBackColor = true;
      // 
      // checkBoxXButtonsActionEnabled
      // 
      this.checkBoxXButtonsActionEnabled.AutoSize = true;
      this.checkBoxXButtonsActionEnabled.Checked = true;
      this.checkBoxXButtonsActionEnabled.CheckState = CheckState.Checked;
      this.checkBoxXButtonsActionEnabled.Location = new Point(12, 43);
      this.checkBoxXButtonsActionEnabled.Margin = new Padding(4, 5, 4, 5);
      this.checkBoxXButtonsActionEnabled.Name = "checkBoxXButtonsActionEnabled";
      this.checkBoxXButtonsActionEnabled.Size = new Size(114, 21);
      this.checkBoxXButtonsActionEnabled.TabIndex = 1;
      this.checkBoxXButtonsActionEnabled.Text = "Action Enabled";
      this.checkBoxXButtonsActionEnabled.UseVisualStyleBackColor = true;
      // 
      // errorProvider1
      // 
      this.errorProvider1.BlinkStyle = ErrorBlinkStyle.NeverBlink;
      this.errorProvider1.ContainerControl = this;
      // 
      // checkBoxGroupBoxVisible
      // 
      this.checkBoxGroupBoxVisible.AutoSize = true;
      this.checkBoxGroupBoxVisible.Checked = true;
      this.checkBoxGroupBoxVisible.CheckState = CheckState.Checked;
      this.checkBoxGroupBoxVisible.Location = new Point(337, 157);
      this.checkBoxGroupBoxVisible.Margin = new Padding(8, 6, 8, 6);
      this.checkBoxGroupBoxVisible.Name = "checkBoxGroupBoxVisible";
      this.checkBoxGroupBoxVisible.Size = new Size(131, 21);
      this.checkBoxGroupBoxVisible.TabIndex = 4;
      this.checkBoxGroupBoxVisible.Text = "Group Box Visible";
      this.checkBoxGroupBoxVisible.UseVisualStyleBackColor = true;
      this.checkBoxGroupBoxVisible.CheckedChanged += new EventHandler(this.checkBoxGroupBoxVisible_CheckedChanged);
      // 
      // panel1
      // 
      this.panel1.BorderStyle = BorderStyle.FixedSingle;
      this.panel1.Controls.Add(this.labelColHdrSpace);
      this.panel1.Controls.Add(this.checkBoxGroupBoxConnectorLines);
      this.panel1.Controls.Add(this.label7);
      this.panel1.Controls.Add(this.trackBarColHdrSpace);
      this.panel1.Controls.Add(this.radioButtonGroupBoxLayoutSteps);
      this.panel1.Controls.Add(this.label6);
      this.panel1.Controls.Add(this.radioButtonGroupBoxLayoutRow);
      this.panel1.Location = new Point(12, 34);
      this.panel1.Name = "panel1";
      this.panel1.Size = new Size(284, 141);
      this.panel1.TabIndex = 1;
      // 
      // labelColHdrSpace
      // 
      this.labelColHdrSpace.AutoSize = true;
      this.labelColHdrSpace.Location = new Point(229, 70);
      this.labelColHdrSpace.Name = "labelColHdrSpace";
      this.labelColHdrSpace.Size = new Size(38, 17);
      this.labelColHdrSpace.TabIndex = 5;
      this.labelColHdrSpace.Text = "{size}";
      // 
      // label1
      // 
      this.label1.AutoSize = true;
      this.label1.Location = new Point(12, 9);
      this.label1.Name = "label1";
      this.label1.Size = new Size(108, 17);
      this.label1.TabIndex = 0;
      this.label1.Text = "Column Headers:";
      // 
      // panel2
      // 
      this.panel2.BorderStyle = BorderStyle.FixedSingle;
      this.panel2.Controls.Add(this.checkBoxXButtonsVisible);
      this.panel2.Controls.Add(this.checkBoxXButtonsCustomTooltip);
      this.panel2.Controls.Add(this.checkBoxXButtonsActionEnabled);
      this.panel2.Location = new Point(324, 34);
      this.panel2.Name = "panel2";
      this.panel2.Size = new Size(173, 114);
      this.panel2.TabIndex = 3;
      // 
      // label2
      // 
      this.label2.AutoSize = true;
      this.label2.Location = new Point(321, 9);
      this.label2.Name = "label2";
      this.label2.Size = new Size(67, 17);
      this.label2.TabIndex = 2;
      this.label2.Text = "X-Buttons:";
      // 
      // GridGroupBoxForm
      // 
      this.AutoScaleDimensions = new SizeF(96F, 96F);
      this.AutoScaleMode = AutoScaleMode.Dpi;
      this.ClientSize = new Size(519, 198);
      this.Controls.Add(this.label2);
      this.Controls.Add(this.panel2);
      this.Controls.Add(this.label1);
      this.Controls.Add(this.panel1);
      this.Controls.Add(this.checkBoxGroupBoxVisible);
      this.Font = new Font("Segoe UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
      this.FormBorderStyle = FormBorderStyle.FixedDialog;
      this.Margin = new Padding(4, 5, 4, 5);
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "FormGroupBox";
      this.ShowInTaskbar = false;
      this.StartPosition = FormStartPosition.Manual;
      this.Text = "Group Box Options";
      this.Load += new EventHandler(this.Form_Load);
      ((ISupportInitialize)(this.trackBarColHdrSpace)).EndInit();
      ((ISupportInitialize)(this.errorProvider1)).EndInit();
      this.panel1.ResumeLayout(false);
      this.panel1.PerformLayout();
      this.panel2.ResumeLayout(false);
      this.panel2.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    #endregion Designer
  }
}
