using System;
using System.ComponentModel;

namespace EvteRio.Windows.iGridLib
{
	/// <summary>
	/// The standard strings used in the grid's user interface. Use <see cref="iGrid.UIStrings"/>.
	/// </summary>
	public class iGUIStrings
	{
		internal const string cDefaultGroupBoxHintText = "Drag a column header here to group by that column";
		internal const string cDefaultGroupValueTextSelected = "Selected";
		internal const string cDefaultGroupValueTextNotSelected = "Not selected";
		internal const string cDefaultSearchWindowLabelNext = "Next:";
		internal const string cDefaultSearchWindowLabelPrev = "Previous:";

		private iGrid fGrid;
		internal string fGroupBoxHintText = cDefaultGroupBoxHintText;
		internal string fGroupValueTextSelected = cDefaultGroupValueTextSelected;
		internal string fGroupValueTextNotSelected = cDefaultGroupValueTextNotSelected;
		internal string fSearchWindowLabelNext = cDefaultSearchWindowLabelNext;
		internal string fSearchWindowLabelPrev = cDefaultSearchWindowLabelPrev;

		internal iGUIStrings(iGrid grid)
		{
			fGrid = grid;
		}

		/// <summary>
		/// The text displayed in the group box when no column is grouped.
		/// </summary>
		[Description(iGPropGridDescriptions.cLocalStringsGroupBoxHintText)]
		[DefaultValue(cDefaultGroupBoxHintText)]
		public string GroupBoxHintText
		{
			get { return fGroupBoxHintText; }
			set
			{
				fGroupBoxHintText = value;
				fGrid.OnGroupBoxHintTextChanged();
			}
		}

		/// <summary>
		/// The group value text of the group row made for the selected cells.
		/// </summary>
		[Description(iGPropGridDescriptions.cLocalStringsGroupValueTextSelected)]
		[DefaultValue(cDefaultGroupValueTextSelected)]
		public string GroupValueTextSelected
		{
			get { return fGroupValueTextSelected; }
			set { fGroupValueTextSelected = value; }
		}

		/// <summary>
		/// The group value text of the group row made for the cells that are not selected.
		/// </summary>
		[Description(iGPropGridDescriptions.cLocalStringsGroupValueTextNotSelected)]
		[DefaultValue(cDefaultGroupValueTextNotSelected)]
		public string GroupValueTextNotSelected
		{
			get { return fGroupValueTextNotSelected; }
			set { fGroupValueTextNotSelected = value; }
		}

		/// <summary>
		/// The label of the next key combination in the search-as-type window.
		/// </summary>
		[Description(iGPropGridDescriptions.cLocalStringsSearchWindowLabelNext)]
		[DefaultValue(cDefaultSearchWindowLabelNext)]
		public string SearchWindowLabelNext
		{
			get { return fSearchWindowLabelNext; }
			set { fSearchWindowLabelNext = value; }
		}

		/// <summary>
		/// The label of the previous key combination in the search-as-type window.
		/// </summary>
		[Description(iGPropGridDescriptions.cLocalStringsSearchWindowLabelPrev)]
		[DefaultValue(cDefaultSearchWindowLabelPrev)]
		public string SearchWindowLabelPrev
		{
			get { return fSearchWindowLabelPrev; }
			set { fSearchWindowLabelPrev = value; }
		}
	}
}
