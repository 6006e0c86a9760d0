using System;
using System.Drawing;
using System.Drawing.Text;
using System.Windows.Forms;

namespace EvteRio.Windows.iGridLib
{
	/// <summary>
	/// A control shown in the drop-down window of a combo cell or column header. Items are the
	/// objects the control offers; a cell stores an item's value in Value and the item itself in
	/// AuxValue (its text is shown in the cell).
	/// </summary>
	public interface IiGDropDownControl
	{
		/// <summary>Returns the control to show in the drop-down window for the grid.</summary>
		Control GetDropDownControl(iGrid grid, Font font, Type interfaceType);

		/// <summary>Returns the item that has the value, or null.</summary>
		object GetItemByValue(object value, bool firstByOrder);

		/// <summary>Returns the item that has the text, or null.</summary>
		object GetItemByText(string text);

		/// <summary>Returns the image index of an item, or -1.</summary>
		int GetItemImageIndex(object item);

		/// <summary>Returns the value an item stands for.</summary>
		object GetItemValue(object item);

		/// <summary>Called before the drop-down window is shown.</summary>
		void OnShowing();

		/// <summary>Called when the drop-down window has been shown.</summary>
		void OnShow();

		/// <summary>Called when the drop-down window has been hidden.</summary>
		void OnHide();

		/// <summary>Sets the text rendering hint of the grid for the control.</summary>
		void SetTextRenderingHint(TextRenderingHint textRenderingHint);

		/// <summary>The width the drop-down window needs; 0 or less uses the cell width.</summary>
		int Width { get; }

		/// <summary>The height the drop-down window needs.</summary>
		int Height { get; }

		/// <summary>The images of the items, or null.</summary>
		ImageList ImageList { get; }

		/// <summary>The item selected in the control.</summary>
		object SelectedItem { get; set; }

		/// <summary>Whether the user can resize the drop-down window.</summary>
		bool Sizeable { get; }

		/// <summary>Whether hiding the drop-down window commits the selected item.</summary>
		bool CommitOnHide { get; }

		/// <summary>Whether typed text is matched to an item (GetItemByText) when it is committed.</summary>
		bool AutoSubstitution { get; }

		/// <summary>Whether the drop-down window shows a close button.</summary>
		bool CloseButton { get; }

		/// <summary>Whether a column header drop-down closes when its selection is made.</summary>
		bool HideColHdrDropDown { get; }

		/// <summary>The text typed into the control, or null.</summary>
		string Text { get; }
	}
}
