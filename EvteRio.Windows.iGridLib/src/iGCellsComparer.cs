using System;
using System.Drawing;
using System.Globalization;
using System.Runtime.CompilerServices;

namespace EvteRio.Windows.iGridLib
{
	/// <summary>
	/// Compares two cells of the same column under one sort key.
	/// </summary>
	internal static class iGCellsComparer
	{
		/// <summary>
		/// Compares cell1 (in row rowIndex1) with cell2 (in row rowIndex2) under the key
		/// sortData[sortDataIndex]. A negative result puts cell1 first. A row index of -1 stands for
		/// a row that is not stored in the grid yet.
		/// </summary>
		/// <param name="initialRowIndex1">The index of row 1 before sorting, which indexes the
		/// custom group values of the key.</param>
		/// <param name="useCustomGroupValues">Compare the custom group values of the rows when the
		/// key has them.</param>
		/// <param name="groupEquality">Only equality matters (rows are being split into groups):
		/// the order of the key is ignored and a Custom key compares the cell texts, as the group
		/// rows show them, instead of raising CustomSort.</param>
		internal static int CompareCells(iGrid grid, iGSortData[] sortData, int sortDataIndex,
			iGCellData cell1, iGCellData cell2, iGCellStyle rowStyle1, iGCellStyle rowStyle2,
			int rowIndex1, int rowIndex2, int initialRowIndex1, int initialRowIndex2,
			bool useCustomGroupValues, bool groupEquality)
		{
			iGSortData key = sortData[sortDataIndex];
			int result;
			if (useCustomGroupValues && key.CustomGroupValues != null)
			{
				result = CompareValues(GetCustomGroupValue(key, initialRowIndex1),
					GetCustomGroupValue(key, initialRowIndex2));
			}
			else
			{
				result = CompareByType(grid, key, cell1, cell2, rowStyle1, rowStyle2,
					rowIndex1, rowIndex2, groupEquality);
			}
			if (!groupEquality && key.SortOrder == iGSortOrder.Descending)
			{
				result = -result;
			}
			return result;
		}

		/// <summary>
		/// Whether comparing by this type reads anything that depends on the row index (the
		/// formatted text, the image, colors, fonts, selection or the CustomSort event).
		/// </summary>
		internal static bool NeedsRowIndex(iGSortType sortType)
		{
			return !(sortType == iGSortType.None || sortType == iGSortType.ByValue || sortType == iGSortType.Value ||
				sortType == iGSortType.ByAuxValue || sortType == iGSortType.AuxText ||
				sortType == iGSortType.Style || sortType == iGSortType.LinkedValue || sortType == iGSortType.String ||
				sortType == iGSortType.CurrentCulture || sortType == iGSortType.StringCaseInsensitive ||
				sortType == iGSortType.OrdinalCaseInsensitive || sortType == iGSortType.Alphabetic ||
				sortType == iGSortType.Numeric || sortType == iGSortType.Integer || sortType == iGSortType.Int ||
				sortType == iGSortType.Decimal || sortType == iGSortType.DateTime ||
				sortType == iGSortType.Ascending || sortType == iGSortType.Descending ||
				sortType == iGSortType.AbsAscending || sortType == iGSortType.AbsDescending);
		}

		private static object GetCustomGroupValue(iGSortData key, int initialRowIndex)
		{
			if (initialRowIndex < 0 || initialRowIndex >= key.CustomGroupValues.Length)
			{
				return null;
			}
			return key.CustomGroupValues[initialRowIndex];
		}

