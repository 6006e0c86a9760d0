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
			get { return fNumericUpDown; }
		}

		public override void SetBounds(
			System.Drawing.Rectangle textBounds,
			System.Drawing.Rectangle suggestedBounds)
		{
			fNumericUpDown.Bounds = suggestedBounds;
			// The grid places the editor once it has put the cell text in. Under Mono a NumericUpDown
			// that has checked that text keeps its "text is being changed" flag, so the next typed
			// text would not be parsed into Value and the arrows would start from the old value; a
			// change of the inner text box's text clears that flag.
			string text = fTextPart.Text;
			fTextPart.Text = string.Empty;
			fTextPart.Text = text;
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
