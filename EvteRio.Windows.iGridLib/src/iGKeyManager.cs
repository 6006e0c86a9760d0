namespace EvteRio.Windows.iGridLib
{
    /// <summary>
    /// Helpers for the string keys of rows and columns.
    /// </summary>
    internal static class iGKeyManager
    {
        /// <summary>
        /// A key counts as specified when it is neither null nor empty; an unspecified key is
        /// never stored in a key list.
        /// </summary>
        internal static bool IsKeySpecified(string key)
        {
            return !string.IsNullOrEmpty(key);
        }
    }
}
