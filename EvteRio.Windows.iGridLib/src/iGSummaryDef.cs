using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace EvteRio.Windows.iGridLib
{
	#region class iGSummaryDef

	/// <summary>
	/// The definition of one summary shown in the group row titles.
	/// </summary>
	public class iGSummaryDef
	{
		internal string fKey;
		internal int fColIndex;
		internal iGSummaryType fSummaryType;
		internal string fDisplayFormat;

		internal iGSummaryDef(string key, int colIndex, iGSummaryType summaryType, string displayFormat)
		{
			fKey = key;
			fColIndex = colIndex;
			fSummaryType = summaryType;
			fDisplayFormat = displayFormat;
		}

		/// <summary>
		/// The key the summary value is stored under in the group information.
		/// </summary>
		public string Key { get { return fKey; } }

		/// <summary>
		/// The index of the column whose values are summarized.
		/// </summary>
		public int ColIndex { get { return fColIndex; } }

		/// <summary>
		/// The summary function.
		/// </summary>
		public iGSummaryType SummaryType { get { return fSummaryType; } }

		/// <summary>
		/// The format string of the summary in the group title ({0} is the value).
		/// </summary>
		public string DisplayFormat { get { return fDisplayFormat; } }
	}

	#endregion End of class iGSummaryDef

	#region class iGSummaryDefCollection

	/// <summary>
	/// The summaries calculated for the group rows and shown in their titles. Use
	/// <see cref="iGrid.GroupTitleSummaries"/>.
	/// </summary>
	public class iGSummaryDefCollection : System.Collections.Generic.IEnumerable<iGSummaryDef>
	{
		private iGrid fGrid;
		internal List<iGSummaryDef> fItems = new List<iGSummaryDef>();
		private string fJoinValuesPrefix;
		private string fJoinValuesDelimiter = ", ";
		private string fJoinValuesSuffix;

		internal iGSummaryDefCollection(iGrid grid)
		{
			fGrid = grid;
		}

		/// <summary>
		/// The text put before the joined summaries in a group title.
		/// </summary>
		[DefaultValue(null)]
		public string JoinValuesPrefix
		{
			get { return fJoinValuesPrefix; }
			set { fJoinValuesPrefix = value; }
		}

		/// <summary>
		/// The text put between the summaries in a group title.
		/// </summary>
		[DefaultValue(", ")]
		public string JoinValuesDelimiter
		{
			get { return fJoinValuesDelimiter; }
			set { fJoinValuesDelimiter = value; }
		}

		/// <summary>
		/// The text put after the joined summaries in a group title.
		/// </summary>
		[DefaultValue(null)]
		public string JoinValuesSuffix
		{
			get { return fJoinValuesSuffix; }
			set { fJoinValuesSuffix = value; }
		}

		/// <summary>
		/// Gets the number of summary definitions.
		/// </summary>
		public int Count { get { return fItems.Count; } }

		/// <summary>
		/// Gets the summary definition at the specified position.
		/// </summary>
		public iGSummaryDef this[int index] { get { return fItems[index]; } }

		/// <summary>
		/// Adds a summary of the column with the specified index.
		/// </summary>
		public iGSummaryDef Add(string key, int colIndex, iGSummaryType summaryType, string displayFormat)
		{
			fGrid.CheckColIndex(colIndex + 1);
			if (colIndex < 0)
				throw new ArgumentOutOfRangeException("colIndex");
			foreach (iGSummaryDef item in fItems)
				if (item.fKey == key)
					throw new ArgumentException("Key already exists");
			iGSummaryDef def = new iGSummaryDef(key, colIndex, summaryType, displayFormat);
			fItems.Add(def);
			return def;
		}

		/// <summary>
		/// Adds a summary of the column with the specified key.
		/// </summary>
		public iGSummaryDef Add(string key, string colKey, iGSummaryType summaryType, string displayFormat)
		{
			return Add(key, fGrid.ColKeyToIndex(colKey, true) - 1, summaryType, displayFormat);
		}

		/// <summary>
		/// Removes the summary definition at the specified position.
		/// </summary>
		public void RemoveAt(int index)
		{
			fItems.RemoveAt(index);
		}

		/// <summary>
		/// Removes all the summary definitions.
		/// </summary>
		public void Clear()
		{
			fItems.Clear();
		}

		/// <summary>
		/// Keeps the column indices in step when columns are inserted at the internal index
		/// colIndex.
		/// </summary>
		internal void OnGridAddColRange(int colIndex, int count)
		{
			foreach (iGSummaryDef item in fItems)
				if (item.fColIndex + 1 >= colIndex)
					item.fColIndex += count;
		}

		/// <summary>
		/// Drops the summaries of removed columns and shifts those of the columns after them.
		/// </summary>
		internal void OnGridRemoveColRange(int colIndex, int count)
		{
			for (int i = fItems.Count - 1; i >= 0; i--)
			{
				int internalColIndex = fItems[i].fColIndex + 1;
				if (internalColIndex >= colIndex + count)
					fItems[i].fColIndex -= count;
				else if (internalColIndex >= colIndex)
					fItems.RemoveAt(i);
			}
		}

		public System.Collections.Generic.IEnumerator<iGSummaryDef> GetEnumerator()
		{
			return fItems.GetEnumerator();
		}

		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}
	}

	#endregion End of class iGSummaryDefCollection

	#region class iGGroupSummaryDesc

	/// <summary>
	/// One summary calculated while grouping: either a group title summary (from
	/// <see cref="iGSummaryDef"/>) or the group summary of a column shown in the group row cell.
	/// The column index is the internal one.
	/// </summary>
	internal class iGGroupSummaryDesc
	{
		public int ColIndex;
		public iGSummaryType SummaryType;
		public string Key;
		public bool IsGroupCell;
		public string DisplayFormat;
	}

	#endregion End of class iGGroupSummaryDesc
}
