/*
 * Holds fixed exception texts; iGPageBand.Indent throws the indent text when any side is negative.
 */
namespace EvteRio.Windows.iGridLib.Printing
{
    internal class iGExceptionMessages
    {
        public const string cInvalidIndentExceptionMessage = "All the fields of the indent should be specified and should be greater than or equal to zero";
        public const string cGridIsNotSpecifiedExceptionMessage = "The grid to be printed is not specified.";
    }
}
