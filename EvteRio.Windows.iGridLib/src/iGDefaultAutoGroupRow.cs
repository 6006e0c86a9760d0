using System;
using System.ComponentModel;

namespace EvteRio.Windows.iGridLib
{
	/// <summary>
	/// The default parameters of the group rows the grid creates when it groups its rows
	/// (iGrid.DefaultAutoGroupRow). The values are kept by the grid.
	/// </summary>
	public class iGDefaultAutoGroupRow
	{
		private readonly iGrid fGrid;

		internal iGDefaultAutoGroupRow(iGrid grid)
		{
			fGrid = grid;
		}

		[Description(iGPropGridDescriptions.cDefaultAutoGroupRowHeight)]
		[DefaultValue(17)]
		public int Height
		{
			get { return fGrid.DefaultAutoGroupRowHeight; }
			set { fGrid.DefaultAutoGroupRowHeight = value; }
		}

		[Description(iGPropGridDescriptions.cDefaultAutoGroupRowExpanded)]
		[DefaultValue(true)]
		public bool Expanded
		{
			get { return fGrid.DefaultAutoGroupRowExpanded; }
			set { fGrid.DefaultAutoGroupRowExpanded = value; }
		}

		[Description(iGPropGridDescriptions.cDefaultAutoGroupRowTreeButton)]
		[DefaultValue(iGTreeButtonState.Visible)]
		public iGTreeButtonState TreeButton
		{
			get { return fGrid.DefaultAutoGroupRowTreeButton; }
			set { fGrid.DefaultAutoGroupRowTreeButton = value; }
		}
	}
}
