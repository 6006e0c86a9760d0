using System;

namespace EvteRio.Windows.iGridLib
{
	public partial class iGrid
	{
		/// <summary>
		/// Sets when a scroll bar is shown (iGScrollBar.Visibility) and lays the scroll bars out
		/// again. The vertical bar changes the width the columns can use, so auto-resized columns
		/// are fitted first.
		/// </summary>
		internal void SetScrollBarVisibilitySetting(bool vertical, iGScrollBarVisibility value)
		{
			if (vertical)
			{
				if (fVScrollBarVisibility == value)
					return;
				fVScrollBarVisibility = value;
			}
			else
			{
				if (fHScrollBarVisibility == value)
					return;
				fHScrollBarVisibility = value;
			}

			if (fAutoResizeCols)
				DoAutoResizeCols(0, 0, false, true, true);
			InvalidateGridAndAdjustScrollBarsIfRedraw();
		}
	}
}
