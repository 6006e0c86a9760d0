using System.Drawing;

namespace EvteRio.Windows.iGridLib
{
    /// <summary>
    /// Alignment helpers: placing an image in an area and mirroring layout values for
    /// right-to-left mode.
    /// </summary>
    internal static class iGAligner
    {
        /// <summary>
        /// Moves (x, y), the top-left corner of an area of the given size, to the top-left corner
        /// of an image placed in that area with the given alignment. The indent is kept free on
        /// each side. In right-to-left mode the horizontal alignment is mirrored.
        /// </summary>
        internal static void AdjustImageLocation(ref int x, ref int y, int areaWidth, int areaHeight,
            int imageWidth, int imageHeight, ContentAlignment align, iGIndent indent, bool rightToLeft)
        {
            if (rightToLeft)
                align = RtlTranslateContentAlignment(align);

            int left = x + indent.fLeft;
            int top = y + indent.fTop;
            int width = areaWidth - indent.fLeft - indent.fRight;
            int height = areaHeight - indent.fTop - indent.fBottom;

            switch (align)
            {
                case ContentAlignment.TopLeft:
                case ContentAlignment.MiddleLeft:
                case ContentAlignment.BottomLeft:
                    x = left;
                    break;
                case ContentAlignment.TopCenter:
                case ContentAlignment.MiddleCenter:
                case ContentAlignment.BottomCenter:
                    x = left + (width - imageWidth) / 2;
                    break;
                default:
                    x = left + width - imageWidth;
                    break;
            }

            switch (align)
            {
                case ContentAlignment.TopLeft:
                case ContentAlignment.TopCenter:
                case ContentAlignment.TopRight:
                    y = top;
                    break;
                case ContentAlignment.MiddleLeft:
                case ContentAlignment.MiddleCenter:
                case ContentAlignment.MiddleRight:
                    y = top + (height - imageHeight) / 2;
                    break;
                default:
                    y = top + height - imageHeight;
                    break;
            }
        }

        /// <summary>
        /// Swaps the left and right indents.
        /// </summary>
        internal static iGIndent RtlTranslateIndent(iGIndent indent)
        {
            return new iGIndent(indent.fRight, indent.fTop, indent.fLeft, indent.fBottom);
        }

        /// <summary>
        /// Mirrors the horizontal part of an alignment (Left becomes Right and back); centered
        /// alignments are kept.
        /// </summary>
        internal static ContentAlignment RtlTranslateContentAlignment(ContentAlignment align)
        {
            switch (align)
            {
                case ContentAlignment.TopLeft: return ContentAlignment.TopRight;
                case ContentAlignment.TopRight: return ContentAlignment.TopLeft;
                case ContentAlignment.MiddleLeft: return ContentAlignment.MiddleRight;
                case ContentAlignment.MiddleRight: return ContentAlignment.MiddleLeft;
                case ContentAlignment.BottomLeft: return ContentAlignment.BottomRight;
                case ContentAlignment.BottomRight: return ContentAlignment.BottomLeft;
                default: return align;
            }
        }
    }
}
