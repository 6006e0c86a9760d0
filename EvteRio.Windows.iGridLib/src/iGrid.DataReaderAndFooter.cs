/*
 * Populates the grid from an IDataReader and maintains the footer, whose state is three parallel
 * pieces kept in step with fFooterRowCount and fColCount: fFooterRows, the flat fFooterCells array
 * indexed row * fColCount + column, and fFooterSpanMap, where each slot holds the flat index of
 * the cell it is merged into. FillWithData_DataReader maps reader fields to columns, appends one
 * grid row per record and raises FillWithDataRowAdded for each. UpdateFooterSummariesInternal
 * computes built-in summaries column by column and then asks handlers for custom ones. Column
 * insert and remove handlers rebuild the footer arrays, and they expect fColCount to already hold
 * the new count.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;
using System.Data;
using System.Drawing.Design;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Runtime.CompilerServices;
using Microsoft.Win32;

namespace EvteRio.Windows.iGridLib;

/// <summary> Represents the iGrid grid control. Allows you to display and edit tabular data. </summary>
public partial class iGrid : Control, ISupportInitialize, ICustomTypeDescriptor
{
#region FillWithData DataReader

	/// <summary>
	/// Checks the arguments, then runs the fill between BeginUpdate and EndUpdate with StaySorted
	/// turned off. The finally block restores StaySorted, ends the update and closes the reader
	/// when asked, whether or not reading throws.
	/// </summary>
	void FillWithData_DataReader(IDataReader dataReader, iGFillWithDataOptions options)
	{
		if (dataReader == null)
			throw new ArgumentNullException();
		if (options.DataStartRow < 0)
			throw new ArgumentOutOfRangeException("dataStartRow");
		if (options.DataRowCount < 0)
			throw new ArgumentOutOfRangeException("dataRowCount");
		bool savedStay = StaySorted;
		BeginUpdate();
		StaySorted = false;
		try
		{
			DataTable schema = dataReader.GetSchemaTable();
			// Makes the two Select filters below match RowKeyCol and RowLevelCol without regard to
			// case. This agrees with the case-insensitive search for the row text column.
			schema.CaseSensitive = false;
			int fieldCount = schema.Rows.Count;
			int colCount = fieldCount;
			bool foundRowKey = false;
			int iRowKeyCol = -1;
			if (!string.IsNullOrEmpty(options.RowKeyCol))
			{
				// Single quotes are doubled so a name such as O'Brien becomes the filter literal
				// 'O''Brien' and does not end the string early. Only the ordinal of the first
				// matching schema row is used.
				DataRow[] drr = schema.Select("ColumnName = '" + options.RowKeyCol.Replace("'", "''") + "'");
				foundRowKey = drr.Length > 0;
				if (foundRowKey)
					iRowKeyCol = (int)drr[0]["ColumnOrdinal"];
			}
			bool foundRowLevel = false;
			int iRowLevelCol = -1;
			if (!string.IsNullOrEmpty(options.RowLevelCol))
			{
				DataRow[] drr = schema.Select("ColumnName = '" + options.RowLevelCol.Replace("'", "''") + "'");
				foundRowLevel = drr.Length > 0;
				if (foundRowLevel)
					iRowLevelCol = (int)drr[0]["ColumnOrdinal"];
			}
			// One entry per reader field, holding the internal cell index that the field's values
			// are written to. Entries for fields that are skipped keep the default 0.
			int[] dataColIdxs = new int[fieldCount];
			// Create columns
			if (!options.AppendRows && !options.UseCurColSet)
			{
				// Remove text col
				bool foundRowTextCol = false;
				string rowTextColKey = RowTextCol.Key;
				int iRowTextCol = 0;
				// Only the last field whose name equals the row text column key is taken. That
				// field does not get a grid column of its own, so colCount drops by one.
				if (!string.IsNullOrEmpty(rowTextColKey))
					// go backwards because the first occurrences of row text col column name and row key column name can be the same
					for (int i = schema.Rows.Count - 1; i >= 0; --i)
						if (((string)schema.Rows[i]["ColumnName"]).Equals(rowTextColKey, StringComparison.InvariantCultureIgnoreCase))
						{
							foundRowTextCol = true;
							iRowTextCol = i;
							--colCount;
							break;
						}
				// The key and level fields get no column of their own unless AddRowKeyCol or
				// AddRowLevelCol asks for one.
				if (foundRowKey && !options.AddRowKeyCol)
					--colCount;
				if (foundRowLevel && !options.AddRowLevelCol)
					--colCount;
				
				FillWithData_SetColCount(colCount);
				
				// Each kept field's column index is its ordinal, shifted left once for every
				// dropped field before it. Example: fields A, B, Key, C with Key as RowKeyCol and
				// AddRowKeyCol false give colCount 3, and C (ordinal 3) lands in column 2, stored
				// as 3.
				for (int i = 0; i < fieldCount; ++i)
					if (!foundRowKey || options.AddRowKeyCol || i != iRowKeyCol)
						if (!foundRowLevel || options.AddRowLevelCol || i != iRowLevelCol)
						{
							DataRow dr = schema.Rows[i];
							int iCol = i;
							// Fields after the row text field shift left by one. The row text
							// field itself gets -1, which then becomes internal index 0 in
							// dataColIdxs.
							if (foundRowTextCol)
							{
								if (i > iRowTextCol)
									--iCol;
								else if (i == iRowTextCol)
									iCol = -1;
							}
							if (foundRowKey && !options.AddRowKeyCol)
								if (i > iRowKeyCol && iCol >= 0)
									--iCol;
							if (foundRowLevel && !options.AddRowLevelCol)
								if (i > iRowLevelCol && iCol >= 0)
									--iCol;
							// The stored value is iCol + 1, so dataColIdxs holds the internal
							// index. The same offset shows up later where iCol - 1 and j - 1 are
							// passed in event arguments.
							dataColIdxs[i] = iCol + 1;
							FillWithData_SetColumnParams(Cols[iCol], dr["DataType"] as Type, dr["ColumnName"] as string, dr["ColumnName"] as string, (bool)dr["IsReadOnly"], null);
						}
			}
			else
				// use current col set
				for (int i = 0; i < fieldCount; ++i)
				{
					// When appending, or when the current columns are kept, each field is matched
					// to an existing column by its name.
					dataColIdxs[i] = ColKeyToIndex(schema.Rows[i]["ColumnName"] as string, false);
				}
			// Get Data
			if (!options.AppendRows)
				Rows.Clear();
			// A DataRowCount of zero reads no records at all, so without AppendRows the grid is
			// left with no rows.
			if (options.DataRowCount > 0)
			{
				// One buffer is reused for every record, and GetValues overwrites it each time.
				object[] row = new object[fieldCount];
				int iPrevLevel = 0;
				int iData = 0; // index of data row
				// i counts only the rows that were added. Because the count test comes before
				// Read, no extra record is consumed once the limit is reached. Example:
				// DataStartRow 2 and DataRowCount 3 skip records 1 and 2 and add records 3 to 5.
				for (int i = 0; i < options.DataRowCount && dataReader.Read(); )
				{
					++iData;
					if (iData > options.DataStartRow)
					{
						++i;
						// Each record becomes a new last row.
						int iRow = AddRowRange(fRowCount, 1);
						dataReader.GetValues(row);
						for (int j = 0; j < fieldCount; ++j)
						{
							if (dataColIdxs[j] >= 0)
								SetCellValueAndInvalidateGrid(iRow, dataColIdxs[j], row[j], false, true, false);
							if (foundRowKey)
								SetRowKey(iRow, row[iRowKeyCol].ToString());
							if (foundRowLevel)
							{
								// An unboxing cast, so the level field must hold an Int32. Any
								// other type throws InvalidCastException.
								int iLevel = (int)row[iRowLevelCol];
								SetRowLevel(iRow, iLevel);
								if (options.AddTreeButtons)
								{
									SetRowTreeButton(iRow, iGTreeButtonState.Hidden);
									// Every row starts with a hidden button. The row before it
									// shows its button only when this row is exactly one level
									// deeper. Example: levels 0, 1, 1, 0 make only row 0 visible.
									// When appending, iRow - 1 can be a row that was already in
									// the grid.
									if (iRow > 0 && iLevel == iPrevLevel + 1)
										SetRowTreeButton(iRow - 1, iGTreeButtonState.Visible);
									iPrevLevel = iLevel;
								}
							}
						}
						// The reader is passed along, still positioned on the current record, so
						// handlers can read it.
						iGFillWithDataRowAddedEventArgs e = new iGFillWithDataRowAddedEventArgs(iRow, null, dataReader);
						OnFillWithDataRowAdded(e);
					}
				}
			}
		}
		finally
		{
			StaySorted = savedStay;
			EndUpdate();
			if (options.CloseDataReader)
				dataReader.Close();
		}
	}

	/// <summary>
	/// Raises the <see cref="FillWithDataRowAdded"/> event. It is called when a next row has been created and populated from within the <see cref="FillWithData(IDataReader, iGFillWithDataOptions)"/> method.
	/// </summary>
	/// <param name="e"></param>
	protected virtual void OnFillWithDataRowAdded(iGFillWithDataRowAddedEventArgs e)
	{
		if (FillWithDataRowAdded != null)
			FillWithDataRowAdded(this, e);
	}

	/// <summary> Occurs when a next row has been created and populated from within the FillWithData method. </summary>
	[Category("Rows")]
	[Description("Occurs when a next row has been created and populated from within the FillWithData method.")]
	public event iGFillWithDataRowAddedEventHandler? FillWithDataRowAdded;

#endregion

#region Footer properties

	/// <summary> The set of properties which allow you to set up the footer. </summary>
	[TypeConverter("EvteRio.Windows.iGridLib.Design.iGExpandableTypeConverter, EvteRio.Windows.iGridLib.Design.14.0.0.net10, Version=14.0.0.0")]
	[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
	[Category("iGrid Areas")]
	[Description("The set of properties which allow you to set up the footer.")]
	public iGFooter Footer
	{
		// The footer object is created on first access and then reused.
		get
		{
			if (fFooter == null)
				fFooter = new iGFooter(this);
			return fFooter;
		}
	}

	/// <summary>
	/// Follows the WinForms designer ShouldSerialize/Reset naming pattern, and delegates the check
	/// to the footer's complex-property state.
	/// </summary>
	bool ShouldSerializeFooter()
	{
		return iGInternalInfrastructure.IsComplexPropertyModified(Footer);
	}

	void ResetFooter()
	{
		iGInternalInfrastructure.ResetComplexProperty(Footer);
	}

	/// <summary> Determines whether footer summaries are recalculated on all relevant events. </summary>
	[DefaultValue(true)]
	[Category("Behavior")]
	[Description("Determines whether footer summaries are recalculated on all relevant events.")]
	public bool AutoUpdateFooterSummaries
	{
		get
		{
			return fAutoUpdateFooterSummaries;
		}
		set
		{
			fAutoUpdateFooterSummaries = value;
		}
	}
#endregion

	/// <summary>
	/// Counts footer cells of every row and column whose summary type is not None.
	/// UpdateFooterSummariesInternal returns at once when this count is zero, so the count must be
	/// refreshed whenever a summary type changes.
	/// </summary>
	void UpdateFooterSummaryCount()
	{
		fFooterSummaryCount = 0;
		for (int j = 0; j < fColCount; ++j)
			for (int i = 0; i < fFooterRowCount; ++i)
				if (GetFooterCellDataInternal(i, j).SummaryType != iGSummaryType.None)
					++fFooterSummaryCount;
	}

#region Update Footer

	/// <summary> Updates summaries. Call it after any costly update and before EndUpdate. </summary>
	public void UpdateFooterSummaries()
	{
		UpdateFooterSummariesInternal();
	}

	/// <summary>
	/// For each column that has at least one summary, scans the rows once and fills one accumulator
	/// per footer row. It then writes the results, runs the Custom summaries in a second pass,
	/// auto-sizes the footer, raises FooterSummariesUpdated and repaints.
	/// </summary>
	void UpdateFooterSummariesInternal()
	{
		if (fFooterSummaryCount == 0)
			return;
		for (int iCol = 0; iCol < fColCount; ++iCol)
		{
			iGSummaryType[] summaryTypes = new iGSummaryType[fFooterRowCount];
			bool summariesPresent = false;
			for (int j = 0; j < fFooterRowCount; ++j)
			{
				summaryTypes[j] = GetFooterCellDataInternal(j, iCol).SummaryType;
				if (summaryTypes[j] != iGSummaryType.None)
					summariesPresent = true;
			}
			if (summariesPresent)
			{
				// Per footer row for this column: cnt counts included rows for Count, dsum holds
				// the running sum, minimum or maximum, and includedCnt counts the numeric values
				// taken in.
				int[] cnt = new int[fFooterRowCount];
				decimal[] dsum = new decimal[fFooterRowCount];
				int[] includedCnt = new int[fFooterRowCount];
				for (int iRow = 0; iRow < fRowCount; ++iRow)
				{
					iGRowData rowData = GetRowDataInternal(iRow);
					// Only Normal rows that are displayable, judging by both their Visible and
					// filtered visibility, take part.
					if (rowData.Type == iGRowType.Normal && IsRowDisplayable(rowData.Visible, rowData.VisibleFiltered))
						for (int j = 0; j < fFooterRowCount; ++j)
						{
							decimal d = 0m;
							bool? isNumber = null;
							switch (summaryTypes[j])
							{
								case iGSummaryType.None:
								case iGSummaryType.Custom:
									break; ;
								default:
									// determine if we need to sum
									iGIncludeCellInFooterSummaryEventArgs e = new iGIncludeCellInFooterSummaryEventArgs(iRow, iCol - 1, j);
									OnIncludeCellInFooterSummary(e);
									if (e.DoDefault)
									{
										// Count includes each accepted row, whether or not its
										// value is numeric.
										if (summaryTypes[j] == iGSummaryType.Count)
											++cnt[j];
										else
										{
											// calculate sum
											if (!isNumber.HasValue)
											{
												Object oValue = GetCellDataInternal(iRow, iCol).Value;
												// Values that cannot be converted to decimal are
												// skipped for Sum, Average, Min and Max, and they do
												// not raise includedCnt.
												isNumber = ConvertCellValueToDecimal(oValue, ref d);
											}
											if (isNumber.Value)
											{
												++includedCnt[j];
												switch (summaryTypes[j])
												{
													case iGSummaryType.Sum:
													case iGSummaryType.Average:
														dsum[j] += d;
														break;
													case iGSummaryType.Min:
														// The first numeric value seeds the minimum or
														// maximum, so the initial 0 in dsum is never
														// compared. Example: 5, 3, 8 gives Min 3 and Max 8.
														if (includedCnt[j] == 1)
															dsum[j] = d;
														else if (d < dsum[j])
															dsum[j] = d;
														break;
													case iGSummaryType.Max:
														if (includedCnt[j] == 1)
															dsum[j] = d;
														else if (d > dsum[j])
															dsum[j] = d;
														break;
												}
											}
										}
									}
									break;
							}
						}
				}
				// Sum, Min and Max with no numeric values store 0. Average divides by the count of
				// numeric values only. Example: 2, 4 and one text cell give 6 / 2 = 3. With no
				// numeric values it stores a null Value and a zero Total.
				for (int j = 0; j < fFooterRowCount; ++j)
					switch ((iGSummaryType)summaryTypes[j])
					{
						case iGSummaryType.None:
						case iGSummaryType.Custom: // handle later
							break;
						case iGSummaryType.Count:
							SetFooterCellValueAndTotalInternal(j, iCol, (decimal)cnt[j]);
							break;
						case iGSummaryType.Sum:
						case iGSummaryType.Min:
						case iGSummaryType.Max:
							SetFooterCellValueAndTotalInternal(j, iCol, dsum[j]);
							break;
						case iGSummaryType.Average:
							if (includedCnt[j] > 0)
								SetFooterCellValueAndTotalInternal(j, iCol, dsum[j] / includedCnt[j]);
							else
								SetFooterCellValueAndTotalInternal(j, iCol, null, decimal.Zero);
							break;
					}
			}
		}
		// Runs after every built-in summary in all columns has been stored. Each handler gets the
		// public column index j - 1.
		for (int j = 0; j < fColCount; ++j)
			for (int i = 0; i < fFooterRowCount; ++i)
				if (GetFooterCellDataInternal(i, j).SummaryType == iGSummaryType.Custom)
				{
					iGCustomFooterSummaryEventArgs e = new iGCustomFooterSummaryEventArgs(i, j - 1);
					OnCustomFooterSummary(e);
					decimal d = 0m;
					// When the handler's value cannot be converted, Total stays 0 while Value
					// keeps the handler's object as it was.
					try { d = Convert.ToDecimal(e.Value); } catch {}
					SetFooterCellValueAndTotalInternal(i, j, e.Value, d);
				}
		AutoHeightFooterOnEvent(iGAutoHeightEvents.OnContentsChange, true);
		OnFooterSummariesUpdated(EventArgs.Empty);
		InvalidateGridAndAdjustScrollBarsIfRedraw(false);
	}
#endregion

#region RowFooter

	/// <summary> The total height of the footer area. </summary>
	internal int FooterVisibleRowsTotalHeight
	{
		// Footer rows that are not visible add nothing to the total height.
		get
		{
			int height = 0;
			for (int i = 0; i < fFooterRowCount; ++i)
				if (fFooterRows[i].Visible)
					height += fFooterRows[i].Height;
			return height;
		}
		// Spreads the difference evenly over the visible rows and gives the first one the
		// remainder, whose sign follows the difference. Example: 40 over 3 rows set to 51 gives
		// +5, +3, +3, while set to 30 it gives -4, -3, -3. With no visible rows nothing changes.
		set
		{
			if (value <= 0)
				throw new ArgumentOutOfRangeException("value", "Value cannot be less than or equal to zero");
			int h = FooterVisibleRowsTotalHeight;
			if (value == h)
				return;
			int cnt = 0;
			for (int i = 0; i < fFooterRowCount; ++i)
				if (fFooterRows[i].Visible)
					++cnt;
			if (cnt == 0)
				return;
			int delta = (value - h) / cnt;
			bool first = true;
			for (int i = 0; i < fFooterRowCount; ++i)
				if (fFooterRows[i].Visible)
				{
					if (first)
					{
						fFooterRows[i].Height += ((value - h) % cnt);
						first = false;
					}
					fFooterRows[i].Height += delta;
				}
			InvalidateGridAndAdjustScrollBarsIfRedraw();
		}
	}

	internal void CheckFooterCellIndexes(int rowIndex, int colIndex)
	{
		CheckFooterRowIndex(rowIndex);
		CheckColIndex(colIndex);
	}

	internal void CheckFooterRowIndex(int rowIndex)
	{
		if (rowIndex < 0 || rowIndex >= fFooterRowCount)
			throw new ArgumentOutOfRangeException();
	}

	/// <summary>
	/// A negative index or a count of zero or less throws ArgumentOutOfRangeException. A range that
	/// runs past the last footer row throws ArgumentException.
	/// </summary>
	void CheckFooterRowIndexAndCount(int rowIndex, int rowCount)
	{
		if (rowIndex < 0 || rowCount <= 0)
			throw new ArgumentOutOfRangeException();
		if (rowIndex + rowCount > fFooterRowCount)
			throw new ArgumentException("Invalid row index or count");
	}

	/// <summary>
	/// Starts with one visible footer row of height 17. The cell and span arrays are sized from
	/// fColCount, so fColCount must be set first. The identity span map means no cells are merged.
	/// </summary>
	internal void CreateFooterData()
	{
		fFooterRowCount = 1;
		fFooterRows = new iGFooterRowData[fFooterRowCount];
		for (int i = 0; i < fFooterRowCount; ++i)
			fFooterRows[i] = new iGFooterRowData(17, true);
		// Create data rows after creating col header data:
		int cnt = fColCount * fFooterRowCount;
		fFooterCells = iGFooterCellData.DefaultArrayFactory(cnt);
		fFooterSpanMap = new int[cnt];
		for (int i = 0; i < cnt; ++i)
			fFooterSpanMap[i] = i;
	}

	/// <summary>
	/// Growing appends visible rows of height 17, default cells and identity span entries.
	/// Shrinking cuts rows and cells off the end. An edit in progress and search-as-type are
	/// cancelled before the arrays change.
	/// </summary>
	internal void SetFooterRowCount(int newRowCount)
	{
		if (newRowCount < 0)
			throw new ArgumentOutOfRangeException();
		if (fFooterRowCount == newRowCount)
			return;
		CancelAnyEdit();
		CancelSearchAsType();
		if (newRowCount > fFooterRowCount)
		{
			Array.Resize<iGFooterRowData>(ref fFooterRows, newRowCount);
			for (int i = fFooterRowCount; i < newRowCount; ++i)
				fFooterRows[i] = new iGFooterRowData(17, true);
			int cnt = newRowCount * fColCount;
			Array.Resize<iGFooterCellData>(ref fFooterCells, cnt);
			iGFooterCellData cd = iGFooterCellData.DefaultFactory();
			for (int i = fFooterRowCount * fColCount; i < cnt; ++i)
				fFooterCells[i] = cd;
			Array.Resize<int>(ref fFooterSpanMap, cnt);
			for (int i = fFooterRowCount * fColCount; i < cnt; ++i)
				fFooterSpanMap[i] = i;
			fFooterRowCount = newRowCount;
		}
		else
		{
			Array.Resize<iGFooterRowData>(ref fFooterRows, newRowCount);
			int cnt = newRowCount * fColCount;
			Array.Resize<iGFooterCellData>(ref fFooterCells, cnt);
			Array.Resize<int>(ref fFooterSpanMap, cnt);
			fFooterRowCount = newRowCount;
			AutoHeightFooterOnEvent(iGAutoHeightEvents.OnRemoveRow, false);
		}
		InvalidateGridAndAdjustScrollBarsIfRedraw();
	}

	/// <summary>
	/// Footer row 0 can never be removed. Rows, cells and span entries after the removed block move
	/// up by count rows.
	/// </summary>
	internal void RemoveFooterRowRange(int rowIndex, int count)
	{
		if (count < 0)
			throw new ArgumentOutOfRangeException();
		if (rowIndex < 1) // can't remove 0 ever
			throw new ArgumentOutOfRangeException();
		CheckFooterRowIndexAndCount(rowIndex, count);
		if (count == 0)
			return;
		int newRowsCount = fFooterRowCount - count;
		iGFooterRowData[] newRows = new iGFooterRowData[newRowsCount];
		Array.Copy(fFooterRows, newRows, rowIndex);
		for (int i = 0; i < fFooterRowCount - rowIndex - count; ++i)
			newRows[rowIndex + i] = fFooterRows[rowIndex + i + count];
		fFooterRows = newRows;
		int cellCnt = newRowsCount * fColCount;
		iGFooterCellData[] newRowsCells = new iGFooterCellData[cellCnt];
		Array.Copy(fFooterCells, newRowsCells, rowIndex * fColCount);
		for (int i = 0; i < fFooterRowCount - rowIndex - count; ++i)
			for (int j = 0; j < fColCount; ++j)
				newRowsCells[(rowIndex + i) * fColCount + j] = fFooterCells[(rowIndex + i + count) * fColCount + j];
		fFooterCells = newRowsCells;
		int[] newSpanMap = new int[cellCnt];
		Array.Copy(fFooterSpanMap, newSpanMap, rowIndex * fColCount);
		// Span targets at or beyond the end of the removed block move back by count * fColCount.
		// Example: with 3 columns, removing row 1 gives rwi 6, and a target of 7 becomes 4.
		int rwi = (rowIndex + count) * fColCount;
		for (int i = 0; i < fFooterRowCount - rowIndex - count; ++i)
			for (int j = 0; j < fColCount; ++j)
			{
				int oldSpanMapValue = fFooterSpanMap[(rowIndex + i + count) * fColCount + j];
				int newSpanMapValue = oldSpanMapValue;
				if (oldSpanMapValue >= rwi)
					newSpanMapValue -= count * fColCount;
				newSpanMap[(rowIndex + i) * fColCount + j] = newSpanMapValue;
			}
		fFooterSpanMap = newSpanMap;
		fFooterRowCount = newRowsCount;
		AutoHeightFooterOnEvent(iGAutoHeightEvents.OnRemoveRow, false);
		InvalidateGridAndAdjustScrollBarsIfRedraw();
	}
#endregion

	/// <summary>
	/// oldCount is fColCount - count, so fColCount must already include the inserted columns. Slots
	/// in the inserted columns get default data and identity spans, and the other slots copy the
	/// old cells in order.
	/// </summary>
	void FooterOnColAdded(int colBefore, int count)
	{
		iGFooterCellData cd = iGFooterCellData.DefaultFactory();
		// Create new SpanMap
		int newLen = fColCount * fFooterRowCount;
		int[] newSpanMap = new int[newLen];
		iGFooterCellData[] newFooterCells = new iGFooterCellData[newLen];
		int oldCount = fColCount - count;
		int iOfs = 0;
		int iOfs2 = 0;
		int d = oldCount - colBefore;
		for (int i = 0; i < fFooterRowCount; ++i)
			for (int j = 0; j < fColCount; ++j)
			{
				if (fFooterSpanMap == null)
				{
					newSpanMap[iOfs] = iOfs;
					newFooterCells[iOfs] = cd;
				}
				else
				{
					// We should either use default data or shift the values
					if (j >= colBefore && j < colBefore + count)
					{
						// default data
						newSpanMap[iOfs] = iOfs;
						newFooterCells[iOfs] = cd;
					}
					else
					{
						// shift
						int shval = fFooterSpanMap[iOfs2];
						// Recomputes the old flat target r * oldCount + c as r * (oldCount +
						// count) + c, adding count when c >= colBefore. Example: 3 columns with 2
						// inserted at 1 gives (4 + 2) / 3 = 2, so 4 + 4 = 8, which is row 1,
						// column 3 of 5.
						shval += ((shval + d) / oldCount) * count;
						newSpanMap[iOfs] = shval;
						newFooterCells[iOfs] = fFooterCells[iOfs2];
						++iOfs2;
					}
				}
				++iOfs;
			}
		fFooterSpanMap = newSpanMap;
		fFooterCells = newFooterCells;
	}

	void FooterOnColRemoved(int colIndex, int count)
	{
		int newLen = fColCount * fFooterRowCount;
		int[] newSpanMap = new int[newLen];
		iGFooterCellData[] newFooterCells = new iGFooterCellData[newLen];
		int colRight = colIndex + count;
		int colCountPlus = fColCount + count;
		int iOfs = 0;
		int iOfs2 = 0;
		if (fColCount > 0)
			for (int iRow = 0; iRow < fFooterRowCount; ++iRow)
			{
				for (int j = 0; j < fColCount; ++j)
				{
					if (j == colIndex)
						iOfs2 += count;
					int val = fFooterSpanMap[iOfs2];
					int colIdx = val % colCountPlus;
					// When a slot's merge target lies in a removed column, the target is moved to
					// colIndex, and the slot at colIndex takes the target's old cell data.
					if (colIdx >= colIndex && colIdx < colRight)
					{
						if (j == colIndex)
							newFooterCells[iOfs] = fFooterCells[val];
						val -= (colIdx - colIndex);
					}
					else
					{
						newFooterCells[iOfs] = fFooterCells[iOfs2];
						if (colIdx >= colRight)
							val -= count;
					}
					// Turns the old flat index into the new one by taking count off once per
					// preceding row. Example: with 4 columns and column 1 removed, 7 becomes 6 and
					// then 5, which is row 1, column 2.
					val -= (val / colCountPlus) * count;
					newSpanMap[iOfs] = val;
					++iOfs;
					++iOfs2;
				}
				if (colIndex == fColCount)
					iOfs2 += count;
			}
		fFooterSpanMap = newSpanMap;
		fFooterCells = newFooterCells;
	}

#region Footer Row Access methods

	internal iGFooterRowData GetFooterRowData(int rowIndex)
	{
		CheckFooterRowIndex(rowIndex);
		return fFooterRows[rowIndex];
	}

	internal void SetFooterRowHeight(int rowIndex, int value, bool adjustScrollBarsIfRedraw)
	{
		CheckFooterRowIndex(rowIndex);
		if (value < 0)
			throw new ArgumentOutOfRangeException("value", "Height cannot be negative");
		if (fFooterRows[rowIndex].Height == value)
			return;
		fFooterRows[rowIndex].Height = value;
		InvalidateGridAndAdjustScrollBarsIfRedraw(adjustScrollBarsIfRedraw);
	}

	internal void SetFooterRowVisible(int rowIndex, bool value)
	{
		CheckFooterRowIndex(rowIndex);
		if (fFooterRows[rowIndex].Visible == value)
			return;
		fFooterRows[rowIndex].Visible = value;
		// Showing or hiding a footer row re-runs automatic column sizing when it is enabled.
		if (fAutoResizeCols)
			DoAutoResizeCols(0, 0, false, false, false);
		InvalidateGridAndAdjustScrollBarsIfRedraw();
	}
#endregion

#region Footer cells

	/// <summary>
	/// No bounds check. GetFooterCellData adds one.
	/// </summary>
	internal iGFooterCellData GetFooterCellDataInternal(int rowIndex, int colIndex)
	{
		return fFooterCells[rowIndex * fColCount + colIndex];
	}

	internal iGFooterCellData GetFooterCellData(int rowIndex, int colIndex)
	{
		CheckFooterCellIndexes(rowIndex, colIndex);
		return GetFooterCellDataInternal(rowIndex, colIndex);
	}

	void SetFooterCellValueInternal(int rowIndex, int colIndex, object value)
	{
		fFooterCells[rowIndex * fColCount + colIndex].Value = value;
	}
		
	/// <summary>
	/// Stores the decimal both as the displayed Value and as the numeric Total.
	/// </summary>
	void SetFooterCellValueAndTotalInternal(int rowIndex, int colIndex, decimal total)
	{
		int index = rowIndex * fColCount + colIndex;
		fFooterCells[index].Value = total;
		fFooterCells[index].Total = total;
	}

	void SetFooterCellValueAndTotalInternal(int rowIndex, int colIndex, object value, decimal total)
	{
		int index = rowIndex * fColCount + colIndex;
		fFooterCells[index].Value = value;
		fFooterCells[index].Total = total;
	}

	internal void SetFooterCellValue(int rowIndex, int colIndex, object value)
	{
		CheckFooterCellIndexes(rowIndex, colIndex);
		SetFooterCellValueInternal(rowIndex, colIndex, value);
		// Automatic height is applied only to the footer row that changed, and only if the
		// auto-height flags include OnContentsChange.
		AutoHeightFooterRowOnEvent(rowIndex, iGAutoHeightEvents.OnContentsChange, true);
		if (fRedraw)
			this.Invalidate();
	}

	internal void SetFooterCellAuxValue(int rowIndex, int colIndex, object value)
	{
		CheckFooterCellIndexes(rowIndex, colIndex);
		fFooterCells[rowIndex * fColCount + colIndex].AuxValue = value;
		if (fRedraw)
			this.Invalidate();
	}

	internal void SetFooterCellImageIndex(int rowIndex, int colIndex, Int32 imageIndex)
	{
		CheckFooterCellIndexes(rowIndex, colIndex);
		fFooterCells[rowIndex * fColCount + colIndex].ImageIndex = imageIndex;
		AutoHeightFooterRowOnEvent(rowIndex, iGAutoHeightEvents.OnContentsChange, true);
		if (fRedraw)
			this.Invalidate();
	}

	internal void SetFooterCellStyle(int rowIndex, int colIndex, iGFooterCellStyle value)
	{
		CheckFooterCellIndexes(rowIndex, colIndex);
		fFooterCells[rowIndex * fColCount + colIndex].Style = value;
		AutoHeightFooterRowOnEvent(rowIndex, iGAutoHeightEvents.OnContentsChange, true);
		if (fRedraw)
			this.Invalidate();
	}

	internal void SetFooterCellSummaryType(int rowIndex, int colIndex, iGSummaryType value)
	{
		CheckFooterCellIndexes(rowIndex, colIndex);
		fFooterCells[rowIndex * fColCount + colIndex].SummaryType = value;
		// The summary count is refreshed first so that the zero-count early exit sees the new
		// type.
		UpdateFooterSummaryCount();
		UpdateSummariesInternal();
		AutoHeightFooterRowOnEvent(rowIndex, iGAutoHeightEvents.OnContentsChange, true);
		if (fRedraw)
			this.Invalidate();
	}
#endregion

#region Footer area

	/// <summary>
	/// Returns zero while the footer is hidden, which gives empty footer rectangles.
	/// </summary>
	int GetFooterAreaHeight()
	{
		if (this.fFooterVisible)
			return FooterVisibleRowsTotalHeight;
		return 0;
	}

	/// <summary>
	/// The area sits inside the border, just above the horizontal scroll bar, and loses the
	/// vertical scroll bar's width. In right-to-left layout, left is moved to the right by the
	/// difference between the control width and the footer width.
	/// </summary>
	internal Rectangle GetFooterAreaBounds()
	{
		int height = GetFooterAreaHeight();
		int effectiveBorderWidth = GetEffectiveBorderWidth();
		int left = effectiveBorderWidth;
		int width = Width - 2 * effectiveBorderWidth;
		if (fVScrollBar.Visible)
		{
			width -= fVScrollBar.Width;
			if (RightToLeft == RightToLeft.Yes)
				left += (Width - width);
		}
		int top = Height - effectiveBorderWidth - height;
		if (fHScrollBar.Visible)
			top -= fHScrollBar.Height;
		return new Rectangle(left, top, width, height);
	}

	/// <summary>
	/// In right-to-left layout the row header is on the right, so only the width shrinks.
	/// </summary>
	Rectangle GetFooterAreaBoundsNoRowHdr(bool rightToLeft)
	{
		Rectangle r = GetFooterAreaBounds();
		int hdrWidth = fRowHeader.EffectiveWidth();
		if (!rightToLeft)
			r.X += hdrWidth;
		r.Width -= hdrWidth;
		return r;
	}

	Rectangle GetFooterRowHdrBounds()
	{
		bool rtl = (RightToLeft == RightToLeft.Yes);
		int left = GetRowHeaderAreaLeft(rtl);
		int width = fRowHeader.EffectiveWidth();
		Rectangle r = GetFooterAreaBounds();
		return new Rectangle(left, r.Top, width, r.Height);
	}

	/// <summary>
	/// The extra cell is the footer strip beside the visible columns, between them and the row
	/// header or vertical scroll bar, depending on layout direction.
	/// </summary>
	Rectangle GetFooterExtraCellBounds()
	{
		int effectiveBorderWidth = GetEffectiveBorderWidth();
		int hdrWidth = fRowHeader.EffectiveWidth();
		int scrollBarWidth = GetVScrollBarWidth();
		int height = GetFooterAreaHeight();
		int top = Height - effectiveBorderWidth - height;
		int width = Width - 2 * effectiveBorderWidth - hdrWidth - scrollBarWidth - fVisibleColsWidth;
		if (RightToLeft == RightToLeft.Yes)
			return new Rectangle(effectiveBorderWidth + scrollBarWidth, top, width, height);
		return new Rectangle(effectiveBorderWidth + hdrWidth + fVisibleColsWidth, top, width, height);
	}

	internal bool FooterVisible
	{
		get
		{
			return fFooterVisible;
		}
		set
		{
			if (fFooterVisible == value)
				return;
			fFooterVisible = value;
			if (fAutoResizeCols)
				DoAutoResizeCols(0, 0, false, false, value);
			InvalidateGridAndAdjustScrollBarsIfRedraw();
		}
	}
#endregion

	/// <summary>
	/// Unset footer font and colors, meaning a null font or an Empty color, fall back to the
	/// control's own values.
	/// </summary>
	internal Font GetFooterFont()
	{
		if (fFooterFont is null)
			return Font;
		return fFooterFont;
	}

	internal Color GetFooterBackColor()
	{
		if (fFooterBackColor.IsEmpty)
			return BackColor;
		return fFooterBackColor;
	}

	internal Color GetFooterForeColor()
	{
		if (fFooterForeColor.IsEmpty)
			return ForeColor;
		return fFooterForeColor;
	}

	/// <summary>
	/// Bit-flag test against the set of events that trigger footer auto-height.
	/// </summary>
	bool ShallFooterAutoHeightOnEvent(iGAutoHeightEvents @event)
	{
		return (fFooterAutoHeightEvents & @event) != 0;
	}

	/// <summary>
	/// While redraw is off, the resize is not measured now. Instead
	/// fAutoHeightFooterWhenSetRedrawToTrue is set.
	/// </summary>
	internal void AutoHeightFooterRowOnEvent(int rowIndex, iGAutoHeightEvents @event, bool adjustScrollBarsIfRedraw)
	{
		if (ShallFooterAutoHeightOnEvent(@event))
		{
			if (fRedraw)
				AutoHeightFooterRow(rowIndex, adjustScrollBarsIfRedraw);
			else
				fAutoHeightFooterWhenSetRedrawToTrue = true;
		}
	}

	internal void AutoHeightFooterOnEvent(iGAutoHeightEvents @event, bool adjustScrollBarsIfRedraw)
	{
		if (ShallFooterAutoHeightOnEvent(@event))
		{
			if (fRedraw)
				AutoHeightFooter(adjustScrollBarsIfRedraw);
			else
				fAutoHeightFooterWhenSetRedrawToTrue = true;
		}
	}

	internal void InvalidateFooterIfRedraw()
	{
		if (fRedraw)
			Invalidate(GetFooterAreaBounds());
	}

	// The returned index is not the order, but the Col index:
	internal int GetColIndexOfMergedFooterCells(int rowIndex, int colOrder)
	{
		// Maps display order to a column index, reads the merge target's flat index, and reduces
		// it to a column. Example: with 4 columns, a target of 5 gives column 1.
		return fFooterSpanMap[rowIndex * fColCount + fColIdxFromOrd[colOrder]] % fColCount;
	}

	/// <summary>
	/// The RecreateHandle handler is moved from the old list to the new one. Auto-height runs right
	/// away only if the new list already has a handle.
	/// </summary>
	internal void SetFooterImageList(ImageList value)
	{
		if (value == fFooterImageList)
			return;
		if (fFooterImageList != null)
			fFooterImageList.RecreateHandle -= new EventHandler(FooterImageList_RecreateHandle);
		fFooterImageList = value;
		if (value != null)
		{
			if (value.HandleCreated)
				AutoHeightFooterOnEvent(iGAutoHeightEvents.OnContentsChange, true);
			value.RecreateHandle += new EventHandler(FooterImageList_RecreateHandle);
		}
		if (fRedraw)
			Invalidate();
	}

	void FooterImageList_RecreateHandle(Object sender, EventArgs e)
	{
		AutoHeightFooterOnEvent(iGAutoHeightEvents.OnContentsChange, true);
		if (fRedraw)
			Invalidate();
	}

	/// <summary>
	/// Re-measures the footer once the grid's handle exists, for OnContentsChange auto-height.
	/// </summary>
	void FooterOnHandleCreated()
	{
		AutoHeightFooterOnEvent(iGAutoHeightEvents.OnContentsChange, true);
	}

	/// <summary> Occurs when the foreground of a custom draw footer cell is redrawn. </summary>
	[Category("Footer Cell Appearance")]
	[Description("Occurs when the foreground of a custom draw footer cell is redrawn.")]
	public event iGCustomDrawFooterCellEventHandler CustomDrawFooterCellForeground;

	/// <summary> Occurs when the background of a custom draw footer cell is redrawn. </summary>
	[Category("Footer Cell Appearance")]
	[Description("Occurs when the background of a custom draw footer cell is redrawn.")]
	public event iGCustomDrawFooterCellEventHandler CustomDrawFooterCellBackground;

	/// <summary> Allows you to draw custom contents in the footer row header area. </summary>
	[Category("Footer Row Header Appearance")]
	[Description("Allows you to draw custom contents in the footer row header area.")]
	public event iGCustomDrawFooterRowHdrEventHandler CustomDrawFooterRowHdr;

	/// <summary> Occurs when the grid needs the width enough to display the contents
	/// of a custom draw footer cell without clipping. </summary>
	[Category("Footer Cell Appearance")]
	[Description("Occurs when the grid needs the width enough to display the contents of a custom draw footer cell without clipping.")]
	public event iGCustomDrawFooterCellGetWidthEventHandler CustomDrawFooterCellGetWidth;

	/// <summary> Occurs when the grid needs the height enough to display the contents
	/// of a custom draw footer cell without clipping. </summary>
	[Category("Footer Cell Appearance")]
	[Description("Occurs when the grid needs the height enough to display the contents of a custom draw footer cell without clipping.")]
	public event iGCustomDrawFooterCellGetHeightEventHandler CustomDrawFooterCellGetHeight;

	/// <summary> Occurs when iGrid needs to get the text and image displayed in a footer cell. Use this event to dynamically specify them. </summary>
	[Category("Footer Cell Appearance")]
	[Description("Occurs when iGrid needs to get the text and image displayed in a footer cell. Use this event to dynamically specify them.")]
	public event iGFooterCellDynamicContentsEventHandler FooterCellDynamicContents;

	/// <summary> Occurs when iGrid determines the font, background and foreground colors of a footer cell while drawing. Allows you to adjust the colors and font dynamically. </summary> 
	[Category("Footer Cell Appearance")]
	[Description("Occurs when iGrid determines the font, background and foreground colors of a footer cell while drawing. Allows you to adjust the colors and font dynamically.")]
	public event iGFooterCellDynamicFormattingEventHandler FooterCellDynamicFormatting;

	/// <summary> Occurs when the grid determines the StringFormat object to draw the text in a footer cell. Allows you to adjust the string format dynamically. </summary>
	[Category("Footer Cell Appearance")]
	[Description("Occurs when the grid determines the StringFormat object to draw the text in a footer cell. Allows you to adjust the string format dynamically.")]
	public event iGFooterCellDynamicStringFormatEventHandler FooterCellDynamicStringFormat;

	/// <summary> Determines whether a cell is included in the calculation of a footer summary. </summary>
	[Category("Summaries")]
	[Description("Determines whether a cell is included in the calculation of a footer summary.")]
	public event iGIncludeCellInFooterSummaryEventHandler IncludeCellInFooterSummary;
}
