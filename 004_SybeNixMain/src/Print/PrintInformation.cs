/*
 * Runs an HTML generator behind a progress display and then navigates a web browser control to the
 * URL that the generator returns. The generator is set from outside and read only inside
 * GenerateDocument, which stores the resulting URL in UrlToPrint before navigating. The browser's
 * UI is refreshed whether or not a generator was set.
 */
using System;
using SybeNix.Main.Helper.ExtendedWebBrowser;
using SybeNix.Main.Helper.Progress;
using SybeNix.Main.Properties;

namespace SybeNix.Main.Print
    {
    public class PrintInformation
        {
        /// <summary>
        /// When this is null, GenerateDocument skips generation and navigation and only refreshes
        /// the browser UI.
        /// </summary>
        public HtmlFileGenerator Generator { private get; set; }

        public Uri UrlToPrint { get; private set; }

        public void GenerateDocument(ExtendedWebBrowserControl webBrowser)
            {
            if (Generator != null)
                {
                var parameters = new BackgroundWorkerLongProgressGuiParameters();
                parameters.ShowIfWorksLongerThan = BackgroundWorkerLongProgressGuiParameters.DefaultShowDelay;
                // This lambda runs as the background work and writes its result into UrlToPrint
                // for the check below.
                parameters.Worker = (s, e) =>
                    {
                    HtmlFileGeneratorResult generatorResult = Generator.Invoke();
                    UrlToPrint = generatorResult.Url;
                    };
                parameters.Text = Resources.SR_PrintWithInternetExplorerForm_GenerateDocument_GeneratingPrintPreview;
                parameters.CancellationMode = ProgressCancellationMode.NotCancelable;
                // The block body is empty. The null check right after it reads UrlToPrint, so it
                // depends on the worker having finished by the time this block ends.
                using (new BackgroundWorkerLongProgressGui(parameters))
                    {
                    }

                // A generator result whose Url is null ends in the exception below instead of a
                // navigation.
                if (UrlToPrint != null)
                    webBrowser.Navigate(UrlToPrint);
                else
                    {
                    throw new Exception("Unknown way to generate HTML document.");
                    }
                }

            webBrowser.UpdateUI();
            }
        }

    public sealed class HtmlFileGeneratorResult
        {

        public Uri Url { get; set; }
        }
    }
