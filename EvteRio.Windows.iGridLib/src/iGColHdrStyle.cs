using System;
using System.ComponentModel;

namespace EvteRio.Windows.iGridLib
{
	/// <summary>
	/// Determines the appearance and behavior of column headers. A value it does not set comes
	/// from the column's header style, then from the grid's defaults.
	/// </summary>
	[ToolboxItem(false)]
	public class iGColHdrStyle : iGStyleBase
	{
		#region Fields

		internal iGBool fSortInfoVisible = iGBool.NotSet;

		#endregion

		#region Constructors

		/// <summary>
		/// Creates a style with every value not set.
		/// </summary>
		public iGColHdrStyle()
		{
		}

		/// <summary>
		/// Creates a style; with superValues true every value is set to the one the grid uses by
		/// default (the grid's column header styles are made this way).
		/// </summary>
		public iGColHdrStyle(bool superValues)
		{
			if (superValues)
				SetAllFieldsToSuperValues();
		}

		#endregion

		#region Properties

		[Category("Appearance")]
		[Description(iGPropGridDescriptions.cColHdrStyleSortInfoVisible)]
		[DefaultValue(iGBool.NotSet)]
		public iGBool SortInfoVisible
		{
			get { return fSortInfoVisible; }
			set { fSortInfoVisible = value; }
		}

		#endregion

		#region Methods

		internal override void SetAllFieldsToSuperValues()
		{
			base.SetAllFieldsToSuperValues();
			fSortInfoVisible = iGBool.True;
		}

		/// <summary>
		/// Returns a new style with the same values that belongs to no container.
		/// </summary>
		public iGColHdrStyle Clone()
		{
			iGColHdrStyle style = new iGColHdrStyle();
			style.CopyBaseFieldsFrom(this);
			style.fSortInfoVisible = fSortInfoVisible;
			return style;
		}

		#endregion
	}
}
