/*
 * Provides a print button whose left or right click opens one context menu for printing the page
 * shown in an attached web browser, opening the browser's print dialog, exporting the content as
 * PDF or DOC, and regenerating the document. Initialize must be called first: it supplies the
 * PrintInformation that the export and regenerate handlers read, and the browser that the print
 * handlers call. Both export handlers follow one flow: ask for a path starting in the persisted
 * last folder, convert the file or HTML text, remember the folder and optionally open the result.
 * Subscribers to ExtendContextMenu receive the menu strip each time it opens.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Ralvenor.VoyagerLibrary.Tools.Storage;
using SybeNix.Main.Code.AppHost;
using SybeNix.Main.Code.HtmlConverter;
using SybeNix.Main.UI.Helper.Base;
using SybeNix.Main.UI.Helper.ExtendedWebBrowser;
using SybeNix.Main.UI.Helper.Progress;
using SybeNix.Main.Properties;
using Ralvenor.VoyagerLibrary.WinForms.Common;

namespace SybeNix.Main.UI.Print {
    /// <summary>
    /// Carries the print button's menu strip to ExtendContextMenu handlers so they can change its
    /// items before it is shown.
    /// </summary>
    public class ExtendContextMenuEventArgs : EventArgs {
        private readonly ContextMenuStrip _contextMenuStrip;
        public ExtendContextMenuEventArgs(ContextMenuStrip contextMenuStrip) {
            _contextMenuStrip = contextMenuStrip;
        }

        public ContextMenuStrip ContextMenuStrip {
            get { return _contextMenuStrip; }
        }
    }
    public partial class PrintButton : ExtendedUserControlBase {
        /// <summary>
        /// Source of the document to export or regenerate; it is null until Initialize runs, and
        /// the export handlers dereference it without a check.
        /// </summary>
        private PrintInformation _info;

        /// <summary>
        /// Hidden from the designer and the property grid, so it is only assigned in code, normally
        /// through Initialize.
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public ExtendedWebBrowserControl WebBrowser { get; set; }

        /// <summary>
        ///   Für die Druckdialoge das letzte verwendete Verzeichnis setzen. Damit muss der Benutzer das
        ///   Verzeichnis nicht für jedes Dokument neu suchen.
        /// </summary>
        internal static string InitialStoreFolderPath {
            // Falls back to the user's Personal folder when nothing is stored; the as-cast yields
            // null for a non-string value, which the export handlers tolerate through their
            // IsNullOrEmpty check.
            get {
                return
                    PersistanceHelper.RestoreValue(
                   "EldaVan.Runtime.Main.UI.Forms.PrintWithInternetExplorerForm.InitialFolderPath",
                   Environment.GetFolderPath(Environment.SpecialFolder.Personal)
                                 ) as string;
            }
            // The value is stored under one fixed key, so every PrintButton instance shares the
            // same remembered folder.
            set {
                PersistanceHelper.SaveValue(
                   "EldaVan.Runtime.Main.UI.Forms.PrintWithInternetExplorerForm.InitialFolderPath",
                   value
                   );
            }
        }

        public PrintButton() {
            InitializeComponent();
            if (!DesignMode) {
                ExtendedFormBase.ApplyFontToContextMenuStrip(printButtonContextMenuStrip);
                // Equal minimum and maximum heights fix the height at 26 pixels while the width
                // may range from 81 to 92; these replace the 81 by 28 minimum set in
                // InitializeComponent.
                this.Size = new Size(81, 26);
                base.MinimumSize = new Size(81, 26);
                base.MaximumSize = new Size(92, 26);
                // Filling lets the inner button take the whole control area within those size
                // limits.
                buttonPrint.Dock = DockStyle.Fill;
            }
        }

        /// <summary>
        /// Must run before any menu item is used; neither argument is checked for null.
        /// </summary>
        public void Initialize(PrintInformation info, ExtendedWebBrowserControl webBrowser) {
            _info = info;
            WebBrowser = webBrowser;
        }

        /// <summary>
        /// Regenerating needs a generator, so the item is disabled when no information or no
        /// Generator is set.
        /// </summary>
        public override void UpdateUI() {
            base.UpdateUI();
            regenerateDocumentToPrintToolStripMenuItem.Enabled = _info != null &&
                                                                 _info.Generator != null;
        }

        private void printerSettingsToolStripMenuItem_Click(object sender, EventArgs e) {
            WebBrowser.ShowPrintDialog();
        }

        private void printToolStripMenuItem_Click(object sender, EventArgs e) {
            WebBrowser.Print();
        }

        /// <summary>
        /// Prefers the contents of FileToPrint, read as UTF-8, when it names an existing file;
        /// otherwise returns HtmlTextToPrint, which may be null. The export handlers call it only
        /// when FileToPrint is null, so there it returns HtmlTextToPrint.
        /// </summary>
        private string getHtmlText() {
            string htmlTextToConvert;
            if (_info.FileToPrint != null && _info.FileToPrint.Exists) {
                using (var sr = new StreamReader(_info.FileToPrint.FullName, Encoding.UTF8)) {
                    htmlTextToConvert = sr.ReadToEnd();
                }
            }
            else {
                return _info.HtmlTextToPrint;
            }
            return htmlTextToConvert;
        }

        /// <summary>
        /// Turns itself off on the first tick, so with its 2000 ms interval it acts as a one-shot
        /// delay before the button is enabled again.
        /// </summary>
        private void printButtonEnableTimer_Tick(object sender, EventArgs e) {
            printButtonEnableTimer.Enabled = false;
            buttonPrint.Enabled = true;
        }

        /// <summary>
        /// Reruns the generator and reloads the browser through PrintInformation.GenerateDocument.
        /// </summary>
        private void regenerateDocumentToPrintToolStripMenuItem_Click(object sender, EventArgs e) {
            _info.GenerateDocument(WebBrowser);
        }

        /// <summary>
        /// The proposed name is CurrentDateAsFileName with .pdf appended; the remembered folder is
        /// used only if it still exists, otherwise the dialog picks its own start folder.
        /// </summary>
        private void saveAsPdfFileToolStripMenuItem_Click(object sender, EventArgs e) {
            using (var saveFileDialog = new SaveFileDialog {
               AddExtension = true,
               DefaultExt = ".pdf",
               DereferenceLinks = true,
               FileName =
                         PrintWithInternetExplorerForm.CurrentDateAsFileName + ".pdf",
               ValidateNames = true, //Der Dateiname unter Windows muss ordnungsgemäß sein
               OverwritePrompt = true //Benutzer wird gefragt, ob die Datei überschrieben wird, falls diese bereits existiert
            }) {
                string initialFolderPath = InitialStoreFolderPath;
                if (!string.IsNullOrEmpty(initialFolderPath) && Directory.Exists(initialFolderPath)) {
                    saveFileDialog.InitialDirectory = initialFolderPath;
                }

                if (saveFileDialog.ShowDialog(this) == DialogResult.OK) {
                    using (var waitCursor = new WaitCursor(this)) {
                        string fileName = saveFileDialog.FileName;
                        // Overwriting was already confirmed in the dialog; deleting first means
                        // the converter writes to a path where no file exists.
                        if (File.Exists(fileName)) {
                            File.Delete(fileName);
                        }

                        var pdfConverter = new HtmlToPdfConverter();
                        // Without a file the HTML text is passed; with a file the FileInfo
                        // overload is used so the converter reads the file itself.
                        if (_info.FileToPrint == null) {
                            pdfConverter.SetHtmlText(getHtmlText());
                        }
                        else {
                            pdfConverter.SetHtmlText(_info.FileToPrint);
                        }
                        pdfConverter.ConvertToFile(new FileInfo(fileName));

                        // Stored only after the conversion returns, so a throwing converter leaves
                        // the previously remembered folder in place.
                        InitialStoreFolderPath = Path.GetDirectoryName(saveFileDialog.FileName);
                        // Whether the exported file is opened depends on the host option; the path
                        // is handed to the host's shell execution unchanged.
                        if (Host.Current.Options.OpenExportDocumentsAfterExporting) {
                            Host.Current.ShellExecute(fileName);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Same flow as the PDF export, differing only in the .doc extension and the use of
        /// HtmlToDocConverter.
        /// </summary>
        private void saveAsDocFileToolStripMenuItem_Click(object sender, EventArgs e) {
            using (var saveFileDialog = new SaveFileDialog {
               AddExtension = true,
               DefaultExt = ".doc",
               DereferenceLinks = true,
               FileName =
                         PrintWithInternetExplorerForm.CurrentDateAsFileName + ".doc",
               ValidateNames = true, //Der Dateiname unter Windows muss ordnungsgemäß sein
               OverwritePrompt = true //Benutzer wird gefragt, ob die Datei überschrieben wird, falls diese bereits existiert
            }) {
                string initialFolderPath = InitialStoreFolderPath;
                if (!string.IsNullOrEmpty(initialFolderPath) && Directory.Exists(initialFolderPath)) {
                    saveFileDialog.InitialDirectory = initialFolderPath;
                }

                if (saveFileDialog.ShowDialog(this) == DialogResult.OK) {
                    using (var waitCursor = new WaitCursor(this)) {
                        string fileName = saveFileDialog.FileName;
                        if (File.Exists(fileName)) {
                            File.Delete(fileName);
                        }

                        var converter = new HtmlToDocConverter();
                        if (_info.FileToPrint == null) {
                            converter.SetHtmlText(getHtmlText());
                        }
                        else {
                            converter.SetHtmlText(_info.FileToPrint);
                        }
                        converter.ConvertToFile(new FileInfo(fileName));

                        InitialStoreFolderPath = Path.GetDirectoryName(saveFileDialog.FileName);
                        if (Host.Current.Options.OpenExportDocumentsAfterExporting) {
                            Host.Current.ShellExecute(fileName);
                        }
                    }
                }
            }
        }

        public event EventHandler<ExtendContextMenuEventArgs> ExtendContextMenu;

        /// <summary>
        /// Raised on every opening with the live strip, so handlers can add, hide or remove items
        /// before the menu appears.
        /// </summary>
        private void printButtonContextMenuStrip_Opening(object sender, CancelEventArgs e) {
            if (ExtendContextMenu != null) {
                var args = new ExtendContextMenuEventArgs(printButtonContextMenuStrip);
                ExtendContextMenu(this, args);
            }
        }

        /// <summary>
        /// A plain click shows the same menu as a right click, anchored at the lower-left corner:
        /// for a button 26 pixels high the point is (0, 26) in its own coordinates. The sender's
        /// ContextMenuStrip is the strip assigned in InitializeComponent.
        /// </summary>
        private void simpleButton1_Click(object sender, EventArgs e) {
            var control = (Control) sender;
            control.ContextMenuStrip.Show(control, new Point(0, control.Height));
        }
    }
}
