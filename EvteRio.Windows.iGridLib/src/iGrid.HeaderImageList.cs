/*
 * Keeps the column-header auto height in step with the image list used for header images, and
 * declares the header custom-draw and dynamic-formatting events. SetHeaderImageList moves the
 * RecreateHandle subscription to the new list, so only the current list triggers
 * AutoHeightHeaderOnEvent. The handler and HeaderOnHandleCreated run the same recalculation, and
 * repainting is skipped while fRedraw is false.
 */
using System;
using System.Windows.Forms;
using System.Drawing.Design;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Data.Common;
using Microsoft.Win32;

namespace EvteRio.Windows.iGridLib {
	public partial class iGrid {
		/// <summary>
		/// Assigning the current list returns at once, which also keeps the handler from being
		/// attached twice.
		/// </summary>
		internal void SetHeaderImageList(ImageList value) {
			if(value == fHeaderImageList) {
				return;
			}

			// Detaching first stops a replaced list from still recalculating and repainting this
			// grid's header.
			if(fHeaderImageList != null) {
				fHeaderImageList.RecreateHandle -= HeaderImageList_RecreateHandle;
			}

			fHeaderImageList = value;

			if(value != null) {
				// A list whose handle is not yet created gets no recalculation here, only the
				// subscription.
				if(value.HandleCreated) {
					AutoHeightHeaderOnEvent(iGAutoHeightEvents.OnContentsChange, true);
				}
				value.RecreateHandle += HeaderImageList_RecreateHandle;
			}

			if(fRedraw) {
				Invalidate();
			}
		}

		/// <summary>
		/// Runs whenever the current header list rebuilds its handle, so the header height follows
		/// changes to the list.
		/// </summary>
		private void HeaderImageList_RecreateHandle(object sender, EventArgs e) {
			AutoHeightHeaderOnEvent(iGAutoHeightEvents.OnContentsChange, true);
			if(fRedraw) {
				Invalidate();
			}
		}

		private void HeaderOnHandleCreated() {
			AutoHeightHeaderOnEvent(iGAutoHeightEvents.OnContentsChange, true);
		}

		//--------------------------------------------------------------------

		[Category("Column Header Appearance")]
		[Description("Occurs when the foreground of a custom draw column header is redrawn.")]
		public event iGCustomDrawColHdrEventHandler CustomDrawColHdrForeground;

		[Category("Column Header Appearance")]
		[Description("Occurs when the background of a custom draw column header is redrawn.")]
		public event iGCustomDrawColHdrEventHandler CustomDrawColHdrBackground;

		[Category("Column Header Appearance")]
		[Description("Occurs when the grid needs the width enough to display the contents of " +
			"a custom draw column header without clipping.")]
		public event iGCustomDrawColHdrGetWidthEventHandler CustomDrawColHdrGetWidth;

		[Category("Column Header Appearance")]
		[Description("Occurs when the grid needs the height enough to display the contents of " +
			"a custom draw column header without clipping.")]
		public event iGCustomDrawColHdrGetHeightEventHandler CustomDrawColHdrGetHeight;

		[Category("Column Header Appearance")]
		[Description("Occurs when iGrid determines the font, background and foreground colors " +
			"of a column header while drawing. Allows you to adjust the colors and font " +
			"dynamically.")]
		public event iGColHdrDynamicFormattingEventHandler ColHdrDynamicFormatting;
	}
}