		private static int CompareByType(iGrid grid, iGSortData key, iGCellData cell1, iGCellData cell2,
			iGCellStyle rowStyle1, iGCellStyle rowStyle2, int rowIndex1, int rowIndex2, bool groupEquality)
		{
			iGSortType type = key.Type;
			int colIndex = key.ColIndex;
			iGCellStyle colStyle = grid.fColDatas[colIndex].CellStyle;

			// The names below come in pairs that mean the same (Value and ByValue, for example), so
			// each test takes both.
			if (type == iGSortType.None)
			{
				return 0;
			}
			if (type == iGSortType.ByValue || type == iGSortType.Value)
			{
				return CompareValues(cell1.Value, cell2.Value);
			}
			if (type == iGSortType.ByText || type == iGSortType.Text)
			{
				return string.Compare(GetText(grid, colIndex, cell1, rowStyle1, colStyle, rowIndex1),
					GetText(grid, colIndex, cell2, rowStyle2, colStyle, rowIndex2), StringComparison.CurrentCulture);
			}
			if (type == iGSortType.ByTextNoCase || type == iGSortType.TextNoCase)
			{
				return string.Compare(GetText(grid, colIndex, cell1, rowStyle1, colStyle, rowIndex1),
					GetText(grid, colIndex, cell2, rowStyle2, colStyle, rowIndex2), StringComparison.CurrentCultureIgnoreCase);
			}
			if (type == iGSortType.ByImageIndex || type == iGSortType.ImageIndex)
			{
				return GetImageIndex(grid, colIndex, cell1, rowStyle1, colStyle, rowIndex1).CompareTo(
					GetImageIndex(grid, colIndex, cell2, rowStyle2, colStyle, rowIndex2));
			}
			if (type == iGSortType.ByAuxValue)
			{
				return CompareValues(cell1.AuxValue, cell2.AuxValue);
			}
			if (type == iGSortType.AuxText)
			{
				return string.Compare(ToText(cell1.AuxValue), ToText(cell2.AuxValue), StringComparison.CurrentCulture);
			}
			if (type == iGSortType.Custom)
			{
				if (groupEquality)
				{
					return string.Compare(GetText(grid, colIndex, cell1, rowStyle1, colStyle, rowIndex1),
						GetText(grid, colIndex, cell2, rowStyle2, colStyle, rowIndex2), StringComparison.CurrentCulture);
				}
				iGCustomSortEventArgs e = new iGCustomSortEventArgs(rowIndex1, rowIndex2, colIndex - 1,
					cell1.Value, cell2.Value);
				grid.OnCustomSort(e);
				return e.Result;
			}
			if (type == iGSortType.ByForeColor || type == iGSortType.CellForeColor)
			{
				return grid.GetUniCellForeColorNoSelected(iGGridSection.Cells, rowIndex1, colIndex, cell1.Style, rowStyle1, colStyle,
					iGControlState.Normal, false, false, false, false).ToArgb().CompareTo(
					grid.GetUniCellForeColorNoSelected(iGGridSection.Cells, rowIndex2, colIndex, cell2.Style, rowStyle2, colStyle,
					iGControlState.Normal, false, false, false, false).ToArgb());
			}
			if (type == iGSortType.ByBackColor || type == iGSortType.CellBackColor)
			{
				return grid.GetUniCellBackColorNoSelected(iGGridSection.Cells, rowIndex1, colIndex, cell1.Style, rowStyle1, colStyle,
					iGControlState.Normal, false, false, false, false).ToArgb().CompareTo(
					grid.GetUniCellBackColorNoSelected(iGGridSection.Cells, rowIndex2, colIndex, cell2.Style, rowStyle2, colStyle,
					iGControlState.Normal, false, false, false, false).ToArgb());
			}
			if (type == iGSortType.ByFont || type == iGSortType.CellFont)
			{
				return CompareFonts(
					grid.GetUniCellFont(iGGridSection.Cells, rowIndex1, colIndex, cell1.Style, rowStyle1, colStyle,
						iGControlState.Normal, false, false, false, false),
					grid.GetUniCellFont(iGGridSection.Cells, rowIndex2, colIndex, cell2.Style, rowStyle2, colStyle,
						iGControlState.Normal, false, false, false, false));
			}
			if (type == iGSortType.BySelected || type == iGSortType.SelectedImage)
			{
				return IsSelected(grid, rowIndex1, colIndex).CompareTo(IsSelected(grid, rowIndex2, colIndex));
			}
			if (type == iGSortType.Style)
			{
				return CompareStyles(cell1.Style, cell2.Style);
			}
			if (type == iGSortType.LinkedValue)
			{
				// A cell edited with a drop-down list is linked to the list item kept in its aux
				// value; other cells compare their values.
				return CompareValues(GetLinkedValue(grid, cell1, rowStyle1, colStyle),
					GetLinkedValue(grid, cell2, rowStyle2, colStyle));
			}
			if (type == iGSortType.String || type == iGSortType.CurrentCulture || type == iGSortType.Alphabetic)
			{
				return string.Compare(ToText(cell1.Value), ToText(cell2.Value), StringComparison.CurrentCulture);
			}
			if (type == iGSortType.StringCaseInsensitive)
			{
				return string.Compare(ToText(cell1.Value), ToText(cell2.Value), StringComparison.CurrentCultureIgnoreCase);
			}
			if (type == iGSortType.OrdinalCaseInsensitive)
			{
				return string.Compare(ToText(cell1.Value), ToText(cell2.Value), StringComparison.OrdinalIgnoreCase);
			}
			if (type == iGSortType.Integer || type == iGSortType.Int)
			{
				return CompareConverted(cell1.Value, cell2.Value, ToInt64);
			}
			if (type == iGSortType.Numeric || type == iGSortType.Decimal)
			{
				return CompareConverted(cell1.Value, cell2.Value, ToDecimal);
			}
			if (type == iGSortType.DateTime)
			{
				return CompareConverted(cell1.Value, cell2.Value, ToDateTime);
			}
			if (type == iGSortType.Ascending)
			{
				return CompareValues(cell1.Value, cell2.Value);
			}
			if (type == iGSortType.Descending)
			{
				return -CompareValues(cell1.Value, cell2.Value);
			}
			if (type == iGSortType.AbsAscending)
			{
				return CompareConverted(cell1.Value, cell2.Value, ToAbsDecimal);
			}
			if (type == iGSortType.AbsDescending)
			{
				return -CompareConverted(cell1.Value, cell2.Value, ToAbsDecimal);
			}
			return CompareValues(cell1.Value, cell2.Value);
		}

