/*
 * Presents the grid's line settings as one expandable object, with every property forwarding to a
 * matching internal property of the grid. The enum and toggle properties declare DefaultValue
 * attributes. The pen style properties instead get private ShouldSerialize and Reset pairs, which
 * the designer and iGInternalInfrastructure find by name through reflection; its method lookup
 * also takes non-public methods. Both sides of each pair judge the default against a newly built
 * iGPenStyle.
 */
using System;
using System.ComponentModel;

namespace EvteRio.Windows.iGridLib
{
	/// <summary>
	/// The set of the grid line properties. Use <see cref="iGrid.GridLines"/>. Every property
	/// reads and writes the grid's own grid line settings.
	/// </summary>
	public class iGGridLines
	{
		internal iGrid fGrid;

		internal iGGridLines(iGrid grid)
		{
			fGrid = grid;
		}

		/// <summary>
		/// The grid the grid lines belong to.
		/// </summary>
		[Browsable(false)]
		public iGrid Grid { get { return fGrid; } }

		/// <summary>
		/// The designer and ResetProperty use this attribute value as it stands, because it is
		/// already of the property's type, and write it back through the public setter.
		/// </summary>
		[Description(iGPropGridDescriptions.cGridLinesMode)]
		[DefaultValue(iGGridLinesMode.HorizontalVertical)]
		public iGGridLinesMode Mode
		{
			get { return fGrid.GridLinesModeInternal; }
			set { fGrid.GridLinesModeInternal = value; }
		}

		/// <summary>
		/// The grid lines drawn beyond the last row and column. Callers set it with
		/// iGGridLinesMode values (Horizontal/ExtendHorizontal, Vertical/ExtendVertical), whose
		/// flags are those of iGExtendGridLinesMode.
		/// </summary>
		[Description(iGPropGridDescriptions.cGridLinesExtendMode)]
		[DefaultValue(iGGridLinesMode.None)]
		public iGGridLinesMode ExtendMode
		{
			// The enum casts convert by the underlying numeric value without any check, so a value
			// with no named match in the other enum passes through both ways unchanged.
			get { return (iGGridLinesMode)fGrid.ExtendGridLinesModeInternal; }
			set { fGrid.ExtendGridLinesModeInternal = (iGExtendGridLinesMode)value; }
		}

		[Description(iGPropGridDescriptions.cGridLinesZOrder)]
		[DefaultValue(iGGridLinesZOrder.VerticalOverHorizontal)]
		public iGGridLinesZOrder ZOrder
		{
			get { return fGrid.GridLinesZOrderInternal; }
			set { fGrid.GridLinesZOrderInternal = value; }
		}

		/// <summary>
		/// This and the other pen style properties carry no DefaultValue. Their default is decided
		/// by the ShouldSerialize and Reset methods in the region below, which are matched to a
		/// property only through the exact name suffix.
		/// </summary>
		[Description(iGPropGridDescriptions.cGridLinesHorizontal)]
		[TypeConverter(typeof(iGPenStyleConverter))]
		public iGPenStyle Horizontal
		{
			get { return fGrid.HGridLinesStyleInternal; }
			set { fGrid.HGridLinesStyleInternal = value; }
		}

		[Description(iGPropGridDescriptions.cGridLinesVertical)]
		[TypeConverter(typeof(iGPenStyleConverter))]
		public iGPenStyle Vertical
		{
			get { return fGrid.VGridLinesStyleInternal; }
			set { fGrid.VGridLinesStyleInternal = value; }
		}

		[Description(iGPropGridDescriptions.cGridLinesHorizontalExtended)]
		[TypeConverter(typeof(iGPenStyleConverter))]
		public iGPenStyle HorizontalExtended
		{
			get { return fGrid.HExtendedGridLineStyleInternal; }
			set { fGrid.HExtendedGridLineStyleInternal = value; }
		}

		[Description(iGPropGridDescriptions.cGridLinesVerticalExtended)]
		[TypeConverter(typeof(iGPenStyleConverter))]
		public iGPenStyle VerticalExtended
		{
			get { return fGrid.VExtendedGridLineStyleInternal; }
			set { fGrid.VExtendedGridLineStyleInternal = value; }
		}

		[Description(iGPropGridDescriptions.cGridLinesHorizontalLastRow)]
		[TypeConverter(typeof(iGPenStyleConverter))]
		public iGPenStyle HorizontalLastRow
		{
			get { return fGrid.HLastRowGridLineStyleInternal; }
			set { fGrid.HLastRowGridLineStyleInternal = value; }
		}

		[Description(iGPropGridDescriptions.cGridLinesVerticalLastCol)]
		[TypeConverter(typeof(iGPenStyleConverter))]
		public iGPenStyle VerticalLastCol
		{
			get { return fGrid.VLastColGridLineStyleInternal; }
			set { fGrid.VLastColGridLineStyleInternal = value; }
		}

		[Description(iGPropGridDescriptions.cGridLinesGroupRows)]
		[TypeConverter(typeof(iGPenStyleConverter))]
		public iGPenStyle GroupRows
		{
			get { return fGrid.GroupRowsGridLinesStyleInternal; }
			set { fGrid.GroupRowsGridLinesStyleInternal = value; }
		}

		#region Default line styles

		// A line style is at its default when it equals a new iGPenStyle (the grid's initial
		// styles): no color of its own, width 1, solid.

		private static bool IsDefaultStyle(iGPenStyle style)
		{
			// A fresh default is built for each check, so the test always follows whatever the
			// iGPenStyle constructor and its Equals produce.
			return new iGPenStyle().Equals(style);
		}

		/// <summary>
		/// The value is written only when it is not the default. IsPropertyModified in
		/// iGInternalInfrastructure calls this method because it returns bool, and it takes
		/// precedence over any attribute.
		/// </summary>
		private bool ShouldSerializeHorizontal() { return !IsDefaultStyle(Horizontal); }
		/// <summary>
		/// Assigns a new instance through the public setter rather than changing the current style
		/// in place, so the grid receives the reset like any other assignment.
		/// </summary>
		private void ResetHorizontal() { Horizontal = new iGPenStyle(); }

		private bool ShouldSerializeVertical() { return !IsDefaultStyle(Vertical); }
		private void ResetVertical() { Vertical = new iGPenStyle(); }

		private bool ShouldSerializeHorizontalExtended() { return !IsDefaultStyle(HorizontalExtended); }
		private void ResetHorizontalExtended() { HorizontalExtended = new iGPenStyle(); }

		private bool ShouldSerializeVerticalExtended() { return !IsDefaultStyle(VerticalExtended); }
		private void ResetVerticalExtended() { VerticalExtended = new iGPenStyle(); }

		private bool ShouldSerializeHorizontalLastRow() { return !IsDefaultStyle(HorizontalLastRow); }
		private void ResetHorizontalLastRow() { HorizontalLastRow = new iGPenStyle(); }

		private bool ShouldSerializeVerticalLastCol() { return !IsDefaultStyle(VerticalLastCol); }
		private void ResetVerticalLastCol() { VerticalLastCol = new iGPenStyle(); }

		/// <summary>
		/// The group row line style follows the same default rule as the six styles above.
		/// </summary>
		private bool ShouldSerializeGroupRows() { return !IsDefaultStyle(GroupRows); }
		private void ResetGroupRows() { GroupRows = new iGPenStyle(); }

		#endregion
	}
}
