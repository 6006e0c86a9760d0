using System;
using System.Globalization;
using System.Resources;

namespace EvteRio.Windows.iGridLib
{
    /// <summary>
    /// Reads the library's message texts by key from its string resources. When the resource or
    /// the key is missing, the key itself is returned.
    /// </summary>
    internal static class iGStRes
    {
        private const string cBaseName = "EvteRio.Windows.iGridLib.Resources.Strings";

        private static ResourceManager fResourceManager;

        private static ResourceManager ResourceManager
        {
            get
            {
                if (fResourceManager == null)
                    fResourceManager = new ResourceManager(cBaseName, typeof(iGStRes).Assembly);
                return fResourceManager;
            }
        }

        /// <summary>Returns the text stored under the key, or the key when there is none.</summary>
        internal static string GetString(string key)
        {
            string text;
            try
            {
                text = ResourceManager.GetString(key, CultureInfo.CurrentUICulture);
            }
            catch (MissingManifestResourceException)
            {
                text = null;
            }
            return text ?? key;
        }

        /// <summary>
        /// Returns the text stored under the key formatted with the arguments, or the key when
        /// there is no text.
        /// </summary>
        internal static string GetString(string key, object[] args)
        {
            string text = GetString(key);
            if (ReferenceEquals(text, key) || args == null || args.Length == 0)
                return text;
            return string.Format(CultureInfo.CurrentCulture, text, args);
        }
    }
}
