namespace EvteRio.Windows.iGridLib
{
	/// <summary>
	/// How the current edit of a cell was started. It decides what happens to the edit when the
	/// grid is scrolled with the mouse wheel: a manual edit is committed, the others are cancelled.
	/// </summary>
	internal enum iGEditType
	{
		/// <summary>The user started the edit: typing, Enter, F2, F4, a click on the current cell or code.</summary>
		Manual = 0,
		/// <summary>The grid started the edit by itself, to show a drop-down opened by its combo button.</summary>
		Automatic = 1,
		/// <summary>A single click started the edit in the single-click edit mode.</summary>
		SingleClick = 2
	}
}
