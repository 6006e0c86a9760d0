/*
 * Looks up, decodes and validates a license key, and caches it in static fields. At design time
 * the text comes from a Unicode file named after the type with a .lic extension, in the assembly's
 * directory; otherwise it comes from iGrid.sm. GetLicense passes the text to Decode, which uses
 * Unscramble, and then to IsValidKey. A key is cached only after it passes, so later calls skip
 * the lookup.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing.Design;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Text;
using System.IO;
using System.Resources;
using System.Text;
using System.Globalization;
using System.Reflection;
using System.Security;
using System.Security.Permissions;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;

namespace EvteRio.Windows.iGridLib {
    internal class iGLicenseProvider : LicenseProvider {
        /// <summary>
        /// Stays null until a key validates, so until then every call repeats the lookup.
        /// </summary>
        private static string cachedLicenseKey;
        internal static string c;

		/// <summary>
		/// Its length of 40 sets the block size for Unscramble, so decoded text must be a multiple
		/// of 40 characters.
		/// </summary>
		private static int[] permutation = { 0, 23, 33, 5, 27, 9, 36, 14, 20, 28, 31, 18, 6, 39, 11, 24,
									12, 19, 17, 38, 30, 3, 25, 2, 8, 29, 35, 16, 32, 22, 1, 7,
									26, 10, 34, 4, 13, 37, 15, 21 };
		public override License GetLicense(LicenseContext A_0, Type A_1, object A_2, bool A_3)
		{
			if (cachedLicenseKey == null)
			{
				string licenseText = null;
				if (A_0 != null)
				{
					if (A_0.UsageMode == LicenseUsageMode.Designtime)
					{
						string licensePath = null;
						if (A_0 != null)
						{
							ITypeResolutionService typeResolver = (ITypeResolutionService)A_0.GetService(typeof(ITypeResolutionService));
							if (typeResolver != null)
							{
								// The designer's path for the assembly is preferred, and the
								// module's loaded path is the fallback.
								licensePath = typeResolver.GetPathOfAssembly(A_1.Assembly.GetName());
							}
						}
						if (licensePath == null)
						{
							licensePath = A_1.Module.FullyQualifiedName;
						}
						licensePath = Path.GetDirectoryName(licensePath);
						licensePath = licensePath + "\\" + A_1.FullName + ".lic";
						if (File.Exists(licensePath))
						{
							using (Stream stream = new FileStream(licensePath, FileMode.Open, FileAccess.Read))
							{
								StreamReader reader = new StreamReader(stream, Encoding.Unicode);
								licenseText = reader.ReadToEnd();
							}
						}
					}
					else
					{
                        licenseText = iGrid.sm;
					}
				}
				if (licenseText != null)
				{
					// A failed decode returns null at once; a key that fails validation also ends
					// in null below because nothing gets cached.
					string key = iGLicenseProvider.Decode(licenseText);
					if (key == null)
					{
						return null;
					}
					if (IsValidKey(key, A_1))
					{
						iGLicenseProvider.c = licenseText;
						iGLicenseProvider.cachedLicenseKey = key;
					}
				}
			}
			if (iGLicenseProvider.cachedLicenseKey != null)
			{
				return new t(iGLicenseProvider.cachedLicenseKey, iGLicenseProvider.c);
			}
			return null;
		}
		private static string Unscramble(string A_0)
		{
			if (A_0 == null)
			{
				return null;
			}
			int blockSize = permutation.Length;
			int length = A_0.Length;
			if (length % blockSize != 0)
			{
				return null;
			}
			char[] chars = new char[length];
			for (int i = 0; i < length; i++)
			{
				// Output character i is taken from its block's start plus permutation[i % 40], so
				// i = 41 reads index 40 + 23 = 63.
				chars[i] = A_0[i / blockSize * blockSize + permutation[i % blockSize]];
			}
			return new string(chars);
		}

		private static string Decode(string A_0)
		{
			if (A_0 == null)
			{
				return null;
			}
			int index;
			string str = null;
			try
			{
				byte[] bytes = Convert.FromBase64String(A_0);
				// Each character needs two bytes, low byte first, so an odd count is rejected;
				// bytes 0x41, 0x00 give 'A'.
				if ((bytes.Length % 2) != 0)
				{
					return null;
				}
				char[] chars = new char[bytes.Length / 2];
				for (index = (bytes.Length / 2) - 1; index >= 0; index--)
				{
					chars[index] = (char)((bytes[(index * 2) + 1] << 8) | bytes[index * 2]);
				}
				str = new string(chars);
			}
			catch
			{
				return null;
			}
			string unscrambled = Unscramble(str);
			if (unscrambled == null)
			{
				return null;
			}
			// Trailing lowercase letters are dropped, scanning back to the first other character.
			// Text that is all lowercase leaves index at -1 and yields an empty string.
			for (index = unscrambled.Length - 1; index >= 0; index--)
			{
				if ((unscrambled[index] < 'a') || (unscrambled[index] > 'z'))
				{
					break;
				}
			}
			return (unscrambled.Substring(0, index + 1));
		}

		private bool IsValidKey(string A_0, Type A_1)
		{
			int index;
			if ((A_0 == null) || (A_0.Length < 12))
			{
				return false;
			}
			try
			{
				// The three digits that start 12 characters from the end give the prefix length,
				// and that prefix must equal "iGrid.Net". Non-digits or a length that runs past
				// the end throw and count as invalid.
				int nameLength = int.Parse(A_0.Substring(A_0.Length - 12, 3), CultureInfo.InvariantCulture);
				string str = A_0.Substring(0, nameLength);
				if (str != "iGrid.Net")
				{
					return false;
				}
				int checksum = int.Parse(A_0.Substring(A_0.Length - 3, 3), CultureInfo.InvariantCulture);
				int sum = 0;
				// The character codes before the last 12 characters are summed, XORed with 123 and
				// reduced modulo 999. A sum of 1000 gives 915, which must match the final three
				// digits.
				for (index = A_0.Length - 13; index >= 0; index--)
				{
					sum += A_0[index];
				}
				sum = (sum ^ 0x7b) % 0x3e7;
				if (sum != checksum)
				{
					return false;
				}
			}
			catch
			{
				return false;
			}
			return true;
		}
	}
}
