using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Runtime.CompilerServices;

namespace EvteRio.Windows.iGridLib
{
	/// <summary>
	/// The grid's DefaultCol at design time. Each change of a property is wrapped in a designer
	/// transaction with change notification for the grid's DefaultCol property, so the designer
	/// tracks it (undo, serialization).
	/// </summary>
	internal class iGDesignTimeDefaultColPattern : iGColPattern
	{
		private const string cRootPropName = "DefaultCol";

		private readonly iGrid fGrid;
		private DesignerTransaction fTransaction;

		internal iGDesignTimeDefaultColPattern(iGrid grid) : base(grid)
		{
			fGrid = grid;
		}

		internal override void BeforeChange([CallerMemberName] string propName = null)
		{
			fTransaction = fGrid.BeforeChangePropWithStyle(cRootPropName + "." + propName, cRootPropName);
		}

		internal override void AfterChange()
		{
			DesignerTransaction transaction = fTransaction;
			fTransaction = null;
			fGrid.AfterChangePropWithStyle(cRootPropName, transaction);
		}
	}

	/// <summary>
	/// The grid's DefaultRow at design time. Each change of a property is wrapped in a designer
	/// transaction with change notification for the grid's DefaultRow property.
	/// </summary>
	internal class iGDesignTimeDefaultRowPattern : iGRowPattern
	{
		private const string cRootPropName = "DefaultRow";

		private readonly iGrid fGrid;
		private DesignerTransaction fTransaction;

		internal iGDesignTimeDefaultRowPattern(iGrid grid)
		{
			fGrid = grid;
		}

		internal override void BeforeChange([CallerMemberName] string propName = null)
		{
			fTransaction = fGrid.BeforeChangePropWithStyle(cRootPropName + "." + propName, cRootPropName);
		}

		internal override void AfterChange()
		{
			DesignerTransaction transaction = fTransaction;
			fTransaction = null;
			fGrid.AfterChangePropWithStyle(cRootPropName, transaction);
		}
	}
}
