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

		[Description(iGPropGridDescriptions.cGridLinesMode)]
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
		public iGGridLinesMode ExtendMode
		{
			get { return (iGGridLinesMode)fGrid.ExtendGridLinesModeInternal; }
			set { fGrid.ExtendGridLinesModeInternal = (iGExtendGridLinesMode)value; }
		}

		[Description(iGPropGridDescriptions.cGridLinesZOrder)]
		public iGGridLinesZOrder ZOrder
		{
			get { return fGrid.GridLinesZOrderInternal; }
			set { fGrid.GridLinesZOrderInternal = value; }
		}

		[Description(iGPropGridDescriptions.cGridLinesHorizontal)]
		public iGPenStyle Horizontal
		{
			get { return fGrid.HGridLinesStyleInternal; }
			set { fGrid.HGridLinesStyleInternal = value; }
		}

		[Description(iGPropGridDescriptions.cGridLinesVertical)]
		public iGPenStyle Vertical
		{
			get { return fGrid.VGridLinesStyleInternal; }
			set { fGrid.VGridLinesStyleInternal = value; }
		}

		[Description(iGPropGridDescriptions.cGridLinesHorizontalExtended)]
		public iGPenStyle HorizontalExtended
		{
			get { return fGrid.HExtendedGridLineStyleInternal; }
			set { fGrid.HExtendedGridLineStyleInternal = value; }
		}

		[Description(iGPropGridDescriptions.cGridLinesVerticalExtended)]
		public iGPenStyle VerticalExtended
		{
			get { return fGrid.VExtendedGridLineStyleInternal; }
			set { fGrid.VExtendedGridLineStyleInternal = value; }
		}

		[Description(iGPropGridDescriptions.cGridLinesHorizontalLastRow)]
		public iGPenStyle HorizontalLastRow
		{
			get { return fGrid.HLastRowGridLineStyleInternal; }
			set { fGrid.HLastRowGridLineStyleInternal = value; }
		}

		[Description(iGPropGridDescriptions.cGridLinesVerticalLastCol)]
		public iGPenStyle VerticalLastCol
		{
			get { return fGrid.VLastColGridLineStyleInternal; }
			set { fGrid.VLastColGridLineStyleInternal = value; }
		}

		[Description(iGPropGridDescriptions.cGridLinesGroupRows)]
		public iGPenStyle GroupRows
		{
			get { return fGrid.GroupRowsGridLinesStyleInternal; }
			set { fGrid.GroupRowsGridLinesStyleInternal = value; }
		}
	}
}
