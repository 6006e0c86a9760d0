using System;
using System.Drawing;
using System.Windows.Forms;

namespace EvteRio.Windows.iGridLib
{
	/// <summary>
	/// The grid's own cell editor: a borderless single-line text box placed over the cell text.
	/// </summary>
	internal class iGTextBoxCellEditor : iGCellEditorBase
	{
		private readonly TextBox fTextBox;

		internal iGTextBoxCellEditor()
		{
			fTextBox = new TextBox();
			fTextBox.BorderStyle = BorderStyle.None;
			fTextBox.Multiline = false;
			fTextBox.Visible = false;
		}

		public override Control EditControl
		{
			get { return fTextBox; }
		}

		/// <summary>
		/// The text box spans the text area horizontally and is centred on it vertically, kept
		/// inside the suggested bounds.
		/// </summary>
		public override void SetBounds(Rectangle textBounds, Rectangle suggestedBounds)
		{
			int height = Math.Min(fTextBox.PreferredHeight, suggestedBounds.Height);
			int y = textBounds.Y + (textBounds.Height - height) / 2;
			if (y + height > suggestedBounds.Bottom)
				y = suggestedBounds.Bottom - height;
			if (y < suggestedBounds.Y)
				y = suggestedBounds.Y;
			int x = Math.Max(textBounds.X, suggestedBounds.X);
			int right = Math.Min(textBounds.Right, suggestedBounds.Right);
			fTextBox.Bounds = new Rectangle(x, y, Math.Max(right - x, 1), height);
		}

		public override int SelectionStart
		{
			get { return fTextBox.SelectionStart; }
			set { fTextBox.SelectionStart = value; }
		}

		public override int SelectionLength
		{
			get { return fTextBox.SelectionLength; }
			set { fTextBox.SelectionLength = value; }
		}

		public override string SelectedText
		{
			get { return fTextBox.SelectedText; }
			set { fTextBox.SelectedText = value; }
		}
	}
}
