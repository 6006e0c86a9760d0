using System;
using System.Drawing;
using System.Windows.Forms;

namespace EvteRio.Windows.iGridLib
{
	// Event arguments of the grid's scroll bars and of their custom buttons. Index is the index of
	// the custom button in the scroll bar's CustomButtons collection.

	/// <summary>
	/// Reports a scroll of a grid scroll bar.
	/// </summary>
	public class iGScrollEventArgs: EventArgs
	{
		public readonly ScrollEventType Type;
		public readonly int OldValue;
		public readonly int NewValue;

		public iGScrollEventArgs(ScrollEventType type, int oldValue, int newValue)
		{
			Type = type;
			OldValue = oldValue;
			NewValue = newValue;
		}
	}

	public delegate void iGScrollEventHandler(object sender, iGScrollEventArgs e);

	/// <summary>
	/// Raised before the value of a grid scroll bar changes from OldValue to NewValue.
	/// </summary>
	public class iGScrollBarValueChangingEventArgs: EventArgs
	{
		public readonly int OldValue;
		public readonly int NewValue;

		public iGScrollBarValueChangingEventArgs(int oldValue, int newValue)
		{
			OldValue = oldValue;
			NewValue = newValue;
		}
	}

	public delegate void iGScrollBarValueChangingEventHandler(object sender, iGScrollBarValueChangingEventArgs e);

	/// <summary>
	/// Reports a click on a scroll bar custom button.
	/// </summary>
	public class iGScrollBarCustomButtonClickEventArgs: EventArgs
	{
		public readonly int Index;

		public iGScrollBarCustomButtonClickEventArgs(int index)
		{
			Index = index;
		}
	}

	public delegate void iGScrollBarCustomButtonClickEventHandler(object sender, iGScrollBarCustomButtonClickEventArgs e);

	/// <summary>
	/// Lets a handler draw the background or the foreground of a scroll bar custom button; setting
	/// Handled stops the default drawing of that part.
	/// </summary>
	public class iGScrollBarCustomButtonDrawEventArgs: EventArgs
	{
		public readonly int Index;
		public readonly Graphics Graphics;
		public readonly Rectangle Bounds;
		public readonly iGControlState State;
		public bool Handled;

		public iGScrollBarCustomButtonDrawEventArgs(int index, Graphics g, Rectangle bounds, iGControlState state)
		{
			Index = index;
			Graphics = g;
			Bounds = bounds;
			State = state;
		}
	}

	public delegate void iGScrollBarCustomButtonDrawEventHandler(object sender, iGScrollBarCustomButtonDrawEventArgs e);

	/// <summary>
	/// Reports a mouse button pressed or released over a scroll bar custom button; MousePos is in
	/// scroll bar coordinates.
	/// </summary>
	public class iGScrollBarCustomButtonMouseDownUpEventArgs: EventArgs
	{
		public readonly int Index;
		public readonly MouseButtons Button;
		public readonly Point MousePos;

		public iGScrollBarCustomButtonMouseDownUpEventArgs(int index, MouseButtons button, Point mousePos)
		{
			Index = index;
			Button = button;
			MousePos = mousePos;
		}
	}

	public delegate void iGScrollBarCustomButtonMouseDownUpEventHandler(object sender, iGScrollBarCustomButtonMouseDownUpEventArgs e);

	/// <summary>
	/// Reports that the mouse pointer entered or left a scroll bar custom button.
	/// </summary>
	public class iGScrollBarCustomButtonMouseEnterLeaveEventArgs: EventArgs
	{
		public readonly int Index;

		public iGScrollBarCustomButtonMouseEnterLeaveEventArgs(int index)
		{
			Index = index;
		}
	}

	public delegate void iGScrollBarCustomButtonMouseEnterLeaveEventHandler(object sender, iGScrollBarCustomButtonMouseEnterLeaveEventArgs e);

	/// <summary>
	/// Reports a mouse move over a scroll bar custom button; MousePos is in scroll bar coordinates.
	/// </summary>
	public class iGScrollBarCustomButtonMouseMoveEventArgs: EventArgs
	{
		public readonly int Index;
		public readonly MouseButtons Button;
		public readonly Point MousePos;

		public iGScrollBarCustomButtonMouseMoveEventArgs(int index, MouseButtons button, Point mousePos)
		{
			Index = index;
			Button = button;
			MousePos = mousePos;
		}
	}

	public delegate void iGScrollBarCustomButtonMouseMoveEventHandler(object sender, iGScrollBarCustomButtonMouseMoveEventArgs e);
}
