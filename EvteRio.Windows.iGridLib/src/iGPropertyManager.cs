/*
 * Validates a target object and a property name, resolves the name to a public property of the
 * object's runtime type through reflection, and hands the PropertyInfo to iGInternalInfrastructure
 * for the reset, reset-ability and modification checks. Each public method calls CheckObject
 * first, so a null target fails with ArgumentNullException before any name lookup. An empty or
 * unknown name then fails with ArgumentException from GetPropertyInfo.
 */
namespace EvteRio.Windows.iGridLib
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel.Design;
    using System.Drawing.Drawing2D;
    using System.Drawing.Design;
    using System.Reflection;
    using System.Windows.Forms;
    using System.Windows.Forms.Design;
    using System.Windows.Forms.VisualStyles;


    /// <summary>
    /// Utility class for using ShouldSerialize, Reset and others on arbitrary objects, not only on Controls, Columns or Nodes.
    /// </summary>
    public static class iGPropertyManager
    {
        static void CheckObject(object obj)
        {
            if (obj == null)
            {
                throw new ArgumentNullException("obj");
            }
        }

        /// <summary>
        /// The lookup runs on obj.GetType(), so properties declared only on a derived runtime type
        /// are found too; the name must match exactly.
        /// </summary>
        static PropertyInfo GetPropertyInfo(object obj, string property)
        {
            if (string.IsNullOrEmpty(property))
            {
                throw new ArgumentException("Property name cannot be empty", "property");
            }

            PropertyInfo pi = obj.GetType().GetProperty(property);
            if (pi == null)
            {
                throw new ArgumentException("Property '" + property + "' not found.", "property");
            }
            return pi;
        }

        /// <summary>
        /// A false result from the infrastructure is turned into an InvalidOperationException that
        /// names the property.
        /// </summary>
        public static void ResetProperty(object obj, string property)
        {
            CheckObject(obj);
            PropertyInfo pi = GetPropertyInfo(obj, property);
            if (!iGInternalInfrastructure.ResetProperty(obj, pi))
            {
                throw new InvalidOperationException("Property '" + property + "' cannot be reset.");
            }
        }

        public static bool CanResetProperty(object obj, string property)
        {
            CheckObject(obj);
            return iGInternalInfrastructure.CanResetProperty(GetPropertyInfo(obj, property));
        }

        /// <summary>
        /// Because this is an iterator, the null check and the reflection scan run only when
        /// enumeration starts, not at the call; only public instance properties are tested, in the
        /// order reflection returns them.
        /// </summary>
        public static IEnumerable<string> GetResettableProperties(object obj)
        {
            CheckObject(obj);
            System.Reflection.PropertyInfo[] pis = obj.GetType().GetProperties(BindingFlags.Public|BindingFlags.Instance);
            foreach (PropertyInfo pi in pis)
            {
                if (iGInternalInfrastructure.CanResetProperty(pi))
                {
                    yield return pi.Name;
                }
            }
        }

        /// <summary>
        /// The nullable result from the infrastructure is passed through unchanged.
        /// </summary>
        public static bool? IsPropertyModified(object obj, string property)
        {
            CheckObject(obj);
            PropertyInfo pi = GetPropertyInfo(obj, property);
            return iGInternalInfrastructure.IsPropertyModified(obj, pi);
        }
    }
}
