using System;
using System.Windows.Forms;

namespace EvteRio.Windows.iGridLib
{
	/// <summary>
	/// What a cell shows, as worked out from its data, styles and the dynamic contents events:
	/// the text, the image and, for check cells, the check state.
	/// </summary>
	internal struct iGCellContents
	{
		public bool DrawText;
		public string Text;
		public bool DrawImage;
		public int ImageIndex;
		public ImageList ImageList;
		public CheckState CheckState;
	}
}
