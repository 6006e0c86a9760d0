using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Text;
using System.Windows.Forms;

namespace EvteRio.Windows.iGridLib
{
	/// <summary>
	/// A list of items shown in the drop-down window of combo cells and column headers. One list
	/// can serve many cells and grids.
	/// </summary>
	[ToolboxItem(true)]
	[DesignTimeVisible(true)]
	public class iGDropDownList : Component, IiGDropDownControl
	{
		private const int cDefaultMaxVisibleRowCount = 8;

		private readonly iGDropDownListItemCollection fItems;
		private readonly iGDropDownListSearchAsType fSearchAsType = new iGDropDownListSearchAsType();
		private ImageList fImageList;
		private Font fFont;
		private int fMaxVisibleRowCount = cDefaultMaxVisibleRowCount;
		private bool fAutoWidth;
		private iGDropDownListBox fListBox;
		private TextRenderingHint fTextRenderingHint = TextRenderingHint.SystemDefault;
		// the text typed in the list itself (the drop-down search) or set by the grid's
		// auto-complete
		private string fSearchText = string.Empty;
		private iGSearchAsTypeMode fSearchMode;

		public iGDropDownList()
		{
			fItems = new iGDropDownListItemCollection(this);
		}

		public iGDropDownList(IContainer container) : this()
		{
			if (container != null)
				container.Add(this);
		}

		#region Public properties

		/// <summary>The items of the list.</summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public iGDropDownListItemCollection Items
		{
			get { return fItems; }
		}

		/// <summary>The images of the items.</summary>
		[DefaultValue(null)]
		public ImageList ImageList
		{
			get { return fImageList; }
			set { fImageList = value; OnItemsChanged(); }
		}

		/// <summary>The font of the list; when not set, the grid's font is used.</summary>
		[DefaultValue(null)]
		public Font Font
		{
			get { return fFont; }
			set { fFont = value; OnItemsChanged(); }
		}

		/// <summary>The most items shown at once; a longer list scrolls.</summary>
		[DefaultValue(cDefaultMaxVisibleRowCount)]
		public int MaxVisibleRowCount
		{
			get { return fMaxVisibleRowCount; }
			set
			{
				if (value < 1)
					throw new ArgumentOutOfRangeException("value");
				fMaxVisibleRowCount = value;
			}
		}

		/// <summary>Whether the list is as wide as its widest item rather than as the cell.</summary>
		[DefaultValue(false)]
		public bool AutoWidth
		{
			get { return fAutoWidth; }
			set { fAutoWidth = value; }
		}

		/// <summary>How typing looks for items, in the list and in the cell's text editor.</summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public iGDropDownListSearchAsType SearchAsType
		{
			get { return fSearchAsType; }
		}

		#endregion

		#region Internal members

		internal void OnItemsChanged()
		{
			if (fListBox != null && fListBox.Visible)
				FillListBox(fListBox.SelectedItem as iGDropDownListItem);
		}

		/// <summary>Whether the item's text matches the search text under the match rule.</summary>
		internal bool Matches(iGDropDownListItem item, string text)
		{
			if (string.IsNullOrEmpty(text))
				return true;
			string itemText = item.Text;
			if (fSearchAsType.MatchRule == iGMatchRule.Contains)
				return itemText.IndexOf(text, StringComparison.CurrentCultureIgnoreCase) >= 0;
			return itemText.StartsWith(text, StringComparison.CurrentCultureIgnoreCase);
		}

		/// <summary>The first enabled item that matches the text, or null.</summary>
		internal iGDropDownListItem FindFirstMatch(string text)
		{
			if (string.IsNullOrEmpty(text))
				return null;
			foreach (iGDropDownListItem item in fItems)
				if (item.Enabled && Matches(item, text))
					return item;
			return null;
		}

		/// <summary>
		/// Sets the text to look for and how: Seek shows all items and selects the first match,
		/// Filter shows only the matching items.
		/// </summary>
		internal void SetSearch(string text, iGSearchAsTypeMode mode)
		{
			fSearchText = text == null ? string.Empty : text;
			fSearchMode = mode;
			if (fListBox != null)
				FillListBox(FindFirstMatch(fSearchText));
		}

		/// <summary>Moves the selection of the open list to the next enabled item up or down.</summary>
		internal void MoveSelection(int step)
		{
			if (fListBox != null)
				fListBox.MoveSelection(step);
		}

