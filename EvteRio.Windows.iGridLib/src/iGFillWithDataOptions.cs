using System;

namespace EvteRio.Windows.iGridLib
{
	/// <summary>
	/// The options of filling the grid from a data source with the FillWithData methods.
	/// </summary>
	public class iGFillWithDataOptions
	{
		/// <summary>
		/// The number of data rows to skip before the first row is added. Default 0.
		/// </summary>
		public int DataStartRow = 0;

		/// <summary>
		/// The largest number of rows to add. The default, Int32.MaxValue, adds all the rows.
		/// </summary>
		public int DataRowCount = int.MaxValue;

		/// <summary>
		/// Whether the rows are added after the existing ones instead of replacing them.
		/// </summary>
		public bool AppendRows;

		/// <summary>
		/// Whether the current columns are kept and filled by their keys instead of being
		/// re-created from the data fields.
		/// </summary>
		public bool UseCurColSet;

		/// <summary>
		/// The name of the data field whose values become the row keys; null or empty for none.
		/// </summary>
		public string RowKeyCol;

		/// <summary>
		/// Whether a column is created for the row key field too.
		/// </summary>
		public bool AddRowKeyCol;

		/// <summary>
		/// The name of the data field (of type Int32) whose values become the row levels; null or
		/// empty for none.
		/// </summary>
		public string RowLevelCol;

		/// <summary>
		/// Whether a column is created for the row level field too.
		/// </summary>
		public bool AddRowLevelCol;

		/// <summary>
		/// Whether tree buttons are shown in the rows that have child rows (when RowLevelCol is set).
		/// </summary>
		public bool AddTreeButtons = true;

		/// <summary>
		/// Whether the data reader is closed when the filling is over. Default true: the records
		/// have all been read by then.
		/// </summary>
		public bool CloseDataReader = true;
	}
}
