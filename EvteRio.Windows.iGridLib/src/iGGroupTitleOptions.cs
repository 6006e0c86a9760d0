using System;
using System.ComponentModel;

namespace EvteRio.Windows.iGridLib
{
	/// <summary>
	/// The settings used to build the texts of the group rows during automatic grouping. Use
	/// <see cref="iGrid.GroupTitleOptions"/>. The grid reads them while it groups.
	/// </summary>
	public class iGGroupTitleOptions
	{
		private bool fAddColTitlePrefix = true;
		private string fItemCountFormatString;

		internal iGGroupTitleOptions()
		{
		}

		/// <summary>
		/// Whether the column title and a colon come before the group value.
		/// </summary>
		[Description(iGPropGridDescriptions.cGroupTitleOptionsAddColTitlePrefix)]
		[DefaultValue(true)]
		public bool AddColTitlePrefix
		{
			get { return fAddColTitlePrefix; }
			set { fAddColTitlePrefix = value; }
		}

		/// <summary>
		/// The format string of the item counter part ({0} is the number of items); null for no
		/// counter.
		/// </summary>
		[Description(iGPropGridDescriptions.cGroupTitleOptionsItemCountFormatString)]
		[DefaultValue(null)]
		public string ItemCountFormatString
		{
			get { return fItemCountFormatString; }
			set { fItemCountFormatString = value; }
		}
	}
}
