/*
 * Sets up grid cells that hold a Font. The value is shown as the font converter's text, the
 * ellipsis button opens one shared FontDialog, and typed text is turned back into a Font.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using EvteRio.Windows.iGridLib;

namespace iGridDemo
{
	/// <summary>
	/// Summary description for FontManager.
	/// </summary>
	public class FontManager
	{
		/// <summary>
		/// Returns itself for any requested format type. Format ignores the format string and
		/// passes the value to the Font TypeConverter with the current culture.
		/// </summary>
		private class FontFormatProvider : IFormatProvider, ICustomFormatter
		{
            public object GetFormat(Type formatType)
			{
                return this;
			}
			public string Format(string format, object arg, IFormatProvider formatProvider)
			{
                return System.ComponentModel.TypeDescriptor.GetConverter(typeof(Font)).ConvertTo(null, System.Globalization.CultureInfo.CurrentCulture, arg, typeof(string)) as string;
			}
		}

		private static FontDialog fFontDialog;

		static FontManager()
		{
			fFontDialog = new FontDialog();
		}

		public static void InitializeCell(iGrid grid, iGCell cell, Font value)
		{
			cell.Value = value;
			cell.ValueType = typeof(Font);
			cell.Type = iGCellType.Text;
			cell.TypeFlags = iGCellTypeFlags.HasEllipsisButton;
			cell.FormatProvider = new FontFormatProvider();
			cell.FormatString = "{0}";
		}

		public static bool IsFontCell(iGCell cell)
		{
			return (cell.ValueType == typeof(Font));
		}

		public static bool EditCellWithDialog(iGrid grid, iGCell cell)
		{
			// Preloads the dialog with the cell's font; on Cancel the cell is left unchanged and
			// false is returned.
			fFontDialog.Font = (Font)cell.Value;
			if (fFontDialog.ShowDialog(grid) == DialogResult.OK)
			{
				cell.Value = fFontDialog.Font;
				grid.Focus();
				return true;
			}
			return false;
		}

		public static object ParseValue(string text)
		{
			return System.ComponentModel.TypeDescriptor.GetConverter(typeof(Font)).ConvertFrom(text);
		}
	}
}
