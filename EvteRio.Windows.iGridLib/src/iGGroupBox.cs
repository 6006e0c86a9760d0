using System;
using System.ComponentModel;

namespace EvteRio.Windows.iGridLib
{
	/// <summary>
	/// The set of properties of the group box (the area above the column headers where grouped
	/// columns are shown). Use <see cref="iGrid.GroupBox"/>.
	/// </summary>
	public class iGGroupBox
	{
		internal iGrid fGrid;

		internal iGGroupBox(iGrid grid)
		{
			fGrid = grid;
		}

		/// <summary>
		/// The grid the group box belongs to.
		/// </summary>
		[Browsable(false)]
		public iGrid Grid { get { return fGrid; } }

		[Description(iGPropGridDescriptions.cGroupBoxVisible)]
		[DefaultValue(false)]
		public bool Visible
		{
			get { return fGrid.GroupBoxVisibleInternal; }
			set { fGrid.GroupBoxVisibleInternal = value; }
		}

		[Description(iGPropGridDescriptions.cGroupBoxLayout)]
		public iGGroupBoxLayout Layout
		{
			get { return fGrid.GroupBoxLayoutInternal; }
			set { fGrid.GroupBoxLayoutInternal = value; }
		}

		[Description(iGPropGridDescriptions.cGroupBoxColHdrSpace)]
		public int ColHdrSpace
		{
			get { return fGrid.GroupBoxColHdrSpaceInternal; }
			set { fGrid.GroupBoxColHdrSpaceInternal = value; }
		}

		[Description(iGPropGridDescriptions.cGroupBoxConnectorLines)]
		[DefaultValue(true)]
		public bool ConnectorLines
		{
			get { return fGrid.GroupBoxConnectorLinesInternal; }
			set { fGrid.GroupBoxConnectorLinesInternal = value; }
		}

		[Description(iGPropGridDescriptions.cGroupBoxColHdrXButtons)]
		[DefaultValue(true)]
		public bool ColHdrXButtons
		{
			get { return fGrid.GroupBoxColHdrXButtonsInternal; }
			set { fGrid.GroupBoxColHdrXButtonsInternal = value; }
		}
	}
}
