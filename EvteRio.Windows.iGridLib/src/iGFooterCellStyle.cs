using System;
using System.ComponentModel;

namespace EvteRio.Windows.iGridLib
{
	/// <summary>
	/// Determines the appearance of footer cells. A value it does not set comes from the column's
	/// cell style, then from the grid's defaults.
	/// </summary>
	[ToolboxItem(false)]
	public class iGFooterCellStyle : iGStyleBase
	{
		/// <summary>
		/// Creates a style with every value not set.
		/// </summary>
		public iGFooterCellStyle()
		{
		}
	}
}
