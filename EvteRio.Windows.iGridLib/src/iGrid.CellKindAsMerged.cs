namespace EvteRio.Windows.iGridLib
{
	public partial class iGrid
	{
		/// <summary>
		/// The role of a cell in merging: a plain cell, the root of a merged area, or a cell
		/// covered by a root.
		/// </summary>
		private enum iGCellKindAsMerged
		{
			Normal,
			MergedRoot,
			MergedNonRoot
		}
	}
}
