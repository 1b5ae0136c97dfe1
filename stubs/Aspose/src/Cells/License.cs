// Stand-in for Aspose.Cells.License: there is no licence, so none is accepted.
using System;
using System.IO;

namespace Aspose.Cells
{
    public class License
    {
        public void SetLicense(Stream stream)
        {
            throw new InvalidOperationException("The licence is not accepted.");
        }
    }
}
