/*
 * A fixed-size dialog that pages through an array of tip strings one at a time, showing the
 * current tip, a "Tip n of m" counter and Prev/Next buttons. Setting Tips restarts at the first
 * tip, and every move goes through the TipIndex setter, which keeps the text box, counter and
 * button states in step. Callers set DemoName and ShowTips before showing the dialog and read
 * ShowTips back afterwards.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace iGridDemo
{
    /// <summary>
    /// Summary description for FormTipOfTheDay.
    /// </summary>
    internal class FormTipOfTheDay : System.Windows.Forms.Form
	{
        private static Random fRandom = new Random();

		private string[] fTips;
		/// <summary>
		/// Zero-based position into fTips of the tip on screen; written only by the TipIndex
		/// setter.
		/// </summary>
		private int fTipIndex;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.PictureBox fPictureBox;
		private System.Windows.Forms.Label fLabelDemoName;
		private System.Windows.Forms.TextBox fTextBoxTips;
		private System.Windows.Forms.Button fButtonClose;
		private System.Windows.Forms.Label fLabelTipNum;
		private System.Windows.Forms.Button fButtonPrev;
		private System.Windows.Forms.CheckBox fCheckBoxShowAtStartup;
		private System.Windows.Forms.Button fButtonNext;

		/// <summary>
		/// The controls show designer placeholder text until Tips is assigned.
		/// </summary>
		public FormTipOfTheDay()
		{
 			InitializeComponent();
		}

		private void fButtonClose_Click(object sender, System.EventArgs e)
		{
			Close();
		}


		private void fButtonNext_Click(object sender, System.EventArgs e)
		{
			// Going through the property rather than the field refreshes the text and buttons;
			// Next is disabled on the last tip.
			TipIndex = fTipIndex + 1;
		}

		private void fButtonPrev_Click(object sender, System.EventArgs e)
		{
			TipIndex = fTipIndex - 1;
		}


		public string[] Tips
		{
			get
			{
				return fTips;
			}
			set
			{
				fTips = value;
				// Restarting at the first tip also refreshes the text, counter and button states
				// for the new array.
				TipIndex = 0;
			}
		}

		public string DemoName
		{
			get
			{
				return fLabelDemoName.Text;
			}
			set
			{
                fLabelDemoName.Text = value;
			}
		}


		public int TipIndex
		{
			get
			{
				return fTipIndex;
			}
			set
			{
				// With no tips, the index is stored as given and both navigation buttons are
				// disabled.
				if(fTips == null)
				{
					fTipIndex = value;
					fButtonNext.Enabled = false;
					fButtonPrev.Enabled = false;
					fTextBoxTips.Text = null;
					fLabelTipNum.Text = null;
					return;
				}

				// Only the upper end is clamped; Prev is disabled at 0, so the buttons never go
				// below it. With 5 tips, 9 becomes 4 and shows "Tip 5 of 5".
				if(value >= fTips.Length)
					value = fTips.Length - 1;

				// With a single tip, index 0 is both first and last, so both buttons end up
				// disabled.
				if(value == fTips.Length - 1)
					fButtonNext.Enabled = false;
				else fButtonNext.Enabled = true;

				if(value == 0)
					fButtonPrev.Enabled = false;
				else fButtonPrev.Enabled = true;
					
				fTipIndex = value;
				fTextBoxTips.Text = fTips[fTipIndex];
				fLabelTipNum.Text = String.Format("Tip {0} of {1}", fTipIndex + 1, fTips.Length);
			}
		}
		


		/// <summary>
		/// Mirrors the startup checkbox so the caller can read the choice after the dialog closes.
		/// </summary>
		public bool ShowTips
		{
			get
			{
				return fCheckBoxShowAtStartup.Checked;
			}
			set
			{
				fCheckBoxShowAtStartup.Checked = value;
			}
		}


		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

        /// <summary>
        /// Close is both AcceptButton and CancelButton and returns DialogResult.Cancel, so Enter,
        /// Esc and the button all end the dialog the same way.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormTipOfTheDay));
            this.fPictureBox = new System.Windows.Forms.PictureBox();
            this.fLabelDemoName = new System.Windows.Forms.Label();
            this.fTextBoxTips = new System.Windows.Forms.TextBox();
            this.fButtonClose = new System.Windows.Forms.Button();
            this.fButtonPrev = new System.Windows.Forms.Button();
            this.fButtonNext = new System.Windows.Forms.Button();
            this.fLabelTipNum = new System.Windows.Forms.Label();
            this.fCheckBoxShowAtStartup = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.fPictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // fPictureBox
            // 
            this.fPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("fPictureBox.Image")));
            this.fPictureBox.Location = new System.Drawing.Point(8, 9);
            this.fPictureBox.Name = "fPictureBox";
            this.fPictureBox.Size = new System.Drawing.Size(32, 32);
            this.fPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.fPictureBox.TabIndex = 0;
            this.fPictureBox.TabStop = false;
            // 
            // fLabelDemoName
            // 
            this.fLabelDemoName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.fLabelDemoName.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.fLabelDemoName.Location = new System.Drawing.Point(48, 16);
            this.fLabelDemoName.Name = "fLabelDemoName";
            this.fLabelDemoName.Size = new System.Drawing.Size(312, 32);
            this.fLabelDemoName.TabIndex = 3;
            this.fLabelDemoName.Text = "Demo name";
            this.fLabelDemoName.UseMnemonic = false;
            // 
            // fTextBoxTips
            // 
            this.fTextBoxTips.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.fTextBoxTips.BackColor = System.Drawing.SystemColors.Window;
            this.fTextBoxTips.Location = new System.Drawing.Point(8, 56);
            this.fTextBoxTips.Multiline = true;
            this.fTextBoxTips.Name = "fTextBoxTips";
            this.fTextBoxTips.ReadOnly = true;
            this.fTextBoxTips.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.fTextBoxTips.Size = new System.Drawing.Size(250, 183);
            this.fTextBoxTips.TabIndex = 4;
            this.fTextBoxTips.Text = "Tip text";
            // 
            // fButtonClose
            // 
            this.fButtonClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.fButtonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.fButtonClose.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.fButtonClose.Location = new System.Drawing.Point(266, 215);
            this.fButtonClose.Name = "fButtonClose";
            this.fButtonClose.Size = new System.Drawing.Size(96, 24);
            this.fButtonClose.TabIndex = 0;
            this.fButtonClose.Text = "Close";
            this.fButtonClose.Click += new System.EventHandler(this.fButtonClose_Click);
            // 
            // fButtonPrev
            // 
            this.fButtonPrev.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.fButtonPrev.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.fButtonPrev.Location = new System.Drawing.Point(266, 88);
            this.fButtonPrev.Name = "fButtonPrev";
            this.fButtonPrev.Size = new System.Drawing.Size(96, 24);
            this.fButtonPrev.TabIndex = 2;
            this.fButtonPrev.Text = "<< Prev";
            this.fButtonPrev.Click += new System.EventHandler(this.fButtonPrev_Click);
            // 
            // fButtonNext
            // 
            this.fButtonNext.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.fButtonNext.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.fButtonNext.Location = new System.Drawing.Point(266, 56);
            this.fButtonNext.Name = "fButtonNext";
            this.fButtonNext.Size = new System.Drawing.Size(96, 24);
            this.fButtonNext.TabIndex = 1;
            this.fButtonNext.Text = "Next >>";
            this.fButtonNext.Click += new System.EventHandler(this.fButtonNext_Click);
            // 
            // fLabelTipNum
            // 
            this.fLabelTipNum.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.fLabelTipNum.Location = new System.Drawing.Point(266, 120);
            this.fLabelTipNum.Name = "fLabelTipNum";
            this.fLabelTipNum.Size = new System.Drawing.Size(94, 23);
            this.fLabelTipNum.TabIndex = 5;
            this.fLabelTipNum.Text = "Tip X of X";
            this.fLabelTipNum.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // fCheckBoxShowAtStartup
            // 
            this.fCheckBoxShowAtStartup.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.fCheckBoxShowAtStartup.AutoSize = true;
            this.fCheckBoxShowAtStartup.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.fCheckBoxShowAtStartup.Location = new System.Drawing.Point(8, 250);
            this.fCheckBoxShowAtStartup.Name = "fCheckBoxShowAtStartup";
            this.fCheckBoxShowAtStartup.Size = new System.Drawing.Size(145, 21);
            this.fCheckBoxShowAtStartup.TabIndex = 6;
            this.fCheckBoxShowAtStartup.Text = "Show Automatically";
            // 
            // FormTipOfTheDay
            // 
            this.AcceptButton = this.fButtonClose;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.fButtonClose;
            this.ClientSize = new System.Drawing.Size(370, 279);
            this.Controls.Add(this.fCheckBoxShowAtStartup);
            this.Controls.Add(this.fLabelTipNum);
            this.Controls.Add(this.fButtonClose);
            this.Controls.Add(this.fTextBoxTips);
            this.Controls.Add(this.fLabelDemoName);
            this.Controls.Add(this.fPictureBox);
            this.Controls.Add(this.fButtonPrev);
            this.Controls.Add(this.fButtonNext);
            this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormTipOfTheDay";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Tip of the Day";
            ((System.ComponentModel.ISupportInitialize)(this.fPictureBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
