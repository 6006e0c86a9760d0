using System;
using System.Drawing;

namespace EvteRio.Windows.iGridLib
{
	/// <summary>
	/// Whether a line drawn with an iGPenStyle shows, and its width.
	/// </summary>
	internal class iGPenStyleParams
	{
		public bool Visible;
		public int Width;
	}

	/// <summary>
	/// The drawing values of a grid line style, worked out once per paint by
	/// iGrid.GetGridLineStyleParams: the pen, and where the stroke goes relative to a cell edge.
	/// The pen belongs to the caller, which disposes it.
	/// </summary>
	internal class GridLineParams : iGPenStyleParams
	{
		public Pen Pen;
		/// <summary>How far the stroke is moved inside the cell edge (half the width, rounded up).</summary>
		public int PenOffset;
		/// <summary>Added to the end coordinate of a line (-1 for solid one pixel lines).</summary>
		public int PenExtra;
	}
}
