/*
 * Exposes the keyboard and search-as-type settings as designer-visible properties. ProcessTab and
 * ProcessEnter are the flags read by IsInputKey and ProcessKeyDown, SearchAsType creates its
 * settings object on first read, and the string comparison mode is a plain stored value.
 */
using System;
using System.Windows.Forms;
using System.Drawing.Design;
using System.ComponentModel;
using Microsoft.Win32;
using System.Security.Permissions;

namespace EvteRio.Windows.iGridLib {
	public partial class iGrid {

		[DefaultValue(true)]
		[Category("Behavior")]
		[Description("Determines whether the grid should process the Tab key.")]
		public bool ProcessTab {
			// When false, IsInputKey does not claim Tab, so it moves focus between controls
			// instead of between cells.
			get { return fProcessTab; }
			set { fProcessTab = value; }
		}

		[DefaultValue(true)]
		[Category("Behavior")]
		[Description("Determines whether the grid should process the Enter key and start " +
			"editing when it is pressed.")]
		public bool ProcessEnter {
			// When false, Enter neither starts editing nor toggles tree rows from the keyboard.
			get { return fProcessEnter; }
			set { fProcessEnter = value; }
		}

		[TypeConverter("EvteRio.Windows.iGridLib.Design.iGExpandableTypeConverter, " +
			"EvteRio.Windows.iGridLib.Design.14.0.0.net10, Version=14.0.0.0")]
		[Description("Determines the search as type behavior of the grid.")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[Category("Behavior")]
		public iGSearchAsType SearchAsType {
			// Creating the object on read means this property never returns null.
			get {
				AdjustSearchAsTypeObject();
				return fSearchAsTypeObject;
			}
		}
		/// <summary>
		/// The designer finds ShouldSerializeSearchAsType and ResetSearchAsType by name. The
		/// settings are therefore written to code only when some member differs from its default,
		/// and the property can be reset.
		/// </summary>
		private bool ShouldSerializeSearchAsType() {
			return iGInternalInfrastructure.IsComplexPropertyModified(fSearchAsTypeObject);
		}
		private void ResetSearchAsType() {
			iGInternalInfrastructure.ResetComplexProperty(fSearchAsTypeObject);
		}

		[DefaultValue(StringComparison.CurrentCultureIgnoreCase)]
		[Category("Behavior")]
		[Description("Specifies the culture and case rules for string comparison everywhere " +
			"where the search-as-type functionality appears (grid, drop-down lists, " +
			"filter box, etc.)")]
		public StringComparison SearchAsTypeStringComparison {
			get { return fSearchAsTypeStringComparison; }
			set { fSearchAsTypeStringComparison = value; }
		}
	}
}