		internal int VisibleItemCount
		{
			get { return fListBox != null ? fListBox.Items.Count : fItems.Count; }
		}

		private void FillListBox(iGDropDownListItem select)
		{
			fListBox.BeginUpdate();
			fListBox.Items.Clear();
			foreach (iGDropDownListItem item in fItems)
			{
				if (fSearchMode == iGSearchAsTypeMode.Filter && !Matches(item, fSearchText))
					continue;
				fListBox.Items.Add(item);
			}
			fListBox.ImageList = fImageList;
			fListBox.ItemHeight = GetItemHeight(fListBox.Font);
			if (select != null && fListBox.Items.Contains(select))
				fListBox.SelectedItem = select;
			else
				fListBox.SelectedIndex = -1;
			fListBox.EndUpdate();
		}

		private int GetItemHeight(Font font)
		{
			int height = font.Height;
			if (fImageList != null)
				height = Math.Max(height, fImageList.ImageSize.Height);
			return height + 2;
		}

		private int GetItemsWidth(Font font)
		{
			int width = 0;
			using (Graphics g = fListBox.CreateGraphics())
			{
				g.TextRenderingHint = fTextRenderingHint;
				foreach (iGDropDownListItem item in fItems)
					width = Math.Max(width, (int)Math.Ceiling(g.MeasureString(item.Text, font).Width));
			}
			if (fImageList != null)
				width += fImageList.ImageSize.Width + 2;
			return width + 6;
		}

		#endregion

		#region IiGDropDownControl

		public Control GetDropDownControl(iGrid grid, Font font, Type interfaceType)
		{
			if (fListBox == null)
				fListBox = new iGDropDownListBox(this);
			fListBox.Grid = grid;
			fListBox.Font = fFont != null ? fFont : font;
			fListBox.RightToLeft = grid.RightToLeft;
			FillListBox(fListBox.SelectedItem as iGDropDownListItem);
			return fListBox;
		}

		public object GetItemByValue(object value, bool firstByOrder)
		{
			// The items are kept in one order, so the first match by order is the only one looked
			// for.
			foreach (iGDropDownListItem item in fItems)
				if (object.Equals(item.Value, value))
					return item;
			return null;
		}

		public object GetItemByText(string text)
		{
			if (text == null)
				return null;
			foreach (iGDropDownListItem item in fItems)
				if (string.Equals(item.Text, text, StringComparison.CurrentCultureIgnoreCase))
					return item;
			return null;
		}

		public int GetItemImageIndex(object item)
		{
			iGDropDownListItem listItem = item as iGDropDownListItem;
			return listItem == null ? -1 : listItem.ImageIndex;
		}

		public object GetItemValue(object item)
		{
			iGDropDownListItem listItem = item as iGDropDownListItem;
			return listItem == null ? item : listItem.Value;
		}

		public void OnShowing()
		{
		}

		public void OnShow()
		{
			if (fListBox != null && fListBox.SelectedIndex >= 0)
				fListBox.TopIndex = Math.Max(0, fListBox.SelectedIndex - fMaxVisibleRowCount / 2);
		}

		public void OnHide()
		{
			fSearchText = string.Empty;
			fSearchMode = iGSearchAsTypeMode.Seek;
		}

		public void SetTextRenderingHint(TextRenderingHint textRenderingHint)
		{
			fTextRenderingHint = textRenderingHint;
		}

		[Browsable(false)]
		public int Width
		{
			get
			{
				if (!fAutoWidth || fListBox == null)
					return 0;
				int width = GetItemsWidth(fListBox.Font) + 2;
				if (fListBox.Items.Count > fMaxVisibleRowCount)
					width += SystemInformation.VerticalScrollBarWidth;
				return width;
			}
		}

