using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Text;
using System.Xml;

namespace EvteRio.Windows.iGridLib
{
	/// <summary>
	/// Saves the layout of the grid (column visibility, order and width, header texts, sorting
	/// and grouping) to a string and restores it from one. Use <see cref="iGrid.LayoutObject"/>.
	/// <see cref="Flags"/> selects the parts written by reading <see cref="Text"/> and applied by
	/// setting it.
	/// </summary>
	/// <remarks>
	/// The text is an XML document. Columns are found again by their keys; a column without a key
	/// is found by its index.
	/// </remarks>
	public class iGLayout
	{
		private const string cRootElement = "iGridLayout";
		private const string cColsElement = "Cols";
		private const string cColElement = "Col";
		private const string cSortElement = "Sort";
		private const string cGroupElement = "Group";
		private const string cItemElement = "Item";

		private iGrid fGrid;
		private iGLayoutFlags fFlags = iGLayoutFlags.Visibility | iGLayoutFlags.Order | iGLayoutFlags.Width |
			iGLayoutFlags.Grouping | iGLayoutFlags.Sorting;

		internal iGLayout(iGrid grid)
		{
			fGrid = grid;
		}

		/// <summary>
		/// Which parts of the layout are saved and restored.
		/// </summary>
		[Description(iGPropGridDescriptions.cLayoutFlags)]
		[DefaultValue(iGLayoutFlags.Visibility | iGLayoutFlags.Order | iGLayoutFlags.Width |
			iGLayoutFlags.Grouping | iGLayoutFlags.Sorting)]
		public iGLayoutFlags Flags
		{
			get { return fFlags; }
			set { fFlags = value; }
		}

		// All the bits of the flag must be set: Cols is three flags, and any one of them alone
		// must not save the other two.
		private bool Has(iGLayoutFlags flag)
		{
			return (fFlags & flag) == flag;
		}

		// Cols stands for all the column settings, Rows for the arrangement of the rows.
		private bool SaveVisibility { get { return Has(iGLayoutFlags.Visibility) || Has(iGLayoutFlags.Cols); } }
		private bool SaveOrder { get { return Has(iGLayoutFlags.Order) || Has(iGLayoutFlags.Cols); } }
		private bool SaveWidth { get { return Has(iGLayoutFlags.Width) || Has(iGLayoutFlags.Cols); } }
		private bool SaveText { get { return Has(iGLayoutFlags.Text); } }
		private bool SaveSorting { get { return Has(iGLayoutFlags.Sorting) || Has(iGLayoutFlags.Rows); } }
		private bool SaveGrouping { get { return Has(iGLayoutFlags.Grouping) || Has(iGLayoutFlags.Rows); } }

		/// <summary>
		/// The layout as text. Reading it saves the current layout, setting it restores a saved one.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public string Text
		{
			get { return Save(); }
			set { Restore(value); }
		}

		#region Save

		private string Save()
		{
			StringBuilder sb = new StringBuilder();
			XmlWriterSettings settings = new XmlWriterSettings();
			settings.Indent = true;
			settings.OmitXmlDeclaration = true;
			using (XmlWriter writer = XmlWriter.Create(sb, settings))
			{
				writer.WriteStartElement(cRootElement);

				writer.WriteStartElement(cColsElement);
				foreach (iGCol col in fGrid.Cols)
				{
					writer.WriteStartElement(cColElement);
					writer.WriteAttributeString("Index", ToString(col.Index));
					if (iGKeyManager.IsKeySpecified(col.Key))
						writer.WriteAttributeString("Key", col.Key);
					if (SaveVisibility)
						writer.WriteAttributeString("Visible", col.Visible ? "True" : "False");
					if (SaveOrder)
						writer.WriteAttributeString("Order", ToString(col.Order));
					if (SaveWidth)
						writer.WriteAttributeString("Width", ToString(col.Width));
					if (SaveText && col.Text != null)
						writer.WriteAttributeString("Text", Convert.ToString(col.Text, CultureInfo.InvariantCulture));
					writer.WriteEndElement();
				}
				writer.WriteEndElement();

				if (SaveSorting)
					WriteSortObject(writer, cSortElement, fGrid.SortObject);
				if (SaveGrouping)
					WriteSortObject(writer, cGroupElement, fGrid.GroupObject);

				writer.WriteEndElement();
			}
			return sb.ToString();
		}

