using System;
using System.ComponentModel;

namespace EvteRio.Windows.iGridLib
{
	#region class iGColCollection

	/// <summary>
	/// The columns of the grid. Use <see cref="iGrid.Cols"/>. Holds no columns itself: every
	/// access builds a new <see cref="iGCol"/> from the grid and an index. Public column indices
	/// are one less than the internal ones (internal column 0 is the row text column).
	/// </summary>
	public class iGColCollection : System.Collections.Generic.IEnumerable<iGCol>
	{
		internal iGrid fGrid;

		internal iGColCollection(iGrid grid)
		{
			fGrid = grid;
		}

		/// <summary>
		/// The grid the collection belongs to.
		/// </summary>
		[Browsable(false)]
		public iGrid Grid { get { return fGrid; } }

		/// <summary>
		/// Gets or sets the number of columns. A larger number adds columns at the end, a smaller
		/// one removes the last columns (in index order).
		/// </summary>
		public int Count
		{
			get { return fGrid.fColCount - 1; }
			set
			{
				if (value < 0)
					throw new ArgumentOutOfRangeException("value", "Value cannot be negative");
				int count = fGrid.fColCount - 1;
				if (value > count)
					AddRange(value - count);
				else if (value < count)
					fGrid.RemoveColRange(value + 1, count - value);
			}
		}

		/// <summary>
		/// Gets the column at the specified index.
		/// </summary>
		public iGCol this[int index]
		{
			get
			{
				fGrid.CheckColIndex(index + 1);
				return new iGCol(fGrid, index + 1);
			}
		}

		/// <summary>
		/// Gets the column with the specified key.
		/// </summary>
		public iGCol this[string key]
		{
			get { return new iGCol(fGrid, fGrid.ColKeyToIndex(key, true)); }
		}

		#region Add

		/// <summary>
		/// Adds a new column at the end with the default column pattern.
		/// </summary>
		public iGCol Add()
		{
			return new iGCol(fGrid, fGrid.AddColRange(fGrid.fColCount, null, 1));
		}

		/// <summary>
		/// Adds a new column with the specified header text.
		/// </summary>
		public iGCol Add(string text)
		{
			iGCol col = Add();
			col.Text = text;
			return col;
		}

		/// <summary>
		/// Adds a new column with the specified header text and width.
		/// </summary>
		public iGCol Add(string text, int width)
		{
			iGCol col = Add(text);
			col.Width = width;
			return col;
		}

		/// <summary>
		/// Adds a new column with the specified key and header text.
		/// </summary>
		public iGCol Add(string key, string text)
		{
			// The key is checked before the column is created, so a duplicate adds nothing.
			CheckNewKey(key);
			iGCol col = Add(text);
			col.Key = key;
			return col;
		}

		/// <summary>
		/// Adds a new column with the specified key, header text and width.
		/// </summary>
		public iGCol Add(string key, string text, int width)
		{
			iGCol col = Add(key, text);
			col.Width = width;
			return col;
		}

		/// <summary>
		/// Adds a new column built from the specified pattern.
		/// </summary>
		public iGCol Add(iGColPattern pattern)
		{
			if (pattern == null)
				throw new ArgumentNullException("pattern");
			return new iGCol(fGrid, fGrid.AddColRange(fGrid.fColCount, new iGColPattern[] { pattern }, 1));
		}

		/// <summary>
		/// Adds the specified number of columns at the end.
		/// </summary>
		/// <returns>The index of the first column added.</returns>
		public int AddRange(int count)
		{
			return fGrid.AddColRange(fGrid.fColCount, null, count) - 1;
		}

		/// <summary>
		/// Adds columns built from the specified patterns at the end.
		/// </summary>
		/// <returns>The index of the first column added.</returns>
		public int AddRange(iGColPattern[] patterns)
		{
			if (patterns == null)
				throw new ArgumentNullException("patterns");
			return fGrid.AddColRange(fGrid.fColCount, patterns, patterns.Length) - 1;
		}

		private void CheckNewKey(string key)
		{
			if (iGKeyManager.IsKeySpecified(key) && fGrid.ColKeyExists(key))
				throw new ArgumentException("Key already exists");
		}

		#endregion

		#region Remove

		/// <summary>
		/// Removes all the columns.
		/// </summary>
		public void Clear()
		{
			fGrid.ClearCols();
		}

		#endregion

		#region Lookup

		/// <summary>
		/// Gets the key of the column at the specified index.
		/// </summary>
		public string GetKey(int index)
		{
			return fGrid.GetColData(index + 1).Key;
		}

		/// <summary>
		/// Whether a column with the specified key exists.
		/// </summary>
		public bool KeyExists(string key)
		{
			return fGrid.ColKeyExists(key);
		}

		/// <summary>
		/// Gets the column displayed at the specified position.
		/// </summary>
		public iGCol FromOrder(int order)
		{
			return new iGCol(fGrid, fGrid.GetColIndex(order + 1));
		}

		/// <summary>
		/// Gets the column at the specified x coordinate; null when there is none.
		/// </summary>
		public iGCol FromX(int x)
		{
			int colIndex, colX, colWidth;
			if (fGrid.GetColFromX(x, out colIndex, out colX, out colWidth))
				return new iGCol(fGrid, colIndex);
			return null;
		}

		#endregion

		/// <summary>
		/// Sets the width of every column so that the contents of its cells fit.
		/// </summary>
		public void AutoWidth()
		{
			fGrid.AutoWidthCols(false, 0, fGrid.fRowCount);
		}

		public System.Collections.Generic.IEnumerator<iGCol> GetEnumerator()
		{
			for (int i = 1; i < fGrid.fColCount; i++)
				yield return new iGCol(fGrid, i);
		}

		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}
	}

	#endregion End of class iGColCollection
}
