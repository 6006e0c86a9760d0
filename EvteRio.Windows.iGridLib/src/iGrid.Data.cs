using System;
using System.Drawing;

namespace EvteRio.Windows.iGridLib
{
	public partial class iGrid
	{
		/// <summary>
		/// The row whose bottom divider is under the pointer: its index, top and height, and the
		/// height limits set by the RequestRowResize handlers (negative means no limit).
		/// </summary>
		internal struct RowToResizeInfo
		{
			public int Index;
			public int Y;
			public int Height;
			public int MinHeight;
			public int MaxHeight;
		}
	}

	/// <summary>
	/// The sort indicator of a column header: the icon, the sort number text and their sizes.
	/// WholeSize is the room both take with their margins (empty when nothing is shown).
	/// </summary>
	internal struct SortInfoParams
	{
		public Size WholeSize;
		public Size IconSize;
		public Size TextSize;
		public string Text;
	}

	/// <summary>
	/// The height and visibility of a header or footer row, for the code shared by both
	/// sections.
	/// </summary>
	internal struct Span__SectionRowInfo
	{
		public int Height;
		public bool Visible;
	}
}
