/*
 * Downloads a URL's response body into a local file, in 4 KB chunks, using an optional proxy.
 * Cancellation is checked before the request and before each chunk is written, and
 * FileLockCopyProtector wraps the whole operation on the target file.
 */
using System.IO;
using System.Net;
using ZetaLongPaths;
using ZetaLongPaths.Native;
using SybeNix.RuntimeBase.Code.Files;
using SybeNix.Runtime.Code.ThreadPooling;
using Ralvenor.VoyagerLibrary.Common.IO;
using Ralvenor.VoyagerLibrary.Logging;

namespace SybeNix.Main.WebAccess
{
    internal static class FromUrlDownloader
    {
        public static void DownloadToFile(
            string url, string filePath,
            Cancelable cancelable, IWebProxy proxy)
        {
            FileLockCopyProtector.Protect(new ZlpFileInfo(filePath), () =>
                {
                    LogCentral.Current.Info(
                        "Downloading from URL '" + url + "' to file '" +
                            filePath + "'.");
                    // Any existing file is removed first, so a cancelled or failed download never
                    // leaves the old content behind under this path.
                    ZlpSafeFileOperations.SafeDeleteFile(filePath);
                    CancelHelper.CheckThrowCancel(cancelable, null);
                    WebRequest wr = WebRequest.Create(url);
                    if (proxy != null)
                    {
                        // Without a proxy, the request keeps its default proxy setting.
                        wr.Proxy = proxy;
                    }
                    using (Stream s = wr.GetResponse().GetResponseStream())
                    using (
                        FileStream fs = new FileStream(
                            ZlpIOHelper.CreateFileHandle(
                                filePath, CreationDisposition.CreateAlways,
                                ZetaLongPaths.Native.FileAccess.GenericWrite,
                                ZetaLongPaths.Native.FileShare.Read), System.IO.FileAccess.Write))
                    {
                        byte[] buffer = new byte[1024 * 4];
                        // A null response stream reads as zero bytes, which leaves an empty file.
                        int bytes = s?.Read(buffer, 0, 1024 * 4) ?? 0;
                        while (bytes > 0)
                        {
                            // Cancelling between chunks leaves a partly written file.
                            CancelHelper.CheckThrowCancel(cancelable, null);
                            fs.Write(buffer, 0, bytes);
                            bytes = s?.Read(buffer, 0, 1024 * 4) ?? 0;
                        }
                    }
                }, true);
        }
    }
}
