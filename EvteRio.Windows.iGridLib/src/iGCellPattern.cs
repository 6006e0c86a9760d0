using System;
using System.ComponentModel;

namespace EvteRio.Windows.iGridLib
{
	/// <summary>
	/// Describes the contents of a cell added with a row (Rows.AddRange(rowPatterns,
	/// cellPatterns)). The grid copies it into its storage; its style is shared, not copied.
	/// </summary>
	public class iGCellPattern
	{
		internal iGCellData fData = new iGCellData(null, -1);

		public iGCellPattern()
		{
		}

		[Category("Data")]
		[DefaultValue(null)]
		[TypeConverter(typeof(StringConverter))]
		public object Value
		{
			get { return fData.Value; }
			set { fData.Value = value; }
		}

		[Category("Appearance")]
		[DefaultValue(-1)]
		public int ImageIndex
		{
			get { return fData.ImageIndex; }
			set { fData.ImageIndex = value; }
		}

		[Category("Appearance")]
		[DefaultValue(null)]
		public iGCellStyle Style
		{
			get { return fData.Style; }
			set { fData.Style = value; }
		}
	}
}
