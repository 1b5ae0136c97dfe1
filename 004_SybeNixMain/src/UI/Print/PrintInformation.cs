/*
 * Describes what to print and, given a generator, rebuilds the document and loads it into a web
 * browser. GenerateDocument runs Generator on a background worker behind a non-cancelable progress
 * display that appears only after the default delay, stores the returned file in FileToPrint, then
 * navigates the browser to that file or, if it is null, shows HtmlTextToPrint. Without a Generator
 * it only refreshes the browser UI.
 */
using System.IO;
using Ralvenor.VoyagerLibrary.Common;
using SybeNix.Main.UI.Helper.ExtendedWebBrowser;
using SybeNix.Main.UI.Helper.Progress;

namespace SybeNix.Main.UI.Print {
    public class PrintInformation {
        public HtmlFileGenerator Generator { get; set; }
        public FileInfo FileToPrint { get; set; }
        public string HtmlTextToPrint { get; set; }

        public void GenerateDocument(ExtendedWebBrowserControl webBrowser) {
            if (Generator != null) {
                var progressParameters = new BackgroundWorkerLongProgressGuiParameters {
                   Worker =
                              (s, e) => {
                                 FileToPrint = Generator();
                              },
                   ShowIfWorksLongerThan =
                              BackgroundWorkerLongProgressGuiParameters.
                              DefaultShowDelay,
                   Text =
                              Properties.Resources.
                              SR_PrintWithInternetExplorerForm_GenerateDocument_GeneratingPrintPreview,
                   CancellationMode =
                              ProgressCancellationMode.NotCancelable,
                   Host =
                              Code.AppHost.Host.Current
                };

                // The using block has an empty body; the lines after it read FileToPrint right
                // away and so depend on the Worker having finished by then.
                using (new BackgroundWorkerLongProgressGui(progressParameters)) {
                }

                if (FileToPrint != null) {
                    webBrowser.Navigate(FileToPrint.FullName);
                }
                else {
                    webBrowser.DocumentText = HtmlTextToPrint;
                }
            }
            // Runs whether or not a Generator is set.
            webBrowser.UpdateUI();
        }
    }
}
