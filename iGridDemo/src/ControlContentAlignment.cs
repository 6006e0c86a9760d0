/*
 * A 3x3 block of push-button check boxes, one per ContentAlignment value, that serves as the
 * drop-down editor for alignment cells. Value writes and reads which button is pressed. Clicking a
 * button presses it alone and commits the grid's current cell, and Escape on any button or the
 * control cancels the edit. Grid must be set before either happens, since both handlers call it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using EvteRio.Windows.iGridLib;

namespace iGridDemo
{
	/// <summary>
	/// Summary description for ControlContentAlignment.
	/// </summary>
	internal class ControlContentAlignment : System.Windows.Forms.UserControl
	{
		#region WinForms Designer Control

		#region Cut
		/// <summary>
		/// Filled through Grid; ContentAlignmentDropDown sets it each time it hands the control
		/// out.
		/// </summary>
		private iGrid fGrid;

		private System.Windows.Forms.CheckBox fCheckBoxTopCenter;
		private System.Windows.Forms.CheckBox fCheckBoxTopRight;
		private System.Windows.Forms.CheckBox fCheckBoxTopLeft;
		private System.Windows.Forms.CheckBox fCheckBoxMiddleLeft;
		private System.Windows.Forms.CheckBox fCheckBoxMiddleCenter;
		private System.Windows.Forms.CheckBox fCheckBoxMiddleRight;
		private System.Windows.Forms.CheckBox fCheckBoxBottomRight;
		private System.Windows.Forms.CheckBox fCheckBoxBottomCenter;
		private System.Windows.Forms.CheckBox fCheckBoxBottomLeft;

		public ControlContentAlignment()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		/// <summary>
		/// Called before pressing a button so that at most one stays checked.
		/// </summary>
		private void SetAllNotChecked()
		{
			fCheckBoxTopCenter.Checked = false;
			fCheckBoxTopRight.Checked = false;

			fCheckBoxTopLeft.Checked = false;
			fCheckBoxMiddleLeft.Checked = false;
			fCheckBoxMiddleCenter.Checked = false;
			fCheckBoxMiddleRight.Checked = false;
			fCheckBoxBottomRight.Checked = false;
			fCheckBoxBottomCenter.Checked = false;
			fCheckBoxBottomLeft.Checked = false;
		}

		/// <summary>
		/// The buttons have AutoCheck off, so a click does not toggle them; this handler makes the
		/// clicked one the only checked button, then commits the current cell's edit.
		/// </summary>
		private void fCheckBox_Click(object sender, EventArgs e)
		{
			SetAllNotChecked();
			(sender as System.Windows.Forms.CheckBox).Checked = true;
			fGrid.CommitEditCurCell();
		}

		/// <summary>
		/// Wired to every button's KeyDown as well as the control's own, so Escape cancels wherever
		/// focus sits.
		/// </summary>
		private void ContentAlignmentControl_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Escape)
				fGrid.CancelEditCurCell();
		}

		#region Properties

		public ContentAlignment Value
		{
			get
			{
				// Checked in row order; with none checked the result is TopLeft.
				if (fCheckBoxTopLeft.Checked)
					return ContentAlignment.TopLeft;
				if (fCheckBoxTopCenter.Checked)
					return ContentAlignment.TopCenter;
				if (fCheckBoxTopRight.Checked)
					return ContentAlignment.TopRight;
				if (fCheckBoxMiddleLeft.Checked)
					return ContentAlignment.MiddleLeft;
				if (fCheckBoxMiddleCenter.Checked)
					return ContentAlignment.MiddleCenter;
				if (fCheckBoxMiddleRight.Checked)
					return ContentAlignment.MiddleRight;
				if (fCheckBoxBottomLeft.Checked)
					return ContentAlignment.BottomLeft;
				if (fCheckBoxBottomCenter.Checked)
					return ContentAlignment.BottomCenter;
				if (fCheckBoxBottomRight.Checked)
					return ContentAlignment.BottomRight;
				return ContentAlignment.TopLeft;
			}
			set
			{
				// Clears first so the previous choice does not stay pressed.
				SetAllNotChecked();
				switch (value)
				{
					case ContentAlignment.TopLeft:
						fCheckBoxTopLeft.Checked = true;
						break;
					case ContentAlignment.TopCenter:
						fCheckBoxTopCenter.Checked = true;
						break;
					case ContentAlignment.TopRight:
						fCheckBoxTopRight.Checked = true;
						break;
					case ContentAlignment.MiddleLeft:
						fCheckBoxMiddleLeft.Checked = true;
						break;
					case ContentAlignment.MiddleCenter:
						fCheckBoxMiddleCenter.Checked = true;
						break;
					case ContentAlignment.MiddleRight:
						fCheckBoxMiddleRight.Checked = true;
						break;
					case ContentAlignment.BottomLeft:
						fCheckBoxBottomLeft.Checked = true;
						break;
					case ContentAlignment.BottomCenter:
						fCheckBoxBottomCenter.Checked = true;
						break;
					// Any value not matched above, such as a combined flag value like TopLeft |
					// TopCenter, presses BottomRight.
					default: /* ContentAlignment.BottomRight */
						fCheckBoxBottomRight.Checked = true;
						break;
				}
			}
		}

		public iGrid Grid
		{
			get{return fGrid;}
			set{fGrid = value;}
		}
		#endregion
		#endregion

		#region Component Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.fCheckBoxTopCenter = new System.Windows.Forms.CheckBox();
			this.fCheckBoxTopRight = new System.Windows.Forms.CheckBox();
			this.fCheckBoxTopLeft = new System.Windows.Forms.CheckBox();
			this.fCheckBoxMiddleLeft = new System.Windows.Forms.CheckBox();
			this.fCheckBoxMiddleCenter = new System.Windows.Forms.CheckBox();
			this.fCheckBoxMiddleRight = new System.Windows.Forms.CheckBox();
			this.fCheckBoxBottomRight = new System.Windows.Forms.CheckBox();
			this.fCheckBoxBottomCenter = new System.Windows.Forms.CheckBox();
			this.fCheckBoxBottomLeft = new System.Windows.Forms.CheckBox();
			this.SuspendLayout();
			// 
			// fCheckBoxTopCenter
			// 
			this.fCheckBoxTopCenter.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.fCheckBoxTopCenter.Appearance = System.Windows.Forms.Appearance.Button;
			this.fCheckBoxTopCenter.AutoCheck = false;
			this.fCheckBoxTopCenter.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.fCheckBoxTopCenter.Location = new System.Drawing.Point(32, 0);
			this.fCheckBoxTopCenter.Name = "fCheckBoxTopCenter";
			this.fCheckBoxTopCenter.Size = new System.Drawing.Size(59, 25);
			this.fCheckBoxTopCenter.TabIndex = 1;
			this.fCheckBoxTopCenter.Click += new System.EventHandler(this.fCheckBox_Click);
			this.fCheckBoxTopCenter.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ContentAlignmentControl_KeyDown);
			// 
			// fCheckBoxTopRight
			// 
			this.fCheckBoxTopRight.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.fCheckBoxTopRight.Appearance = System.Windows.Forms.Appearance.Button;
			this.fCheckBoxTopRight.AutoCheck = false;
			this.fCheckBoxTopRight.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.fCheckBoxTopRight.Location = new System.Drawing.Point(98, 0);
			this.fCheckBoxTopRight.Name = "fCheckBoxTopRight";
			this.fCheckBoxTopRight.Size = new System.Drawing.Size(24, 25);
			this.fCheckBoxTopRight.TabIndex = 2;
			this.fCheckBoxTopRight.Click += new System.EventHandler(this.fCheckBox_Click);
			this.fCheckBoxTopRight.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ContentAlignmentControl_KeyDown);
			// 
			// fCheckBoxTopLeft
			// 
			this.fCheckBoxTopLeft.Appearance = System.Windows.Forms.Appearance.Button;
			this.fCheckBoxTopLeft.AutoCheck = false;
			this.fCheckBoxTopLeft.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.fCheckBoxTopLeft.Location = new System.Drawing.Point(0, 0);
			this.fCheckBoxTopLeft.Name = "fCheckBoxTopLeft";
			this.fCheckBoxTopLeft.Size = new System.Drawing.Size(24, 25);
			this.fCheckBoxTopLeft.TabIndex = 0;
			this.fCheckBoxTopLeft.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.fCheckBoxTopLeft.Click += new System.EventHandler(this.fCheckBox_Click);
			this.fCheckBoxTopLeft.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ContentAlignmentControl_KeyDown);
			// 
			// fCheckBoxMiddleLeft
			// 
			this.fCheckBoxMiddleLeft.Appearance = System.Windows.Forms.Appearance.Button;
			this.fCheckBoxMiddleLeft.AutoCheck = false;
			this.fCheckBoxMiddleLeft.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.fCheckBoxMiddleLeft.Location = new System.Drawing.Point(0, 32);
			this.fCheckBoxMiddleLeft.Name = "fCheckBoxMiddleLeft";
			this.fCheckBoxMiddleLeft.Size = new System.Drawing.Size(24, 25);
			this.fCheckBoxMiddleLeft.TabIndex = 3;
			this.fCheckBoxMiddleLeft.Click += new System.EventHandler(this.fCheckBox_Click);
			this.fCheckBoxMiddleLeft.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ContentAlignmentControl_KeyDown);
			// 
			// fCheckBoxMiddleCenter
			// 
			this.fCheckBoxMiddleCenter.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.fCheckBoxMiddleCenter.Appearance = System.Windows.Forms.Appearance.Button;
			this.fCheckBoxMiddleCenter.AutoCheck = false;
			this.fCheckBoxMiddleCenter.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.fCheckBoxMiddleCenter.Location = new System.Drawing.Point(32, 32);
			this.fCheckBoxMiddleCenter.Name = "fCheckBoxMiddleCenter";
			this.fCheckBoxMiddleCenter.Size = new System.Drawing.Size(59, 25);
			this.fCheckBoxMiddleCenter.TabIndex = 4;
			this.fCheckBoxMiddleCenter.Click += new System.EventHandler(this.fCheckBox_Click);
			this.fCheckBoxMiddleCenter.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ContentAlignmentControl_KeyDown);
			// 
			// fCheckBoxMiddleRight
			// 
			this.fCheckBoxMiddleRight.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.fCheckBoxMiddleRight.Appearance = System.Windows.Forms.Appearance.Button;
			this.fCheckBoxMiddleRight.AutoCheck = false;
			this.fCheckBoxMiddleRight.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.fCheckBoxMiddleRight.Location = new System.Drawing.Point(98, 32);
			this.fCheckBoxMiddleRight.Name = "fCheckBoxMiddleRight";
			this.fCheckBoxMiddleRight.Size = new System.Drawing.Size(24, 25);
			this.fCheckBoxMiddleRight.TabIndex = 5;
			this.fCheckBoxMiddleRight.Click += new System.EventHandler(this.fCheckBox_Click);
			this.fCheckBoxMiddleRight.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ContentAlignmentControl_KeyDown);
			// 
			// fCheckBoxBottomRight
			// 
			this.fCheckBoxBottomRight.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.fCheckBoxBottomRight.Appearance = System.Windows.Forms.Appearance.Button;
			this.fCheckBoxBottomRight.AutoCheck = false;
			this.fCheckBoxBottomRight.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.fCheckBoxBottomRight.Location = new System.Drawing.Point(98, 64);
			this.fCheckBoxBottomRight.Name = "fCheckBoxBottomRight";
			this.fCheckBoxBottomRight.Size = new System.Drawing.Size(24, 25);
			this.fCheckBoxBottomRight.TabIndex = 8;
			this.fCheckBoxBottomRight.Click += new System.EventHandler(this.fCheckBox_Click);
			this.fCheckBoxBottomRight.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ContentAlignmentControl_KeyDown);
			// 
			// fCheckBoxBottomCenter
			// 
			this.fCheckBoxBottomCenter.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.fCheckBoxBottomCenter.Appearance = System.Windows.Forms.Appearance.Button;
			this.fCheckBoxBottomCenter.AutoCheck = false;
			this.fCheckBoxBottomCenter.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.fCheckBoxBottomCenter.Location = new System.Drawing.Point(32, 64);
			this.fCheckBoxBottomCenter.Name = "fCheckBoxBottomCenter";
			this.fCheckBoxBottomCenter.Size = new System.Drawing.Size(59, 25);
			this.fCheckBoxBottomCenter.TabIndex = 7;
			this.fCheckBoxBottomCenter.Click += new System.EventHandler(this.fCheckBox_Click);
			this.fCheckBoxBottomCenter.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ContentAlignmentControl_KeyDown);
			// 
			// fCheckBoxBottomLeft
			// 
			this.fCheckBoxBottomLeft.Appearance = System.Windows.Forms.Appearance.Button;
			this.fCheckBoxBottomLeft.AutoCheck = false;
			this.fCheckBoxBottomLeft.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.fCheckBoxBottomLeft.Location = new System.Drawing.Point(0, 64);
			this.fCheckBoxBottomLeft.Name = "fCheckBoxBottomLeft";
			this.fCheckBoxBottomLeft.Size = new System.Drawing.Size(24, 25);
			this.fCheckBoxBottomLeft.TabIndex = 6;
			this.fCheckBoxBottomLeft.Click += new System.EventHandler(this.fCheckBox_Click);
			this.fCheckBoxBottomLeft.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ContentAlignmentControl_KeyDown);
			// 
			// ControlContentAlignment
			// 
			this.Controls.Add(this.fCheckBoxTopCenter);
			this.Controls.Add(this.fCheckBoxTopRight);
			this.Controls.Add(this.fCheckBoxTopLeft);
			this.Controls.Add(this.fCheckBoxMiddleLeft);
			this.Controls.Add(this.fCheckBoxMiddleCenter);
			this.Controls.Add(this.fCheckBoxMiddleRight);
			this.Controls.Add(this.fCheckBoxBottomRight);
			this.Controls.Add(this.fCheckBoxBottomCenter);
			this.Controls.Add(this.fCheckBoxBottomLeft);
			this.Name = "ControlContentAlignment";
			this.Size = new System.Drawing.Size(122, 89);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ContentAlignmentControl_KeyDown);
			this.ResumeLayout(false);

		}

		#endregion
		#endregion
	}
}
