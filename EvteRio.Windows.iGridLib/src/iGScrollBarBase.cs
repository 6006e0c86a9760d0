using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace EvteRio.Windows.iGridLib
{
	/// <summary>
	/// The grid's own scroll bar: a child control of the grid that draws its arrows, track, thumb
	/// and custom buttons through the grid's control painters and scrolls by the mouse.
	/// <see cref="iGVScrollBar"/> and <see cref="iGHScrollBar"/> give the orientation.
	/// </summary>
	/// <remarks>
	/// Along the bar: the near custom buttons, the arrow that decreases the value, the track with
	/// the thumb, the arrow that increases the value, the far custom buttons. Custom buttons are
	/// squares as wide as the bar. A horizontal bar is mirrored when the grid is right-to-left.
	/// </remarks>
	[ToolboxItem(false)]
	internal abstract class iGScrollBarBase : Control
	{
		#region Types

		// The part of the bar under a point.
		private enum HitPart
		{
			None,
			CustomButton,
			ArrowNear,
			ArrowFar,
			TrackNear,
			TrackFar,
			Thumb
		}

		// A span along the bar: its start and length, measured from the near end.
		private struct Span
		{
			public int Start;
			public int Length;

			public Span(int start, int length)
			{
				Start = start;
				Length = length;
			}

			public bool Contains(int pos)
			{
				return pos >= Start && pos < Start + Length;
			}
		}

		#endregion

		#region Fields

		internal readonly iGrid fGrid;

		/// <summary>The grid's painters for the bar (plain or themed, by the grid's render style).</summary>
		internal iGControlPaintStyle fControlPaintStyle = new iGControlPaintStyle();

		/// <summary>The user's painter (iGrid.CustomControlPaint), used for the functions it supports.</summary>
		internal IiGControlPaint fCustomControlPaint;

		/// <summary>The page size; the grid reads it directly for its page moves.</summary>
		internal int fLargeChange;

		/// <summary>A part of the bar is pressed with the left button and has the mouse capture.</summary>
		internal bool fSomePressed;

		private int fValue;
		private int fMaximum;
		private int fSmallChange = 1;
		private bool fLocked;
		private bool fHotTracking;
		private bool fDoNotFocusOnMouseDown;
		private bool fSuppressOnPaint;
		private int? fThicknessOverride;
		private int? fArrowLengthOverride;
		private readonly iGScrollBarCustomButtonCollection fCustomButtons;

		// The part and custom button under the mouse.
		private HitPart fHotPart = HitPart.None;
		private int fHotButton = -1;

		// The pressed part and custom button.
		private HitPart fPressedPart = HitPart.None;
		private int fPressedButton = -1;

		// While the thumb is dragged: the distance from the thumb's start to the pointer.
		private int fThumbDragOffset;

		// The last mouse position while a part is pressed, in client coordinates.
		private Point fPressedMousePos;

		// Repeats arrow and track steps while they are held.
		private Timer fRepeatTimer;

		// Shows the tooltips of the custom buttons.
		private ToolTip fToolTip;

		// Guards the exchange of invalidations with the grid while the bar does not paint itself.
		private bool fInGridInvalidate;

		// The first repeat comes after this delay, later ones after cRepeatInterval.
		private const int cRepeatDelay = 350;
		private const int cRepeatInterval = 50;

		// The smallest thumb length in pixels.
		private const int cMinThumbLength = 8;

		#endregion

		#region Construction

		/// <summary>
		/// Creates the scroll bar of a grid. It starts hidden; the grid shows and lays it out.
		/// </summary>
		/// <param name="grid">The grid the bar scrolls.</param>
		/// <param name="doNotFocusOnMouseDown">If false, a mouse press on the bar focuses the grid.</param>
		/// <param name="locked">Whether the bar starts locked (shown but not scrolling).</param>
		/// <param name="hotTracking">Whether the parts under the mouse are drawn hot.</param>
		protected iGScrollBarBase(iGrid grid, bool doNotFocusOnMouseDown, bool locked, bool hotTracking)
		{
			fGrid = grid;
			fDoNotFocusOnMouseDown = doNotFocusOnMouseDown;
			fLocked = locked;
			fHotTracking = hotTracking;
			fCustomButtons = new iGScrollBarCustomButtonCollection(this);

			SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint |
				ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
			SetStyle(ControlStyles.Selectable, false);
			TabStop = false;
			Visible = false;

			// The bar takes its thickness now; the grid sets its length when it lays it out.
			if (IsVertical)
				Width = Thickness;
			else
				Height = Thickness;

			if (fGrid != null)
				fGrid.Invalidated += Grid_Invalidated;
		}

		/// <summary>
		/// True for a vertical bar.
		/// </summary>
		protected abstract bool IsVertical { get; }

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				StopRepeatTimer();
				if (fToolTip != null)
				{
					fToolTip.Dispose();
					fToolTip = null;
				}
				if (fGrid != null)
					fGrid.Invalidated -= Grid_Invalidated;
				fControlPaintStyle.Dispose();
			}
			base.Dispose(disposing);
		}

		#endregion

		#region Events

		/// <summary>Occurs before the value changes.</summary>
		public event iGScrollBarValueChangingEventHandler ValueChanging;

		/// <summary>Occurs after the value has changed.</summary>
		public event EventHandler ValueChanged;

		/// <summary>Occurs when the user scrolls with the bar (arrows, track, thumb).</summary>
		public event iGScrollEventHandler Scroll;

		/// <summary>Occurs when the thickness of the bar has changed.</summary>
		public event EventHandler ThicknessChanged;

		/// <summary>Occurs when a custom button is clicked.</summary>
		public event iGScrollBarCustomButtonClickEventHandler CustomButtonClick;

		/// <summary>Occurs before the background of a custom button is drawn.</summary>
		public event iGScrollBarCustomButtonDrawEventHandler CustomButtonDrawBackground;

		/// <summary>Occurs before the contents of a custom button are drawn.</summary>
		public event iGScrollBarCustomButtonDrawEventHandler CustomButtonDrawForeground;

		/// <summary>Occurs when a mouse button is pressed over a custom button.</summary>
		public event iGScrollBarCustomButtonMouseDownUpEventHandler CustomButtonMouseDown;

		/// <summary>Occurs when a mouse button pressed over a custom button is released.</summary>
		public event iGScrollBarCustomButtonMouseDownUpEventHandler CustomButtonMouseUp;

		/// <summary>Occurs when the mouse enters a custom button.</summary>
		public event iGScrollBarCustomButtonMouseEnterLeaveEventHandler CustomButtonMouseEnter;

		/// <summary>Occurs when the mouse leaves a custom button.</summary>
		public event iGScrollBarCustomButtonMouseEnterLeaveEventHandler CustomButtonMouseLeave;

		/// <summary>Occurs when the mouse moves over a custom button.</summary>
		public event iGScrollBarCustomButtonMouseMoveEventHandler CustomButtonMouseMove;

		#endregion

		#region Properties

		/// <summary>
		/// The scroll position, from 0 to Maximum - LargeChange + 1. Values outside are brought
		/// into that range.
		/// </summary>
		public int Value
		{
			get { return fValue; }
			set { SetValue(value); }
		}

		/// <summary>
		/// The largest position of the contents (their size minus 1).
		/// </summary>
		public int Maximum
		{
			get { return fMaximum; }
			set
			{
				if (value < 0)
					value = 0;
				if (fMaximum == value)
					return;
				fMaximum = value;
				if (fValue > fMaximum)
					SetValue(fMaximum);
				Invalidate();
			}
		}

		/// <summary>
		/// The page size: the part of the contents that is visible.
		/// </summary>
		public int LargeChange
		{
			get { return fLargeChange; }
			set
			{
				if (value < 0)
					value = 0;
				if (fLargeChange == value)
					return;
				fLargeChange = value;
				Invalidate();
			}
		}

		/// <summary>
		/// The step of the arrow buttons.
		/// </summary>
		public int SmallChange
		{
			get { return fSmallChange; }
			set
			{
				if (value < 0)
					throw new ArgumentOutOfRangeException("value");
				fSmallChange = value;
			}
		}

		/// <summary>
		/// Whether the bar is shown but cannot scroll: its arrows and track are drawn disabled and
		/// there is no thumb. The custom buttons still work.
		/// </summary>
		public bool Locked
		{
			get { return fLocked; }
			set
			{
				if (fLocked == value)
					return;
				fLocked = value;
				if (fLocked && fPressedPart != HitPart.None && fPressedPart != HitPart.CustomButton)
					EndPress();
				Invalidate();
			}
		}

		/// <summary>
		/// Whether the parts under the mouse are drawn hot.
		/// </summary>
		public bool HotTracking
		{
			get { return fHotTracking; }
			set
			{
				if (fHotTracking == value)
					return;
				fHotTracking = value;
				Invalidate();
			}
		}

		/// <summary>
		/// If false, a mouse press on the bar focuses the grid.
		/// </summary>
		public bool DoNotFocusOnMouseDown
		{
			get { return fDoNotFocusOnMouseDown; }
			set { fDoNotFocusOnMouseDown = value; }
		}

		/// <summary>
		/// When true the bar does not paint itself: it shows the grid under it, and the grid draws
		/// the bar over its cells with <see cref="PaintTo"/> (semi-transparent scroll bars).
		/// </summary>
		public bool SuppressOnPaint
		{
			get { return fSuppressOnPaint; }
			set
			{
				if (fSuppressOnPaint == value)
					return;
				fSuppressOnPaint = value;
				Invalidate();
			}
		}

		/// <summary>
		/// Whether the grid's painters use the operating system theme.
		/// </summary>
		public bool UseXPStyles
		{
			get { return fControlPaintStyle.UseXPStyles; }
			set
			{
				fControlPaintStyle.UseXPStyles = value;
				Invalidate();
			}
		}

		/// <summary>
		/// The look of the plain painting.
		/// </summary>
		public iGControlPaintAppearance Appearance
		{
			get { return fControlPaintStyle.Appearance; }
			set
			{
				fControlPaintStyle.Appearance = value;
				Invalidate();
			}
		}

		/// <summary>
		/// The custom buttons of the bar.
		/// </summary>
		public iGScrollBarCustomButtonCollection CustomButtons
		{
			get { return fCustomButtons; }
		}

		/// <summary>
		/// The thickness set by the user, or null for the system size.
		/// </summary>
		internal int? ThicknessOverride
		{
			get { return fThicknessOverride; }
			set
			{
				if (fThicknessOverride == value)
					return;
				fThicknessOverride = value;
				ApplyThickness();
			}
		}

		/// <summary>
		/// The length of the arrow buttons set by the user, or null for the system size.
		/// </summary>
		internal int? ArrowLengthOverride
		{
			get { return fArrowLengthOverride; }
			set
			{
				if (fArrowLengthOverride == value)
					return;
				fArrowLengthOverride = value;
				Invalidate();
			}
		}

		/// <summary>
		/// The width of a vertical bar or the height of a horizontal one.
		/// </summary>
		internal int Thickness
		{
			get
			{
				if (fThicknessOverride.HasValue)
					return fThicknessOverride.Value;
				return IsVertical ? SystemInformation.VerticalScrollBarWidth : SystemInformation.HorizontalScrollBarHeight;
			}
		}

		private int ArrowLength
		{
			get
			{
				if (fArrowLengthOverride.HasValue)
					return fArrowLengthOverride.Value;
				return IsVertical ? SystemInformation.VerticalScrollBarArrowHeight : SystemInformation.HorizontalScrollBarArrowWidth;
			}
		}

		// The largest value: the position where the last page is shown.
		private int MaxValue
		{
			get
			{
				if (fLargeChange <= 0)
					return fMaximum;
				return Math.Max(0, fMaximum - fLargeChange + 1);
			}
		}

		// Whether the arrows, track and thumb work.
		private bool CanScroll
		{
			get { return Enabled && !fLocked && MaxValue > 0; }
		}

		private bool IsMirrored
		{
			get { return !IsVertical && fGrid != null && fGrid.RightToLeft == RightToLeft.Yes; }
		}

		#endregion

		#region Value

		private void SetValue(int value)
		{
			int max = MaxValue;
			if (value > max)
				value = max;
			if (value < 0)
				value = 0;
			if (value == fValue)
				return;

			iGScrollBarValueChangingEventArgs ea = new iGScrollBarValueChangingEventArgs(fValue, value);
			if (ValueChanging != null)
				ValueChanging(this, ea);

			fValue = value;
			Invalidate();
			if (ValueChanged != null)
				ValueChanged(this, EventArgs.Empty);
		}

		// A user scroll: raises Scroll with the new value, then sets it.
		private void ScrollTo(int newValue, ScrollEventType type)
		{
			int max = MaxValue;
			if (newValue > max)
				newValue = max;
			if (newValue < 0)
				newValue = 0;
			if (Scroll != null)
				Scroll(this, new iGScrollEventArgs(type, fValue, newValue));
			SetValue(newValue);
		}

		#endregion

		#region Thickness and theme

		private void ApplyThickness()
		{
			int thickness = Thickness;
			bool changed;
			if (IsVertical)
			{
				changed = Width != thickness;
				Width = thickness;
			}
			else
			{
				changed = Height != thickness;
				Height = thickness;
			}
			Invalidate();
			if (changed && ThicknessChanged != null)
				ThicknessChanged(this, EventArgs.Empty);
		}

		/// <summary>
		/// The visual style of the system changed: the painters and the system size are read again.
		/// </summary>
		internal void OnThemeChange()
		{
			fControlPaintStyle.OnThemeChange();
			ApplyThickness();
		}

		#endregion

		#region Custom buttons

		/// <summary>
		/// A button was added or changed: the bar is drawn again.
		/// </summary>
		internal void OnCustomButtonsChanged()
		{
			if (fHotButton >= fCustomButtons.Count)
				fHotButton = -1;
			Invalidate();
		}

		private bool IsCustomButtonEnabled(int index)
		{
			return Enabled && fCustomButtons[index].Enabled;
		}

		private iGControlState GetCustomButtonState(int index)
		{
			if (!IsCustomButtonEnabled(index))
				return iGControlState.Disabled;
			if (fPressedPart == HitPart.CustomButton && fPressedButton == index)
				return fHotButton == index ? iGControlState.HotPressed : iGControlState.Hot;
			if (fHotButton == index && fPressedPart == HitPart.None)
				return iGControlState.Hot;
			return iGControlState.Normal;
		}

		private void DoCustomButtonMouseEnter(int index)
		{
			if (CustomButtonMouseEnter != null)
				CustomButtonMouseEnter(this, new iGScrollBarCustomButtonMouseEnterLeaveEventArgs(index));
			string text = fCustomButtons[index].ToolTipText;
			if (!string.IsNullOrEmpty(text))
			{
				if (fToolTip == null)
					fToolTip = new ToolTip();
				fToolTip.SetToolTip(this, text);
			}
		}

		private void DoCustomButtonMouseLeave(int index)
		{
			if (fToolTip != null)
				fToolTip.SetToolTip(this, null);
			if (CustomButtonMouseLeave != null)
				CustomButtonMouseLeave(this, new iGScrollBarCustomButtonMouseEnterLeaveEventArgs(index));
		}

		#endregion

		#region Layout

		// The length of the bar along its axis.
		private int AxisLength
		{
			get { return IsVertical ? ClientSize.Height : ClientSize.Width; }
		}

		// The thickness of the bar across its axis.
		private int CrossLength
		{
			get { return IsVertical ? ClientSize.Width : ClientSize.Height; }
		}

		// Lays the parts out along the bar. Spans are measured from the near end.
		private void GetLayout(out Span[] buttons, out Span arrowNear, out Span arrowFar,
			out Span track, out Span thumb)
		{
			int length = AxisLength;
			int buttonSize = CrossLength;
			int count = fCustomButtons.Count;
			buttons = new Span[count];

			int nearPos = 0;
			int farCount = 0;
			for (int i = 0; i < count; i++)
			{
				if (fCustomButtons[i].Align == iGScrollBarCustomButtonAlign.Near)
				{
					buttons[i] = new Span(nearPos, buttonSize);
					nearPos += buttonSize;
				}
				else
					farCount++;
			}
			int farStart = length - farCount * buttonSize;
			int farPos = farStart;
			for (int i = 0; i < count; i++)
			{
				if (fCustomButtons[i].Align != iGScrollBarCustomButtonAlign.Near)
				{
					buttons[i] = new Span(farPos, buttonSize);
					farPos += buttonSize;
				}
			}

			// The arrows share what the buttons leave; they shrink when it is short.
			int rest = Math.Max(0, farStart - nearPos);
			int arrow = Math.Min(ArrowLength, rest / 2);
			arrowNear = new Span(nearPos, arrow);
			arrowFar = new Span(nearPos + rest - arrow, arrow);
			track = new Span(nearPos + arrow, rest - 2 * arrow);

			thumb = new Span(0, 0);
			if (CanScroll && fLargeChange > 0 && track.Length > 0)
			{
				int thumbLength = (int)((long)track.Length * fLargeChange / ((long)fMaximum + 1));
				thumbLength = Math.Max(thumbLength, Math.Min(cMinThumbLength, track.Length));
				if (thumbLength < track.Length)
				{
					int pos = (int)((long)(track.Length - thumbLength) * fValue / MaxValue);
					thumb = new Span(track.Start + pos, thumbLength);
				}
			}
		}

		// The rectangle of a span in client coordinates.
		private Rectangle SpanToRect(Span span)
		{
			if (IsVertical)
				return new Rectangle(0, span.Start, CrossLength, span.Length);
			if (IsMirrored)
				return new Rectangle(AxisLength - span.Start - span.Length, 0, span.Length, CrossLength);
			return new Rectangle(span.Start, 0, span.Length, CrossLength);
		}

		// The position of a client point along the bar, from the near end.
		private int PointToAxis(Point pt)
		{
			if (IsVertical)
				return pt.Y;
			if (IsMirrored)
				return AxisLength - 1 - pt.X;
			return pt.X;
		}

		private HitPart HitTest(Point pt, out int buttonIndex)
		{
			buttonIndex = -1;
			if (!ClientRectangle.Contains(pt))
				return HitPart.None;

			Span[] buttons;
			Span arrowNear, arrowFar, track, thumb;
			GetLayout(out buttons, out arrowNear, out arrowFar, out track, out thumb);
			int pos = PointToAxis(pt);

			for (int i = 0; i < buttons.Length; i++)
			{
				if (buttons[i].Contains(pos))
				{
					buttonIndex = i;
					return HitPart.CustomButton;
				}
			}
			if (arrowNear.Contains(pos))
				return HitPart.ArrowNear;
			if (arrowFar.Contains(pos))
				return HitPart.ArrowFar;
			if (track.Contains(pos))
			{
				if (thumb.Length == 0)
					return HitPart.TrackNear;
				if (pos < thumb.Start)
					return HitPart.TrackNear;
				if (pos >= thumb.Start + thumb.Length)
					return HitPart.TrackFar;
				return HitPart.Thumb;
			}
			return HitPart.None;
		}

		#endregion

		#region Painting

		protected override void OnPaintBackground(PaintEventArgs e)
		{
			// A bar that does not paint itself shows the grid under it; the grid's painting draws
			// the bar over its cells.
			if (fSuppressOnPaint && fGrid != null)
			{
				Rectangle clip = e.ClipRectangle;
				clip.Offset(Left, Top);
				System.Drawing.Drawing2D.GraphicsState state = e.Graphics.Save();
				try
				{
					e.Graphics.TranslateTransform(-Left, -Top);
					using (PaintEventArgs gridArgs = new PaintEventArgs(e.Graphics, clip))
					{
						InvokePaintBackground(fGrid, gridArgs);
						InvokePaint(fGrid, gridArgs);
					}
				}
				finally
				{
					e.Graphics.Restore(state);
				}
			}
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			if (!fSuppressOnPaint)
				PaintTo(e.Graphics, 0, 0, false);
			base.OnPaint(e);
		}

		/// <summary>
		/// Draws the whole bar with its top left corner at (x, y). The grid calls it to draw the
		/// bar into a bitmap that it blends over its cells (drawTransparent); the parts are drawn
		/// the same either way.
		/// </summary>
		internal void PaintTo(Graphics g, int x, int y, bool drawTransparent)
		{
			if (ClientSize.Width <= 0 || ClientSize.Height <= 0)
				return;

			IiGControlPaint cp = fControlPaintStyle.ControlPaint;
			iGColorMode colorMode = fGrid != null ? fGrid.GetControlPaintColorMode() : iGColorMode.Light;

			Span[] buttons;
			Span arrowNear, arrowFar, track, thumb;
			GetLayout(out buttons, out arrowNear, out arrowFar, out track, out thumb);

			System.Drawing.Drawing2D.GraphicsState state = g.Save();
			try
			{
				g.TranslateTransform(x, y);
				bool canScroll = CanScroll;

				// arrows
				iGScrollBarPart nearArrowPart, farArrowPart;
				if (IsVertical)
				{
					nearArrowPart = iGScrollBarPart.ArrowUp;
					farArrowPart = iGScrollBarPart.ArrowDown;
				}
				else if (IsMirrored)
				{
					nearArrowPart = iGScrollBarPart.ArrowRight;
					farArrowPart = iGScrollBarPart.ArrowLeft;
				}
				else
				{
					nearArrowPart = iGScrollBarPart.ArrowLeft;
					farArrowPart = iGScrollBarPart.ArrowRight;
				}
				DrawPart(g, cp, SpanToRect(arrowNear), nearArrowPart, GetPartState(HitPart.ArrowNear, canScroll), colorMode);
				DrawPart(g, cp, SpanToRect(arrowFar), farArrowPart, GetPartState(HitPart.ArrowFar, canScroll), colorMode);

				// track: the part before the thumb and the part after it are pressed separately
				iGScrollBarPart trackPart = IsVertical ? iGScrollBarPart.TrackVert : iGScrollBarPart.TrackHorz;
				if (thumb.Length == 0)
				{
					DrawTrack(g, cp, SpanToRect(track), trackPart,
						canScroll ? iGControlState.Normal : iGControlState.Disabled, colorMode);
				}
				else
				{
					DrawTrack(g, cp, SpanToRect(new Span(track.Start, thumb.Start - track.Start)), trackPart,
						GetPartState(HitPart.TrackNear, canScroll), colorMode);
					int farTrackStart = thumb.Start + thumb.Length;
					DrawTrack(g, cp, SpanToRect(new Span(farTrackStart, track.Start + track.Length - farTrackStart)), trackPart,
						GetPartState(HitPart.TrackFar, canScroll), colorMode);
					DrawPart(g, cp, SpanToRect(thumb), IsVertical ? iGScrollBarPart.ThumbVert : iGScrollBarPart.ThumbHorz,
						GetPartState(HitPart.Thumb, canScroll), colorMode);
				}

				// custom buttons
				for (int i = 0; i < buttons.Length; i++)
					DrawCustomButton(g, cp, i, SpanToRect(buttons[i]), colorMode);
			}
			finally
			{
				g.Restore(state);
			}
		}

		private iGControlState GetPartState(HitPart part, bool canScroll)
		{
			if (!canScroll)
				return iGControlState.Disabled;
			if (fPressedPart == part)
			{
				// The thumb stays pressed while it is dragged; the other parts look pressed while
				// the mouse is over them.
				if (part == HitPart.Thumb || fHotPart == part)
					return iGControlState.HotPressed;
				return iGControlState.Normal;
			}
			if (fHotPart == part && fPressedPart == HitPart.None)
				return iGControlState.Hot;
			return iGControlState.Normal;
		}

		private void DrawPart(Graphics g, IiGControlPaint cp, Rectangle r, iGScrollBarPart part,
			iGControlState state, iGColorMode colorMode)
		{
			if (r.Width <= 0 || r.Height <= 0)
				return;
			cp.DrawScrollBar(fGrid, g, r.X, r.Y, r.Width, r.Height, part, state, fHotTracking, colorMode);
		}

		private void DrawTrack(Graphics g, IiGControlPaint cp, Rectangle r, iGScrollBarPart part,
			iGControlState state, iGColorMode colorMode)
		{
			if (r.Width <= 0 || r.Height <= 0)
				return;
			Color backColor = fGrid != null && fGrid.fScrollBarSettings != null ? fGrid.fScrollBarSettings.BackColor : Color.Empty;
			if (backColor.IsEmpty)
			{
				DrawPart(g, cp, r, part, state, colorMode);
				return;
			}
			using (Brush brush = new SolidBrush(backColor))
				g.FillRectangle(brush, r);
			if (state == iGControlState.HotPressed)
			{
				// A held track part is darkened so the press shows over the user's color.
				using (Brush brush = new SolidBrush(Color.FromArgb(64, Color.Black)))
					g.FillRectangle(brush, r);
			}
		}

		private void DrawCustomButton(Graphics g, IiGControlPaint cp, int index, Rectangle r, iGColorMode colorMode)
		{
			if (r.Width <= 0 || r.Height <= 0)
				return;
			iGScrollBarCustomButton button = fCustomButtons[index];
			iGControlState state = GetCustomButtonState(index);

			IiGControlPaint buttonPaint = cp;
			if (fCustomControlPaint != null &&
				(fCustomControlPaint.SupportedFunctions & iGControlPaintFunctions.ScrollBarCustomButton) != 0)
				buttonPaint = fCustomControlPaint;

			// background
			iGScrollBarCustomButtonDrawEventArgs ea = new iGScrollBarCustomButtonDrawEventArgs(index, g, r, state);
			if (CustomButtonDrawBackground != null)
				CustomButtonDrawBackground(this, ea);
			if (!ea.Handled)
				buttonPaint.DrawScrollBarCustomButton(fGrid, g, r.X, r.Y, r.Width, r.Height, state, fHotTracking, colorMode);

			// contents: the grid draws the action glyph in its handler; an image is drawn here
			iGIndent indent = buttonPaint.GetScrollBarCustomButtonIndent();
			Rectangle contents = new Rectangle(r.X + indent.fLeft, r.Y + indent.fTop,
				r.Width - indent.fLeft - indent.fRight, r.Height - indent.fTop - indent.fBottom);
			if (contents.Width <= 0 || contents.Height <= 0)
				return;
			ea = new iGScrollBarCustomButtonDrawEventArgs(index, g, contents, state);
			if (CustomButtonDrawForeground != null)
				CustomButtonDrawForeground(this, ea);
			if (ea.Handled)
				return;

			ImageList imageList = fGrid != null && fGrid.fScrollBarSettings != null ? fGrid.fScrollBarSettings.ImageList : null;
			if (button.ImageIndex >= 0 && imageList != null && button.ImageIndex < imageList.Images.Count)
			{
				Size imageSize = imageList.ImageSize;
				int ix = contents.X + (contents.Width - imageSize.Width) / 2;
				int iy = contents.Y + (contents.Height - imageSize.Height) / 2;
				if (state == iGControlState.HotPressed)
				{
					Point offset = buttonPaint.PressedButtonContentOffset;
					ix += offset.X;
					iy += offset.Y;
				}
				if (state == iGControlState.Disabled)
					ControlPaint.DrawImageDisabled(g, imageList.Images[button.ImageIndex], ix, iy, Color.Transparent);
				else
					imageList.Draw(g, ix, iy, button.ImageIndex);
			}
		}

		// While the bar does not paint itself, a change of the grid under it shows in the bar.
		private void Grid_Invalidated(object sender, InvalidateEventArgs e)
		{
			if (!fSuppressOnPaint || !Visible || fInGridInvalidate)
				return;
			Rectangle r = Rectangle.Intersect(e.InvalidRect, Bounds);
			if (r.IsEmpty)
				return;
			r.Offset(-Left, -Top);
			fInGridInvalidate = true;
			try
			{
				Invalidate(r);
			}
			finally
			{
				fInGridInvalidate = false;
			}
		}

		#endregion

		#region Mouse

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);

			if (!fDoNotFocusOnMouseDown && fGrid != null && !fGrid.Focused && fGrid.CanFocus)
				fGrid.Focus();

			int buttonIndex;
			HitPart part = HitTest(e.Location, out buttonIndex);

			if (part == HitPart.CustomButton)
			{
				if (!IsCustomButtonEnabled(buttonIndex))
					return;
				if (CustomButtonMouseDown != null)
					CustomButtonMouseDown(this, new iGScrollBarCustomButtonMouseDownUpEventArgs(buttonIndex, e.Button, e.Location));
				if (e.Button == MouseButtons.Left && !IsDisposed)
				{
					BeginPress(HitPart.CustomButton, buttonIndex, e.Location);
					Invalidate();
				}
				return;
			}

			if (e.Button != MouseButtons.Left || !CanScroll)
				return;

			switch (part)
			{
				case HitPart.ArrowNear:
				case HitPart.ArrowFar:
				case HitPart.TrackNear:
				case HitPart.TrackFar:
					BeginPress(part, -1, e.Location);
					StepPressedPart();
					StartRepeatTimer();
					Invalidate();
					break;

				case HitPart.Thumb:
					{
						Span[] buttons;
						Span arrowNear, arrowFar, track, thumb;
						GetLayout(out buttons, out arrowNear, out arrowFar, out track, out thumb);
						fThumbDragOffset = PointToAxis(e.Location) - thumb.Start;
						BeginPress(HitPart.Thumb, -1, e.Location);
						Invalidate();
					}
					break;
			}
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);

			int buttonIndex;
			HitPart part = HitTest(e.Location, out buttonIndex);
			UpdateHot(part, buttonIndex);

			if (fPressedPart != HitPart.None)
				fPressedMousePos = e.Location;

			if (fPressedPart == HitPart.Thumb)
				DragThumb(e.Location);

			int moveIndex = fPressedPart == HitPart.CustomButton ? fPressedButton : fHotButton;
			if (moveIndex >= 0 && CustomButtonMouseMove != null)
				CustomButtonMouseMove(this, new iGScrollBarCustomButtonMouseMoveEventArgs(moveIndex, e.Button, e.Location));
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp(e);

			if (fPressedPart == HitPart.CustomButton)
			{
				int index = fPressedButton;
				int buttonIndex;
				HitPart part = HitTest(e.Location, out buttonIndex);
				EndPress();
				if (CustomButtonMouseUp != null)
					CustomButtonMouseUp(this, new iGScrollBarCustomButtonMouseDownUpEventArgs(index, e.Button, e.Location));
				// A click is a press and a release over the same enabled button.
				if (e.Button == MouseButtons.Left && part == HitPart.CustomButton && buttonIndex == index &&
					index < fCustomButtons.Count && IsCustomButtonEnabled(index) && CustomButtonClick != null)
					CustomButtonClick(this, new iGScrollBarCustomButtonClickEventArgs(index));
				return;
			}

			if (fPressedPart == HitPart.None)
			{
				// A release of another button over a custom button.
				int buttonIndex;
				if (HitTest(e.Location, out buttonIndex) == HitPart.CustomButton && IsCustomButtonEnabled(buttonIndex) &&
					e.Button != MouseButtons.Left && CustomButtonMouseUp != null)
					CustomButtonMouseUp(this, new iGScrollBarCustomButtonMouseDownUpEventArgs(buttonIndex, e.Button, e.Location));
				return;
			}

			if (e.Button != MouseButtons.Left)
				return;

			HitPart pressed = fPressedPart;
			EndPress();
			if (pressed == HitPart.Thumb && Scroll != null)
				Scroll(this, new iGScrollEventArgs(ScrollEventType.ThumbPosition, fValue, fValue));
			if (Scroll != null)
				Scroll(this, new iGScrollEventArgs(ScrollEventType.EndScroll, fValue, fValue));
		}

		protected override void OnMouseLeave(EventArgs e)
		{
			base.OnMouseLeave(e);
			if (fPressedPart == HitPart.None)
				UpdateHot(HitPart.None, -1);
		}

		protected override void OnMouseCaptureChanged(EventArgs e)
		{
			// The capture is lost (another window took it): the press ends without a click.
			if (fSomePressed && !Capture)
			{
				EndPress();
				UpdateHot(HitPart.None, -1);
			}
			base.OnMouseCaptureChanged(e);
		}

		protected override void OnRightToLeftChanged(EventArgs e)
		{
			// A horizontal bar is mirrored with the grid.
			Invalidate();
			base.OnRightToLeftChanged(e);
		}

		protected override void OnEnabledChanged(EventArgs e)
		{
			if (!Enabled && fPressedPart != HitPart.None)
				EndPress();
			Invalidate();
			base.OnEnabledChanged(e);
		}

		private void UpdateHot(HitPart part, int buttonIndex)
		{
			if (part != fHotPart)
			{
				fHotPart = part;
				Invalidate();
			}
			if (buttonIndex != fHotButton)
			{
				int oldIndex = fHotButton;
				fHotButton = buttonIndex;
				if (oldIndex >= 0 && oldIndex < fCustomButtons.Count)
					DoCustomButtonMouseLeave(oldIndex);
				if (buttonIndex >= 0)
					DoCustomButtonMouseEnter(buttonIndex);
				Invalidate();
			}
		}

		private void BeginPress(HitPart part, int buttonIndex, Point pt)
		{
			fPressedPart = part;
			fPressedButton = buttonIndex;
			fPressedMousePos = pt;
			fSomePressed = true;
			Capture = true;
		}

		private void EndPress()
		{
			StopRepeatTimer();
			fPressedPart = HitPart.None;
			fPressedButton = -1;
			fSomePressed = false;
			if (Capture)
				Capture = false;
			Invalidate();
		}

		private void DragThumb(Point pt)
		{
			Span[] buttons;
			Span arrowNear, arrowFar, track, thumb;
			GetLayout(out buttons, out arrowNear, out arrowFar, out track, out thumb);
			int range = track.Length - thumb.Length;
			if (range <= 0)
				return;
			int pos = PointToAxis(pt) - fThumbDragOffset - track.Start;
			if (pos < 0)
				pos = 0;
			if (pos > range)
				pos = range;
			int newValue = (int)(((long)pos * MaxValue + range / 2) / range);
			if (newValue != fValue)
				ScrollTo(newValue, ScrollEventType.ThumbTrack);
		}

		// Performs one step of the held arrow or track part, if the mouse is still over it.
		private void StepPressedPart()
		{
			if (!CanScroll)
			{
				EndPress();
				return;
			}
			int buttonIndex;
			HitPart part = HitTest(fPressedMousePos, out buttonIndex);
			switch (fPressedPart)
			{
				case HitPart.ArrowNear:
					if (part == HitPart.ArrowNear)
						ScrollTo(fValue - fSmallChange, ScrollEventType.SmallDecrement);
					break;
				case HitPart.ArrowFar:
					if (part == HitPart.ArrowFar)
						ScrollTo(fValue + fSmallChange, ScrollEventType.SmallIncrement);
					break;
				case HitPart.TrackNear:
					// The track pages until the thumb reaches the mouse.
					if (part == HitPart.TrackNear)
						ScrollTo(fValue - Math.Max(1, fLargeChange), ScrollEventType.LargeDecrement);
					break;
				case HitPart.TrackFar:
					if (part == HitPart.TrackFar)
						ScrollTo(fValue + Math.Max(1, fLargeChange), ScrollEventType.LargeIncrement);
					break;
			}
		}

		private void StartRepeatTimer()
		{
			if (fRepeatTimer == null)
			{
				fRepeatTimer = new Timer();
				fRepeatTimer.Tick += RepeatTimer_Tick;
			}
			fRepeatTimer.Interval = cRepeatDelay;
			fRepeatTimer.Start();
		}

		private void StopRepeatTimer()
		{
			if (fRepeatTimer != null)
			{
				fRepeatTimer.Stop();
				fRepeatTimer.Tick -= RepeatTimer_Tick;
				fRepeatTimer.Dispose();
				fRepeatTimer = null;
			}
		}

		private void RepeatTimer_Tick(object sender, EventArgs e)
		{
			if (fPressedPart == HitPart.None || fPressedPart == HitPart.Thumb || fPressedPart == HitPart.CustomButton)
			{
				StopRepeatTimer();
				return;
			}
			if (fRepeatTimer != null)
				fRepeatTimer.Interval = cRepeatInterval;
			StepPressedPart();
		}

		#endregion
	}
}
