using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace EvteRio.Windows.iGridLib
{
	/// <summary>
	/// The color, width and dash style of a grid line. A width of zero or less hides the line; an
	/// empty color lets the grid use its own line color.
	/// </summary>
	public class iGPenStyle
	{
		#region Fields

		private Color fColor = Color.Empty;
		private int fWidth = 1;
		private DashStyle fDashStyle = DashStyle.Solid;

		#endregion

		#region Constructors

		public iGPenStyle()
		{
		}

		public iGPenStyle(Color color, int width, DashStyle dashStyle)
		{
			fColor = color;
			fWidth = width;
			fDashStyle = dashStyle;
		}

		#endregion

		#region Properties

		[Description(iGPropGridDescriptions.cPenStyleColor)]
		public Color Color
		{
			get { return fColor; }
			set { fColor = value; }
		}

		[Description(iGPropGridDescriptions.cPenStyleWidth)]
		[DefaultValue(1)]
		public int Width
		{
			get { return fWidth; }
			set { fWidth = value; }
		}

		[Description(iGPropGridDescriptions.cPenStyleDashStyle)]
		[DefaultValue(DashStyle.Solid)]
		public DashStyle DashStyle
		{
			get { return fDashStyle; }
			set { fDashStyle = value; }
		}

		#endregion

		#region Methods

		private bool ShouldSerializeColor()
		{
			return !fColor.IsEmpty;
		}

		private void ResetColor()
		{
			fColor = Color.Empty;
		}

		/// <summary>
		/// Two pen styles are equal when their color, width and dash style are equal.
		/// </summary>
		public override bool Equals(object obj)
		{
			iGPenStyle other = obj as iGPenStyle;
			if (other == null)
				return false;
			return fColor == other.fColor && fWidth == other.fWidth && fDashStyle == other.fDashStyle;
		}

		public override int GetHashCode()
		{
			return fColor.GetHashCode() ^ (fWidth << 4) ^ ((int)fDashStyle << 24);
		}

		public override string ToString()
		{
			return string.Format("{0}, {1}, {2}", fColor, fWidth, fDashStyle);
		}

		#endregion
	}
}