		private void WriteSortObject(XmlWriter writer, string elementName, iGSortObject sortObject)
		{
			writer.WriteStartElement(elementName);
			for (int i = 0; i < sortObject.Count; i++)
			{
				iGSortItem item = sortObject[i];
				iGCol col = fGrid.Cols[item.ColIndex];
				writer.WriteStartElement(cItemElement);
				writer.WriteAttributeString("Index", ToString(col.Index));
				if (iGKeyManager.IsKeySpecified(col.Key))
					writer.WriteAttributeString("Key", col.Key);
				writer.WriteAttributeString("SortOrder", item.SortOrder.ToString());
				writer.WriteAttributeString("SortType", item.SortType.ToString());
				writer.WriteEndElement();
			}
			writer.WriteEndElement();
		}

		private static string ToString(int value)
		{
			return value.ToString(CultureInfo.InvariantCulture);
		}

		#endregion

		#region Restore

		private void Restore(string text)
		{
			if (text == null)
				throw new ArgumentNullException("value");
			XmlDocument doc = new XmlDocument();
			doc.LoadXml(text);
			XmlElement root = doc.DocumentElement;
			if (root == null || root.Name != cRootElement)
				throw new ArgumentException("The text is not an iGrid layout");

			fGrid.BeginUpdate();
			try
			{
				XmlElement cols = root[cColsElement];
				if (cols != null)
					RestoreCols(cols);

				// Grouping is applied before sorting, as the user does it: grouping sorts the rows
				// by the group columns first.
				XmlElement group = root[cGroupElement];
				// Groups cannot exist in stay sorted mode or with a tree column, so the grouping part
				// is skipped there.
				if (group != null && SaveGrouping && !fGrid.StaySorted && fGrid.TreeCol == null)
				{
					ReadSortObject(group, fGrid.GroupObject);
					fGrid.Group();
				}
				XmlElement sort = root[cSortElement];
				if (sort != null && SaveSorting)
				{
					ReadSortObject(sort, fGrid.SortObject);
					fGrid.Sort();
				}
			}
			finally
			{
				fGrid.EndUpdate();
			}
		}

		private void RestoreCols(XmlElement cols)
		{
			List<KeyValuePair<int, iGCol>> orders = new List<KeyValuePair<int, iGCol>>();
			foreach (XmlNode node in cols.ChildNodes)
			{
				XmlElement element = node as XmlElement;
				if (element == null || element.Name != cColElement)
					continue;
				iGCol col = FindCol(element);
				if (col == null)
					continue;
				if (SaveVisibility && element.HasAttribute("Visible"))
					col.Visible = element.GetAttribute("Visible") == "True";
				if (SaveWidth && element.HasAttribute("Width"))
					col.Width = int.Parse(element.GetAttribute("Width"), CultureInfo.InvariantCulture);
				if (SaveText && element.HasAttribute("Text"))
					col.Text = element.GetAttribute("Text");
				if (SaveOrder && element.HasAttribute("Order"))
					orders.Add(new KeyValuePair<int, iGCol>(int.Parse(element.GetAttribute("Order"), CultureInfo.InvariantCulture), col));
			}

			// Placing the columns by ascending order puts every one at its saved position: the
			// moves of later columns only shift the columns after the ones already placed.
			orders.Sort((a, b) => a.Key.CompareTo(b.Key));
			int colCount = fGrid.Cols.Count;
			foreach (KeyValuePair<int, iGCol> pair in orders)
			{
				int order = Math.Min(Math.Max(pair.Key, 0), colCount - 1);
				if (pair.Value.Order != order)
					pair.Value.Order = order;
			}
		}

		private void ReadSortObject(XmlElement element, iGSortObject sortObject)
		{
			sortObject.Clear();
			foreach (XmlNode node in element.ChildNodes)
			{
				XmlElement item = node as XmlElement;
				if (item == null || item.Name != cItemElement)
					continue;
				iGCol col = FindCol(item);
				if (col == null)
					continue;
				iGSortOrder sortOrder = (iGSortOrder)Enum.Parse(typeof(iGSortOrder), item.GetAttribute("SortOrder"));
				iGSortType sortType = (iGSortType)Enum.Parse(typeof(iGSortType), item.GetAttribute("SortType"));
				sortObject.Add(col.Index, sortOrder, sortType);
			}
		}

		/// <summary>
		/// Finds the column an element describes: by key when the element has one, otherwise by
		/// index. Null when the column no longer exists.
		/// </summary>
		private iGCol FindCol(XmlElement element)
		{
			if (element.HasAttribute("Key"))
			{
				string key = element.GetAttribute("Key");
				return fGrid.Cols.KeyExists(key) ? fGrid.Cols[key] : null;
			}
			int index;
			if (!int.TryParse(element.GetAttribute("Index"), NumberStyles.Integer, CultureInfo.InvariantCulture, out index))
				return null;
			if (index < 0 || index >= fGrid.Cols.Count)
				return null;
			return fGrid.Cols[index];
		}

		#endregion
	}
}
