using System;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Reflection;

namespace EvteRio.Windows.iGridLib
{
	/// <summary>
	/// Converts an enumeration whose values carry aliases (iGEnums.cs) for the property grid: each
	/// value is listed once and shown under the name declared first for it.
	/// </summary>
	public class iGEnumConverter : EnumConverter
	{
		public iGEnumConverter(Type type) : base(type)
		{
		}

		public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
		{
			return new StandardValuesCollection(base.GetStandardValues(context).Cast<object>().Distinct().ToArray());
		}

		public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
		{
			if (destinationType == typeof(string) && value != null && value.GetType() == EnumType && Enum.IsDefined(EnumType, value))
				return EnumType.GetFields(BindingFlags.Public | BindingFlags.Static).First(f => f.GetValue(null).Equals(value)).Name;
			return base.ConvertTo(context, culture, value, destinationType);
		}
	}
}
