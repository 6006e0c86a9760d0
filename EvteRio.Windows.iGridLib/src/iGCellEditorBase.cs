using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace EvteRio.Windows.iGridLib
{
	/// <summary>
	/// The base of cell editors. The grid places <see cref="EditControl"/> over the cell being
	/// edited, puts the cell text into it, and reads the text back when the edit is committed.
	/// Assign an instance to iGCellStyle.CustomEditor to edit cells with your own control.
	/// </summary>
	[ToolboxItem(false)]
	public abstract class iGCellEditorBase
	{
		/// <summary>
		/// The control that edits the cell text.
		/// </summary>
		public abstract Control EditControl { get; }

		/// <summary>
		/// Positions the edit control. <paramref name="textBounds"/> is the area where the cell
		/// draws its text; <paramref name="suggestedBounds"/> is the area the grid proposes for the
		/// control (the cell without its buttons), in the grid's client coordinates.
		/// </summary>
		public abstract void SetBounds(Rectangle textBounds, Rectangle suggestedBounds);

		/// <summary>
		/// The start of the selected text.
		/// </summary>
		public abstract int SelectionStart { get; set; }

		/// <summary>
		/// The number of selected characters.
		/// </summary>
		public abstract int SelectionLength { get; set; }

		/// <summary>
		/// The selected text.
		/// </summary>
		public abstract string SelectedText { get; set; }
	}
}
