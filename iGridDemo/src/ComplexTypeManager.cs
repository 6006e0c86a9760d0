/*
 * Sets up a grid cell to hold an arbitrary object that is shown and edited as text through the
 * TypeConverter of its type. InitializeCell stores the value together with its runtime type. The
 * formatter turns the value into text, and ParseValue turns edited text back into an object using
 * the stored ValueType, so InitializeCell must run on a cell before ParseValue is used for it.
 */
using System;
using System.ComponentModel;
using EvteRio.Windows.iGridLib;

namespace iGridDemo
{
    public class ComplexTypeManager
    {
        #region ComplexTypeFormatProvider definition

        class ComplexTypeFormatProvider : IFormatProvider, ICustomFormatter
        {
            #region IFormatProvider Members

            public object GetFormat(Type formatType)
            {
                return this;
            }

            #endregion

            #region ICustomFormatter Members

            public string Format(string format, object arg, IFormatProvider formatProvider)
            {
                // The converter is picked from the runtime type of each argument, not from the
                // cell's ValueType.
                return TypeDescriptor.GetConverter(arg.GetType()).ConvertTo(arg, typeof(string)) as string;
            }

            #endregion
        }

        #endregion

        public static void InitializeCell(iGCell cell, object value)
        {
            cell.Type = iGCellType.ExpandableEditText;
            cell.FormatProvider = new ComplexTypeFormatProvider();
            cell.FormatString = "{0}";
            cell.Value = value;
            // The value must not be null, because GetType is called on it; the type stored here
            // later selects the converter in ParseValue.
            cell.ValueType = value.GetType();
        }

        public static object ParseValue(string text, iGCell cell)
        {
            return TypeDescriptor.GetConverter(cell.ValueType).ConvertFrom(text);
        }
    }
}
