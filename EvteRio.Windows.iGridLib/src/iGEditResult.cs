namespace EvteRio.Windows.iGridLib
{
	/// <summary>
	/// What the grid does with an edit after the BeforeCommitEdit (or ColHdrComboBeforeCommit)
	/// event.
	/// </summary>
	public enum iGEditResult
	{
		/// <summary>The new value is stored and the edit ends.</summary>
		Proceed = 0,
		/// <summary>The new value is dropped and the edit ends.</summary>
		Cancel = 1,
		/// <summary>The new value is dropped and the editor stays open so the user can correct it.</summary>
		Error = 2
	}
}
