using System;
using System.Collections;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Reflection;

namespace EvteRio.Windows.iGridLib
{
	#region iGStyleDesigner class

	/// <summary>
	/// Designer for style components; a new style is reset to its default values when it is placed
	/// on a design surface.
	/// </summary>
	internal class iGStyleDesigner : ComponentDesigner
	{

		#region Public Methods

		public override void Initialize(IComponent component)
		{

			// Initializes the designer with the specified component.
			
			// The Initialize() method initializes the designer with the specified component. 
			// This method is typically called by a visual designer to allow the component 
			// designer to get a reference to the component that is being designed and optionally,
			// to hook events of the component. This method should be called only once.
			
			// If you override Initialize(), you must call the base class implementation.
			
			base.Initialize(component);
			
			iGStyleBase LocStyle = component as iGStyleBase;
			
			//** DO NOT SET THE VALUES OF THE BASE STYLES
			if (LocStyle != null)
			{
				// Types whose name ends in "Design" are left untouched, so only ordinary styles
				// are reset to their default values.
				if (!LocStyle.GetType().Name.EndsWith("Design"))
				{
					LocStyle.SetAllFieldsToSuperValues();
				}
			}
		}
		
		#endregion
		
	}

	#endregion

	#region iGCellStyleConverterBase class

	//** Base converter class for iGCellStyle and iGColHdrStyle.
	internal class iGCellStyleConverterBase: ComponentConverter
	{

		#region Private Constants
		private const string CreateNewString = "Create new ...";
		private const string DefaultStyleString = "Default";
		#endregion

		#region Private Fields

		private Type StyleType;
		private bool AllowNull;

		#endregion

		internal iGCellStyleConverterBase(Type styleType, bool allowNull): base(styleType)
		{
			StyleType = styleType;
			AllowNull = allowNull;
		}
		
		#region Public Methods

		//** Basic conversion methods.
		
		//** Return a collection of available standard values.		
		public override TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
		{

			// Returns a collection of standard values for the data type that this type converter is designed for 
			// when provided with a format context.
			
			// context
			// An ITypeDescriptorContext that provides a format context that can be used to extract 
			// additional information about the environment from which this converter is invoked. 
			// This parameter or properties of this parameter can be a null reference (Nothing in Visual Basic).
			
			// Return Values
			// A TypeConverter.StandardValuesCollection that holds a standard set of valid values, 
			// or a null reference (Nothing in Visual Basic) if the data type does not support a standard set of values.
			
			if (context != null)
			{
				IReferenceService references = (IReferenceService) context.GetService(typeof(IReferenceService));
				
				if (references != null)
				{
					// The list holds every style of the converter's exact type that the designer
					// can reference.
					object[] componentArray = references.GetReferences(StyleType);
					ArrayList arrayList = new ArrayList();
					
					// A null entry first gives the property editor an empty choice ahead of the
					// existing styles.
					if (this.AllowNull)
					{
						arrayList.Add(null);
					}
					
					foreach (object item in componentArray)
					{
						arrayList.Add(item);
					}
					
					// Any StyleType other than iGCellStyle gets a column header wrapper here, so
					// the "Create new ..." entry is always last in the list.
					if (StyleType == typeof(iGCellStyle))
					{
						//** Compare against the StyleType of CellStyle												
						arrayList.Add(new iGCellStyleWrapper((IDesignerHost) context.GetService(typeof(IDesignerHost))));
					}
					else
					{
						arrayList.Add(new iGColHdrStyleWrapper((IDesignerHost) context.GetService(typeof(IDesignerHost))));
					}
					
					return new TypeConverter.StandardValuesCollection(arrayList.ToArray());
				}
			}

			// Without a context or a reference service there is nothing to enumerate, so the base
			// converter decides.
			return base.GetStandardValues(context);
		}

