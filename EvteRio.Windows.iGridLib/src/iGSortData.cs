using System;

namespace EvteRio.Windows.iGridLib
{
	/// <summary>
	/// The sort state of one column inside an iGSortObject. fParams is indexed by the internal
	/// column index. A column that is not in the sort list has SortIndex -1, SortOrder None and
	/// SortType None.
	/// </summary>
	internal struct iGColSortParams
	{
		/// <summary>The position of the column in the sort list, or -1.</summary>
		public int SortIndex;
		public iGSortOrder SortOrder;
		public iGSortType SortType;
	}

	/// <summary>
	/// One sort key as passed to the comparers: the column (internal index), its order and type,
	/// and, for grouping by a column with custom grouping, the custom group value of every row
	/// indexed by the row index before sorting.
	/// </summary>
	internal struct iGSortData
	{
		public int ColIndex;
		public iGSortOrder SortOrder;
		public iGSortType Type;
		public object[] CustomGroupValues;
	}
}
