using System;
using System.ComponentModel;
using System.Globalization;

namespace EvteRio.Windows.iGridLib
{
	/// <summary>
	/// Converts strings for the property grid, turning an empty text into null so that a cleared
	/// property returns to its null default value.
	/// </summary>
	public class iGStringConverter : StringConverter
	{
		public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
		{
			string text = value as string;
			if (text != null && text.Length == 0)
				return null;
			return base.ConvertFrom(context, culture, value);
		}
	}
}
