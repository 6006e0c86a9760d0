using System;
using System.Collections.Specialized;

namespace EvteRio.Windows.iGridLib
{
	/// <summary>
	/// Describes the group of an automatic group row: the value the rows are grouped by, its
	/// text, the number of rows in the group and the group summary values.
	/// </summary>
	public class iGGroupInfo
	{
		internal object fGroupValue;
		internal string fGroupValueText;
		internal int fItemCount;
		/// <summary>
		/// The group summary values by summary key; null until a summary is calculated.
		/// </summary>
		internal OrderedDictionary fSummaryValues;

		internal iGGroupInfo(object groupValue, string groupValueText)
		{
			fGroupValue = groupValue;
			fGroupValueText = groupValueText;
		}

		/// <summary>
		/// Gets the value the rows of the group share.
		/// </summary>
		public object GroupValue
		{
			get { return fGroupValue; }
		}

		/// <summary>
		/// Gets the text of the group value as shown in the group row.
		/// </summary>
		public string GroupValueText
		{
			get { return fGroupValueText; }
		}

		/// <summary>
		/// Gets the number of visible rows in the group.
		/// </summary>
		public int ItemCount
		{
			get { return fItemCount; }
		}

		/// <summary>
		/// Gets the group summary values by the keys of the summary definitions.
		/// </summary>
		public OrderedDictionary SummaryValues
		{
			get { return fSummaryValues; }
		}
	}
}
