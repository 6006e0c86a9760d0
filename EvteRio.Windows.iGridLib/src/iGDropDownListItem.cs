using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;

namespace EvteRio.Windows.iGridLib
{
	/// <summary>
	/// An item of an <see cref="iGDropDownList"/>: the value stored in the cell, the text shown
	/// for it, its image, colours and whether it can be chosen.
	/// </summary>
	[DesignTimeVisible(false)]
	[ToolboxItem(false)]
	public class iGDropDownListItem
	{
		private object fValue;
		private string fText;
		private int fImageIndex = -1;
		private Color fForeColor = Color.Empty;
		private Color fBackColor = Color.Empty;
		private bool fEnabled = true;
		internal iGDropDownList fOwner;

		public iGDropDownListItem()
		{
		}

		public iGDropDownListItem(object value, string text, int imageIndex)
		{
			fValue = value;
			fText = text;
			fImageIndex = imageIndex;
		}

		/// <summary>The value stored in a cell when the item is chosen.</summary>
		[DefaultValue(null)]
		[TypeConverter(typeof(iGStringConverter))]
		public object Value
		{
			get { return fValue; }
			set { fValue = value; Changed(); }
		}

		/// <summary>The text shown for the item; when not set, the value's text is shown.</summary>
		[DefaultValue(null)]
		public string Text
		{
			get { return fText != null ? fText : (fValue == null ? string.Empty : fValue.ToString()); }
			set { fText = value; Changed(); }
		}

		/// <summary>The index of the item's image in the list's image list; -1 for none.</summary>
		[DefaultValue(-1)]
		public int ImageIndex
		{
			get { return fImageIndex; }
			set { fImageIndex = value; Changed(); }
		}

		/// <summary>The colour of the item's text; Empty uses the list's colour.</summary>
		public Color ForeColor
		{
			get { return fForeColor; }
			set { fForeColor = value; Changed(); }
		}

		/// <summary>The colour of the item's background; Empty uses the list's colour.</summary>
		public Color BackColor
		{
			get { return fBackColor; }
			set { fBackColor = value; Changed(); }
		}

		/// <summary>Whether the user can choose the item; a disabled item is drawn greyed.</summary>
		[DefaultValue(true)]
		public bool Enabled
		{
			get { return fEnabled; }
			set { fEnabled = value; Changed(); }
		}

		private bool ShouldSerializeForeColor()
		{
			return !fForeColor.IsEmpty;
		}

		private bool ShouldSerializeBackColor()
		{
			return !fBackColor.IsEmpty;
		}

		private void Changed()
		{
			if (fOwner != null)
				fOwner.OnItemsChanged();
		}

		/// <summary>The cell shows this text for the item (the cell's AuxValue).</summary>
		public override string ToString()
		{
			return Text;
		}
	}

	/// <summary>
	/// The items of an <see cref="iGDropDownList"/>.
	/// </summary>
	public class iGDropDownListItemCollection : IEnumerable<iGDropDownListItem>
	{
		private readonly iGDropDownList fOwner;
		private readonly List<iGDropDownListItem> fItems = new List<iGDropDownListItem>();

		internal iGDropDownListItemCollection(iGDropDownList owner)
		{
			fOwner = owner;
		}

		public int Count
		{
			get { return fItems.Count; }
		}

		public iGDropDownListItem this[int index]
		{
			get { return fItems[index]; }
		}

		/// <summary>Adds an item whose value is also its text.</summary>
		public iGDropDownListItem Add(object value)
		{
			return Add(new iGDropDownListItem(value, null, -1));
		}

		/// <summary>Adds an item with its value, text and image index.</summary>
		public iGDropDownListItem Add(object value, string text, int imageIndex)
		{
			return Add(new iGDropDownListItem(value, text, imageIndex));
		}

		public iGDropDownListItem Add(iGDropDownListItem item)
		{
			if (item == null)
				throw new ArgumentNullException("item");
			item.fOwner = fOwner;
			fItems.Add(item);
			fOwner.OnItemsChanged();
			return item;
		}

		public void AddRange(iGDropDownListItem[] items)
		{
			if (items == null)
				throw new ArgumentNullException("items");
			foreach (iGDropDownListItem item in items)
			{
				item.fOwner = fOwner;
				fItems.Add(item);
			}
			fOwner.OnItemsChanged();
		}

		public IEnumerator<iGDropDownListItem> GetEnumerator()
		{
			return fItems.GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return fItems.GetEnumerator();
		}
	}
}
