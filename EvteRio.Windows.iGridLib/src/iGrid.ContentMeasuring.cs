/*
 * Measures how much width and height cell, header and footer contents need, and uses those
 * measurements to auto-size header rows, footer rows and grid rows. Per-row and per-column loops
 * call the content-measuring methods, which merge cell, row and column styles and add sort icon,
 * buttons and content indents. Those methods then call the image-and-text measurers, which call
 * GetTextSize. Custom-drawn foreground cells get their size from the width or height events
 * instead of GDI+ measuring. The results are clamped and written back through SetHeaderRowHeight,
 * SetFooterRowHeight or SetRowHeight.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;

namespace EvteRio.Windows.iGridLib
{
	#region iGrid class (main class)

	/// <summary>
	/// Represents the iGrid grid control. Allows you to display and edit tabular data.
	/// </summary>
	public partial class iGrid : Control, ISupportInitialize, ICustomTypeDescriptor
	{
		#region Methods

		#region Private Methods

		#region GetImageAndTextHeight

		/// <summary>
		/// Returns the height the image and text of one cell need when the text may wrap within
		/// availableWidth. With both shown, the layout follows the merged text-to-image position.
		/// Example for availableWidth 100 and a 16x16 image: side by side or over, text wraps in
		/// 100 - 2 - 16 = 82 and the height is the larger of the text height and 16. Stacked
		/// vertically, text wraps in 100 and the height is text height + 2 + 16. If neither is
		/// drawn, the result is 0.
		/// </summary>
		private int GetImageAndTextHeight(iGGridSection gridSection, Graphics g, iGCellContents cellContents, int rowIndex, int colIndex, Font font, iGStyleBase cellStyle,
			iGStyleBase rowStyle, iGStyleBase colStyle, int availableWidth)
		{
			int cellReqHeight = 0;

			// These flags decide which of the three branches below runs. The image size is read
			// only when the image is drawn, so ImageList is not touched otherwise.
			bool drawImage = IsCellImageReallyDrawn(cellContents);
			bool drawText = IsCellTextReallyDrawn(cellContents);

			Size reqImageSize = Size.Empty;
			if (drawImage)
				reqImageSize = cellContents.ImageList.ImageSize;

			if (drawText && drawImage)
			{
				// The switch has no default, so any other position value leaves the height at 0.
				iGTextPosToImage textPosToImg = GetPropFromStyles_TextPosToImage(cellStyle, rowStyle, colStyle);

				using(StringFormat sf = GetUniCellStringFormat(gridSection, rowIndex, colIndex, cellStyle, rowStyle, colStyle))
				{
					switch(textPosToImg)
					{
						case iGTextPosToImage.Horizontally:
						case iGTextPosToImage.Over:
						{
							// The 2 pixels are the gap kept between image and text, so the text
							// gets only the width the image leaves free.
							var reqTextSize = GetTextSize(cellContents.Text, g, font, sf, availableWidth - 2 - reqImageSize.Width, int.MaxValue);
							cellReqHeight = Math.Max(reqTextSize.Height, reqImageSize.Height);
							break;
						}
						case iGTextPosToImage.Vertically:
						{
							var reqTextSize = GetTextSize(cellContents.Text, g, font, sf, availableWidth, int.MaxValue);
							// Stacked layout: heights add up, with the same 2-pixel gap between
							// them.
							cellReqHeight = reqTextSize.Height + 2 + reqImageSize.Height;
							break;
						}
					}
				}
			}
			else if (drawText)
			{
				using(StringFormat sf = GetUniCellStringFormat(gridSection, rowIndex, colIndex, cellStyle, rowStyle, colStyle))
				{
					// Text only: it may use the whole available width.
					cellReqHeight = GetTextSize(cellContents.Text, g, font, sf, availableWidth, int.MaxValue).Height;
				}
			}
			else if (drawImage)
			{
				cellReqHeight = reqImageSize.Height;
			}

			return cellReqHeight;
		}

		#endregion GetImageAndTextHeight

		#region GetImageAndTextWidth

		/// <summary>
		/// Mirrors GetImageAndTextHeight with the axes swapped: text is measured against
		/// availableHeight with unbounded width. Example with a 16x16 image: side by side, width =
		/// text width + 2 + 16. Stacked or over, text is limited to availableHeight - 2 - 16 and
		/// the width is the larger of text width and 16.
		/// </summary>
		private int GetImageAndTextWidth(iGGridSection gridSection, Graphics g, iGCellContents cellContents, int rowIndex, int colIndex, Font font, iGStyleBase cellStyle,
			iGStyleBase rowStyle, iGStyleBase colStyle, int availableHeight)
		{
			int cellReqWidth = 0;

			bool drawImage = IsCellImageReallyDrawn(cellContents);
			bool drawText = IsCellTextReallyDrawn(cellContents);

			Size reqImageSize = Size.Empty;
			if (drawImage)
				reqImageSize = cellContents.ImageList.ImageSize;

			if (drawText && drawImage)
			{
				iGTextPosToImage textPosToImg = GetPropFromStyles_TextPosToImage(cellStyle, rowStyle, colStyle);

				using(StringFormat sf = GetUniCellStringFormat(gridSection, rowIndex, colIndex, cellStyle, rowStyle, colStyle))
				{
					switch(textPosToImg)
					{
						case iGTextPosToImage.Horizontally:
						{
							// Width is unbounded here, so wrapping can only come from vertical
							// text, which GetTextSize limits by availableHeight.
							var reqTextSize = GetTextSize(cellContents.Text, g, font, sf, int.MaxValue, availableHeight);
							cellReqWidth = reqTextSize.Width + 2 + reqImageSize.Width;
							break;
						}
						case iGTextPosToImage.Vertically:
						case iGTextPosToImage.Over:
						{
							var reqTextSize = GetTextSize(cellContents.Text, g, font, sf, int.MaxValue, availableHeight - 2 - reqImageSize.Height);
							cellReqWidth = Math.Max(reqTextSize.Width, reqImageSize.Width);
							break;
						}
					}
				}
			}
			else if (drawText)
			{
				using(StringFormat sf = GetUniCellStringFormat(gridSection, rowIndex, colIndex, cellStyle, rowStyle, colStyle))
				{
					cellReqWidth = GetTextSize(cellContents.Text, g, font, sf, int.MaxValue, availableHeight).Width;
				}
			}
			else if (drawImage)
			{
				cellReqWidth = reqImageSize.Width;
			}

			return cellReqWidth;
		}

		#endregion GetImageAndTextWidth

		#region GetTextSize

		/// <summary>
		/// Measures text in whole pixels. Horizontal text wraps at availableWidth. Text with
		/// DirectionVertical is measured as if horizontal against availableHeight, and the result
		/// is then swapped. If the format has NoWrap, no limit is applied. The hint is written into
		/// the caller's Graphics, so this changes that object for later drawing too.
		/// </summary>
		private Size GetTextSize(string text, Graphics g, Font font, StringFormat stringFormat, int availableWidth, int availableHeight)
		{
			g.TextRenderingHint = fTextRenderingHint; // Graphics the print routines supply will not have this set

			// Set up string format for measurement
			StringFormat measureSf;
			bool swapMeasureResults = ((stringFormat.FormatFlags & StringFormatFlags.DirectionVertical) != 0);
			if (swapMeasureResults)
			{
				// The caller's format is cloned before changing its flags, so the format the
				// caller owns stays untouched. XOR clears DirectionVertical here because this
				// branch runs only when the flag is set.
				measureSf = (StringFormat) stringFormat.Clone();
				measureSf.FormatFlags = measureSf.FormatFlags ^ StringFormatFlags.DirectionVertical;
			}
			else
			{
				measureSf = stringFormat;
			}

			// With NoWrap set, the limit stays at Int32.MaxValue, so the line is measured at full
			// length.
			int widthToMeasureAgainst = Int32.MaxValue;
			if ((measureSf.FormatFlags & StringFormatFlags.NoWrap) == 0)
			{
				if (swapMeasureResults)
				{
					widthToMeasureAgainst = availableHeight;
				}
				else
				{
					widthToMeasureAgainst = availableWidth;
				}
			}

			SizeF reqSizeF = g.MeasureString(text, font, widthToMeasureAgainst, measureSf);
			// Rounds up so fractional sizes never come out short, e.g. 12.3 x 15.01 becomes 13 x
			// 16.
			Size reqSize = new Size((int) Math.Ceiling(reqSizeF.Width), (int) Math.Ceiling(reqSizeF.Height));

			// swap Width with Height is the string was drawn with StringFormatFlags.DirectionVertical
			if (swapMeasureResults)
			{
				// The horizontal measure gave length along the text as Width, but vertical text
				// runs top to bottom. Example: 55 x 14 becomes 14 wide and 55 tall.
				int temp = reqSize.Width;
				reqSize.Width = reqSize.Height;
				reqSize.Height = temp;
			}

			return reqSize;
		}

		#endregion GetTextSize

		#region GetUniCellContentsWithIndentsWidth

		/// <summary>
		/// Picks the paint provider for a section: header paint for headers, cell paint for cells
		/// and footers. Any other section value gives null.
		/// </summary>
		private IiGControlPaint GetGridSectionControlPaint(iGGridSection gridSection)
		{
			IiGControlPaint controlPaint = null;

			switch(gridSection)
			{
				case iGGridSection.Header:
					controlPaint = fHeaderControlPaintStyle.ControlPaint;
					break;
				case iGGridSection.Cells:
				case iGGridSection.Footer:
					controlPaint = fCellControlPaintStyle.ControlPaint;
					break;
			}

			return controlPaint;
		}

		/// <summary>
		/// Returns the width a header, cell or footer cell needs, given its style chain and the
		/// height available to it. The result is the content width plus the button indent, the sort
		/// icon container width, and the left and right content indents. Example: text 40, button
		/// indent 18, sort container 12 and indents 2 + 2 give 74. A negative total is clamped to
		/// 0.
		/// </summary>
		private int GetUniCellContentsWithIndentsWidth(iGGridSection gridSection, Graphics g, Font font, int availableHeight,
			object cellDataValue, object cellDataAuxValue, int cellDataImageIndex, int rowIndex, int colIndex, 
			iGStyleBase cellStyle, iGStyleBase rowStyle, iGStyleBase colStyle, 
			IiGControlPaint headerControlPaint, int sortIndex, bool isColHdrInGroupBox, bool includeCellButtons)
		{
			int cellReqWidth = 0;

			iGCellDrawType drawType = GetPropFromStyles_DrawType(cellStyle, rowStyle, colStyle);
			iGCellDrawTypeFlags drawTypeFlags = GetPropFromStyles_DrawTypeFlags(cellStyle, rowStyle, colStyle);
			iGCellDrawFlags drawFlags = GetPropFromStyles_DrawFlags(cellStyle, rowStyle, colStyle);

			IiGDropDownControl dropDownControl = GetPropFromStyles_DropDownControl(cellStyle, rowStyle, colStyle);

			// The content paint depends on the section. headerControlPaint is used only for the
			// sort container below.
			IiGControlPaint controlPaint = GetGridSectionControlPaint(gridSection);

			iGIndent cellContentIndent = GetPropFromStyles_ContentIndent(cellStyle, rowStyle, colStyle);

			bool isCustomDraw = ((GetPropFromStyles_CustomDrawFlags(cellStyle, rowStyle, colStyle) & iGCustomDrawFlags.Foreground) != 0);

			// Calculate buttons (tree and header/cell) indent width (and button width)
			int custBtnIndentWidth = 0;
			int custBtnWidth = 0;
			if (includeCellButtons)
			{
				// Both values are passed by ref and stay 0 when buttons are excluded. Only the
				// indent width is added to the result.
				MeasureCellButtons(gridSection, drawType, drawTypeFlags, dropDownControl, isColHdrInGroupBox,
					ref custBtnWidth, ref custBtnIndentWidth);
			}

			// Measure sort icon container
			SortInfoParams sortInfoPar = new SortInfoParams();
			// Sort info exists only for headers. In other sections the default SortInfoParams
			// contributes its WholeSize width, which is 0 for a default Size.
			if (gridSection == iGGridSection.Header)
			{
				sortInfoPar = GetSortInfoParams(g, sortIndex, headerControlPaint, font, (iGColHdrStyle) cellStyle, (iGColHdrStyle) colStyle, isColHdrInGroupBox, false);
			}

			// The top and bottom content indents are taken off first, so the content itself is
			// measured against the inner height only.
			int myAvailableHeight = availableHeight - cellContentIndent.fTop - cellContentIndent.fBottom;

			// Custom-drawn contents
			if (isCustomDraw)
			{
				// Note: Custom-drawn section components have 1-based columns, so we decrement
				int cpColIdx = colIndex - 1;

				// Fire the custom-draw event for the grid section
				switch(gridSection)
				{
					// The handler's Width is used as the content width. Indents, buttons and sort
					// container are still added afterwards.
					case iGGridSection.Header:
						iGCustomDrawColHdrGetWidthEventArgs e1 = new iGCustomDrawColHdrGetWidthEventArgs(rowIndex, cpColIdx, myAvailableHeight);
						OnCustomDrawColHdrGetWidth(e1);
						cellReqWidth = e1.Width;

						break;

					case iGGridSection.Cells:
						iGCustomDrawCellGetWidthEventArgs e2 = new iGCustomDrawCellGetWidthEventArgs(rowIndex, cpColIdx, myAvailableHeight);
						OnCustomDrawCellGetWidth(e2);
						cellReqWidth = e2.Width;

						break;

					case iGGridSection.Footer:
						iGCustomDrawFooterCellGetWidthEventArgs e3 = new iGCustomDrawFooterCellGetWidthEventArgs(rowIndex, cpColIdx, myAvailableHeight);
						OnCustomDrawFooterCellGetWidth(e3);
						cellReqWidth = e3.Width;

						break;
				}
			}
			else if (drawType == iGCellDrawType.Check)
			{
				// Check cells are sized by the full check box size from the section's paint, not
				// by their value text.
				cellReqWidth = GetCheckBoxFullSize(controlPaint).Width;
			}
			else
			{
				// Grab the content of the cell
				iGCellContents cellContents = GetUniCellContentsInternal(gridSection, rowIndex, colIndex, 
				                                                         cellDataValue, cellDataAuxValue, cellDataImageIndex,
				                                                         cellStyle, rowStyle, colStyle,
				                                                         drawType, drawTypeFlags, drawFlags, dropDownControl);

				// Text wrapping is limited by the inner height, which matters for vertically drawn
				// text.
				cellReqWidth = GetImageAndTextWidth(gridSection, g, cellContents, rowIndex, colIndex, font, cellStyle, rowStyle, colStyle, myAvailableHeight);
			}

			cellReqWidth += custBtnIndentWidth + sortInfoPar.WholeSize.Width + cellContentIndent.fLeft + cellContentIndent.fRight;

			if (cellReqWidth <= 0)
				cellReqWidth = 0;

			return cellReqWidth;
		}

		#endregion GetUniCellContentsWithIndentsWidth

		#region GetUniCellContentsWithIndentsHeight

		/// <summary>
		/// Returns the height a header, cell or footer cell needs, given the width available to it.
		/// The content height starts as the largest of the cell buttons, the optional virtual X
		/// button and the sort container. The custom-draw result, check box or image-and-text
		/// height can only raise it. The top and bottom content indents are added last. rowIndex -1
		/// means a virtual cell with no real row; colIndex then stays -1 and colOrder is not looked
		/// up.
		/// </summary>
		private int GetUniCellContentsWithIndentsHeight(iGGridSection gridSection, Graphics g, int rowIndex, int colOrder, Font font, int availableWidth,
			object cellDataValue, object cellDataAuxValue, int cellDataImageIndex, 
			iGStyleBase cellStyle, iGStyleBase rowStyle, iGStyleBase colStyle, 
			IiGControlPaint headerControlPaint, int sortIndex, bool virtualXButton, bool atLeastOneTextRow)
		{
			int cellReqHeight = 0;
			int colIndex = -1;
			if (rowIndex != -1)
				colIndex = fColIdxFromOrd[colOrder];

			iGCellDrawType cellType = GetPropFromStyles_DrawType(cellStyle, rowStyle, colStyle);
			iGCellDrawTypeFlags cellTypeFlags = GetPropFromStyles_DrawTypeFlags(cellStyle, rowStyle, colStyle);
			iGCellDrawFlags cellFlags = GetPropFromStyles_DrawFlags(cellStyle, rowStyle, colStyle);

			IiGControlPaint controlPaint = GetGridSectionControlPaint(gridSection);

			IiGDropDownControl dropDownControl = GetPropFromStyles_DropDownControl(cellStyle, rowStyle, colStyle);

			iGIndent cellContentIndent = GetPropFromStyles_ContentIndent(cellStyle, rowStyle, colStyle);

			bool isCustomDraw = (GetPropFromStyles_CustomDrawFlags(cellStyle, rowStyle, colStyle) & iGCustomDrawFlags.Foreground) != 0;

			// Buttons (header/cell/tree) indent height (and button height)
			int custBtnIndentHeight = 0;
			int custBtnHeight = 0;
			// Unlike the width method, buttons are always measured here. The button height sets a
			// minimum, and the indent value shrinks the width left for contents below.
			MeasureCellButtons(gridSection, cellType, cellTypeFlags, dropDownControl, false, ref custBtnHeight, ref custBtnIndentHeight);
			if (custBtnHeight > cellReqHeight)
				cellReqHeight = custBtnHeight;

			// Virtual X button (on last group rows - when display type is 'All Rows') is measured only on columns
			if (virtualXButton && ShouldDrawXButton(gridSection, true))
			{
				// The X button, when requested and allowed for the section, uses the common cell
				// button size as a further minimum height.
				Size pref = GetCellButtonSize();
				if (pref.Height > cellReqHeight)
					cellReqHeight = pref.Height;
			}

			// Measure sort icon container
			SortInfoParams sortInfoPar = new SortInfoParams();
			if (gridSection == iGGridSection.Header)
			{
				sortInfoPar = GetSortInfoParams(g, sortIndex, headerControlPaint, font, (iGColHdrStyle) cellStyle, (iGColHdrStyle) colStyle, false, false);
			}
			if (sortInfoPar.WholeSize.Height > cellReqHeight)
				cellReqHeight = sortInfoPar.WholeSize.Height;

			// Width left for the contents after the sort container, button indent and left/right
			// content indents. Text measured below wraps within this width.
			int cellContentsWidth = availableWidth - sortInfoPar.WholeSize.Width - custBtnIndentHeight - cellContentIndent.fLeft - cellContentIndent.fRight;

			// Custom-drawn contents
			if (isCustomDraw)
			{
				// Note: Custom-drawn section components have 1-based columns, so we decrement
				int cpColIdx = colIndex - 1;

				// Fire the custom-draw event for the grid section
				switch(gridSection)
				{
					case iGGridSection.Header:
						// Handler results below the heights already found are ignored because of
						// Math.Max.
						iGCustomDrawColHdrGetHeightEventArgs e1 = new iGCustomDrawColHdrGetHeightEventArgs(rowIndex, cpColIdx, cellContentsWidth);
						OnCustomDrawColHdrGetHeight(e1);
						cellReqHeight = Math.Max(e1.Height, cellReqHeight);
						break;

					case iGGridSection.Cells:
						iGCustomDrawCellGetHeightEventArgs e2 = new iGCustomDrawCellGetHeightEventArgs(rowIndex, cpColIdx, cellContentsWidth);
						OnCustomDrawCellGetHeight(e2);
						cellReqHeight = Math.Max(e2.Height, cellReqHeight);
						break;

					case iGGridSection.Footer:
						iGCustomDrawFooterCellGetHeightEventArgs e3 = new iGCustomDrawFooterCellGetHeightEventArgs(rowIndex, cpColIdx, cellContentsWidth);
						OnCustomDrawFooterCellGetHeight(e3);
						cellReqHeight = Math.Max(e3.Height, cellReqHeight);
						break;
				}
			}
			else if (cellType == iGCellDrawType.Check)
			{ // Default computation for the height for Check cells
				Size checkSize = GetCheckBoxFullSize(controlPaint);
				if (checkSize.Height > cellReqHeight)
					cellReqHeight = checkSize.Height;
			}
			else
			{
				// Grab the content of the cell
				iGCellContents cellContents;

				// With no real row there is no cell data to read, so contents are built from the
				// given value: null gives null text, and the image comes from the section's merged
				// image list.
				if (rowIndex == -1)
				{ // virtual column header special case
					if (cellDataValue != null)
						cellContents.Text = cellDataValue.ToString();
					else
						cellContents.Text = null;

					cellContents.DrawText = true;
					cellContents.ImageIndex = cellDataImageIndex;
					cellContents.ImageList = GetUniCellImageList(gridSection, cellStyle, rowStyle, colStyle, cellType, dropDownControl);
					cellContents.DrawImage = true;
					cellContents.CheckState = CheckState.Indeterminate;
				}
				else
				{ // normal case
					cellContents = GetUniCellContentsInternal(gridSection, rowIndex, colIndex,
					                                          cellDataValue, cellDataAuxValue, cellDataImageIndex, 
					                                          cellStyle, rowStyle, colStyle, 
					                                          cellType, cellTypeFlags, cellFlags, dropDownControl);

					// Make sure that the contents string is not empty if text should be drawn.
					if (atLeastOneTextRow)
					{
						// A single "A" stands in for empty text when text display is on, so an
						// empty cell still reserves one text line instead of collapsing to button
						// or image height.
						if (String.IsNullOrEmpty(cellContents.Text) &&
							(GetPropFromStyles_DrawFlags(cellStyle, rowStyle, colStyle) & iGCellDrawFlags.DisplayText) != 0)
						{
							cellContents.Text = "A";
						}
					}
				}

				int contentsHeight = GetImageAndTextHeight(gridSection, g, cellContents, rowIndex, colIndex, font, cellStyle, rowStyle, colStyle, cellContentsWidth);
				if (contentsHeight > cellReqHeight)
				{
					cellReqHeight = contentsHeight;
				}
			}

			// Indents are added after all the maxima, so they are never hidden inside a larger
			// button or sort height.
			cellReqHeight += cellContentIndent.fTop + cellContentIndent.fBottom;

			return cellReqHeight;
		}

		#endregion GetUniCellContentsWithIndentsHeight

		#region GetCellContentsWithIndentsHeight

		/// <summary>
		/// Cell-section wrapper around GetUniCellContentsWithIndentsHeight. It resolves the column
		/// index from the display order and uses the normal-state merged font. Header-only inputs
		/// are disabled: no header paint, sort index -1 and no X button.
		/// </summary>
		private int GetCellContentsWithIndentsHeight(Graphics g, int rowIndex, int colOrder, 
			int availableWidth, object cellDataValue, object cellDataAuxValue, int cellDataImageIndex,
			iGStyleBase cellStyle, iGStyleBase rowStyle, iGStyleBase colStyle, bool atLeastOneTextRow)
		{
			int colIndex = GetColIndex(colOrder);

			// Get the appropriate font for the unified style
			Font cellFont = GetUniCellFont(iGGridSection.Cells, rowIndex, colIndex, cellStyle, rowStyle, colStyle, iGControlState.Normal, false, false, false, false);

			return GetUniCellContentsWithIndentsHeight(iGGridSection.Cells, g, rowIndex, colOrder, cellFont, 
				availableWidth, cellDataValue, cellDataAuxValue, cellDataImageIndex,
				cellStyle, rowStyle, colStyle,
				null, -1, false, atLeastOneTextRow);
		}

		#endregion GetCellContentsWithIndentsHeight

		#region GetPreferredContentsWithIndentsHeight

		/// <summary>
		/// Measures a typical cell of one column with no row: rowIndex -1 and colOrder int.MinValue
		/// take the virtual-cell path. The default row's cell style sits between the null cell
		/// style and the column's cell style. Width is int.MaxValue, so only explicit line breaks
		/// in the test text add lines.
		/// </summary>
		private int GetPreferredContentsWithIndentsHeight(Graphics grfx, iGCellStyle colCellStyle, 
			string cellDataValue, int cellDataImageIndex)
		{
			iGCellStyle noRowCellStyle = null;
			iGCellStyle defRowCellStyle = fDefaultRow.CellStyle;

			// Get the appropriate font for the unified style
			Font cellFont = GetUniCellFont(iGGridSection.Cells, -1, int.MinValue, noRowCellStyle, defRowCellStyle, colCellStyle, iGControlState.Normal, false, false, false, false);

			return GetUniCellContentsWithIndentsHeight(iGGridSection.Cells, grfx, -1, int.MinValue, cellFont, 
				int.MaxValue, cellDataValue, null, cellDataImageIndex,
				noRowCellStyle, defRowCellStyle, colCellStyle, 
				null, -1, false, false);
		}

		#endregion GetPreferredContentsWithIndentsHeight

		#region GetPreferredRowHeight

		/// <summary>
		/// Gets the preferred row height for rows containing different kinds of data.
		/// </summary>
		/// <param name="hasText">if set to <c>true</c>, the computed preferred height will be able to display multiple line strings.</param>
		/// <param name="hasImage">
		/// if set to <c>true</c>, the computed preferred height will be able to display the largest image 
		/// present in any of the ImageList controls that are used.
		/// </param>
		/// <seealso cref="GetPreferredRowHeight(int, bool)"/>
		public int GetPreferredRowHeight(bool hasText, bool hasImage)
		{
			// false maps to 0 lines, so the height then covers only images, buttons and indents.
			return GetPreferredRowHeight(hasText ? 1 : 0, hasImage);
		}

		/// <summary>
		/// Gets the preferred row height for rows containing different kinds of data.
		/// </summary>
		/// <param name="textLineCount">The number of lines of text that should be able to fit into the computed height. Must be non-negative.</param>
		/// <param name="hasImage">
		/// if set to <c>true</c>, the computed preferred height will be able to display the largest image 
		/// present in any of the ImageList controls that are used.
		/// </param>
		public int GetPreferredRowHeight(int textLineCount, bool hasImage)
		{
			// Builds test text with the requested number of lines. 0 gives null text, 1 gives "A",
			// and 3 gives "A", newline, "A", newline, "A". The measured height therefore grows
			// line by line in the current fonts.
			if (textLineCount < 0)
				throw new System.ArgumentOutOfRangeException("textLineCount", textLineCount, "Number of text lines cannot be negative.");

			string testText;
			switch(textLineCount)
			{
				case 0:
					testText = null;
					break;
				case 1:
					testText = "A";
					break;
				default:
					StringBuilder sb = new StringBuilder();
					for(int loopCnt = 0; loopCnt < textLineCount - 1; loopCnt++)
						sb.AppendLine("A");
					sb.Append("A");

					testText = sb.ToString();
					break;
			}

			// Image index 0 asks for an image from the merged image list. -1 asks for no image.
			int testImageIndex;
			if (hasImage)
				testImageIndex = 0;
			else
				testImageIndex = -1;

			// Measured on the screen, not on the grid's window: creating that window here, before its
			// parent has one, leaves it hidden under Mono.
			using(Graphics g = Graphics.FromHwnd(IntPtr.Zero))
			{
				int reqHeight = 0;

				// A column count of 1 means only the row header pseudo-column exists, so the
				// default column's cell style is measured instead.
				if (fColCount == 1)
				{
					iGCellStyle colStyle = fDefaultCol.CellStyle;

					reqHeight = GetPreferredContentsWithIndentsHeight(g, colStyle, testText, testImageIndex);
				}
				else
				{
					for(int cpColOrd = 1; cpColOrd < fColCount; cpColOrd++ /* skip row header pseudocol */)
					{
						int colIdx = fColIdxFromOrd[cpColOrd];
						iGColData colData = fColDatas[colIdx];

						// Hidden columns do not count. The tallest visible column gives the
						// height.
						if (IsColVisible(colData.Visible, colData.ShowWhenGrouped, colIdx))
						{
							int cellHeightReq = GetPreferredContentsWithIndentsHeight(g, colData.CellStyle, testText, testImageIndex);

							if (cellHeightReq > reqHeight)
								reqHeight = cellHeightReq;
						}
					}
				}

				// Add Horizontal GridLines Cell Width
				reqHeight += fHGridLinesStyle.Width;

				// Take row header into account.
				IncludeRowHdrHeightInAutoHeightRowResult(-1, ref reqHeight, g);

				return reqHeight;
			}
		}

		#endregion GetPreferredRowHeight

		#region AutoHeightHeader

		/// <summary>
		/// Header rows are sized from the bottom one to the top one. Each row is measured and set
		/// on its own.
		/// </summary>
		internal void AutoHeightHeader(bool adjustScrollBarsIfRedraw)
		{
			for(int hdrRowIdx = fHeaderRowCount - 1; hdrRowIdx >= 0; hdrRowIdx--)
				AutoHeightHeaderRow(hdrRowIdx, adjustScrollBarsIfRedraw);
		}

		/// <summary>
		/// Sets one header row's height to the tallest header cell that belongs only to this row.
		/// fHeaderSpanMap stores, for each row and column index, the header it shows. Cells
		/// spanning more than one row are skipped. Cells spanning columns are measured once, across
		/// the combined width of their visible columns.
		/// </summary>
		internal void AutoHeightHeaderRow(int rowIndex, bool adjustScrollBarsIfRedraw)
		{
			CheckHeaderRowIndex(rowIndex);

			using(Graphics g = CreateGraphics())
			{
				int rowHeight = 0;

				IiGControlPaint hdrControlPaint, hdrControlPaint2;
				iGIndent hdrIndent;
				bool hdrGridLineOption, hdrOption;
				GetHeaderDrawParams(true, out hdrControlPaint, out hdrControlPaint2, out hdrIndent, out hdrGridLineOption, out hdrOption);

				int sortedColCount = GetSortedNotGroupedColCount();
				int hGridLineWidth = GetHeaderHGridLineWidth(rowIndex, hdrGridLineOption);
				int lastFrozenColOrder = GetLastVisibleFrozenColOrder();
				bool frozenSepLineVisible = IsGridLineVisible(fFrozenColsSeparatingLineStyle, iGOrientation.Vertical);

				for(int colOrder = 0; colOrder < fColCount; colOrder++)
				{
					int colIdx = fColIdxFromOrd[colOrder];
					// The span map is row-major over column indexes: entry row * fColCount +
					// colIdx.
					int hdrIdx = fHeaderSpanMap[rowIndex * fColCount + colIdx];
					iGColData colData = fColDatas[colIdx];

					// Headers spanning several rows are not measured
					if (rowIndex < fHeaderRowCount - 1 && fHeaderSpanMap[(rowIndex + 1) * fColCount + colIdx] == hdrIdx)
						continue;
					if (rowIndex > 0 && fHeaderSpanMap[(rowIndex - 1) * fColCount + colIdx] == hdrIdx)
						continue;

					// Sum up the widths of the visible columns in the horizontal span
					int firstColOrder = colOrder;
					int spanWidth = 0;
					int visibleColCount = 0;
					// Walks right in display order while the next column maps to the same header.
					// Example: orders 1 to 3 with widths 50, hidden, 70 give spanWidth 120 and 2
					// visible columns. colOrder is left on the last column of the span, so the
					// outer loop continues after it.
					while(true)
					{
						colIdx = fColIdxFromOrd[colOrder];
						iGColData spanColData = fColDatas[colIdx];
						if (IsColVisible(spanColData.Visible, spanColData.ShowWhenGrouped, colIdx, false))
						{
							spanWidth += spanColData.Width;
							visibleColCount++;
							// The first visible column also carries the extra width of group
							// levels, so that width is available to its header too.
							if (IsFirstVisibleCol(colOrder))
								spanWidth += GetGroupLevelsExtraWidth();
						}

						if (colOrder >= fColCount - 1 || fHeaderSpanMap[rowIndex * fColCount + fColIdxFromOrd[colOrder + 1]] != hdrIdx)
							break;

						colOrder++;
					}

					if (visibleColCount > 0)
					{
						iGColHdrData hdrData = fColHdrs[hdrIdx];

						// Only the grid line after the span's last column is subtracted, together
						// with the header's side indents. From here colIdx refers to the span's
						// last column.
						spanWidth -= GetHeaderVGridLineWidth(colOrder, frozenSepLineVisible, lastFrozenColOrder, hdrGridLineOption);
						spanWidth -= hdrIndent.fLeft + hdrIndent.fRight;

						Font hdrFont = GetUniCellFont(iGGridSection.Header, rowIndex, colIdx, hdrData.Style, null, colData.ColHdrStyle, iGControlState.Normal, false, false, false, false);
						int sortIndex = GetColHdrSortIndexForDrawing(rowIndex, colIdx, false, sortedColCount);

						// true requests the virtual X button check and at least one text line, so
						// an empty header still gets one line's height.
						int hdrHeight = GetUniCellContentsWithIndentsHeight(iGGridSection.Header, g, rowIndex, firstColOrder, hdrFont,
							spanWidth, hdrData.Value, null, hdrData.ImageIndex,
							hdrData.Style, null, colData.ColHdrStyle,
							hdrControlPaint, sortIndex, true, true);
						hdrHeight += hGridLineWidth;

						if (hdrHeight > rowHeight)
							rowHeight = hdrHeight;
					}
				}

				// If nothing was measured, e.g. all columns hidden or spanned, the height falls
				// back to one line of the header font plus super indents and grid line.
				if (rowHeight <= 0)
					rowHeight = GetHeaderFont().Height + iGStyleBase.cSuperIndent.fTop + iGStyleBase.cSuperIndent.fBottom + hGridLineWidth;

				// Header indents are added in both cases, after the fallback.
				rowHeight += hdrIndent.fTop + hdrIndent.fBottom;

				// A change to the first header row triggers the group box header width adjustment.
				if (SetHeaderRowHeight(rowIndex, rowHeight, adjustScrollBarsIfRedraw) && rowIndex == 0)
					ReAdjustGroupBoxColHdrWidthsWhenRequired();
			}
		}

		#endregion AutoHeightHeader

		#region AutoHeightFooter

		/// <summary>
		/// Footer rows are not auto-sized in design mode. Otherwise they are sized top to bottom.
		/// </summary>
		internal void AutoHeightFooter(bool adjustScrollBarsIfRedraw)
		{
			if (!DesignMode)
			{
				for(int footerRowIdx = 0; footerRowIdx < fFooterRowCount; footerRowIdx++)
					AutoHeightFooterRow(footerRowIdx, adjustScrollBarsIfRedraw);
			}
		}

		/// <summary>
		/// Footer counterpart of AutoHeightHeaderRow with fFooterSpanMap. It starts at order 1 to
		/// skip the row header pseudo-column, has no sort icon or header paint, and adds no footer
		/// indent after the fallback.
		/// </summary>
		internal void AutoHeightFooterRow(int rowIndex, bool adjustScrollBarsIfRedraw)
		{
			CheckFooterRowIndex(rowIndex);

			using(Graphics g = CreateGraphics())
			{
				int rowHeight = 0;

				int hGridLinesWidth = GetFooterHGridLinesWidth(rowIndex);
				int lastFrozenColOrder = GetLastVisibleFrozenColOrder();
				int rowTextEndColOrder = GetRowTextEndVisibleColOrder();

				for(int colOrder = 1; colOrder < fColCount; colOrder++ /* skip row header pseudocol */)
				{
					int colIdx = fColIdxFromOrd[colOrder];
					int cellIdx = fFooterSpanMap[rowIndex * fColCount + colIdx];
					iGColData colData = fColDatas[colIdx];

					// Footer cells spanning several rows are not measured
					if (rowIndex < fFooterRowCount - 1 && fFooterSpanMap[(rowIndex + 1) * fColCount + colIdx] == cellIdx)
						continue;
					if (rowIndex > 0 && fFooterSpanMap[(rowIndex - 1) * fColCount + colIdx] == cellIdx)
						continue;

					iGFooterCellData cellData = fFooterCells[cellIdx];

					// Sum up the widths of the visible columns in the horizontal span
					int firstColOrder = colOrder;
					int spanWidth = 0;
					int visibleColCount = 0;
					while(true)
					{
						colIdx = fColIdxFromOrd[colOrder];
						iGColData spanColData = fColDatas[colIdx];
						if (IsColVisible(spanColData.Visible, spanColData.ShowWhenGrouped, colIdx, true))
						{
							spanWidth += spanColData.Width;
							visibleColCount++;
							if (IsFirstVisibleCol(colOrder))
								spanWidth += GetGroupLevelsExtraWidth();
						}

						if (colOrder >= fColCount - 1 || fFooterSpanMap[rowIndex * fColCount + fColIdxFromOrd[colOrder + 1]] != cellIdx)
							break;

						colOrder++;
					}

					// Subtracts the grid line after the last column of the span.
					spanWidth -= GetColVGridLineWidth(colOrder, false, false, lastFrozenColOrder, rowTextEndColOrder);

					Font cellFont = GetUniCellFont(iGGridSection.Footer, rowIndex, colIdx, cellData.Style, null, colData.CellStyle, iGControlState.Normal, false, false, false, false);

					if (visibleColCount > 0)
					{
						// true for the last argument reserves at least one text line for empty
						// footer cells.
						int cellHeight = GetUniCellContentsWithIndentsHeight(iGGridSection.Footer, g, rowIndex, firstColOrder, cellFont,
							spanWidth, cellData.Value, null, cellData.ImageIndex,
							cellData.Style, null, colData.CellStyle,
							null, -1, false, true);
						cellHeight += hGridLinesWidth;

						if (cellHeight > rowHeight)
							rowHeight = cellHeight;
					}
				}

				if (rowHeight <= 0)
					rowHeight = GetFooterFont().Height + iGStyleBase.cSuperIndent.fTop + iGStyleBase.cSuperIndent.fBottom + hGridLinesWidth;

				SetFooterRowHeight(rowIndex, rowHeight, adjustScrollBarsIfRedraw);
			}
		}

		#endregion AutoHeightFooter

		#region AutoHeightRows

		/// <summary>
		/// Sizes every row from last to first between BeginUpdate and EndUpdate(false). The finally
		/// block ends the update even if a row throws.
		/// </summary>
		internal void AutoHeightRows()
		{
			BeginUpdate();
			try
			{
				for(int rowIdx = fRowCount - 1; rowIdx >= 0; rowIdx--)
					AutoHeightRow(rowIdx);
			}
			finally
			{
				EndUpdate(false);
			}
		}

		/// <summary>
		/// Computes, clamps, sets and returns one row's height. If DoRequestRowResize returns
		/// false, the current height is returned unchanged. The measuring itself runs only when the
		/// mode includes Cells. The row header is then included, the max limit and then the min
		/// limit are applied where they are not negative, and the result is set. Example: 40 with
		/// max 30 and min 35 becomes 30, then 35, so min wins.
		/// </summary>
		internal int AutoHeightRow(int rowIndex)
		{
			CheckRowIndex(rowIndex);

			int minHeight, maxHeight;
			if (!DoRequestRowResize(rowIndex, out minHeight, out maxHeight))
				return GetRowDataInternal(rowIndex).Height;

			int rowHeight = 0;

			using(Graphics g = CreateGraphics())
			{
				if ((fAutoHeightRowMode & iGAutoHeightRowMode.Cells) == iGAutoHeightRowMode.Cells)
				{
					int rowTextAreaHeight = 0;
					bool rowTextDisplayed = IsRowTextDisplayed();
					int rowTextWidth = 0;
					int lastFrozenRowIndex = GetLastVisibleFrozenRowIndex();
					int lastFrozenColOrder = GetLastVisibleFrozenColOrder();
					iGRowData rowData = GetRowDataInternal(rowIndex);
					int groupObjectColCount = GetGroupObjectColCount();
					int treeButtonAreaWidth = GetTreeButtonAreaWidth();
					int rowTextEndColOrder = GetRowTextEndVisibleColOrder();
					bool isGroupRow = IsGroupRow(rowData);

					// Group rows take their text from column 0. That cell is measured across its
					// full cell bounds, and the result is at least the tree button height plus the
					// indent above and below.
					if (isGroupRow)
					{
						// The group row contents are stored in the first column
						int groupColIdx = 0;
						iGCellData groupCellData = GetCellDataInternal(rowIndex, groupColIdx);
						iGColData groupColData = fColDatas[groupColIdx];
						int groupColOrder = 0;

						int groupCellWidth = GetCellBounds(rowIndex, groupColIdx, false).Width;
						groupCellWidth -= GetColVGridLineWidth(groupColOrder, true, false);

						rowHeight = GetCellContentsWithIndentsHeight(g, rowIndex, groupColOrder, groupCellWidth,
							groupCellData.Value, groupCellData.AuxValue, groupCellData.ImageIndex,
							groupCellData.Style, rowData.CellStyle, groupColData.CellStyle, true);

						Size treeBtnSize = GetTreeButtonFullSize();
						rowHeight = Math.Max(rowHeight, treeBtnSize.Height + 2 * fTreeButtonIndent);

						rowHeight += GetCellHGridLineWidth(rowIndex, true, false, lastFrozenRowIndex, null);
					}

					// Regular rows, and group rows when cell values are shown in groups, measure
					// their cells in draw order.
					if (!isGroupRow || fDisplayCellValuesInGroups)
					{
						bool isFirstCol = true;
						bool isNextRowGroup = IsNextVisibleRowGroup(rowIndex);

						for(int drawColOrder = 0; drawColOrder < fColCount; drawColOrder++)
						{
							int colOrder = DrawColOrderToColOrder(drawColOrder);
							int colIdx = fColIdxFromOrd[colOrder];
							iGCellData cellData = GetCellDataInternal(rowIndex, colIdx);

							// Skip cells covered by another cell's span
							if (cellData.SpanCols < 1 || cellData.SpanRows < 1)
								continue;

							// Under the default span handling, root cells spanning rows are
							// ignored and do not set this row's height.
							if (cellData.SpanRows > 1 && fAutoHeightRowSpanHandling == default(iGAutoSizeSpanHandling))
								continue;

							iGColData colData = fColDatas[colIdx];
							iGColDisposition colDisposition = GetColDisposition(colOrder, rowTextDisplayed);
							bool colVisible = IsColVisible(colData.Visible, colData.ShowWhenGrouped, colIdx);

							switch(colDisposition)
							{
								case iGColDisposition.Auxiliary:
									continue;
								case iGColDisposition.Normal:
								case iGColDisposition.AboveRowText:
									if (!colVisible)
										continue;
									// In group rows, only columns with a non-default group summary
									// type have content. Row text is never shown there.
									if (isGroupRow && colData.GroupSummaryType == default)
										continue;
									break;
								case iGColDisposition.RowText:
									if (isGroupRow)
										continue;
									break;
							}

							if (isGroupRow && colDisposition == iGColDisposition.AboveRowText)
								colDisposition = iGColDisposition.Normal;

							bool isTreeCol;
							// Without an explicit tree column, the first column that passes the
							// filters above counts as the tree column.
							if (IsTreeColSpecified())
								isTreeCol = IsTreeCol(colIdx);
							else
								isTreeCol = isFirstCol;
							isFirstCol = false;

							bool hasTreeButton = false;
							int cellWidth;
							if (colDisposition == iGColDisposition.RowText)
							{
								// The row text cell is as wide as the sum of the AboveRowText
								// columns met before it in draw order.
								cellWidth = rowTextWidth;
							}
							else
							{
								cellWidth = colData.Width + GetCellWidthGroupingDelta(isTreeCol, rowIndex, rowData.Level, groupObjectColCount);
								if (cellData.SpanCols > 1)
								{
									// A merged cell gets the width of the columns it spans.
									// drawColOrder jumps past them so the covered columns are not
									// visited.
									cellWidth += MergedCellExpandWidthDelta(colOrder, cellData.SpanCols);
									drawColOrder += cellData.SpanCols - 1;
								}

								if (colDisposition == iGColDisposition.AboveRowText)
									rowTextWidth += cellWidth;

								// Space for the tree button comes out of the tree column's width.
								// The button's height is applied as a minimum further down.
								hasTreeButton = isTreeCol && rowData.TreeButton != default;
								if (hasTreeButton)
									cellWidth -= treeButtonAreaWidth;
							}

							cellWidth -= GetColVGridLineWidth(colOrder, false, colDisposition == iGColDisposition.RowText, lastFrozenColOrder, rowTextEndColOrder);

							int cellHeight = GetCellContentsWithIndentsHeight(g, rowIndex, colOrder, cellWidth,
								cellData.Value, cellData.AuxValue, cellData.ImageIndex,
								cellData.Style, rowData.CellStyle, colData.CellStyle, true);
							cellHeight += GetCellHGridLineWidth(rowIndex, false, colDisposition == iGColDisposition.AboveRowText, lastFrozenRowIndex, isNextRowGroup);

							// The rows below the root cell of a vertical span take a part of its height
							if (cellData.SpanRows > 1 && fAutoHeightRowSpanHandling == iGAutoSizeSpanHandling.SizeRootUsingSpan)
							{
								for(int spanRowOffset = 1; spanRowOffset < cellData.SpanRows; spanRowOffset++)
								{
									int spannedRowIdx = rowIndex + spanRowOffset;
									if (IsRowVisibleInternal(spannedRowIdx))
										cellHeight -= GetRowDataInternal(spannedRowIdx).Height;
								}
							}

							// Row text sits below the AboveRowText band, so its height adds to
							// that band. The row's normal cell height is stored, and the loop
							// stops here, so no cell after the row text in draw order is measured.
							if (colDisposition == iGColDisposition.RowText)
							{
								rowTextAreaHeight += cellHeight;
								if (rowTextAreaHeight > rowHeight)
									rowHeight = rowTextAreaHeight;

								rowData.NormalCellHeight = rowHeight - cellHeight;
								SetRowDataNoVisibleHeightTypeSortableChange(rowIndex, rowData);
								break;
							}

							// AboveRowText cells only raise the band height that the row text
							// later builds on, not the row height directly.
							if (colDisposition == iGColDisposition.AboveRowText)
							{
								if (cellHeight > rowTextAreaHeight)
									rowTextAreaHeight = cellHeight;
							}
							else if (cellHeight > rowHeight)
							{
								rowHeight = cellHeight;
							}

							if (hasTreeButton)
							{
								Size treeBtnSize = GetTreeButtonFullSize();
								rowHeight = Math.Max(rowHeight, treeBtnSize.Height + 2 * fTreeButtonIndent);
							}
						}
					}
				}

				// Take row header into account.
				IncludeRowHdrHeightInAutoHeightRowResult(rowIndex, ref rowHeight, g);
			}

			if (maxHeight >= 0 && rowHeight > maxHeight)
				rowHeight = maxHeight;

			if (minHeight >= 0 && rowHeight < minHeight)
				rowHeight = minHeight;

			SetRowHeight(rowIndex, rowHeight);
			return rowHeight;
		}

		#endregion AutoHeightRows

		#endregion Private Methods

		#endregion Methods
	}

	#endregion iGrid class (main class)
}
