using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace EvteRio.Windows.iGridLib
{
	/// <summary>
	/// The settings that the vertical and the horizontal scroll bar of a grid share
	/// (<see cref="iGrid.ScrollBarSettings"/>).
	/// </summary>
	public class iGScrollBarSettings
	{
		private readonly iGrid fGrid;
		private Color fBackColor = Color.Empty;
		private Color fForeColor = SystemColors.ControlText;
		private Color fForeColorDisabled = SystemColors.GrayText;
		private ImageList fImageList;

		internal iGScrollBarSettings(iGrid grid)
		{
			fGrid = grid;
		}

		/// <summary>
		/// The color of the tracks of the scroll bars; empty uses the color of the grid's look.
		/// </summary>
		[Description("The background color of the scroll bar tracks. If empty, the color of the current render style is used.")]
		[DefaultValue(typeof(Color), "")]
		public Color BackColor
		{
			get { return fBackColor; }
			set
			{
				if (fBackColor == value)
					return;
				fBackColor = value;
				InvalidateScrollBars();
			}
		}

		/// <summary>
		/// The color of the action glyphs of the custom buttons.
		/// </summary>
		[Description("The color of the glyphs drawn on the custom buttons of the scroll bars.")]
		[DefaultValue(typeof(Color), "ControlText")]
		public Color ForeColor
		{
			get { return fForeColor; }
			set
			{
				if (fForeColor == value)
					return;
				fForeColor = value;
				InvalidateScrollBars();
			}
		}

		/// <summary>
		/// The color of the action glyphs of disabled custom buttons.
		/// </summary>
		[Description("The color of the glyphs drawn on disabled custom buttons of the scroll bars.")]
		[DefaultValue(typeof(Color), "GrayText")]
		public Color ForeColorDisabled
		{
			get { return fForeColorDisabled; }
			set
			{
				if (fForeColorDisabled == value)
					return;
				fForeColorDisabled = value;
				InvalidateScrollBars();
			}
		}

		/// <summary>
		/// The images of the custom buttons (<see cref="iGScrollBarCustomButton.ImageIndex"/>).
		/// </summary>
		[Description("The image list the custom buttons of the scroll bars take their images from.")]
		[DefaultValue(null)]
		public ImageList ImageList
		{
			get { return fImageList; }
			set
			{
				if (fImageList == value)
					return;
				fImageList = value;
				InvalidateScrollBars();
			}
		}

		/// <summary>
		/// The opacity of the scroll bars, from 0 (invisible) to 1 (opaque). Below 1 the cells show
		/// through the scroll bars.
		/// </summary>
		[Description("The opacity of the scroll bars, from 0 (transparent) to 1 (opaque).")]
		[DefaultValue(1d)]
		public double Opacity
		{
			get { return fGrid.ScrollBarOpacity; }
			set { fGrid.ScrollBarOpacity = value; }
		}

		private void InvalidateScrollBars()
		{
			if (fGrid.fVScrollBar != null)
				fGrid.fVScrollBar.Invalidate();
			if (fGrid.fHScrollBar != null)
				fGrid.fHScrollBar.Invalidate();
		}
	}
}