		[Browsable(false)]
		public int Height
		{
			get
			{
				Font font = fListBox != null ? fListBox.Font : (fFont != null ? fFont : Control.DefaultFont);
				int rows = Math.Max(1, Math.Min(VisibleItemCount, fMaxVisibleRowCount));
				return rows * GetItemHeight(font) + 2;
			}
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public object SelectedItem
		{
			get { return fListBox == null ? null : fListBox.SelectedItem; }
			set
			{
				if (fListBox == null)
					return;
				iGDropDownListItem item = value as iGDropDownListItem;
				if (item != null && fListBox.Items.Contains(item))
					fListBox.SelectedItem = item;
				else
					fListBox.SelectedIndex = -1;
			}
		}

		[Browsable(false)]
		public bool Sizeable
		{
			get { return false; }
		}

		[Browsable(false)]
		public bool CommitOnHide
		{
			get { return false; }
		}

		[Browsable(false)]
		public bool AutoSubstitution
		{
			get { return true; }
		}

		[Browsable(false)]
		public bool CloseButton
		{
			get { return false; }
		}

		[Browsable(false)]
		public bool HideColHdrDropDown
		{
			get { return true; }
		}

		[Browsable(false)]
		public string Text
		{
			get { return fSearchText.Length == 0 ? null : fSearchText; }
		}

		#endregion

		protected override void Dispose(bool disposing)
		{
			if (disposing && fListBox != null)
			{
				fListBox.Dispose();
				fListBox = null;
			}
			base.Dispose(disposing);
		}

		#region class iGDropDownListBox

		/// <summary>
		/// The control shown in the drop-down window: an owner-drawn list that tracks the pointer,
		/// commits the edit on a click or Enter, cancels it on Escape, and looks items up as the
		/// user types (the list's DropDownMode).
		/// </summary>
		private class iGDropDownListBox : ListBox
		{
			private readonly iGDropDownList fOwner;
			internal iGrid Grid;
			internal ImageList ImageList;

			internal iGDropDownListBox(iGDropDownList owner)
			{
				fOwner = owner;
				// Set explicitly: Mono's ListBox takes its parent's back color (the drop-down
				// form's dark border color) instead of the window color.
				BackColor = SystemColors.Window;
				DrawMode = DrawMode.OwnerDrawFixed;
				BorderStyle = BorderStyle.None;
				IntegralHeight = false;
				Dock = DockStyle.Fill;
			}

			protected override void OnDrawItem(DrawItemEventArgs e)
			{
				if (e.Index < 0 || e.Index >= Items.Count)
					return;
				iGDropDownListItem item = (iGDropDownListItem)Items[e.Index];
				bool selected = (e.State & DrawItemState.Selected) != 0 && item.Enabled;
				Color backColor = selected ? SystemColors.Highlight
					: (item.BackColor.IsEmpty ? BackColor : item.BackColor);
				Color foreColor = !item.Enabled ? SystemColors.GrayText
					: (selected ? SystemColors.HighlightText : (item.ForeColor.IsEmpty ? ForeColor : item.ForeColor));
				using (SolidBrush brush = new SolidBrush(backColor))
					e.Graphics.FillRectangle(brush, e.Bounds);
				bool rightToLeft = RightToLeft == RightToLeft.Yes;
				Rectangle textBounds = new Rectangle(e.Bounds.X + 2, e.Bounds.Y, e.Bounds.Width - 4, e.Bounds.Height);
				if (ImageList != null)
				{
					Size imageSize = ImageList.ImageSize;
					int imageX = rightToLeft ? e.Bounds.Right - 2 - imageSize.Width : e.Bounds.X + 2;
					int imageY = e.Bounds.Y + (e.Bounds.Height - imageSize.Height) / 2;
					if (item.ImageIndex >= 0 && item.ImageIndex < ImageList.Images.Count)
						e.Graphics.DrawImage(ImageList.Images[item.ImageIndex], imageX, imageY, imageSize.Width, imageSize.Height);
					textBounds.Width -= imageSize.Width + 2;
					if (!rightToLeft)
						textBounds.X += imageSize.Width + 2;
				}
				e.Graphics.TextRenderingHint = fOwner.fTextRenderingHint;
				using (StringFormat format = new StringFormat(StringFormatFlags.NoWrap))
				using (SolidBrush brush = new SolidBrush(foreColor))
				{
					format.LineAlignment = StringAlignment.Center;
					format.Trimming = StringTrimming.EllipsisCharacter;
					if (rightToLeft)
						format.FormatFlags |= StringFormatFlags.DirectionRightToLeft;
					e.Graphics.DrawString(item.Text, e.Font, brush, textBounds, format);
				}
			}

			protected override void OnMouseMove(MouseEventArgs e)
			{
				base.OnMouseMove(e);
				// the item under the pointer is selected, as in a combo box list
				int index = IndexFromPoint(e.Location);
				if (index >= 0 && index != SelectedIndex && ((iGDropDownListItem)Items[index]).Enabled)
					SelectedIndex = index;
			}

			protected override void OnMouseUp(MouseEventArgs e)
			{
				base.OnMouseUp(e);
				if (e.Button != MouseButtons.Left || Grid == null)
					return;
				int index = IndexFromPoint(e.Location);
				if (index < 0 || !((iGDropDownListItem)Items[index]).Enabled)
					return;
				SelectedIndex = index;
				Grid.CommitEditCurCell();
			}

			protected override bool IsInputKey(Keys keyData)
			{
				switch (keyData & Keys.KeyCode)
				{
					case Keys.Enter:
					case Keys.Escape:
						return true;
				}
				return base.IsInputKey(keyData);
			}

			protected override void OnKeyDown(KeyEventArgs e)
			{
				switch (e.KeyCode)
				{
					case Keys.Enter:
						e.Handled = true;
						if (Grid != null && SelectedItem is iGDropDownListItem && ((iGDropDownListItem)SelectedItem).Enabled)
							Grid.CommitEditCurCell();
						return;
					case Keys.Escape:
						e.Handled = true;
						if (Grid != null)
							Grid.CancelEditCurCell();
						return;
					case Keys.Up:
					case Keys.Down:
						e.Handled = true;
						MoveSelection(e.KeyCode == Keys.Down ? 1 : -1);
						return;
					case Keys.Back:
						if (fOwner.fSearchText.Length > 0)
						{
							e.Handled = true;
							Search(fOwner.fSearchText.Substring(0, fOwner.fSearchText.Length - 1));
						}
						return;
				}
				base.OnKeyDown(e);
			}

			protected override void OnKeyPress(KeyPressEventArgs e)
			{
				if (!char.IsControl(e.KeyChar))
				{
					e.Handled = true;
					Search(fOwner.fSearchText + e.KeyChar);
					return;
				}
				base.OnKeyPress(e);
			}

			/// <summary>Moves the selection to the next enabled item in the direction.</summary>
			internal void MoveSelection(int step)
			{
				int index = SelectedIndex;
				for (int i = index + step; i >= 0 && i < Items.Count; i += step)
				{
					if (((iGDropDownListItem)Items[i]).Enabled)
					{
						SelectedIndex = i;
						return;
					}
				}
			}

			private void Search(string text)
			{
				iGSearchAsTypeMode mode = fOwner.fSearchAsType.DropDownMode;
				// in Seek mode a text that matches nothing is not taken, so the typed key is lost
				// as in a list box
				if (mode != iGSearchAsTypeMode.Filter && text.Length > 0 && fOwner.FindFirstMatch(text) == null)
					return;
				fOwner.SetSearch(text, mode);
			}
		}

		#endregion
	}

