using System.ComponentModel;

namespace EvteRio.Windows.iGridLib
{
    /// <summary>
    /// The licence iGLicenseProvider grants for a key that has passed its validation.
    /// </summary>
    internal class t : License
    {
        private string fLicenseKey;
        private readonly string fEncodedKey;

        /// <param name="licenseKey">The decoded, validated key.</param>
        /// <param name="encodedKey">The key as it was read (encoded).</param>
        internal t(string licenseKey, string encodedKey)
        {
            fLicenseKey = licenseKey;
            fEncodedKey = encodedKey;
        }

        public override string LicenseKey
        {
            get { return fLicenseKey; }
        }

        public override void Dispose()
        {
            fLicenseKey = null;
        }
    }
}
