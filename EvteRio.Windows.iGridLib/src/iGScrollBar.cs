using System;
using System.ComponentModel;

namespace EvteRio.Windows.iGridLib
{
	/// <summary>
	/// The settings of one of the grid's scroll bars (<see cref="iGrid.VScrollBar"/>,
	/// <see cref="iGrid.HScrollBar"/>). The object holds the grid and the orientation only and
	/// reads and writes the grid's scroll bar.
	/// </summary>
	public class iGScrollBar
	{
		private readonly iGrid fGrid;
		private readonly bool fVertical;

		internal iGScrollBar(iGrid grid, bool vertical)
		{
			fGrid = grid;
			fVertical = vertical;
		}

		private iGScrollBarBase Bar
		{
			get
			{
				if (fVertical)
					return fGrid.fVScrollBar;
				return fGrid.fHScrollBar;
			}
		}

		/// <summary>
		/// When the scroll bar is shown.
		/// </summary>
		[Description("Determines when the scroll bar is shown.")]
		[DefaultValue(iGScrollBarVisibility.Auto)]
		public iGScrollBarVisibility Visibility
		{
			get { return fVertical ? fGrid.fVScrollBarVisibility : fGrid.fHScrollBarVisibility; }
			set { fGrid.SetScrollBarVisibilitySetting(fVertical, value); }
		}

		/// <summary>
		/// The custom buttons of the scroll bar.
		/// </summary>
		[Description("The custom buttons shown in the scroll bar.")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public iGScrollBarCustomButtonCollection CustomButtons
		{
			get { return Bar.CustomButtons; }
		}

		private bool ShouldSerializeCustomButtons()
		{
			return Bar.CustomButtons.Count > 0;
		}

		/// <summary>
		/// For the vertical scroll bar, its width; for the horizontal one, the width of its arrow
		/// buttons. Null uses the system size.
		/// </summary>
		[Description("The width of the vertical scroll bar or the width of the arrow buttons of the horizontal scroll bar. Null uses the system metrics.")]
		[DefaultValue(null)]
		public int? WidthOverride
		{
			get { return fVertical ? Bar.ThicknessOverride : Bar.ArrowLengthOverride; }
			set
			{
				CheckOverride(value);
				if (fVertical)
					Bar.ThicknessOverride = value;
				else
					Bar.ArrowLengthOverride = value;
			}
		}

		/// <summary>
		/// For the horizontal scroll bar, its height; for the vertical one, the height of its arrow
		/// buttons. Null uses the system size.
		/// </summary>
		[Description("The height of the horizontal scroll bar or the height of the arrow buttons of the vertical scroll bar. Null uses the system metrics.")]
		[DefaultValue(null)]
		public int? HeightOverride
		{
			get { return fVertical ? Bar.ArrowLengthOverride : Bar.ThicknessOverride; }
			set
			{
				CheckOverride(value);
				if (fVertical)
					Bar.ArrowLengthOverride = value;
				else
					Bar.ThicknessOverride = value;
			}
		}

		private static void CheckOverride(int? value)
		{
			if (value.HasValue && value.Value < 0)
				throw new ArgumentOutOfRangeException("value");
		}

		/// <summary>
		/// The current width of the scroll bar in pixels.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public int Width
		{
			get { return Bar.Width; }
		}

		/// <summary>
		/// The current height of the scroll bar in pixels.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public int Height
		{
			get { return Bar.Height; }
		}

		/// <summary>
		/// Whether the scroll bar is shown but cannot scroll (the contents fit). Its custom buttons
		/// still work.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool Locked
		{
			get { return Bar.Locked; }
		}

		/// <summary>
		/// The scroll position in pixels.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public int Value
		{
			get { return Bar.Value; }
			set { Bar.Value = value; }
		}
	}
}