	/// <summary>
	/// How typing looks for items of an <see cref="iGDropDownList"/>.
	/// </summary>
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class iGDropDownListSearchAsType
	{
		private iGSearchAsTypeMode fAutoCompleteMode = iGSearchAsTypeMode.Seek;
		private iGSearchAsTypeMode fDropDownMode = iGSearchAsTypeMode.Seek;
		private iGMatchRule fMatchRule = iGMatchRule.StartsWith;

		/// <summary>
		/// While a cell's text is typed: Seek shows the whole list with the first matching item
		/// selected and completes the text; Filter shows only the matching items.
		/// </summary>
		[DefaultValue(iGSearchAsTypeMode.Seek)]
		public iGSearchAsTypeMode AutoCompleteMode
		{
			get { return fAutoCompleteMode; }
			set { fAutoCompleteMode = value; }
		}

		/// <summary>While the user types in the open list: Seek selects the first matching item, Filter shows only the matching items.</summary>
		[DefaultValue(iGSearchAsTypeMode.Seek)]
		public iGSearchAsTypeMode DropDownMode
		{
			get { return fDropDownMode; }
			set { fDropDownMode = value; }
		}

		/// <summary>How an item's text is matched: Contains anywhere, otherwise from its start.</summary>
		[DefaultValue(iGMatchRule.StartsWith)]
		public iGMatchRule MatchRule
		{
			get { return fMatchRule; }
			set { fMatchRule = value; }
		}

		public override string ToString()
		{
			return string.Empty;
		}
	}
}
