using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;

namespace EvteRio.Windows.iGridLib
{
/// <summary>
/// Represents a collection of column header cells. Use the <see cref="iGrid.ColHdr"/> property to access the <c>iGColHdrCollection</c>.
/// </summary>
/// <remarks>
/// <para>
/// Use this collection to find column header cells by their coordinates, which are always zero based.
/// </para>
/// <para>
/// <i><c>Please note:</c></i> To be able to access regular column header cells the <c>iGrid</c><see cref="iGrid.HeaderRows"/> property
/// should be set the value of at least one greater.
/// </para>
/// <para>
/// Use this collection to get a new instance of an <see cref="iGColHdr"/> object.
/// </para> 
/// </remarks>
public class iGColHdrCollection: IEnumerable<iGColHdr>
{
    internal iGrid fGrid;
    
    [System.ComponentModel.Browsable(false)]
    public iGrid Grid
    {
        get
        {
            return fGrid;
        }
    }
    
    internal iGColHdrCollection(iGrid grid)
    {
        fGrid = grid;
    }
    
    /// <summary>
    /// Gets the column header cell under the specified client-coordinates. This is equivalent to mouse coordinates.
    /// </summary>
    /// <param name="x">The x-coordinate relative to the client area.</param>
    /// <param name="y">The y-coordinate relative to the client area.</param>
    public iGColHdr FromPoint(int x, int y)
    {
        // Only r and c are used; the other outputs are discarded.
        int r, dr, c, dc;
        Rectangle rect;
        // When no header cell is under the point, null is returned rather than an exception.
        if (fGrid.GetColHdrFromPoint(x, y, out r, out dr, out c, out dc, out rect))
        {
            // Each call builds a new iGColHdr, so two lookups of the same cell give distinct
            // objects.
            return new iGColHdr(fGrid, r, c);
        }
        return null;
    }
    
    /// <summary>
    /// Gets the column header cell under the specified client-coordinates and the bounding rectangle. This is equivalent to mouse coordinates.
    /// </summary>
    /// <param name="x">The x-coordinate relative to the client area.</param>
    /// <param name="y">The y-coordinate relative to the client area.</param>
    /// <param name="bounds">The bounding rectangle of the column header cell under the specified coordinates.</param>
    public iGColHdr FromPoint(int x, int y, out Rectangle bounds)
    {
        int r, dr, c, dc;
        // The bounds come straight from the hit test and are set even when null is returned.
        if (fGrid.GetColHdrFromPoint(x, y, out r, out dr, out c, out dc, out bounds))
        {
            return new iGColHdr(fGrid, r, c);
        }
        return null;
    }
    
    /// <summary>
    /// Provides access to the specified column header cell. Read-only.
    /// </summary>
    /// <param name="rowIndex">The zero based index of the column header</param>
    /// <param name="colIndex">The zero based index of the related column</param>
    /// <returns>The column header cell.</returns>
    /// <remarks>
    /// The <c>rowIndex</c> and <c>colIndex</c> parameters are zero based coordinates. Thus the top left column header cell is at <c>rowIndex = 0</c> and <c>colIndex = 0</c>.
    /// </remarks>
    public iGColHdr this[int rowIndex, int colIndex]
    {
        get
        {
            // The public column index is zero based, but the internal one is shifted by one, so
            // public 0 maps to internal column 1. No range check is made here; out-of-range values
            // pass straight to the iGColHdr constructor.
            colIndex++;
            return new iGColHdr(fGrid, rowIndex, colIndex);
        }
    }

    /// <summary>
    /// Provides access to the column header value by the zero based index of the header and the column key string. Read-only.
    /// </summary>
    /// <param name="rowIndex">The zero based index of the column header.</param>
    /// <param name="colKey">The string of the column as defined by the KeyStr property of the related column.</param>
    /// <returns>The column header cell.</returns>
    public iGColHdr this[int rowIndex, string colKey]
    {
        get
        {
            int c = fGrid.ColKeyToIndex(colKey, true);
            // Internal column indices start at 1, so a result below 1 means the key did not
            // resolve to a column and is reported as an ArgumentException.
            if (c < 1)
            {
                throw new ArgumentException("The specified key was not found");
            }
            return new iGColHdr(fGrid, rowIndex, c);
        }
    }
    
    public IEnumerator<iGColHdr> GetEnumerator()
    {
        // Yields every header row for each column, row by row; with no header rows the enumeration
        // is empty.
        for (int iRow = 0; iRow < fGrid.fHeaderRowCount; iRow++)
        {
            // Starts at internal column 1 and stops before fColCount, matching the shifted indices
            // used by the indexers; with fColCount of 1 or less, no cells are yielded.
            for (int iCol = 1; iCol < fGrid.fColCount; iCol++)
            {
                yield return new iGColHdr(fGrid, iRow, iCol);
            }
        }
    }

    IEnumerator IEnumerable.GetEnumerator()
    {
#pragma warning disable IDE0022
        return this.GetEnumerator();
#pragma warning restore IDE0022
    }
}
}
