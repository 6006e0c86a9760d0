using System;
using System.Collections;
using System.ComponentModel;

namespace EvteRio.Windows.iGridLib
{
	/// <summary>
	/// A button added to a grid scroll bar. A click runs its <see cref="Action"/> (if the grid
	/// knows it) and raises the scroll bar's CustomButtonClick event; the button shows its image
	/// from <see cref="iGScrollBarSettings.ImageList"/> or the glyph of its action, and its
	/// tooltip while the mouse is over it.
	/// </summary>
	public class iGScrollBarCustomButton
	{
		private iGScrollBarCustomButtonAlign fAlign;
		private iGActions fAction;
		private int fImageIndex;
		private string fToolTipText;
		private bool fEnabled;
		private object fTag;

		// The scroll bar the button was added to, or null.
		internal iGScrollBarBase fOwner;

		/// <summary>
		/// Creates a button.
		/// </summary>
		/// <param name="align">The end of the scroll bar the button stands at.</param>
		/// <param name="action">The action a click performs.</param>
		/// <param name="imageIndex">The image in the scroll bar settings' image list, or -1.</param>
		/// <param name="toolTipText">The tooltip, or null.</param>
		/// <param name="enabled">Whether the button can be clicked.</param>
		/// <param name="tag">Any user data.</param>
		public iGScrollBarCustomButton(iGScrollBarCustomButtonAlign align, iGActions action, int imageIndex,
			string toolTipText, bool enabled, object tag)
		{
			fAlign = align;
			fAction = action;
			fImageIndex = imageIndex;
			fToolTipText = toolTipText;
			fEnabled = enabled;
			fTag = tag;
		}

		/// <summary>
		/// The end of the scroll bar the button stands at.
		/// </summary>
		public iGScrollBarCustomButtonAlign Align
		{
			get { return fAlign; }
			set
			{
				fAlign = value;
				OnChanged();
			}
		}

		/// <summary>
		/// The action performed when the button is clicked.
		/// </summary>
		public iGActions Action
		{
			get { return fAction; }
			set
			{
				fAction = value;
				OnChanged();
			}
		}

		/// <summary>
		/// The index of the button's image in <see cref="iGScrollBarSettings.ImageList"/>; -1 shows
		/// the glyph of the action instead.
		/// </summary>
		public int ImageIndex
		{
			get { return fImageIndex; }
			set
			{
				fImageIndex = value;
				OnChanged();
			}
		}

		/// <summary>
		/// The tooltip shown while the mouse is over the button.
		/// </summary>
		public string ToolTipText
		{
			get { return fToolTipText; }
			set { fToolTipText = value; }
		}

		/// <summary>
		/// Whether the button can be clicked. A disabled button is drawn disabled.
		/// </summary>
		public bool Enabled
		{
			get { return fEnabled; }
			set
			{
				if (fEnabled == value)
					return;
				fEnabled = value;
				OnChanged();
			}
		}

		/// <summary>
		/// Any user data.
		/// </summary>
		public object Tag
		{
			get { return fTag; }
			set { fTag = value; }
		}

		private void OnChanged()
		{
			if (fOwner != null)
				fOwner.OnCustomButtonsChanged();
		}
	}

	/// <summary>
	/// The custom buttons of a grid scroll bar, in the order they are laid out at each end.
	/// </summary>
	public class iGScrollBarCustomButtonCollection : IEnumerable
	{
		private readonly iGScrollBarBase fOwner;
		private readonly ArrayList fItems = new ArrayList();

		internal iGScrollBarCustomButtonCollection(iGScrollBarBase owner)
		{
			fOwner = owner;
		}

		/// <summary>
		/// The number of buttons.
		/// </summary>
		public int Count
		{
			get { return fItems.Count; }
		}

		/// <summary>
		/// The button at an index (the index the custom button events report).
		/// </summary>
		public iGScrollBarCustomButton this[int index]
		{
			get { return (iGScrollBarCustomButton)fItems[index]; }
		}

		/// <summary>
		/// Adds a button and returns its index.
		/// </summary>
		public int Add(iGScrollBarCustomButton button)
		{
			if (button == null)
				throw new ArgumentNullException("button");
			button.fOwner = fOwner;
			int index = fItems.Add(button);
			fOwner.OnCustomButtonsChanged();
			return index;
		}

		/// <summary>
		/// Adds an enabled button that performs an action and shows the action's glyph.
		/// </summary>
		public iGScrollBarCustomButton Add(iGScrollBarCustomButtonAlign align, iGActions action, string toolTipText)
		{
			iGScrollBarCustomButton button = new iGScrollBarCustomButton(align, action, -1, toolTipText, true, null);
			Add(button);
			return button;
		}

		/// <summary>
		/// Adds an enabled button that shows an image from the scroll bar settings' image list.
		/// It performs no built-in action; handle the scroll bar's custom button click event.
		/// </summary>
		public iGScrollBarCustomButton Add(iGScrollBarCustomButtonAlign align, int imageIndex, string toolTipText)
		{
			iGScrollBarCustomButton button = new iGScrollBarCustomButton(align, iGActions.Custom, imageIndex, toolTipText, true, null);
			Add(button);
			return button;
		}

		/// <summary>
		/// Adds several buttons in order (the designer writes the buttons this way).
		/// </summary>
		public void AddRange(iGScrollBarCustomButton[] buttons)
		{
			if (buttons == null)
				throw new ArgumentNullException("buttons");
			foreach (iGScrollBarCustomButton button in buttons)
			{
				if (button == null)
					throw new ArgumentNullException("buttons");
				button.fOwner = fOwner;
				fItems.Add(button);
			}
			fOwner.OnCustomButtonsChanged();
		}

		/// <summary>
		/// Returns an enumerator over the buttons.
		/// </summary>
		public IEnumerator GetEnumerator()
		{
			return fItems.GetEnumerator();
		}
	}
}
