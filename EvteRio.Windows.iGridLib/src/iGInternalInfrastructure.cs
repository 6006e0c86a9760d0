using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Globalization;
using System.Reflection;

namespace EvteRio.Windows.iGridLib
{
	/// <summary>
	/// Reset and is-modified checks on arbitrary objects, following the designer's rules: a
	/// Reset[Name] or ShouldSerialize[Name] method of the object, otherwise the property's
	/// DefaultValue attribute, otherwise, for a property whose contents are serialized
	/// (DesignerSerializationVisibility.Content), the properties of its value. Also clears the
	/// grid-made styles that no grid uses any more at design time.
	/// </summary>
	[EditorBrowsable(EditorBrowsableState.Never)]
	public static class iGInternalInfrastructure
	{
		#region Private helpers

		private const BindingFlags cMethodFlags =
			BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;

		/// <summary>
		/// Finds a parameterless instance method of the type or of one of its base types, whatever
		/// its visibility.
		/// </summary>
		private static MethodInfo FindMethod(Type type, string name)
		{
			for (Type t = type; t != null; t = t.BaseType)
			{
				MethodInfo mi = t.GetMethod(name, cMethodFlags, null, Type.EmptyTypes, null);
				if (mi != null)
					return mi;
			}
			return null;
		}

		private static Type GetOwnerType(PropertyInfo pi)
		{
			return pi.ReflectedType ?? pi.DeclaringType;
		}

		private static DefaultValueAttribute GetDefaultValueAttribute(PropertyInfo pi)
		{
			return (DefaultValueAttribute)Attribute.GetCustomAttribute(pi, typeof(DefaultValueAttribute), true);
		}

		private static DesignerSerializationVisibility GetSerializationVisibility(PropertyInfo pi)
		{
			DesignerSerializationVisibilityAttribute attr = (DesignerSerializationVisibilityAttribute)
				Attribute.GetCustomAttribute(pi, typeof(DesignerSerializationVisibilityAttribute), true);
			return attr == null ? DesignerSerializationVisibility.Visible : attr.Visibility;
		}

		private static bool IsContentProperty(PropertyInfo pi)
		{
			return pi.CanRead && pi.GetIndexParameters().Length == 0 &&
				GetSerializationVisibility(pi) == DesignerSerializationVisibility.Content;
		}

		/// <summary>
		/// The value of a DefaultValue attribute as a value of the property's type.
		/// </summary>
		private static object GetDefaultValue(PropertyInfo pi, DefaultValueAttribute attr)
		{
			object value = attr.Value;
			Type type = pi.PropertyType;
			if (value == null || type.IsInstanceOfType(value))
				return value;
			if (type.IsEnum)
				return Enum.ToObject(type, value);
			if (value is string)
				return TypeDescriptor.GetConverter(type).ConvertFrom(null, CultureInfo.InvariantCulture, value);
			return Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
		}

		private static bool HasPublicSetter(PropertyInfo pi)
		{
			return pi.CanWrite && pi.GetSetMethod() != null;
		}

		#endregion

		#region Single properties

		/// <summary>
		/// True when the property has a Reset method, a DefaultValue attribute and a public setter,
		/// or serialized contents that can be reset in place.
		/// </summary>
		public static bool CanResetProperty(PropertyInfo pi)
		{
			if (FindMethod(GetOwnerType(pi), "Reset" + pi.Name) != null)
				return true;
			if (GetDefaultValueAttribute(pi) != null && HasPublicSetter(pi))
				return true;
			return IsContentProperty(pi);
		}

		/// <summary>
		/// Resets the property of obj to its default value; false when the property cannot be
		/// reset.
		/// </summary>
		public static bool ResetProperty(object obj, PropertyInfo pi)
		{
			MethodInfo resetMethod = FindMethod(GetOwnerType(pi), "Reset" + pi.Name);
			if (resetMethod != null)
			{
				resetMethod.Invoke(obj, null);
				return true;
			}

			DefaultValueAttribute defaultValue = GetDefaultValueAttribute(pi);
			if (defaultValue != null && HasPublicSetter(pi))
			{
				pi.SetValue(obj, GetDefaultValue(pi, defaultValue), null);
				return true;
			}

			if (IsContentProperty(pi))
			{
				ResetComplexProperty(pi.GetValue(obj, null));
				return true;
			}

			return false;
		}

