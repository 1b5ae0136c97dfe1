/*
 * Loads license text for the Aspose Words and Aspose Cells libraries from embedded resource
 * strings and applies each one through an in-memory UTF-8 stream. The two resources are handled
 * independently, so a blank entry only skips its own library.
 */
using Ralvenor.VoyagerLibrary;
using System;
using System.Text;

namespace SybeNix.Main.Code.HTMLConverter
{
	internal static class AsposeLicenseHelper
	{
		public static void SetLicenses()
		{
            string licenseContent1 = Properties.Resources.Str_AsposeLicense_Words;
            // Whitespace-only content counts as missing, so SetLicense only receives text with at
            // least one non-space character.
            if (!string.IsNullOrEmpty(licenseContent1) && licenseContent1.Trim().Length > 0)
            {
                using (System.IO.MemoryStream stream = new System.IO.MemoryStream(Encoding.UTF8.GetBytes(licenseContent1)))
                {
                    // The stream is set to its first byte before the license object reads it.
                    stream.Seek(0, System.IO.SeekOrigin.Begin);

                    Aspose.Words.License licWords = new Aspose.Words.License();
                    licWords.SetLicense(stream);
                }
            }

            string licenseContent2 = Properties.Resources.Str_AsposeLicense_Cells;
            if (!string.IsNullOrEmpty(licenseContent2) && licenseContent2.Trim().Length > 0)
            {
                using (System.IO.MemoryStream stream = new System.IO.MemoryStream(Encoding.UTF8.GetBytes(licenseContent2)))
                {
                    stream.Seek(0, System.IO.SeekOrigin.Begin);

                    Aspose.Cells.License lisCells = new Aspose.Cells.License();
                    lisCells.SetLicense(stream);
                }
            }
		}
	}
}