		[SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods.", MessageId = "3", Justification = "This warning will not be fixed because it is not needed.")]
		[SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods.", MessageId = "1", Justification = "This warning will not be fixed because it is not possible to pass destinationType as not being null.")]
		public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
		{

			// Converts the given value object to the specified type, using the specified context and culture information.
			
			// context
			// An ITypeDescriptorContext that provides a format context.
			// culture
			// The CultureInfo to use as the current culture.
			// value
			// The value to convert.
			// destinationType
			// The type to convert the value parameter to.
			
			if (! (value == null))
			{
				if (destinationType == typeof(string))
				{
					// The wrappers are shown as the "Create new ..." text rather than by name, so
					// the user can pick them as a command.
					if ((value.GetType() == typeof(iGCellStyleWrapper)) || (value.GetType()) == typeof(iGColHdrStyleWrapper))
					{
						return iGCellStyleConverterBase.CreateNewString;
					}
					
					// A style outside any container while a designer host exists is shown as
					// "Default" rather than by its name.
					if (! CanGetProperties(context, value as Component))
					{
						return iGCellStyleConverterBase.DefaultStyleString;
					}
				}
			}

			return base.ConvertTo(context, culture, value, destinationType);
		}

		public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
		{

			// Converts the specified text to the converter's native type.

			string ValueAsString = (value as string);

			// Ordinal comparison, so only the exact "Create new ..." text matches; a null value
			// never matches.
			if ((string.CompareOrdinal(ValueAsString, CreateNewString) == 0) && (context != null))
			{
				// Returns a wrapper holding the designer host; any other StyleType falls through
				// to the base conversion.
				if (StyleType == typeof(iGCellStyle))
				{
					return new iGCellStyleWrapper((IDesignerHost) context.GetService(typeof(IDesignerHost)));
				}
				else if (StyleType == typeof(iGColHdrStyle))
				{
					return new iGColHdrStyleWrapper((IDesignerHost) context.GetService(typeof(IDesignerHost)));
				}
			}

			return base.ConvertFrom(context, culture, value);
		}

		/// <summary>
		/// Sets matches[i] for the position of component in components; a null or absent component
		/// changes nothing, and matches must be at least as long as components.
		/// </summary>
		protected static void MarkMatches(object[] components, object component, bool[] matches) 
		{
			if (component != null) 
			{  
				int index = System.Array.IndexOf(components, component);
				
				if (index >= 0) 
				{
					matches[index] = true;
				}
			}
		}

		public override bool GetPropertiesSupported(ITypeDescriptorContext context)
		{

			// Determines whether the collection of property descriptors supported by an object can be 
			// enumerated using the supplied format context.
			
			if (! CheckStyleType(context))
			{
				return false;
			}

			return base.GetPropertiesSupported(context);
		}

		public override PropertyDescriptorCollection GetProperties(ITypeDescriptorContext context, object value, Attribute[] attributes)
		{

			// Returns the collection of properties for this type using the specified context and attributes.

			if (! CanGetProperties(context, (value as Component)))
			{
				// Returning null hides the expandable property list for a style that belongs to no
				// container.
				return null;
			}

			return base.GetProperties(context, value, attributes);
		}

		/// <summary>
		/// Returns false for a component that has no container while a designer host is available;
		/// a null context or component gives true.
		/// </summary>
		private bool CanGetProperties(ITypeDescriptorContext context, Component component)
		{
			
			// Returns false for a component that belongs to no container while a designer host is available.

			if ((context != null) && (component != null))
			{
				if (component.Container == null)
				{
					if (context.GetService(typeof(IDesignerHost)) != null)
					{
						return false;
					}
				}
			}

			return true;
		}

		private bool CheckStyleType(ITypeDescriptorContext context)
		{
			// Short-circuit order matters: the property value is read only when a context with an
			// instance of another type is present.
			return ((context == null) || (context.Instance == null) || (context.Instance.GetType() == StyleType) 
				|| CanGetProperties(context, context.PropertyDescriptor.GetValue(context.Instance) as Component));
		}


		#endregion

		#region CellStyle and ColHdrStyle Wrappers

		/// <summary>
		/// Marker style carrying the designer host; the converter shows it as the "Create new ..."
		/// entry.
		/// </summary>
		internal class iGCellStyleWrapper: iGCellStyle
		{
			public IDesignerHost Host;
			public iGCellStyleWrapper(IDesignerHost host):base()
			{
				Host = host;
			}
		}

		internal class iGColHdrStyleWrapper: iGColHdrStyle
		{
			public IDesignerHost Host;
			public iGColHdrStyleWrapper(IDesignerHost host):base()
			{
				Host = host;
			}
		}

		#endregion

	}

	#endregion
}
