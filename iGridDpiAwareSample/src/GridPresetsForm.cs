/*
 * Offers two buttons that apply a desktop or touch preset to the main form's grid by calling the
 * matching MainForm method. It keeps only the main form reference and does not touch the grid
 * directly.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace iGridDpiAwareSample
{
  public class GridPresetsForm : GridOptionsForm
  {
    #region Fields

    private MainForm fMainForm;

    private IContainer components;
    private Button buttonDesktopPreset;
    private Button buttonTouchPreset;
    private Label label1;
    private Label label2;

    #endregion Fields

    #region Constructor

    public GridPresetsForm(MainForm mainForm)
    {
      fMainForm = mainForm;

      InitializeComponent();
    }

    #endregion Constructor

    #region Controls Eventhandlers

    private void buttonDesktopPreset_Click(object sender, EventArgs e)
    {
      fMainForm.LoadGridUIPresetDesktop();
    }

    private void buttonTouchPreset_Click(object sender, EventArgs e)
    {
      fMainForm.LoadGridUIPresetTouch();
    }

    #endregion Controls Eventhandlers

    #region Designer

    protected override void Dispose(bool disposing)
    {
      // InitializeComponent never assigns components here, so it stays null and only the base
      // disposal runs.
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      this.buttonDesktopPreset = new Button();
      this.buttonTouchPreset = new Button();
      this.label1 = new Label();
      this.label2 = new Label();
      this.SuspendLayout();
      // 
      // buttonDesktopPreset
      // 
      this.buttonDesktopPreset.Location = new Point(22, 22);
      this.buttonDesktopPreset.Name = "buttonDesktopPreset";
      this.buttonDesktopPreset.Size = new Size(137, 39);
      this.buttonDesktopPreset.TabIndex = 0;
      this.buttonDesktopPreset.Text = "Desktop Screen";
      this.buttonDesktopPreset.UseVisualStyleBackColor = true;
      this.buttonDesktopPreset.Click += new EventHandler(this.buttonDesktopPreset_Click);
      // 
      // buttonTouchPreset
      // 
      this.buttonTouchPreset.Location = new Point(22, 114);
      this.buttonTouchPreset.Name = "buttonTouchPreset";
      this.buttonTouchPreset.Size = new Size(137, 39);
      this.buttonTouchPreset.TabIndex = 1;
      this.buttonTouchPreset.Text = "Touch Screen";
      this.buttonTouchPreset.UseVisualStyleBackColor = true;
      this.buttonTouchPreset.Click += new EventHandler(this.buttonTouchPreset_Click);
      // 
      // label1
      // 
      this.label1.Location = new Point(180, 9);
      this.label1.Name = "label1";
      this.label1.Size = new Size(236, 74);
      this.label1.TabIndex = 2;
      this.label1.Text = "Sets the iGrid parameters related to mouse manipulations to default values. These parameters are optimal for desktop screens.";
      // 
      // label2
      // 
      this.label2.Location = new Point(180, 105);
      this.label2.Name = "label2";
      this.label2.Size = new Size(236, 58);
      this.label2.TabIndex = 3;
      this.label2.Text = "Increases the iGrid parameters related to mouse manipulations for easier usage by fingers on touch screens.";
      // 
      // GridPresetsForm
      // 
      this.AutoScaleDimensions = new SizeF(96F, 96F);
      this.AutoScaleMode = AutoScaleMode.Dpi;
      this.ClientSize = new Size(451, 194);
      this.Controls.Add(this.label2);
      this.Controls.Add(this.label1);
      this.Controls.Add(this.buttonTouchPreset);
      this.Controls.Add(this.buttonDesktopPreset);
      this.Font = new Font("Segoe UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
      this.FormBorderStyle = FormBorderStyle.FixedDialog;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "FormPresets";
      this.ShowInTaskbar = false;
      this.StartPosition = FormStartPosition.Manual;
      this.Text = "Interface Presets";
      this.ResumeLayout(false);
    }

    #endregion Designer
  }
}