		#region Values

		/// <summary>
		/// Empty values (null and DBNull) come first. Values of one type that can compare themselves
		/// do so, numbers of different types compare as numbers, and anything else compares by
		/// text.
		/// </summary>
		internal static int CompareValues(object value1, object value2)
		{
			bool empty1 = value1 == null || value1 is DBNull;
			bool empty2 = value2 == null || value2 is DBNull;
			if (empty1 || empty2)
			{
				return empty1 == empty2 ? 0 : (empty1 ? -1 : 1);
			}
			if (value1.GetType() == value2.GetType())
			{
				IComparable comparable = value1 as IComparable;
				if (comparable != null)
				{
					return comparable.CompareTo(value2);
				}
			}
			else if (IsNumber(value1) && IsNumber(value2))
			{
				return Convert.ToDouble(value1, CultureInfo.InvariantCulture).CompareTo(
					Convert.ToDouble(value2, CultureInfo.InvariantCulture));
			}
			return string.Compare(value1.ToString(), value2.ToString(), StringComparison.CurrentCulture);
		}

		/// <summary>
		/// Whether the value is of a numeric type (the sort, the filter conditions and the filter
		/// box compare such values as numbers).
		/// </summary>
		internal static bool IsNumber(object value)
		{
			switch (Convert.GetTypeCode(value))
			{
				case TypeCode.SByte:
				case TypeCode.Byte:
				case TypeCode.Int16:
				case TypeCode.UInt16:
				case TypeCode.Int32:
				case TypeCode.UInt32:
				case TypeCode.Int64:
				case TypeCode.UInt64:
				case TypeCode.Single:
				case TypeCode.Double:
				case TypeCode.Decimal:
					return true;
				default:
					return false;
			}
		}

		private delegate bool Converter(object value, out IComparable result);

		/// <summary>
		/// Compares the values converted with convert. Values that do not convert come after the
		/// ones that do and compare among themselves as plain values.
		/// </summary>
		private static int CompareConverted(object value1, object value2, Converter convert)
		{
			IComparable converted1, converted2;
			bool ok1 = convert(value1, out converted1);
			bool ok2 = convert(value2, out converted2);
			if (ok1 && ok2)
			{
				return converted1.CompareTo(converted2);
			}
			if (ok1 != ok2)
			{
				return ok1 ? -1 : 1;
			}
			return CompareValues(value1, value2);
		}

