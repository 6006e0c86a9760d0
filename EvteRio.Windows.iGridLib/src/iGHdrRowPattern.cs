using System;
using System.ComponentModel;

namespace EvteRio.Windows.iGridLib
{
	/// <summary>
	/// Describes a column header row to add to the grid's header: its height and visibility.
	/// </summary>
	public class iGHdrRowPattern
	{
		internal const int cDefaultHeight = 19;

		internal iGHdrRowData fData = new iGHdrRowData(cDefaultHeight, true);

		public iGHdrRowPattern()
		{
		}

		[Category("Layout")]
		[DefaultValue(cDefaultHeight)]
		public int Height
		{
			get { return fData.Height; }
			set { fData.Height = value; }
		}

		[Category("Appearance")]
		[DefaultValue(true)]
		public bool Visible
		{
			get { return fData.Visible; }
			set { fData.Visible = value; }
		}
	}
}
