/*
 * A context menu bound to one exception. It offers to show the exception's full trace text in a
 * dialog, or to pack that trace with environment information into a compressed attachment for a
 * report dialog. A placeholder entry is replaced by the shared support menu each time the menu
 * opens. The exception is captured in the constructor and read by both click handlers.
 * InitializeComponent creates the items, applies their localized resources and hooks the Click and
 * Opening handlers.
 */
using System;
using System.Collections.Generic;
using Ralvenor.VoyagerLibrary;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace SybeNix.Main.UI.Helper
{
    public class ExceptionContextMenuStrip : ContextMenuStrip
    {
        /// <summary>
        /// Set once in the constructor, so both handlers report the same exception.
        /// </summary>
        private readonly Exception _exception;

        public ExceptionContextMenuStrip(Exception exception)
        {
            // Runs before the exception is stored; it builds the items and hooks all handlers.
            InitializeComponent();

            _exception = exception;
        }

        void ExceptionContextMenuStrip_Opening(object sender, CancelEventArgs e)
        {
            // Runs on every opening, not just the first, and passes the placeholder item to
            // SupportUserControl.
            SupportUserControl.ReplaceMenuEntryWithSupportMenu(supportOptionsPlaceHolderToolStripMenuItem);
        }

        void detailedErrorMessageToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var msg = Ralvenor.VoyagerLibrary.Logging.Logger.MakeTraceMessage(_exception);

            using (var dlg = new TextBoxForm())
            {
                // The dialog title reuses the menu item's resource text, so it follows the UI
                // language.
                dlg.Initialize(msg, this.detailedErrorMessageToolStripMenuItem.Text);

                dlg.ShowDialog(this);
            }
        }

        void reportErrorToVendorToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The executable's path supplies the last-write time in the subject. That time is
            // formatted with the invariant culture, so the subject looks the same on every user
            // locale.
            string filePath = System.Reflection.Assembly.GetExecutingAssembly().Location;

            var transferInfo = new SybeNix.Main.RalvenorUploader.RalvenorUploaderCommunicationClientTransferInformation
            {
                EMailSubject = string.Format("[SybeNix Management, {0}, {1}] Error occurred",
                                System.Reflection.Assembly.GetExecutingAssembly().GetName().Version,
                                System.IO.File.GetLastWriteTime(filePath).ToString(System.Globalization.CultureInfo.InvariantCulture)),
                FileName = "sybenix-error.zip",
                EMailReceiverAddresses = new string[] { "errors@vendor-support.example" },
            };

            // Two text entries go into the archive: the trace as error-message.txt and
            // LoggingInformation.All as system-environment.txt. The compressed bytes become the
            // transfer content.
            var compressStringsInfo = new Ralvenor.VoyagerLibrary.Common.IO.Compression.CompressStringsInfo();
            compressStringsInfo.AddString(Ralvenor.VoyagerLibrary.Logging.Logger.MakeTraceMessage(_exception), "error-message.txt");
            compressStringsInfo.AddString(Ralvenor.VoyagerLibrary.Logging.LoggingInformation.All, "system-environment.txt");

            transferInfo.FileContent = Ralvenor.VoyagerLibrary.Common.IO.Compression.CompressionHelper.CompressStrings(compressStringsInfo);

            using (var dlg = new ReportItemsForm(transferInfo))
            {
                dlg.ShowDialog();
            }
        }

        #region Komponenten-Designer generierter Code

        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never assigns components, so this null check is what keeps
            // disposal from failing.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ExceptionContextMenuStrip));
            this.detailedErrorMessageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.reportErrorToVendorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.supportOptionsPlaceHolderToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.SuspendLayout();
            // 
            // detailedErrorMessageToolStripMenuItem
            // 
            resources.ApplyResources(this.detailedErrorMessageToolStripMenuItem, "detailedErrorMessageToolStripMenuItem");
            this.detailedErrorMessageToolStripMenuItem.Name = "detailedErrorMessageToolStripMenuItem";
            this.detailedErrorMessageToolStripMenuItem.Click += new System.EventHandler(this.detailedErrorMessageToolStripMenuItem_Click);
            // 
            // reportErrorToVendorToolStripMenuItem
            // 
            resources.ApplyResources(this.reportErrorToVendorToolStripMenuItem, "reportErrorToVendorToolStripMenuItem");
            this.reportErrorToVendorToolStripMenuItem.Name = "reportErrorToVendorToolStripMenuItem";
            this.reportErrorToVendorToolStripMenuItem.Click += new System.EventHandler(this.reportErrorToVendorToolStripMenuItem_Click);
            // 
            // supportOptionsPlaceHolderToolStripMenuItem
            // 
            resources.ApplyResources(this.supportOptionsPlaceHolderToolStripMenuItem, "supportOptionsPlaceHolderToolStripMenuItem");
            this.supportOptionsPlaceHolderToolStripMenuItem.Name = "supportOptionsPlaceHolderToolStripMenuItem";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // ExceptionContextMenuStrip
            // 
            this.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.detailedErrorMessageToolStripMenuItem,
            this.toolStripSeparator1,
            this.reportErrorToVendorToolStripMenuItem,
            this.supportOptionsPlaceHolderToolStripMenuItem});
            resources.ApplyResources(this, "$this");
            this.Opening += new System.ComponentModel.CancelEventHandler(this.ExceptionContextMenuStrip_Opening);
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// The items are added in this order: detailed message, separator, report, then the support
        /// placeholder.
        /// </summary>
        private ToolStripMenuItem detailedErrorMessageToolStripMenuItem;
        private ToolStripMenuItem reportErrorToVendorToolStripMenuItem;
        private ToolStripMenuItem supportOptionsPlaceHolderToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator1;

        #endregion
    }
}
