using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;

namespace EvteRio.Windows.iGridLib
{
	/// <summary>
	/// Shows a grid line style as an expandable property (color, width, dash style) whose text is
	/// "color; width; dash style". A change of the text or of one of the parts makes a new style
	/// that is set back through the owner's property, so the grid redraws its lines at once.
	/// </summary>
	public class iGPenStyleConverter : ExpandableObjectConverter
	{
		private const char cSeparator = ';';

		public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
		{
			return sourceType == typeof(string) || base.CanConvertFrom(context, sourceType);
		}

		public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
		{
			string text = value as string;
			if (text == null)
				return base.ConvertFrom(context, culture, value);
			string[] parts = text.Split(cSeparator);
			if (parts.Length != 3)
				throw new ArgumentException("Expected \"color; width; dash style\".");
			Color color = (Color)TypeDescriptor.GetConverter(typeof(Color)).ConvertFromString(context, culture, parts[0].Trim());
			int width = int.Parse(parts[1].Trim(), culture);
			DashStyle dashStyle = (DashStyle)Enum.Parse(typeof(DashStyle), parts[2].Trim(), true);
			return new iGPenStyle(color, width, dashStyle);
		}

		public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
		{
			iGPenStyle style = value as iGPenStyle;
			if (style != null && destinationType == typeof(string))
			{
				string color = TypeDescriptor.GetConverter(typeof(Color)).ConvertToString(context, culture, style.Color);
				return color + cSeparator + " " + style.Width.ToString(culture) + cSeparator + " " + style.DashStyle;
			}
			return base.ConvertTo(context, culture, value, destinationType);
		}

		public override bool GetCreateInstanceSupported(ITypeDescriptorContext context)
		{
			return true;
		}

		public override object CreateInstance(ITypeDescriptorContext context, IDictionary propertyValues)
		{
			return new iGPenStyle((Color)propertyValues["Color"], (int)propertyValues["Width"],
				(DashStyle)propertyValues["DashStyle"]);
		}
	}
}
