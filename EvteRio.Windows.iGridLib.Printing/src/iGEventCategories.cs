/*
 * Holds fixed category names used to group printing events: custom drawing, data placement and
 * printing.
 */
namespace EvteRio.Windows.iGridLib.Printing
{
    internal class iGEventCategories
    {
        public const string cCustomDrawing = "Custom Drawing";
        public const string cDataPlacement = "Data Placement";
        public const string cPrinting = "Printing";
    }
}