		/// <summary>
		/// True when the property of obj differs from its default value, false when it does not,
		/// and null when the property says nothing about its default value.
		/// </summary>
		public static bool? IsPropertyModified(object obj, PropertyInfo pi)
		{
			MethodInfo shouldSerializeMethod = FindMethod(GetOwnerType(pi), "ShouldSerialize" + pi.Name);
			if (shouldSerializeMethod != null && shouldSerializeMethod.ReturnType == typeof(bool))
				return (bool)shouldSerializeMethod.Invoke(obj, null);

			DefaultValueAttribute defaultValue = GetDefaultValueAttribute(pi);
			if (defaultValue != null && pi.CanRead)
				return !Equals(pi.GetValue(obj, null), GetDefaultValue(pi, defaultValue));

			if (IsContentProperty(pi))
				return IsComplexPropertyModified(pi.GetValue(obj, null));

			return null;
		}

		#endregion

		#region Complex properties

		/// <summary>
		/// The public instance properties of an object that take part in reset and is-modified
		/// checks: readable, not indexed and not hidden from serialization.
		/// </summary>
		private static IEnumerable<PropertyInfo> GetCheckedProperties(object obj)
		{
			foreach (PropertyInfo pi in obj.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance))
			{
				if (!pi.CanRead || pi.GetIndexParameters().Length != 0)
					continue;
				if (GetSerializationVisibility(pi) == DesignerSerializationVisibility.Hidden)
					continue;
				yield return pi;
			}
		}

		/// <summary>
		/// True when any property of the object (an expandable property value such as a grid
		/// part) differs from its default value. A null object is not modified.
		/// </summary>
		public static bool IsComplexPropertyModified(object obj)
		{
			if (obj == null)
				return false;
			foreach (PropertyInfo pi in GetCheckedProperties(obj))
			{
				if (IsPropertyModified(obj, pi) == true)
					return true;
			}
			return false;
		}

		/// <summary>
		/// Resets every resettable property of the object to its default value.
		/// </summary>
		public static void ResetComplexProperty(object obj)
		{
			if (obj == null)
				return;
			foreach (PropertyInfo pi in GetCheckedProperties(obj))
			{
				if (CanResetProperty(pi))
					ResetProperty(obj, pi);
			}
		}

		#endregion

		#region Design-time styles

		/// <summary>
		/// At design time, removes from the designer's container the cell styles the grid made
		/// for its columns (plain iGCellStyle components) that no grid uses any more. Styles of
		/// the design types placed by the user stay. Does nothing without a reference service.
		/// </summary>
		internal static void ClearNonUsedDesignCellStyles(IReferenceService referenceService)
		{
			ClearNonUsedStyles(referenceService, typeof(iGCellStyle));
		}

		/// <summary>
		/// At design time, removes from the designer's container the column header styles the
		/// grid made for its columns that no grid uses any more.
		/// </summary>
		internal static void ClearNonUsedDesignColHdrStyles(IReferenceService referenceService)
		{
			ClearNonUsedStyles(referenceService, typeof(iGColHdrStyle));
		}

		private static void ClearNonUsedStyles(IReferenceService referenceService, Type styleType)
		{
			if (referenceService == null)
				return;

			HashSet<iGStyleBase> usedStyles = new HashSet<iGStyleBase>();
			foreach (object reference in referenceService.GetReferences(typeof(iGrid)))
			{
				iGrid grid = reference as iGrid;
				if (grid != null)
					CollectUsedStyles(grid, usedStyles);
			}

			foreach (object reference in referenceService.GetReferences(styleType))
			{
				iGStyleBase style = reference as iGStyleBase;
				// Only the exact type: the design types and the designer's wrappers derive from it.
				if (style == null || style.GetType() != styleType || usedStyles.Contains(style))
					continue;
				if (style.Site == null || style.Site.Container == null)
					continue;
				style.Site.Container.Remove(style);
				style.Dispose();
			}
		}

