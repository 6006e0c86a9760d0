/*
 * Event argument types and matching handler delegates, each pairing a cell's row and column index
 * with one drawing value: a Color, Font or StringFormat.
 */
using System;
using System.Drawing;

namespace EvteRio.Windows.iGridLib
{
	public class iGDynamicColorEventArgs: EventArgs
	{
		public readonly int RowIndex;
		public readonly int ColIndex;
		/// <summary>
		/// Unlike the readonly indices, this field can be assigned, so a handler may replace the
		/// color.
		/// </summary>
		public Color Color;
	}

	public delegate void iGDynamicColorEventHandler(object sender, iGDynamicColorEventArgs e);

	public class iGDynamicFontEventArgs: EventArgs
	{
		public readonly int RowIndex;
		public readonly int ColIndex;
		public Font Font;
	}

	public delegate void iGDynamicFontEventHandler(object sender, iGDynamicFontEventArgs e);

	public class iGDynamicStringFormatEventArgs: EventArgs
	{
		public readonly int RowIndex;
		public readonly int ColIndex;
		public StringFormat StringFormat;
	}

	public delegate void iGDynamicStringFormatEventHandler(object sender, iGDynamicStringFormatEventArgs e);
}
