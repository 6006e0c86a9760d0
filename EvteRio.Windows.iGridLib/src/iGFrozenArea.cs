/*
 * Keeps only a reference to the grid: every property reads and writes the grid's own frozen-area
 * property of the same meaning, so the object holds no state of its own and any two instances over
 * one grid show the same values.
 */
using System;
using System.ComponentModel;

namespace EvteRio.Windows.iGridLib
{
	/// <summary>
	/// The set of properties of the frozen (non-scrollable) rows and columns. Use
	/// <see cref="iGrid.FrozenArea"/>.
	/// </summary>
	public class iGFrozenArea
	{
		internal iGrid fGrid;

		internal iGFrozenArea(iGrid grid)
		{
			fGrid = grid;
		}

		/// <summary>
		/// The grid the frozen area belongs to.
		/// </summary>
		[Browsable(false)]
		public iGrid Grid { get { return fGrid; } }

		[Description(iGPropGridDescriptions.cFrozenAreaRowCount)]
		[DefaultValue(0)]
		public int RowCount
		{
			get { return fGrid.FrozenRowCount; }
			set { fGrid.FrozenRowCount = value; }
		}

		[Description(iGPropGridDescriptions.cFrozenAreaColCount)]
		[DefaultValue(0)]
		public int ColCount
		{
			get { return fGrid.FrozenColCount; }
			set { fGrid.FrozenColCount = value; }
		}

		/// <summary>
		/// The two edge styles have no DefaultValue attribute and this class has no Reset or
		/// ShouldSerialize method for them, so the reflection helpers in iGInternalInfrastructure
		/// cannot reset them and report their modified state as unknown (null).
		/// </summary>
		[Description(iGPropGridDescriptions.cFrozenAreaRowsEdge)]
		public iGPenStyle RowsEdge
		{
			get { return fGrid.FrozenRowsSeparatingLine; }
			set { fGrid.FrozenRowsSeparatingLine = value; }
		}

		[Description(iGPropGridDescriptions.cFrozenAreaColsEdge)]
		public iGPenStyle ColsEdge
		{
			get { return fGrid.FrozenColsSeparatingLine; }
			set { fGrid.FrozenColsSeparatingLine = value; }
		}

		[Description(iGPropGridDescriptions.cFrozenAreaSortFrozenRows)]
		[DefaultValue(false)]
		public bool SortFrozenRows
		{
			get { return fGrid.SortFrozenRows; }
			set { fGrid.SortFrozenRows = value; }
		}
	}
}
