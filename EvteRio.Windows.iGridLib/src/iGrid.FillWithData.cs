using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;

namespace EvteRio.Windows.iGridLib
{
    /// <summary>
    /// Filling the grid with the rows of a data reader, a data table or a data view.
    /// </summary>
    public partial class iGrid
    {
        /// <summary>
        /// Fills the grid with the records of the data reader. The columns are re-created from
        /// the fields of the reader.
        /// </summary>
        public void FillWithData(IDataReader dataReader)
        {
            FillWithData(dataReader, new iGFillWithDataOptions());
        }

        /// <summary>
        /// Fills the grid with the records of the data reader as the options specify.
        /// </summary>
        public void FillWithData(IDataReader dataReader, iGFillWithDataOptions options)
        {
            if (options == null)
                throw new ArgumentNullException("options");
            FillWithData_DataReader(dataReader, options);
        }

        /// <summary>
        /// Fills the grid with the rows of the data table. The columns are re-created from the
        /// columns of the table.
        /// </summary>
        public void FillWithData(DataTable dataTable)
        {
            FillWithData(dataTable, false);
        }

        /// <summary>
        /// Fills the grid with the rows of the data table. With useCurColSet, the grid's columns
        /// are kept and each gets the values of the table column whose name is its key; otherwise
        /// the columns are re-created from the columns of the table.
        /// </summary>
        public void FillWithData(DataTable dataTable, bool useCurColSet)
        {
            if (dataTable == null)
                throw new ArgumentNullException("dataTable");
            // Deleted rows have no current values and are left out.
            List<DataRow> rows = new List<DataRow>(dataTable.Rows.Count);
            foreach (DataRow row in dataTable.Rows)
                if (row.RowState != DataRowState.Deleted)
                    rows.Add(row);
            FillWithData_DataRows(dataTable.Columns, rows, useCurColSet);
        }

        /// <summary>
        /// Fills the grid with the rows of the data view, in the order of the view. The columns
        /// are re-created from the columns of its table.
        /// </summary>
        public void FillWithData(DataView dataView)
        {
            if (dataView == null)
                throw new ArgumentNullException("dataView");
            List<DataRow> rows = new List<DataRow>(dataView.Count);
            foreach (DataRowView rowView in dataView)
                rows.Add(rowView.Row);
            FillWithData_DataRows(dataView.Table.Columns, rows, false);
        }

        /// <summary>
        /// Fills the grid with data rows: builds the columns (unless the current ones are used),
        /// replaces the rows and raises FillWithDataRowAdded for each added row. A table column
        /// whose name is the key of the row text column goes to the row text cells.
        /// </summary>
        private void FillWithData_DataRows(DataColumnCollection columns, List<DataRow> dataRows, bool useCurColSet)
        {
            // StaySorted is off while filling; the finally block restores it and ends the update
            // even when the fill throws.
            bool savedStay = StaySorted;
            BeginUpdate();
            StaySorted = false;
            try
            {
                int fieldCount = columns.Count;
                // Internal column index of each table column (0 is the row text column), -1 when
                // the table column has no grid column.
                int[] dataColIdxs = new int[fieldCount];
                if (!useCurColSet)
                {
                    int iRowTextCol = -1;
                    string rowTextColKey = RowTextCol.Key;
                    if (!string.IsNullOrEmpty(rowTextColKey))
                        iRowTextCol = columns.IndexOf(rowTextColKey);
                    FillWithData_SetColCount(iRowTextCol >= 0 ? fieldCount - 1 : fieldCount);
                    for (int i = 0; i < fieldCount; i++)
                    {
                        DataColumn dataColumn = columns[i];
                        int iCol = i;
                        if (iRowTextCol >= 0)
                        {
                            if (i > iRowTextCol)
                                iCol--;
                            else if (i == iRowTextCol)
                                iCol = -1;
                        }
                        dataColIdxs[i] = iCol + 1;
                        FillWithData_SetColumnParams(Cols[iCol], dataColumn.DataType, dataColumn.ColumnName,
                            dataColumn.Caption, dataColumn.ReadOnly, dataColumn);
                    }
                }
                else
                {
                    for (int i = 0; i < fieldCount; i++)
                        dataColIdxs[i] = ColKeyToIndex(columns[i].ColumnName, false);
                }

                Rows.Clear();
                if (dataRows.Count > 0)
                {
                    int firstRow = AddRowRange(fRowCount, dataRows.Count);
                    for (int i = 0; i < dataRows.Count; i++)
                    {
                        int iRow = firstRow + i;
                        DataRow dataRow = dataRows[i];
                        object[] values = dataRow.ItemArray;
                        for (int j = 0; j < fieldCount; j++)
                        {
                            if (dataColIdxs[j] >= 0)
                                SetCellValueAndInvalidateGrid(iRow, dataColIdxs[j], values[j], false, true, false);
                        }
                        OnFillWithDataRowAdded(new iGFillWithDataRowAddedEventArgs(iRow, dataRow, null));
                    }
                }
            }
            finally
            {
                StaySorted = savedStay;
                EndUpdate();
            }
        }

        /// <summary>
        /// Makes the grid have count columns (the row text column not counted): columns are added
        /// or removed at the end. The keys of the kept columns are cleared, as the fill gives the
        /// columns new keys.
        /// </summary>
        private void FillWithData_SetColCount(int count)
        {
            Cols.Count = count;
            for (int colIndex = 1; colIndex < fColCount; colIndex++)
                SetColKey(colIndex, null);
        }

        /// <summary>
        /// Sets up a column created for a data field: its key, header text, value type and
        /// read-only state; a data table column also gives its maximal text length and default
        /// value.
        /// </summary>
        private void FillWithData_SetColumnParams(iGCol col, Type dataType, string key, string text,
            bool readOnly, DataColumn dataColumn)
        {
            col.Key = key;
            col.Text = text;
            iGCellStyle cellStyle = col.CellStyle;
            cellStyle.ValueType = dataType;
            // A field that can be edited leaves the decision to the grid's ReadOnly property.
            cellStyle.ReadOnly = readOnly ? iGBool.True : iGBool.NotSet;
            if (dataColumn != null)
            {
                if (dataColumn.MaxLength > 0)
                    cellStyle.MaxInputLength = dataColumn.MaxLength;
                if (dataColumn.DefaultValue != null && dataColumn.DefaultValue != DBNull.Value)
                    col.DefaultCellValue = dataColumn.DefaultValue;
            }
        }
    }
}
