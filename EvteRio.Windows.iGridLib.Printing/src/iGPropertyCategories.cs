/*
 * Holds fixed category names (grid, appearance, behavior, document sections, user interface) for
 * grouping the printing properties.
 */
using System.Diagnostics.CodeAnalysis;

namespace EvteRio.Windows.iGridLib.Printing
{
    internal class iGPropertyCategories
    {
        public const string cGrid = "Grid";
        public const string cAppearance = "Appearance";
        public const string cBehavior = "Behavior";
        public const string cDocumentSections = "Document Sections";
        public const string cUserInterface = "User Interface";
    }
}
