using System;
using System.Drawing;
using System.Windows.Forms;

namespace EvteRio.Windows.iGridLib
{
	/// <summary>
	/// What the auto-filter manager (EvteRio.Windows.iGridLib.Filtering) reads from the grid: the
	/// contents of a cell as the grid shows them and the place of a column header's combo button.
	/// </summary>
	public partial class iGrid
	{
		/// <summary>
		/// The value of a cell (internal column index) and the text the grid shows for it; for a
		/// check cell, isCheck is true and checkState is the state shown.
		/// </summary>
		internal string GetAutoFilterCellContents(int rowIndex, int colIndex, out object value, out bool isCheck,
			out CheckState checkState)
		{
			iGCellData cellData = GetCellDataInternal(rowIndex, colIndex);
			iGCellStyle rowStyle = GetRowDataInternal(rowIndex).CellStyle;
			iGCellStyle colStyle = fColDatas[colIndex].CellStyle;
			iGCellContents contents = GetUniCellContentsInternal(iGGridSection.Cells, rowIndex, colIndex,
				cellData.Value, cellData.AuxValue, cellData.ImageIndex, cellData.Style, rowStyle, colStyle);
			value = cellData.Value;
			isCheck = GetPropFromStyles_DrawType(cellData.Style, rowStyle, colStyle) == iGCellDrawType.Check;
			checkState = contents.CheckState;
			return contents.Text;
		}

		/// <summary>
		/// The bounds (client coordinates) of the combo button of a column header cell (internal
		/// column index), laid out as the header draws it.
		/// </summary>
		internal Rectangle GetColHdrComboButtonBounds(int rowIndex, int colIndex)
		{
			bool rightToLeft = RightToLeft == RightToLeft.Yes;
			int colOrder = GetColOrder(colIndex);
			iGColHdrData colHdrData = GetColHdrDataInternal(rowIndex, colIndex);
			iGIndent textIndent = GetPropFromStyles_ContentIndent(colHdrData.Style, null, fColDatas[colIndex].ColHdrStyle);
			if (rightToLeft)
				textIndent = iGAligner.RtlTranslateIndent(textIndent);

			Rectangle cellBounds = GetColHdrBounds(rowIndex, colOrder);
			int x = cellBounds.X;
			int y = cellBounds.Y;
			int width = cellBounds.Width;
			int height = cellBounds.Height;

			IiGControlPaint headerControlPaint, comboControlPaint;
			iGIndent borderThickness;
			bool headerHasBorder, isTheme;
			GetHeaderDrawParams(true, out headerControlPaint, out comboControlPaint, out borderThickness,
				out headerHasBorder, out isTheme);
			ExcludeGridLinesFromColHdrBounds(rowIndex, colOrder, headerHasBorder, rightToLeft, ref x, ref width, ref height);

			x += borderThickness.fLeft + textIndent.fLeft;
			y += borderThickness.fTop + textIndent.fTop;
			width -= borderThickness.fLeft + borderThickness.fRight + textIndent.fLeft + textIndent.fRight;
			height -= borderThickness.fTop + borderThickness.fBottom + textIndent.fTop + textIndent.fBottom;

			// The x-button, when shown, takes the far end first; the combo button comes before it.
			if (ShouldDrawXButton(iGGridSection.Header, false))
				ExcludeCellButtonFromCellBounds(rightToLeft, ref x, ref width, ref height);
			return GetCellButtonBounds(x, y, width, height, rightToLeft);
		}
	}
}
