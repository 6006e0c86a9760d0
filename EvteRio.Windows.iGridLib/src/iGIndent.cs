using System;
using System.Collections;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.Globalization;

namespace EvteRio.Windows.iGridLib
{
	/// <summary>
	/// The left, top, right and bottom indents of a cell's or column header's contents. A side set
	/// to -1 is not set and takes its value from the next style level.
	/// </summary>
	[Serializable]
	[TypeConverter(typeof(iGIndentConverter))]
	public struct iGIndent
	{
		#region Fields

		internal int fLeft;
		internal int fTop;
		internal int fRight;
		internal int fBottom;

		/// <summary>
		/// All four indents are zero.
		/// </summary>
		public static readonly iGIndent Zero = new iGIndent(0);

		/// <summary>
		/// All four indents are not set (-1).
		/// </summary>
		public static readonly iGIndent NotSet = new iGIndent(cNotSetValue);

		/// <summary>
		/// The value the style resolution compares each side with; the same as NotSet.
		/// </summary>
		internal static readonly iGIndent fNotSetIndent = new iGIndent(cNotSetValue);

		internal const int cNotSetValue = -1;

		#endregion

		#region Constructors

		/// <summary>
		/// Creates an indent with the same value on all four sides.
		/// </summary>
		public iGIndent(int all)
		{
			fLeft = all;
			fTop = all;
			fRight = all;
			fBottom = all;
		}

		/// <summary>
		/// Creates an indent from its four sides.
		/// </summary>
		public iGIndent(int left, int top, int right, int bottom)
		{
			fLeft = left;
			fTop = top;
			fRight = right;
			fBottom = bottom;
		}

		#endregion

		#region Properties

		[Description(iGPropGridDescriptions.cIndentLeft)]
		public int Left
		{
			get { return fLeft; }
			set { fLeft = value; }
		}

		[Description(iGPropGridDescriptions.cIndentTop)]
		public int Top
		{
			get { return fTop; }
			set { fTop = value; }
		}

		[Description(iGPropGridDescriptions.cIndentRight)]
		public int Right
		{
			get { return fRight; }
			set { fRight = value; }
		}

		[Description(iGPropGridDescriptions.cIndentBottom)]
		public int Bottom
		{
			get { return fBottom; }
			set { fBottom = value; }
		}

		#endregion

		#region Comparison

		public override bool Equals(object obj)
		{
			if (!(obj is iGIndent))
				return false;
			iGIndent other = (iGIndent)obj;
			return this == other;
		}

		public override int GetHashCode()
		{
			return fLeft ^ (fTop << 8) ^ (fRight << 16) ^ (fBottom << 24);
		}

		public static bool operator ==(iGIndent a, iGIndent b)
		{
			return a.fLeft == b.fLeft && a.fTop == b.fTop && a.fRight == b.fRight && a.fBottom == b.fBottom;
		}

		public static bool operator !=(iGIndent a, iGIndent b)
		{
			return !(a == b);
		}

		public override string ToString()
		{
			return string.Format("{0}, {1}, {2}, {3}", fLeft, fTop, fRight, fBottom);
		}

		#endregion
	}

	/// <summary>
	/// Shows an indent in a property grid as "left, top, right, bottom", expandable into its four
	/// sides, and lets the designer write it as new iGIndent(left, top, right, bottom).
	/// </summary>
	public class iGIndentConverter : ExpandableObjectConverter
	{
		public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
		{
			return sourceType == typeof(string) || base.CanConvertFrom(context, sourceType);
		}

		public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
		{
			return destinationType == typeof(InstanceDescriptor) || base.CanConvertTo(context, destinationType);
		}

		/// <summary>
		/// Reads one number (all four sides) or four numbers separated by the culture's list
		/// separator.
		/// </summary>
		public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
		{
			string text = value as string;
			if (text == null)
				return base.ConvertFrom(context, culture, value);

			if (culture == null)
				culture = CultureInfo.CurrentCulture;
			string[] parts = text.Split(culture.TextInfo.ListSeparator[0]);
			int[] sides = new int[parts.Length];
			for (int i = 0; i < parts.Length; i++)
				sides[i] = int.Parse(parts[i].Trim(), culture);

			if (sides.Length == 1)
				return new iGIndent(sides[0]);
			if (sides.Length == 4)
				return new iGIndent(sides[0], sides[1], sides[2], sides[3]);
			throw new ArgumentException("An indent is one number or four numbers: left, top, right, bottom.");
		}

		public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
		{
			if (value is iGIndent)
			{
				iGIndent indent = (iGIndent)value;
				if (destinationType == typeof(string))
				{
					if (culture == null)
						culture = CultureInfo.CurrentCulture;
					string separator = culture.TextInfo.ListSeparator + " ";
					return string.Join(separator, new string[] {
						indent.fLeft.ToString(culture), indent.fTop.ToString(culture),
						indent.fRight.ToString(culture), indent.fBottom.ToString(culture) });
				}
				if (destinationType == typeof(InstanceDescriptor))
				{
					return new InstanceDescriptor(
						typeof(iGIndent).GetConstructor(new Type[] { typeof(int), typeof(int), typeof(int), typeof(int) }),
						new object[] { indent.fLeft, indent.fTop, indent.fRight, indent.fBottom });
				}
			}
			return base.ConvertTo(context, culture, value, destinationType);
		}

		public override bool GetCreateInstanceSupported(ITypeDescriptorContext context)
		{
			return true;
		}

		/// <summary>
		/// Builds an indent from the values of its four sides edited in a property grid.
		/// </summary>
		public override object CreateInstance(ITypeDescriptorContext context, IDictionary propertyValues)
		{
			return new iGIndent((int)propertyValues["Left"], (int)propertyValues["Top"],
				(int)propertyValues["Right"], (int)propertyValues["Bottom"]);
		}

		public override PropertyDescriptorCollection GetProperties(ITypeDescriptorContext context, object value, Attribute[] attributes)
		{
			return TypeDescriptor.GetProperties(typeof(iGIndent), attributes)
				.Sort(new string[] { "Left", "Top", "Right", "Bottom" });
		}
	}
}
