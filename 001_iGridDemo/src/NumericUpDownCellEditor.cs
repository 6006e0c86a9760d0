using EvteRio.Windows.iGridLib;

namespace iGridDemo
{
	// our own custom editor derived from the standard editor
	internal class NumericUpDownCellEditor : EvteRio.Windows.iGridLib.iGCellEditorBase
	{
		private System.Windows.Forms.TextBox fTextPart;
		/// <summary>
		/// With the default Minimum of 0, the editor accepts 0 to 1000 and the arrows step by 10.
		/// </summary>
		private System.Windows.Forms.NumericUpDown fNumericUpDown =
			new System.Windows.Forms.NumericUpDown()
			{
				BorderStyle = System.Windows.Forms.BorderStyle.None,
				Maximum = new decimal(1000),
				Increment = new decimal(10)
			};

		public NumericUpDownCellEditor()
		{
			// The selection properties below act on the control's inner text box, so they rely on
			// this lookup having found one.
			foreach (System.Windows.Forms.Control control in fNumericUpDown.Controls)
			{
				if (control is System.Windows.Forms.TextBox)
				{
					fTextPart = (System.Windows.Forms.TextBox)control;
					break;
				}
			}
		}

		public override System.Windows.Forms.Control EditControl
		{
			get
			{
				// The grid asks for the control at the start of every edit. Under Mono a NumericUpDown
				// keeps its "text is being changed" flag after showing a value that did not change its
				// text, so the text the grid puts in would not be parsed into Value and the arrows would
				// start from the previous value; a change of the text clears that flag.
				fNumericUpDown.Text = string.Empty;
				return fNumericUpDown;
			}
		}

		public override void SetBounds(
			System.Drawing.Rectangle textBounds,
			System.Drawing.Rectangle suggestedBounds)
		{
			fNumericUpDown.Bounds = suggestedBounds;
		}

		public override int SelectionStart
		{
			set { fTextPart.SelectionStart = value; }
			get { return fTextPart.SelectionStart; }
		}

		public override int SelectionLength
		{
			set { fTextPart.SelectionLength = value; }
			get { return fTextPart.SelectionLength; }
		}

		public override string SelectedText
		{
			set { fTextPart.SelectedText = value; }
			get { return fTextPart.SelectedText; }
		}
	}
}
