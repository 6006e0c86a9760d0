using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace EvteRio.Windows.iGridLib
{
	/// <summary>
	/// The settings shared by cell, column header and footer cell styles. Every value starts not
	/// set, so the grid takes it from the next level (cell, then row, then column, then the built-in
	/// default, the "super" value).
	/// </summary>
	[ToolboxItem(false)]
	[Designer(typeof(iGStyleDesigner))]
	public abstract class iGStyleBase : Component
	{
		#region Super values

		/// <summary>
		/// The content indent used where no style level sets one.
		/// </summary>
		internal static readonly iGIndent cSuperIndent = new iGIndent(2, 1, 2, 2);

		#endregion

		#region Fields

		internal Color fBackColor = Color.Empty;
		internal Color fForeColor = Color.Empty;
		internal Font fFont;
		internal iGIndent fContentIndent = iGIndent.fNotSetIndent;
		internal iGCustomDrawFlags fCustomDrawFlags = iGCustomDrawFlags.NotSet;
		internal IiGDropDownControl fDropDownControl;
		internal string fFormatString;
		internal IFormatProvider fFormatProvider;
		internal iGContentAlignment fImageAlign = iGContentAlignment.NotSet;
		internal ImageList fImageList;

		// The text alignment is kept split for StringFormat; one flag tells it is not set.
		internal bool fNotSetTextAlignment = true;
		internal StringAlignment fTextHAlign = StringAlignment.Near;
		internal StringAlignment fTextVAlign = StringAlignment.Center;

		internal iGStringFormatFlags fTextFormatFlags = iGStringFormatFlags.NotSet;
		internal iGTextPosToImage fTextPosToImage = iGTextPosToImage.NotSet;
		internal iGStringTrimming fTextTrimming = iGStringTrimming.NotSet;

		// The cell type, type flags and flags in their internal form; iGCellStyle shows them as
		// Type, TypeFlags and Flags.
		internal iGCellDrawType fDrawType = iGCellDrawType.NotSet;
		internal iGCellDrawTypeFlags fDrawTypeFlags = iGCellDrawTypeFlags.NotSet;
		internal iGCellDrawFlags fDrawFlags = iGCellDrawFlags.NotSet;

		#endregion

		#region Constructors

		protected iGStyleBase()
		{
		}

		#endregion

		#region Properties

		[Category("Appearance")]
		[Description(iGPropGridDescriptions.cStyleBackColor)]
		public Color BackColor
		{
			get { return fBackColor; }
			set { fBackColor = value; }
		}

		[Category("Appearance")]
		[Description(iGPropGridDescriptions.cStyleForeColor)]
		public Color ForeColor
		{
			get { return fForeColor; }
			set { fForeColor = value; }
		}

		[Category("Appearance")]
		[Description(iGPropGridDescriptions.cStyleFont)]
		[DefaultValue(null)]
		public Font Font
		{
			get { return fFont; }
			set { fFont = value; }
		}

		[Category("Appearance")]
		[Description(iGPropGridDescriptions.cStyleContentIndent)]
		public iGIndent ContentIndent
		{
			get { return fContentIndent; }
			set { fContentIndent = value; }
		}

		[Category("Appearance")]
		[Description(iGPropGridDescriptions.cStyleCustomDrawFlags)]
		[DefaultValue(iGCustomDrawFlags.NotSet)]
		public iGCustomDrawFlags CustomDrawFlags
		{
			get { return fCustomDrawFlags; }
			set { fCustomDrawFlags = value; }
		}

		[Category("Behavior")]
		[Description(iGPropGridDescriptions.cStyleDropDownControl)]
		[DefaultValue(null)]
		public IiGDropDownControl DropDownControl
		{
			get { return fDropDownControl; }
			set { fDropDownControl = value; }
		}

		[Category("Appearance")]
		[Description(iGPropGridDescriptions.cStyleFormatString)]
		[DefaultValue(null)]
		public string FormatString
		{
			get { return fFormatString; }
			set { fFormatString = value; }
		}

		/// <summary>
		/// The format provider passed with FormatString when the value is formatted.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public IFormatProvider FormatProvider
		{
			get { return fFormatProvider; }
			set { fFormatProvider = value; }
		}

		[Category("Appearance")]
		[Description(iGPropGridDescriptions.cStyleImageAlign)]
		[DefaultValue(iGContentAlignment.NotSet)]
		public iGContentAlignment ImageAlign
		{
			get { return fImageAlign; }
			set { fImageAlign = value; }
		}

		[Category("Appearance")]
		[Description(iGPropGridDescriptions.cStyleImageList)]
		[DefaultValue(null)]
		public ImageList ImageList
		{
			get { return fImageList; }
			set { fImageList = value; }
		}

		[Category("Appearance")]
		[Description(iGPropGridDescriptions.cStyleTextAlign)]
		[DefaultValue(iGContentAlignment.NotSet)]
		public iGContentAlignment TextAlign
		{
			get
			{
				if (fNotSetTextAlignment)
					return iGContentAlignment.NotSet;
				return JoinAlignment(fTextHAlign, fTextVAlign);
			}
			set
			{
				if (value == iGContentAlignment.NotSet)
				{
					fNotSetTextAlignment = true;
					fTextHAlign = StringAlignment.Near;
					fTextVAlign = StringAlignment.Center;
				}
				else
				{
					fNotSetTextAlignment = false;
					SplitAlignment(value, out fTextHAlign, out fTextVAlign);
				}
			}
		}

		[Category("Appearance")]
		[Description(iGPropGridDescriptions.cStyleTextFormatFlags)]
		[DefaultValue(iGStringFormatFlags.NotSet)]
		public iGStringFormatFlags TextFormatFlags
		{
			get { return fTextFormatFlags; }
			set { fTextFormatFlags = value; }
		}

		[Category("Appearance")]
		[Description(iGPropGridDescriptions.cStyleTextPosToImage)]
		[DefaultValue(iGTextPosToImage.NotSet)]
		public iGTextPosToImage TextPosToImage
		{
			get { return fTextPosToImage; }
			set { fTextPosToImage = value; }
		}

		[Category("Appearance")]
		[Description(iGPropGridDescriptions.cStyleTextTrimming)]
		[DefaultValue(iGStringTrimming.NotSet)]
		public iGStringTrimming TextTrimming
		{
			get { return fTextTrimming; }
			set { fTextTrimming = value; }
		}

		/// <summary>
		/// The cell type as the drawing code reads it.
		/// </summary>
		internal iGCellDrawType DrawType
		{
			get { return fDrawType; }
			set { fDrawType = value; }
		}

		/// <summary>
		/// The cell type flags as the drawing code reads them.
		/// </summary>
		internal iGCellDrawTypeFlags DrawTypeFlags
		{
			get { return fDrawTypeFlags; }
			set { fDrawTypeFlags = value; }
		}

		/// <summary>
		/// The cell flags as the drawing code reads them.
		/// </summary>
		internal iGCellDrawFlags DrawFlags
		{
			get { return fDrawFlags; }
			set { fDrawFlags = value; }
		}

		#endregion

		#region Designer support

		private bool ShouldSerializeBackColor()
		{
			return !fBackColor.IsEmpty;
		}

		private void ResetBackColor()
		{
			fBackColor = Color.Empty;
		}

		private bool ShouldSerializeForeColor()
		{
			return !fForeColor.IsEmpty;
		}

		private void ResetForeColor()
		{
			fForeColor = Color.Empty;
		}

		private bool ShouldSerializeContentIndent()
		{
			return fContentIndent != iGIndent.fNotSetIndent;
		}

		private void ResetContentIndent()
		{
			fContentIndent = iGIndent.fNotSetIndent;
		}

		#endregion

		#region Methods

		/// <summary>
		/// Sets every value to the one the grid uses when no level sets it, so a style made this
		/// way shows its effective values. Values whose last fallback is a grid property (ReadOnly,
		/// SingleClickEdit) and references (colors, font, lists, controls) stay not set.
		/// </summary>
		internal virtual void SetAllFieldsToSuperValues()
		{
			fContentIndent = cSuperIndent;
			fCustomDrawFlags = iGCustomDrawFlags.None;
			fImageAlign = iGContentAlignment.MiddleLeft;
			fNotSetTextAlignment = false;
			fTextHAlign = StringAlignment.Near;
			fTextVAlign = StringAlignment.Center;
			fTextFormatFlags = iGStringFormatFlags.None;
			fTextPosToImage = iGTextPosToImage.Horizontally;
			fTextTrimming = iGStringTrimming.EllipsisCharacter;
			fDrawType = iGCellDrawType.Text;
			fDrawTypeFlags = iGCellDrawTypeFlags.None;
			fDrawFlags = iGCellDrawFlags.DisplayText | iGCellDrawFlags.DisplayImage;
		}

		/// <summary>
		/// Copies the values held by this base class from another style.
		/// </summary>
		internal void CopyBaseFieldsFrom(iGStyleBase source)
		{
			fBackColor = source.fBackColor;
			fForeColor = source.fForeColor;
			fFont = source.fFont;
			fContentIndent = source.fContentIndent;
			fCustomDrawFlags = source.fCustomDrawFlags;
			fDropDownControl = source.fDropDownControl;
			fFormatString = source.fFormatString;
			fFormatProvider = source.fFormatProvider;
			fImageAlign = source.fImageAlign;
			fImageList = source.fImageList;
			fNotSetTextAlignment = source.fNotSetTextAlignment;
			fTextHAlign = source.fTextHAlign;
			fTextVAlign = source.fTextVAlign;
			fTextFormatFlags = source.fTextFormatFlags;
			fTextPosToImage = source.fTextPosToImage;
			fTextTrimming = source.fTextTrimming;
			fDrawType = source.fDrawType;
			fDrawTypeFlags = source.fDrawTypeFlags;
			fDrawFlags = source.fDrawFlags;
		}

		/// <summary>
		/// True when the values held by this base class equal those of another style.
		/// </summary>
		internal bool BaseFieldsEqualTo(iGStyleBase other)
		{
			return fBackColor == other.fBackColor &&
				fForeColor == other.fForeColor &&
				Equals(fFont, other.fFont) &&
				fContentIndent == other.fContentIndent &&
				fCustomDrawFlags == other.fCustomDrawFlags &&
				fDropDownControl == other.fDropDownControl &&
				fFormatString == other.fFormatString &&
				fFormatProvider == other.fFormatProvider &&
				fImageAlign == other.fImageAlign &&
				fImageList == other.fImageList &&
				fNotSetTextAlignment == other.fNotSetTextAlignment &&
				fTextHAlign == other.fTextHAlign &&
				fTextVAlign == other.fTextVAlign &&
				fTextFormatFlags == other.fTextFormatFlags &&
				fTextPosToImage == other.fTextPosToImage &&
				fTextTrimming == other.fTextTrimming &&
				fDrawType == other.fDrawType &&
				fDrawTypeFlags == other.fDrawTypeFlags &&
				fDrawFlags == other.fDrawFlags;
		}

		/// <summary>
		/// Splits a combined alignment into its horizontal and vertical parts. The values of
		/// iGContentAlignment other than NotSet are those of ContentAlignment.
		/// </summary>
		internal static void SplitAlignment(iGContentAlignment value, out StringAlignment hAlign, out StringAlignment vAlign)
		{
			int v = (int)value;
			const int cCenter = (int)(ContentAlignment.TopCenter | ContentAlignment.MiddleCenter | ContentAlignment.BottomCenter);
			const int cRight = (int)(ContentAlignment.TopRight | ContentAlignment.MiddleRight | ContentAlignment.BottomRight);
			const int cTop = (int)(ContentAlignment.TopLeft | ContentAlignment.TopCenter | ContentAlignment.TopRight);
			const int cBottom = (int)(ContentAlignment.BottomLeft | ContentAlignment.BottomCenter | ContentAlignment.BottomRight);

			if ((v & cRight) != 0)
				hAlign = StringAlignment.Far;
			else if ((v & cCenter) != 0)
				hAlign = StringAlignment.Center;
			else
				hAlign = StringAlignment.Near;

			if ((v & cTop) != 0)
				vAlign = StringAlignment.Near;
			else if ((v & cBottom) != 0)
				vAlign = StringAlignment.Far;
			else
				vAlign = StringAlignment.Center;
		}

		/// <summary>
		/// Joins a horizontal and a vertical alignment into the combined value.
		/// </summary>
		internal static iGContentAlignment JoinAlignment(StringAlignment hAlign, StringAlignment vAlign)
		{
			int row;
			switch (vAlign)
			{
				case StringAlignment.Near: row = (int)ContentAlignment.TopLeft; break;
				case StringAlignment.Far: row = (int)ContentAlignment.BottomLeft; break;
				default: row = (int)ContentAlignment.MiddleLeft; break;
			}
			// Within a row the left, center and right values are 1, 2 and 4 times the left one.
			switch (hAlign)
			{
				case StringAlignment.Center: return (iGContentAlignment)(row * 2);
				case StringAlignment.Far: return (iGContentAlignment)(row * 4);
				default: return (iGContentAlignment)row;
			}
		}

		#endregion
	}
}
