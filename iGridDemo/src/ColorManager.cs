using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using EvteRio.Windows.iGridLib;

namespace iGridDemo
{
    /// <summary>
    /// Shared setup and conversion for grid cells that edit Color values, keeping them wrapped in
    /// ColorWrapper.
    /// </summary>
    class ColorManager
    {
        // Vars
        static iGDropDownList fDropDownListColors;
        static ColorDialog fColorDialog;

        static ColorManager()
        {
            fDropDownListColors = new iGDropDownList();
            // We want more visible rows than the default
            fDropDownListColors.MaxVisibleRowCount = 15;
            fColorDialog = new ColorDialog();
        }

        private static void AddColorToImageList(ImageList imageList, Color color)
        {
            Size rectSize = imageList.ImageSize;
            Image image = new System.Drawing.Bitmap(rectSize.Width, rectSize.Height);
            using (Graphics graphics = Graphics.FromImage(image))
            {
                graphics.Clear(color);
                graphics.DrawRectangle(Pens.Black, 0, 0, rectSize.Width - 1, rectSize.Height - 1);
            }
            imageList.Images.Add(image);
        }

        private static ImageList CreateImageListFromColors(Color[] colors)
        {
            // We create our own image list since we want images assigned to dropdown list items when we are typing.
            ImageList imageList = new ImageList();
            imageList.ImageSize = new Size(16, 13);
            foreach (Color color in colors)
                AddColorToImageList(imageList, color);

            // Reading Handle creates the native image list now, before the dropdown uses it.
            IntPtr handle = imageList.Handle; // Force handle creation
            return imageList;
        }

        private static Color[] GetColorsFromKnownColors(KnownColor[] knownColors)
        {
            Color[] colors = new Color[knownColors.Length];
            for (int i = 0; i < knownColors.Length; i++)
                colors[i] = Color.FromKnownColor(knownColors[i]);
            return colors;
        }

        // Public

        public static void InitializeCell(iGCell cell, Color value)
        {
            // The shared dropdown is filled only once, on the first cell, and takes that grid's
            // font.
            if (fDropDownListColors.Items.Count == 0)
            {
                // First, initialize the iGDropDownList control. We want the dropdowns to use the same font as the grid.
                fDropDownListColors.Font = cell.Grid.Font;

                // Create a list of 'KnownColors' and insert dropdown list items
                KnownColor[] knownColors = (KnownColor[])Enum.GetValues(typeof(KnownColor));
                Color[] colors = GetColorsFromKnownColors(knownColors);
                // We create our own image list since we want images assigned to dropdown list items when we are typing.
                fDropDownListColors.ImageList = CreateImageListFromColors(colors);
                for (int i = 0; i < colors.Length; i++)
                {
                    // Item i uses image i, so the image list must be built in the same order as
                    // colors.
                    fDropDownListColors.Items.Add(ColorToCellValue(colors[i]), knownColors[i].ToString(), i);
                }

                // Don't use Substring matching. We are looking for whole items.
                fDropDownListColors.SearchAsType.MatchRule = iGMatchRule.WholeTextFromStart;
            }

            // Use the item list created
            cell.DropDownControl = fDropDownListColors;

            // Create a small image rectangle image and set the cell image to display color
            ImageList imageList = new ImageList();
            imageList.ImageSize = new Size(16, 13);
            imageList.ColorDepth = ColorDepth.Depth24Bit;
            cell.ImageList = imageList;

            cell.Value = ColorToCellValue(value);
            cell.ValueType = typeof(Color);
            cell.TypeFlags = iGCellTypeFlags.SpinEditScrolling;
            cell.ImageAlign = iGContentAlignment.MiddleLeft;
            cell.FormatProvider = new ColorFormatProvider();
            cell.FormatString = "{0}";

            AdjustCellImageAfterEdit(cell);
        }

        /// <summary>
        /// Cell values hold this wrapper instead of a Color so values can be ordered by CompareTo.
        /// </summary>
        public class ColorWrapper : IComparable
        {
            // You cannot safely compare Color for Equality, that's why we need the iComparable interface.
            // If you still prefer to compare Color instances, we recommend you to create a custom equality function.
            public Color fColor;

            public ColorWrapper(Color color)
            {
                fColor = color;
            }

            public int CompareTo(object obj)
            {
                ColorWrapper t = obj as ColorWrapper;
                // Same ARGB on both sides can still be different colours, e.g. a known colour and
                // an unnamed one; the tie is broken below.
                int res = fColor.ToArgb().CompareTo(t.fColor.ToArgb());
                if (res == 0)
                {
                    if (fColor.IsKnownColor || t.fColor.IsKnownColor)
                    {
                        if (fColor.IsKnownColor && t.fColor.IsKnownColor)
                            return fColor.ToKnownColor().CompareTo(t.fColor.ToKnownColor());
                        // Only one side is a known colour here; ties are ordered by the
                        // IsNamedColor flag of this instance.
                        return (fColor.IsNamedColor) ? 1 : -1;
                    }
                }
                return res;
            }
        }

        public static bool IsColorCell(iGCell cell)
        {
            return cell.ValueType == typeof(Color);
        }

        public static void AdjustCellImageAfterEdit(iGCell cell)
        {
            // Replaces the single swatch so ImageIndex 0 always shows the current colour.
            if (cell.ImageList.Images.Count > 0)
                cell.ImageList.Images.Clear();
            AddColorToImageList(cell.ImageList, CellValueToColor(cell));
            cell.ImageIndex = 0;
        }

        public static bool EditCellWithDialog(iGrid grid, iGCell cell)
        {
            fColorDialog.Color = CellValueToColor(cell);
            if (fColorDialog.ShowDialog(grid) == DialogResult.OK)
            {
                cell.Value = ColorToCellValue(fColorDialog.Color);
                grid.Focus();
                return true;
            }
            return false;
        }

        public static Color CellValueToColor(iGCell cell)
        {
            return CellValueToColor(cell.Value);
        }

        public static Color CellValueToColor(object value)
        {
            // Throws if value is not a ColorWrapper.
            return (value as ColorWrapper).fColor;
        }

        public static object ColorToCellValue(Color color)
        {
            return new ColorWrapper(color);
        }

        public static object ParseValue(string text)
        {
            // Text is read with the Color type converter; text it cannot parse throws.
            return ColorToCellValue((Color)TypeDescriptor.GetConverter(typeof(Color)).ConvertFrom(text));
        }

        #region ColorFormatProvider implementation

        class ColorFormatProvider : IFormatProvider, ICustomFormatter
        {
            #region IFormatProvider Members

            public object GetFormat(Type formatType)
            {
                return this;
            }

            #endregion

            #region ICustomFormatter Members

            /// <summary>
            /// Shows the colour as the Color type converter writes it.
            /// </summary>
            public string Format(string format, object arg, IFormatProvider formatProvider)
            {
                Color color = (arg as ColorWrapper).fColor;
                return TypeDescriptor.GetConverter(typeof(Color)).ConvertTo(color, typeof(string)) as string;
            }

            #endregion
        }

        #endregion
    };
}