		/// <summary>
		/// Adds every style the grid refers to: those of its columns, default column and row,
		/// rows, cells, header cells and automatic group row levels.
		/// </summary>
		private static void CollectUsedStyles(iGrid grid, HashSet<iGStyleBase> usedStyles)
		{
			AddStyle(usedStyles, grid.fDefaultCol == null ? null : grid.fDefaultCol.CellStyle);
			AddStyle(usedStyles, grid.fDefaultCol == null ? null : grid.fDefaultCol.ColHdrStyle);
			AddStyle(usedStyles, grid.fDefaultRow == null ? null : grid.fDefaultRow.CellStyle);

			for (int colIndex = 0; colIndex < grid.fColCount; colIndex++)
			{
				AddStyle(usedStyles, grid.fColDatas[colIndex].CellStyle);
				AddStyle(usedStyles, grid.fColDatas[colIndex].ColHdrStyle);
				for (int hdrRowIndex = 0; hdrRowIndex < grid.fHeaderRowCount; hdrRowIndex++)
					AddStyle(usedStyles, grid.GetColHdrDataInternal(hdrRowIndex, colIndex).Style);
			}

			for (int rowIndex = 0; rowIndex < grid.fRowCount; rowIndex++)
			{
				AddStyle(usedStyles, grid.GetRowDataInternal(rowIndex).CellStyle);
				for (int colIndex = 0; colIndex < grid.fColCount; colIndex++)
					AddStyle(usedStyles, grid.GetCellDataInternal(rowIndex, colIndex).Style);
			}

			iGCellStyle[] groupRowLevelStyles = grid.GroupRowLevelStyles;
			if (groupRowLevelStyles != null)
			{
				foreach (iGCellStyle style in groupRowLevelStyles)
					AddStyle(usedStyles, style);
			}
		}

		private static void AddStyle(HashSet<iGStyleBase> usedStyles, iGStyleBase style)
		{
			if (style != null)
				usedStyles.Add(style);
		}

		#endregion

		#region iGComplexPropertyDescriptor class

		/// <summary>
		/// Describes an expandable property of the grid (a grid part such as Header or Footer)
		/// for the designer: its value is serialized when the grid's ShouldSerialize[Name] method
		/// says so, or else when any of its own properties differs from its default, and it is
		/// reset with the grid's Reset[Name] method, or else property by property.
		/// </summary>
		internal class iGComplexPropertyDescriptor : PropertyDescriptor
		{
			private readonly Type fComponentType;
			private readonly PropertyInfo fPropertyInfo;

			public iGComplexPropertyDescriptor(object component, string name, Attribute[] attributes)
				: base(name, attributes)
			{
				fComponentType = component.GetType();
				fPropertyInfo = fComponentType.GetProperty(name, BindingFlags.Public | BindingFlags.Instance);
			}

			public override Type ComponentType
			{
				get { return fComponentType; }
			}

			public override Type PropertyType
			{
				get { return fPropertyInfo.PropertyType; }
			}

			public override bool IsReadOnly
			{
				get { return !HasPublicSetter(fPropertyInfo); }
			}

			public override object GetValue(object component)
			{
				return fPropertyInfo.GetValue(component, null);
			}

			public override void SetValue(object component, object value)
			{
				fPropertyInfo.SetValue(component, value, null);
				OnValueChanged(component, EventArgs.Empty);
			}

			public override bool ShouldSerializeValue(object component)
			{
				MethodInfo shouldSerializeMethod = iGInternalInfrastructure.FindMethod(fComponentType, "ShouldSerialize" + Name);
				if (shouldSerializeMethod != null)
					return (bool)shouldSerializeMethod.Invoke(component, null);
				return IsComplexPropertyModified(GetValue(component));
			}

			public override bool CanResetValue(object component)
			{
				return ShouldSerializeValue(component);
			}

			public override void ResetValue(object component)
			{
				MethodInfo resetMethod = iGInternalInfrastructure.FindMethod(fComponentType, "Reset" + Name);
				if (resetMethod != null)
					resetMethod.Invoke(component, null);
				else
					ResetComplexProperty(GetValue(component));
				OnValueChanged(component, EventArgs.Empty);
			}
		}

		#endregion
	}
}
