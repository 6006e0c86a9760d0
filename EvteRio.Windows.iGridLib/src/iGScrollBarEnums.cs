using System;
using System.ComponentModel;

namespace EvteRio.Windows.iGridLib
{
	/// <summary>
	/// The parts of a grid scroll bar that a control painter draws
	/// (<see cref="IiGControlPaint.DrawScrollBar"/>).
	/// </summary>
	public enum iGScrollBarPart
	{
		/// <summary>The arrow button at the top of a vertical scroll bar.</summary>
		ArrowUp,
		/// <summary>The arrow button at the bottom of a vertical scroll bar.</summary>
		ArrowDown,
		/// <summary>The arrow button pointing left in a horizontal scroll bar.</summary>
		ArrowLeft,
		/// <summary>The arrow button pointing right in a horizontal scroll bar.</summary>
		ArrowRight,
		/// <summary>The thumb of a horizontal scroll bar.</summary>
		ThumbHorz,
		/// <summary>The thumb of a vertical scroll bar.</summary>
		ThumbVert,
		/// <summary>The track (the area the thumb moves in) of a horizontal scroll bar.</summary>
		TrackHorz,
		/// <summary>The track of a vertical scroll bar.</summary>
		TrackVert
	}

	/// <summary>
	/// Where a custom button stands in a scroll bar: at its near end (before the arrow that
	/// decreases the value: top of a vertical bar, left of a horizontal one) or at its far end
	/// (after the arrow that increases the value). Buttons of one end follow each other in the
	/// order of the collection. The other names are the same two places under other names.
	/// </summary>
	[TypeConverter(typeof(iGEnumConverter))]
	public enum iGScrollBarCustomButtonAlign
	{
		/// <summary>At the near end: the top of a vertical bar, the left of a horizontal bar.</summary>
		Near = 0,
		/// <summary>At the far end: the bottom of a vertical bar, the right of a horizontal bar.</summary>
		Far = 1,
		/// <summary>The same as <see cref="Near"/>.</summary>
		Top = Near,
		/// <summary>The same as <see cref="Near"/>.</summary>
		Left = Near,
		/// <summary>The same as <see cref="Near"/>.</summary>
		TopOrRight = Near,
		/// <summary>The same as <see cref="Far"/>.</summary>
		Bottom = Far,
		/// <summary>The same as <see cref="Far"/>.</summary>
		Right = Far,
		/// <summary>The same as <see cref="Far"/>.</summary>
		BottomRight = Far,
		/// <summary>The same as <see cref="Far"/>.</summary>
		BottomFirst = Far,
		/// <summary>The same as <see cref="Far"/>.</summary>
		SouthOrEast = Far
	}
}
