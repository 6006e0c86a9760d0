using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Text;
using System.Globalization;
using System.Windows.Forms;
using System.Xml;

namespace EvteRio.Windows.iGridLib.Filtering
{
	#region class iGColAutoFilter

	/// <summary>
	/// The filter of one column: the items (distinct cell values) a row may hold in the column,
	/// and a custom condition. Get it with <see cref="iGAutoFilterManager.ColAutoFilter(int)"/>.
	/// </summary>
	public class iGColAutoFilter
	{
		internal readonly iGAutoFilterManager fManager;
		/// <summary>The index of the column; the manager keeps it up to date.</summary>
		internal int fColIndex;
		internal iGColAutoFilterState fState;
		/// <summary>The filter button of the column header.</summary>
		internal readonly iGColAutoFilterButton fButton;

		/// <summary>The items a row's cell may hold; null lets every item pass.</summary>
		internal HashSet<iGFilterItem> fCheckedItems;
		internal iGFilterConditionOperator? fConditionOperator;
		internal string fConditionOperand;

		internal iGColAutoFilter(iGAutoFilterManager manager, int colIndex)
		{
			fManager = manager;
			fColIndex = colIndex;
			fButton = new iGColAutoFilterButton(this);
		}

		/// <summary>
		/// The filter as XML text. Setting it does not filter the rows; call
		/// <see cref="iGAutoFilterManager.ReapplyFilter"/> then. Null or empty text clears it.
		/// </summary>
		public string FilterAsXmlString
		{
			get
			{
				XmlDocument doc = new XmlDocument();
				doc.AppendChild(ToXml(doc));
				return iGAutoFilterManager.ToString(doc);
			}
			set
			{
				ClearInternal();
				if (string.IsNullOrEmpty(value))
					return;
				XmlDocument doc = new XmlDocument();
				doc.LoadXml(value);
				FromXml(doc.DocumentElement);
			}
		}

		/// <summary>Clears the filter of the column and filters the rows again.</summary>
		public void Clear()
		{
			ClearInternal();
			fManager.ReapplyFilter();
		}

		/// <summary>Opens the filter box of the column.</summary>
		public void ShowFilterBox()
		{
			fManager.ShowFilterBox(this);
		}

		#region Internal

		internal bool HasCondition
		{
			get { return fConditionOperator.HasValue && !string.IsNullOrEmpty(fConditionOperand); }
		}

		/// <summary>Whether the filter hides any row.</summary>
		internal bool IsActive
		{
			get { return fCheckedItems != null || HasCondition; }
		}

		internal void ClearInternal()
		{
			fCheckedItems = null;
			fConditionOperator = null;
			fConditionOperand = null;
		}

		internal iGrid Grid
		{
			get { return fManager.Grid; }
		}

		/// <summary>Whether the row's cell in the column passes the filter.</summary>
		internal bool Matches(int rowIndex)
		{
			object value;
			string text;
			iGFilterItem item = GetCellItem(rowIndex, out value, out text);
			if (fCheckedItems != null && !fCheckedItems.Contains(item))
				return false;
			return !HasCondition || iGFilterCondition.Evaluate(fConditionOperator.Value, fConditionOperand, value, text);
		}

		/// <summary>The item of the row's cell in the column, with the cell's value and text.</summary>
		internal iGFilterItem GetCellItem(int rowIndex, out object value, out string text)
		{
			bool isCheck;
			CheckState checkState;
			text = Grid.GetAutoFilterCellContents(rowIndex, fColIndex + 1, out value, out isCheck, out checkState);
			if (isCheck)
				return new iGFilterItem(iGFilterItemKind.Check, checkState.ToString());
			if (text.Length > 0)
				return new iGFilterItem(iGFilterItemKind.Text, text);
			if (value == null)
				return new iGFilterItem(iGFilterItemKind.Null, null);
			if (value == DBNull.Value)
				return new iGFilterItem(iGFilterItemKind.DBNull, null);
			return new iGFilterItem(iGFilterItemKind.Empty, null);
		}

		internal XmlElement ToXml(XmlDocument doc)
		{
			XmlElement root = doc.CreateElement("ColFilter");
			if (fCheckedItems != null)
			{
				XmlElement items = doc.CreateElement("Items");
				foreach (iGFilterItem item in fCheckedItems)
				{
					XmlElement element = doc.CreateElement("Item");
					element.SetAttribute("kind", item.Kind.ToString());
					if (item.Text != null)
						element.InnerText = item.Text;
					items.AppendChild(element);
				}
				root.AppendChild(items);
			}
			if (fConditionOperator.HasValue)
			{
				XmlElement condition = doc.CreateElement("Condition");
				condition.SetAttribute("operator", fConditionOperator.Value.ToString());
				condition.InnerText = fConditionOperand ?? string.Empty;
				root.AppendChild(condition);
			}
			return root;
		}

		internal void FromXml(XmlElement root)
		{
			ClearInternal();
			XmlElement items = root["Items"];
			if (items != null)
			{
				fCheckedItems = new HashSet<iGFilterItem>();
				foreach (XmlNode node in items.ChildNodes)
				{
					XmlElement element = node as XmlElement;
					if (element == null || element.Name != "Item")
						continue;
					iGFilterItemKind kind = (iGFilterItemKind)Enum.Parse(typeof(iGFilterItemKind), element.GetAttribute("kind"));
					bool hasText = kind == iGFilterItemKind.Text || kind == iGFilterItemKind.Check;
					fCheckedItems.Add(new iGFilterItem(kind, hasText ? element.InnerText : null));
				}
			}
			XmlElement condition = root["Condition"];
			if (condition != null)
			{
				fConditionOperator = (iGFilterConditionOperator)Enum.Parse(typeof(iGFilterConditionOperator),
					condition.GetAttribute("operator"));
				fConditionOperand = condition.InnerText;
			}
		}