		private static bool ToInt64(object value, out IComparable result)
		{
			decimal d;
			if (TryToDecimal(value, out d))
			{
				result = (long)Math.Truncate(d);
				return true;
			}
			result = null;
			return false;
		}

		private static bool ToDecimal(object value, out IComparable result)
		{
			decimal d;
			bool ok = TryToDecimal(value, out d);
			result = d;
			return ok;
		}

		private static bool ToAbsDecimal(object value, out IComparable result)
		{
			decimal d;
			bool ok = TryToDecimal(value, out d);
			result = Math.Abs(d);
			return ok;
		}

		private static bool TryToDecimal(object value, out decimal result)
		{
			result = 0;
			if (value == null || value is DBNull)
			{
				return false;
			}
			if (IsNumber(value))
			{
				try
				{
					result = Convert.ToDecimal(value, CultureInfo.InvariantCulture);
					return true;
				}
				catch (OverflowException)
				{
					return false;
				}
			}
			return decimal.TryParse(value.ToString(), NumberStyles.Any, CultureInfo.CurrentCulture, out result);
		}

		private static bool ToDateTime(object value, out IComparable result)
		{
			result = null;
			if (value == null || value is DBNull)
			{
				return false;
			}
			if (value is DateTime)
			{
				result = (DateTime)value;
				return true;
			}
			DateTime dt;
			if (DateTime.TryParse(value.ToString(), CultureInfo.CurrentCulture, DateTimeStyles.None, out dt))
			{
				result = dt;
				return true;
			}
			return false;
		}

		private static string ToText(object value)
		{
			return value == null || value is DBNull ? string.Empty : value.ToString();
		}

		#endregion

		#region Cell properties

		private static string GetText(iGrid grid, int colIndex, iGCellData cell, iGCellStyle rowStyle,
			iGCellStyle colStyle, int rowIndex)
		{
			return grid.GetUniCellTextInternal(iGGridSection.Cells, rowIndex, colIndex, cell.Value,
				cell.AuxValue, cell.ImageIndex, cell.Style, rowStyle, colStyle);
		}

		private static int GetImageIndex(iGrid grid, int colIndex, iGCellData cell, iGCellStyle rowStyle,
			iGCellStyle colStyle, int rowIndex)
		{
			return grid.GetUniCellImageIndexInternal(iGGridSection.Cells, rowIndex, colIndex, cell.Value,
				cell.AuxValue, cell.ImageIndex, cell.Style, rowStyle, colStyle);
		}

		private static bool IsSelected(iGrid grid, int rowIndex, int colIndex)
		{
			if (rowIndex < 0)
			{
				return false;
			}
			return grid.GetItemSelectedInternal(rowIndex, colIndex);
		}

		private static object GetLinkedValue(iGrid grid, iGCellData cell, iGCellStyle rowStyle, iGCellStyle colStyle)
		{
			if (grid.CanEditCellWithDropDown(cell.Style, rowStyle, colStyle))
			{
				return cell.AuxValue;
			}
			return cell.Value;
		}

		/// <summary>
		/// Fonts compare by family name, then size, then style. No font comes first.
		/// </summary>
		private static int CompareFonts(Font font1, Font font2)
		{
			if (font1 == null || font2 == null)
			{
				return font1 == font2 ? 0 : (font1 == null ? -1 : 1);
			}
			int result = string.Compare(font1.FontFamily.Name, font2.FontFamily.Name, StringComparison.CurrentCulture);
			if (result == 0)
			{
				result = font1.SizeInPoints.CompareTo(font2.SizeInPoints);
			}
			if (result == 0)
			{
				result = ((int)font1.Style).CompareTo((int)font2.Style);
			}
			return result;
		}

		/// <summary>
		/// Styles have no natural order: cells with the same style object compare equal, so they
		/// are sorted together, cells without a style come first and the other styles are ordered
		/// by their identity.
		/// </summary>
		private static int CompareStyles(iGCellStyle style1, iGCellStyle style2)
		{
			if (ReferenceEquals(style1, style2))
			{
				return 0;
			}
			if (style1 == null || style2 == null)
			{
				return style1 == null ? -1 : 1;
			}
			return RuntimeHelpers.GetHashCode(style1).CompareTo(RuntimeHelpers.GetHashCode(style2));
		}

		#endregion
	}
}
