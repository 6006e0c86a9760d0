using System;
using System.ComponentModel;

namespace EvteRio.Windows.iGridLib
{
	/// <summary>
	/// The vertical scroll bar of a grid.
	/// </summary>
	[ToolboxItem(false)]
	internal class iGVScrollBar : iGScrollBarBase
	{
		/// <summary>
		/// Creates the vertical scroll bar of a grid.
		/// </summary>
		/// <param name="grid">The grid the bar scrolls.</param>
		/// <param name="doNotFocusOnMouseDown">If false, a mouse press on the bar focuses the grid.</param>
		/// <param name="locked">Whether the bar starts locked (shown but not scrolling).</param>
		/// <param name="hotTracking">Whether the parts under the mouse are drawn hot.</param>
		public iGVScrollBar(iGrid grid, bool doNotFocusOnMouseDown, bool locked, bool hotTracking)
			: base(grid, doNotFocusOnMouseDown, locked, hotTracking)
		{
		}

		protected override bool IsVertical
		{
			get { return true; }
		}
	}

	/// <summary>
	/// The horizontal scroll bar of a grid. It is mirrored when the grid is right-to-left.
	/// </summary>
	[ToolboxItem(false)]
	internal class iGHScrollBar : iGScrollBarBase
	{
		/// <summary>
		/// Creates the horizontal scroll bar of a grid.
		/// </summary>
		/// <param name="grid">The grid the bar scrolls.</param>
		/// <param name="doNotFocusOnMouseDown">If false, a mouse press on the bar focuses the grid.</param>
		/// <param name="locked">Whether the bar starts locked (shown but not scrolling).</param>
		/// <param name="hotTracking">Whether the parts under the mouse are drawn hot.</param>
		public iGHScrollBar(iGrid grid, bool doNotFocusOnMouseDown, bool locked, bool hotTracking)
			: base(grid, doNotFocusOnMouseDown, locked, hotTracking)
		{
		}

		protected override bool IsVertical
		{
			get { return false; }
		}
	}
}