		#endregion
	}

	#endregion

	#region Internal types

	/// <summary>Whether CreateColAutoFilter has been raised for the column, and its answer.</summary>
	internal enum iGColAutoFilterState
	{
		Undecided,
		Created,
		Refused
	}

	/// <summary>
	/// The kinds of filter items: the three kinds of empty cell are told apart, check cells are
	/// filtered by their state, all other cells by their text.
	/// </summary>
	internal enum iGFilterItemKind
	{
		Null,
		DBNull,
		Empty,
		Check,
		Text
	}

	/// <summary>One distinct value of a column as the filter sees it.</summary>
	internal struct iGFilterItem : IEquatable<iGFilterItem>
	{
		internal readonly iGFilterItemKind Kind;
		internal readonly string Text;

		internal iGFilterItem(iGFilterItemKind kind, string text)
		{
			Kind = kind;
			Text = text;
		}

		public bool Equals(iGFilterItem other)
		{
			return Kind == other.Kind && string.Equals(Text, other.Text, StringComparison.Ordinal);
		}

		public override bool Equals(object obj)
		{
			return obj is iGFilterItem && Equals((iGFilterItem)obj);
		}

		public override int GetHashCode()
		{
			return (int)Kind * 397 ^ (Text == null ? 0 : Text.GetHashCode());
		}

		/// <summary>The text the filter box shows for the item.</summary>
		public override string ToString()
		{
			switch (Kind)
			{
				case iGFilterItemKind.Null:
					return "(null)";
				case iGFilterItemKind.DBNull:
					return "(DBNull)";
				case iGFilterItemKind.Empty:
					return "(empty string)";
				case iGFilterItemKind.Check:
					return "(" + Text.ToLowerInvariant() + ")";
				default:
					return Text;
			}
		}
	}

	/// <summary>Evaluates the custom condition of a column filter for a cell.</summary>
	internal static class iGFilterCondition
	{
		internal static bool Evaluate(iGFilterConditionOperator op, string operand, object value, string text)
		{
			const StringComparison comparison = StringComparison.CurrentCultureIgnoreCase;
			switch (op)
			{
				case iGFilterConditionOperator.StartsWith:
					return text.StartsWith(operand, comparison);
				case iGFilterConditionOperator.EndsWith:
					return text.EndsWith(operand, comparison);
				case iGFilterConditionOperator.Contains:
					return text.IndexOf(operand, comparison) >= 0;
				case iGFilterConditionOperator.DoesNotContain:
					return text.IndexOf(operand, comparison) < 0;
			}
			// An empty cell is neither less nor greater than anything.
			if (text.Length == 0 && op != iGFilterConditionOperator.EqualTo && op != iGFilterConditionOperator.NotEqualTo)
				return false;
			int result = Compare(value, text, operand);
			switch (op)
			{
				case iGFilterConditionOperator.EqualTo:
					return result == 0;
				case iGFilterConditionOperator.NotEqualTo:
					return result != 0;
				case iGFilterConditionOperator.LessThan:
					return result < 0;
				case iGFilterConditionOperator.LessThanOrEqualTo:
					return result <= 0;
				case iGFilterConditionOperator.GreaterThan:
					return result > 0;
				default:
					return result >= 0;
			}
		}

		/// <summary>
		/// Compares a cell with the operand: as numbers for a numeric value, as dates for a date,
		/// when the operand reads as one; otherwise the cell text, case-insensitive.
		/// </summary>
		private static int Compare(object value, string text, string operand)
		{
			double number;
			if (iGCellsComparer.IsNumber(value) && double.TryParse(operand, NumberStyles.Any, CultureInfo.CurrentCulture, out number))
				return Convert.ToDouble(value, CultureInfo.CurrentCulture).CompareTo(number);
			DateTime date;
			if (value is DateTime && DateTime.TryParse(operand, CultureInfo.CurrentCulture, DateTimeStyles.None, out date))
				return ((DateTime)value).CompareTo(date);
			return string.Compare(text, operand, StringComparison.CurrentCultureIgnoreCase);
		}
	}

	/// <summary>
	/// The filter button of a column header: the grid draws it as the header's combo button, and
	/// pressing it asks this object for its drop-down control; the filter box of the column opens
	/// instead and the grid's own drop-down stays closed.
	/// </summary>
	internal class iGColAutoFilterButton : IiGDropDownControl
	{
		private readonly iGColAutoFilter fFilter;

		internal iGColAutoFilterButton(iGColAutoFilter filter)
		{
			fFilter = filter;
		}

		public Control GetDropDownControl(iGrid grid, Font font, Type interfaceType)
		{
			fFilter.fManager.BeginShowFilterBox(fFilter);
			return null;
		}

		public object GetItemByValue(object value, bool firstByOrder) { return null; }
		public object GetItemByText(string text) { return null; }
		public int GetItemImageIndex(object item) { return -1; }
		public object GetItemValue(object item) { return item; }
		public void OnShowing() { }
		public void OnShow() { }
		public void OnHide() { }
		public void SetTextRenderingHint(TextRenderingHint textRenderingHint) { }
		public int Width { get { return 0; } }
		public int Height { get { return 0; } }
		public ImageList ImageList { get { return null; } }
		public object SelectedItem { get { return null; } set { } }
		public bool Sizeable { get { return false; } }
		public bool CommitOnHide { get { return false; } }
		public bool AutoSubstitution { get { return false; } }
		public bool CloseButton { get { return false; } }
		public bool HideColHdrDropDown { get { return true; } }
		public string Text { get { return null; } }
	}

	#endregion
}
