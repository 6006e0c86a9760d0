using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace EvteRio.Windows.iGridLib
{
	/// <summary>
	/// Automatic scrolling: the timer that scrolls while a drag (selection, column move) is past
	/// the edge of the cells, the middle button mode (the grid scrolls towards the pointer) and
	/// scrolling by touch gestures.
	/// </summary>
	public partial class iGrid
	{
		#region Fields

		// The handler of the running auto-scroll timer.
		private EventHandler fAutoScrollTimerTick;

		// Middle button auto-scroll: the pointer left the center image while the button was held,
		// so releasing the button ends the scrolling.
		private bool fAutoScrollMovedWhilePressed;

		// Touch panning: the position of the last gesture message, in screen coordinates.
		private Point fGestureLastPoint;

		// The interval of the auto-scroll timer in milliseconds.
		private const int cAutoScrollInterval = 50;

		#endregion

		#region Timer

		/// <summary>
		/// Starts the auto-scroll timer with a tick handler (one timer runs at a time).
		/// </summary>
		private void StartAutoScrollTimer(EventHandler tick)
		{
			StopAutoScrollTimer();
			fAutoScrollTimerTick = tick;
			fAutoScrollTimer = new Timer();
			fAutoScrollTimer.Interval = cAutoScrollInterval;
			fAutoScrollTimer.Tick += tick;
			fAutoScrollTimer.Start();
		}

		/// <summary>
		/// Stops the auto-scroll timer. fAutoScrollTimer is null while no timer runs.
		/// </summary>
		private void StopAutoScrollTimer()
		{
			if (fAutoScrollTimer == null)
				return;
			fAutoScrollTimer.Stop();
			if (fAutoScrollTimerTick != null)
				fAutoScrollTimer.Tick -= fAutoScrollTimerTick;
			fAutoScrollTimer.Dispose();
			fAutoScrollTimer = null;
			fAutoScrollTimerTick = null;
		}

		/// <summary>
		/// The directions the grid can be scrolled in now.
		/// </summary>
		private iGAutoScrollDirections GetAutoScrollDirections()
		{
			iGAutoScrollDirections directions = 0;
			if (CanScrollHorz())
				directions |= iGAutoScrollDirections.Horizontal;
			if (CanScrollVert())
				directions |= iGAutoScrollDirections.Vertical;
			return directions;
		}

		#endregion

		#region Middle button

		/// <summary>
		/// The middle button is pressed: the grid starts scrolling towards the pointer, measured
		/// from the press point where the center image is drawn. Released without moving, the mode
		/// stays on until the next click; released after moving, it ends.
		/// </summary>
		private void StartAutoScrollOnMouseDown(int x, int y, MouseButtons button)
		{
			iGAutoScrollDirections directions = GetAutoScrollDirections();
			if (directions == 0)
				return;

			if (!fMouseData.IsEmpty)
			{
				RaiseMouseLeaveEvent();
				fMouseData = iGMouseEventsData.Empty;
			}

			// The data belongs to no cell (row and column -1); Tag tells it is auto-scrolling.
			fMouseData = new iGMouseEventsData(x, y, button, iGMouseArea.Cells, -1, 0, -1, 0,
				iGControlState.Pressed, Rectangle.Empty, false, -1, iGElemControl.None, Rectangle.Empty,
				new iGAutoScrollData(directions));
			fAutoScrollMovedWhilePressed = false;
			fIsAutoScrollCapture = false;

			SetAutoScrollCursor(x, y);
			InvalidateAutoScrollCenterBitmap();
			StartAutoScrollTimer(AutoScrollTimerMiddleButton_Tick);
		}

		private void InvalidateAutoScrollCenterBitmap()
		{
			Size imageSize = GetAutoScrollCenterBitmap(((iGAutoScrollData)fMouseData.Tag).Direction).Size;
			Invalidate(new Rectangle(fMouseData.MousePos.X - imageSize.Width / 2,
				fMouseData.MousePos.Y - imageSize.Height / 2, imageSize.Width, imageSize.Height));
		}

		private void AutoScrollTimerMiddleButton_Tick(object sender, EventArgs e)
		{
			// The timer stops itself once auto-scrolling has ended.
			if (!IsAutoScroll())
			{
				StopAutoScrollTimer();
				return;
			}
			iGAutoScrollData sd = (iGAutoScrollData)fMouseData.Tag;
			AutoScrollScrollBars(sd.DX, sd.DY);
		}

		/// <summary>
		/// The pointer moves while auto-scrolling: the direction and speed follow it, and the
		/// cursor shows the direction.
		/// </summary>
		private void AutoScrollMouseMove(int x, int y)
		{
			SetAutoScrollCursor(x, y);
			iGAutoScrollData sd = (iGAutoScrollData)fMouseData.Tag;
			if (fMouseData.State == iGControlState.Pressed && (sd.DX != 0 || sd.DY != 0))
				fAutoScrollMovedWhilePressed = true;
		}

		/// <summary>
		/// The middle button is released while auto-scrolling.
		/// </summary>
		private void AutoScrollMiddleButtonUp(int x, int y)
		{
			if (fMouseData.State == iGControlState.Pressed && !fAutoScrollMovedWhilePressed)
			{
				// A click: the mode stays on. The grid takes the mouse capture once the release has
				// been processed, so the pointer is followed outside the grid too.
				fMouseData.State = iGControlState.Normal;
				fMouseData.MouseButton = MouseButtons.None;
				fIsAutoScrollCapture = false;
				StartAutoScrollSetCaptureTimer();
				return;
			}
			StopAutoScroll();
			ProcessMouseMove(x, y, MouseButtons);
		}

		private void StartAutoScrollSetCaptureTimer()
		{
			if (fAutoScrollSetCaptureTimer != null)
			{
				fAutoScrollSetCaptureTimer.Stop();
				fAutoScrollSetCaptureTimer.Dispose();
			}
			fAutoScrollSetCaptureTimer = new Timer();
			fAutoScrollSetCaptureTimer.Interval = 1;
			fAutoScrollSetCaptureTimer.Tick += fTimerAutoScrollSetCapture_Tick;
			fAutoScrollSetCaptureTimer.Start();
		}

		/// <summary>
		/// A mouse button is pressed on a scroll bar: the middle button starts auto-scrolling (at
		/// the pointer, in grid coordinates); any button ends running auto-scrolling.
		/// </summary>
		private void AutoScroll_OnScrollBarMouseDown(object sender, MouseEventArgs e)
		{
			if (IsAutoScroll())
			{
				StopAutoScroll();
				return;
			}
			if (e.Button != MouseButtons.Middle)
				return;
			Point pt = PointToClient(((Control)sender).PointToScreen(e.Location));
			if (!fDoNotFocusOnMouseDown && !Focused)
				Focus();
			StartAutoScrollOnMouseDown(pt.X, pt.Y, e.Button);
			// The scroll bar has the capture while its button is held; the grid takes it so that
			// it gets the release and the moves after it.
			if (IsAutoScroll())
				StartAutoScrollSetCaptureTimer();
		}

		/// <summary>
		/// The mouse moves over a scroll bar (or with the scroll bar holding the capture) while
		/// auto-scrolling: it steers the scrolling as over the grid.
		/// </summary>
		private void AutoScroll_OnScrollBarMouseMove(object sender, MouseEventArgs e)
		{
			if (!IsAutoScroll())
				return;
			Point pt = PointToClient(((Control)sender).PointToScreen(e.Location));
			AutoScrollMouseMove(pt.X, pt.Y);
		}

		#endregion

		#region Gestures

		// WM_GESTURENOTIFY asks which gestures the window wants; WM_GESTURE delivers them. Touch
		// panning scrolls the grid. Only Windows sends these messages.

		private const int cGID_BEGIN = 1;
		private const int cGID_END = 2;
		private const int cGID_PAN = 4;
		private const int cGC_PAN = 0x1;
		private const int cGC_PAN_WITH_SINGLE_FINGER_VERTICALLY = 0x2;
		private const int cGC_PAN_WITH_SINGLE_FINGER_HORIZONTALLY = 0x4;
		private const int cGC_PAN_WITH_INERTIA = 0x10;

		[StructLayout(LayoutKind.Sequential)]
		private struct GESTURECONFIG
		{
			public int dwID;
			public int dwWant;
			public int dwBlock;
		}

		[StructLayout(LayoutKind.Sequential)]
		private struct GESTUREINFO
		{
			public int cbSize;
			public int dwFlags;
			public int dwID;
			public IntPtr hwndTarget;
			public short ptsLocationX;
			public short ptsLocationY;
			public int dwInstanceID;
			public int dwSequenceID;
			public long ullArguments;
			public int cbExtraArgs;
		}

		[DllImport("user32.dll", SetLastError = true)]
		private static extern bool SetGestureConfig(IntPtr hWnd, int dwReserved, int cIDs,
			[In] GESTURECONFIG[] pGestureConfig, int cbSize);

		[DllImport("user32.dll", SetLastError = true)]
		private static extern bool GetGestureInfo(IntPtr hGestureInfo, ref GESTUREINFO pGestureInfo);

		[DllImport("user32.dll")]
		private static extern bool CloseGestureInfoHandle(IntPtr hGestureInfo);

		/// <summary>
		/// WM_GESTURENOTIFY: asks for panning with one finger in both directions, with inertia.
		/// Returns whether the message is handled.
		/// </summary>
		private bool EnableGestures(ref Message m)
		{
			GESTURECONFIG[] config = new GESTURECONFIG[1];
			config[0].dwID = cGID_PAN;
			config[0].dwWant = cGC_PAN | cGC_PAN_WITH_SINGLE_FINGER_VERTICALLY |
				cGC_PAN_WITH_SINGLE_FINGER_HORIZONTALLY | cGC_PAN_WITH_INERTIA;
			config[0].dwBlock = 0;
			return SetGestureConfig(Handle, 0, 1, config, Marshal.SizeOf(typeof(GESTURECONFIG)));
		}

		/// <summary>
		/// WM_GESTURE: a pan scrolls the grid by the distance the finger moved since the last
		/// message. Returns whether the message is handled.
		/// </summary>
		private bool DecodeGesture(ref Message m)
		{
			GESTUREINFO gi = new GESTUREINFO();
			gi.cbSize = Marshal.SizeOf(typeof(GESTUREINFO));
			if (!GetGestureInfo(m.LParam, ref gi))
				return false;

			bool handled = false;
			Point pt = new Point(gi.ptsLocationX, gi.ptsLocationY);
			switch (gi.dwID)
			{
				case cGID_BEGIN:
					fGestureLastPoint = pt;
					handled = true;
					break;

				case cGID_PAN:
					{
						int dx = pt.X - fGestureLastPoint.X;
						int dy = pt.Y - fGestureLastPoint.Y;
						fGestureLastPoint = pt;
						// The contents follow the finger.
						if (RightToLeft == RightToLeft.Yes)
							dx = -dx;
						if (dy != 0 && CanScrollVert())
							SetVScrollBarValue(fVScrollBar.Value - dy, false);
						if (dx != 0 && CanScrollHorz())
							SetHScrollBarValue(fHScrollBar.Value - dx, false);
						handled = true;
					}
					break;

				case cGID_END:
					handled = true;
					break;
			}
			if (handled)
				CloseGestureInfoHandle(m.LParam);
			return handled;
		}

		#endregion
	}
}
