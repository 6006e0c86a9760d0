/*
 * Adapts the nine-button alignment picker to the grid's drop-down interface so a cell can edit a
 * ContentAlignment value. The picker is built on first use through Control and reused afterwards.
 * Items and values are the ContentAlignment values themselves, with no images or text.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using EvteRio.Windows.iGridLib;

namespace iGridDemo
{
	/// <summary>
	/// Summary description for ContentAlignmentDropDown.
	/// </summary>
	public class ContentAlignmentDropDown : IiGDropDownControl
	{
		private ControlContentAlignment fControl;
		private Size fControlSize;

		/// <summary>
		/// Creates the picker once and scales it by screen DPI over 96, so at 144 DPI the
		/// 122-pixel-wide control becomes 183 wide; fControlSize is set only here, so Width and
		/// Height read zero until this getter has run.
		/// </summary>
		private ControlContentAlignment Control
		{
			get
			{
				if (fControl == null)
				{
					fControl = new ControlContentAlignment();
					Graphics g = fControl.CreateGraphics();
					fControl.Scale(new SizeF(g.DpiX / 96, g.DpiY / 96));
					g.Dispose();
					fControlSize = fControl.Size;
				}
				return fControl;
			}
		}
		#region IiGDropDownControl Members
		public Control GetDropDownControl(iGrid grid, Font font, Type interfaceType)
		{
			// The picker calls this grid to commit or cancel the edit from its buttons.
			Control.Grid = grid;
			return Control;
		}

		public object GetItemByValue(object value, bool firstByOrder)
		{
			return value;
		}

		public object GetItemByText(string text)
		{
			try
			{
				// Case-insensitive, so "middlecenter" gives MiddleCenter; any text Enum.Parse
				// rejects yields null instead of an exception.
				return Enum.Parse(typeof(ContentAlignment), text, true);
			}
			catch
			{
				return null;
			}
		}

		public void OnShow()
		{
		}

		public void OnHide()
		{
		}

		public int Width
		{
			get
			{
				return fControlSize.Width;
			}
		}

		public ImageList ImageList
		{
			get{return null;}
		}

		public object SelectedItem
		{
			get
			{
				return Control.Value;
			}
			set
			{
				// An empty cell opens with TopLeft pressed.
				if (value == null)
					Control.Value = ContentAlignment.TopLeft;
				else
					Control.Value = (ContentAlignment)value;
			}
		}

		public bool Sizeable
		{
			get{return false;}
		}

		public int Height
		{
			get
			{
				return fControlSize.Height;
			}
		}

		public int GetItemImageIndex(object item)
		{
			return -1;
		}

		public bool CommitOnHide
		{
			get{return false;}
		}

		public object GetItemValue(object item)
		{
			return item;
		}

		public bool AutoSubstitution
		{
			get{return true;}
		}

		public bool CloseButton
		{
			get{return false;}
		}

		public bool HideColHdrDropDown
		{
			get{return true;}
		}

		public void OnShowing()
		{
		}

		public void SetTextRenderingHint(System.Drawing.Text.TextRenderingHint textRenderingHint)
		{
		}

		public string Text
		{
			get{return null;}
		}
		#endregion
	}
}
