using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace EvteRio.Windows.iGridLib
{
	/// <summary>
	/// The set of properties of the footer (the area below the cells). Use
	/// <see cref="iGrid.Footer"/>. Every property reads and writes the grid's own footer settings.
	/// </summary>
	public class iGFooter
	{
		internal iGrid fGrid;

		internal iGFooter(iGrid grid)
		{
			fGrid = grid;
		}

		/// <summary>
		/// The grid the footer belongs to.
		/// </summary>
		[Browsable(false)]
		public iGrid Grid { get { return fGrid; } }

		[Description(iGPropGridDescriptions.cFooterVisible)]
		[DefaultValue(false)]
		public bool Visible
		{
			get { return fGrid.FooterVisible; }
			set { fGrid.FooterVisible = value; }
		}

		/// <summary>
		/// The total height of the visible footer rows. A new height is spread over them.
		/// </summary>
		[Description(iGPropGridDescriptions.cFooterHeight)]
		public int Height
		{
			get { return fGrid.FooterVisibleRowsTotalHeight; }
			set { fGrid.FooterVisibleRowsTotalHeight = value; }
		}

		[Description(iGPropGridDescriptions.cFooterFont)]
		[DefaultValue(null)]
		public Font Font
		{
			get { return fGrid.FooterFontInternal; }
			set { fGrid.FooterFontInternal = value; }
		}

		[Description(iGPropGridDescriptions.cFooterBackColor)]
		public Color BackColor
		{
			get { return fGrid.FooterBackColorInternal; }
			set { fGrid.FooterBackColorInternal = value; }
		}

		[Description(iGPropGridDescriptions.cFooterForeColor)]
		public Color ForeColor
		{
			get { return fGrid.FooterForeColorInternal; }
			set { fGrid.FooterForeColorInternal = value; }
		}

		[Description(iGPropGridDescriptions.cFooterImageList)]
		[DefaultValue(null)]
		public ImageList ImageList
		{
			get { return fGrid.FooterImageListInternal; }
			set { fGrid.FooterImageListInternal = value; }
		}

		[Description(iGPropGridDescriptions.cFooterAutoHeightEvents)]
		public iGAutoHeightEvents AutoHeightEvents
		{
			get { return fGrid.FooterAutoHeightEventsInternal; }
			set { fGrid.FooterAutoHeightEventsInternal = value; }
		}

		[Description(iGPropGridDescriptions.cFooterSeparatingLine)]
		public iGPenStyle SeparatingLine
		{
			get { return fGrid.FooterSeparatingLineInternal; }
			set { fGrid.FooterSeparatingLineInternal = value; }
		}

		/// <summary>
		/// The rows of the footer.
		/// </summary>
		[Browsable(false)]
		public iGFooterRowCollection Rows { get { return fGrid.FooterRowCollection; } }

		/// <summary>
		/// The footer cells, by footer row and column.
		/// </summary>
		[Browsable(false)]
		public iGFooterCellCollection Cells { get { return fGrid.FooterCellCollection; } }

		/// <summary>
		/// Sets the height of every footer row so that the contents of its cells fit.
		/// </summary>
		public void AutoHeight()
		{
			fGrid.AutoHeightFooter(true);
		}
	}
}
