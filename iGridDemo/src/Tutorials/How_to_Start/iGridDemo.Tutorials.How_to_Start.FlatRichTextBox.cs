/*
 * Wraps a read-only, non-wrapping rich text box in a user control whose 1-pixel padding leaves
 * room for a flat border that OnPaint draws, with content set only through Rtf.
 */
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.ComponentModel.Design;

namespace iGridDemo.Tutorials.How_to_Start
{
	public class FlatRichTextBox : UserControl
	{
    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.RichTextBox richTextBox1;

		public FlatRichTextBox()
		{
			InitializeComponent();
		}

    protected override void OnPaint(PaintEventArgs e)
    {
      this.OnPaintBackground(e);

      Rectangle r = this.ClientRectangle;
      // DrawRectangle covers one pixel more than the width and height it is given, so shrinking
      // both keeps the right and bottom edges inside the client area.
      r.Width -= 1;
      r.Height -= 1;

      e.Graphics.DrawRectangle(SystemPens.ControlDark, r);
    }

    public string Rtf
    {
      set
      {
        richTextBox1.Rtf = value;
      }
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      this.richTextBox1 = new System.Windows.Forms.RichTextBox();
      this.SuspendLayout();
      // 
      // richTextBox1
      // 
      this.richTextBox1.BackColor = System.Drawing.SystemColors.Window;
      this.richTextBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
      this.richTextBox1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.richTextBox1.Location = new System.Drawing.Point(1, 1);
      this.richTextBox1.Name = "richTextBox1";
      this.richTextBox1.ReadOnly = true;
      this.richTextBox1.Size = new System.Drawing.Size(148, 148);
      this.richTextBox1.TabIndex = 0;
      this.richTextBox1.Text = "";
      this.richTextBox1.WordWrap = false;
      // 
      // FlatRichTextBox
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.richTextBox1);
      this.Name = "FlatRichTextBox";
      this.Padding = new System.Windows.Forms.Padding(1);
      this.ResumeLayout(false);
    }
	}
}
