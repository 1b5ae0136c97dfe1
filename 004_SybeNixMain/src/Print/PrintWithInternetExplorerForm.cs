/*
 * Shows a modal preview of an HTML document produced by an HtmlFileGenerator in an embedded web
 * browser, and exports it as PDF, Word or a PDF mail attachment. PrintHtmlText stores the
 * generator in the form's PrintInformation and shows the dialog. Once the form is shown, the
 * refresh handler asks that object to render the document into the browser. The export handlers
 * read _info.UrlToPrint, pass it to a converter and throw if it is null. The last used save folder
 * and the window placement are persisted between sessions.
 */
using DevExpress.Utils.Menu;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using ExtendedControlsLibrary.Skinning;
using ExtendedControlsLibrary.Skinning.CustomButton;
using ExtendedControlsLibrary.Skinning.CustomDropDownButton;
using ExtendedControlsLibrary.Skinning.CustomPanel;
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Ralvenor.VoyagerLibrary.Tools.Storage;
using Ralvenor.VoyagerLibrary.WinForms.Common;
using Ralvenor.VoyagerLibrary.WinForms.Persistance;
using ZetaLongPaths;
using SybeNix.Main.AppHost;
using SybeNix.Main.EMail;
using SybeNix.Main.Helper.Base;
using SybeNix.Main.Helper.ExtendedWebBrowser;
using SybeNix.Main.HtmlConverter;
using SybeNix.Main.Main;
using SybeNix.Main.Project.Settings;
using SybeNix.Runtime.Code.AppHost;
using SybeNix.Runtime.Code.BusinessLogic.Projects.Settings.Gui;
using SybeNix.Runtime.Code.Helper;

namespace SybeNix.Main.Print {
  /// <summary>
  /// Voyager form to view and print a form.
  /// </summary>
  public class PrintWithInternetExplorerForm: ExtendedFormBase {

    #region private members

    private System.ComponentModel.IContainer components;
    private MySimpleButton buttonClose;
    private ExtendedWebBrowserUserControl webBrowser;
    private MyPanelControl panelControl1;
    private BarManager barManager;
    private BarDockControl barDockControlTop;
    private BarDockControl barDockControlBottom;
    private BarDockControl barDockControlLeft;
    private BarDockControl barDockControlRight;
    private BarButtonItem buttonSavePdf;
    private PopupMenu printPopupMenu;
    private BarButtonItem buttonSaveWord;
    private BarButtonItem buttonPrint;
    private BarButtonItem buttonPrinterSettings;
    private BarButtonItem buttonRefresh;
    private MyDropDownButton buttonNew;
    private Panel separatorPanel;
    private BarButtonItem buttonMail;

    #endregion private members

    #region constructors

    /// <summary>
    /// constructor.
    /// </summary>
    public PrintWithInternetExplorerForm() {
      // _info is created before InitializeComponent, so it already exists when any handler wired
      // there runs.
      _info = new PrintInformation();
      InitializeComponent();
      // At runtime the designer's red separator color is replaced by the skin line color, and
      // browser printing is switched off again.
      if (DesignMode == false) {
        // Set the hr object color correct
        separatorPanel.BackColor = SkinHelper.LineColorTop;
        // print always as pdf
        webBrowser.AllowPrint = false;

        // The GUI settings for ButtonSendPdfAsMail decide whether the mail item can appear in the
        // menu.
        GuiSettingsMainMenuVisibilityApplier.ApplyGuiVisiblity(buttonMail, GuiElement.ButtonSendPdfAsMail);
      }
    }

    #endregion constructors

    #region public functions

    /// <summary>
    /// Prints the HTML file in the <paramref name="generator"/>.
    /// </summary>
    /// <param name="generator"></param>
    public static void PrintHtmlText(HtmlFileGenerator generator) {
      // The generator is set before ShowDialog so the Shown handler's refresh can use it. The
      // using block disposes the form once the modal loop returns. Form.ActiveForm may be null, in
      // which case the dialog has no owner.
      using (var form = new PrintWithInternetExplorerForm()) {
        form._info.Generator = generator;
        form.ShowDialog(Form.ActiveForm);
      }
    }

    #endregion public functions

    #region private readonly members

    private readonly PrintInformation _info;

    #endregion private readonly members

    #region private static properties

    /// <summary>
    /// The initial store folder path.
    /// </summary>
    internal static string InitialStoreFolderPath {
      // Falls back to the user's Personal (documents) folder when nothing was saved. The "as
      // string" cast yields null for a non-string value, which the callers handle with
      // IsNullOrEmpty.
      get {
        var sf = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
        var call = PersistanceHelper.RestoreValue("ZetaHelpdesk.Runtime.Main.UI.Forms.PrintWithInternetExplorerForm.InitialFolderPath", sf);
        return call as string;
      }
      set {
        // Uses the same key as the getter, so a saved folder is what the next save dialog offers.
        PersistanceHelper.SaveValue("ZetaHelpdesk.Runtime.Main.UI.Forms.PrintWithInternetExplorerForm.InitialFolderPath", value);
      }
    }

    /// <summary>
    /// current time string.
    /// </summary>
    internal static string CurrentDateAsFileName {
      get {
        // Builds a zero-padded year-month-day_hour-minute-second stamp from local time. It sorts
        // by time and avoids colons, which Windows does not allow in file names.
        return string.Format("{0:yyyy}-{0:MM}-{0:dd}_{0:HH}-{0:mm}-{0:ss}", DateTime.Now);
      }
    }

    #endregion private static properties

    #region dialog overrides

    private void PrintWithInternetExplorerForm_FormClosing(object sender, FormClosingEventArgs e) {
      // Stores the window placement that the Load handler restores.
      WinFormsPersistanceHelper.SaveState(this);
    }

    /// <summary>
    /// Updates the texts, captions and other language dependent items of the GUI
    /// </summary>
    public override void UpdateUI() {
      base.UpdateUI();
      // Set texts of web browser control
      webBrowser.UpdateUI();
    }

    private void PrintWithInternetExplorerForm_Load(object sender, EventArgs e) {
      var restoreInformation = new RestoreInformation {
        SuggestZoomPercent = 70,
        RespectWindowRatio = false
      };
      // The restore hints only shape how the helper sizes the form.
      var persisted = WinFormsPersistanceHelper.RestoreState(this, restoreInformation);
      // The form is centered only when no saved position moved it.
      if (persisted.DidMoveForm == false) {
        CenterToScreen();
      }
      UpdateUI();
    }

    private void PrintWithInternetExplorerForm_Shown(object sender, EventArgs e) {
      // Rendering starts on Shown rather than Load, so it runs after the window is visible. The
      // null arguments are safe because the handler ignores them.
      buttonRefresh_ItemClick(null, null);
    }

    #endregion dialog overrides

    private void buttonMail_ItemClick(object sender, ItemClickEventArgs e) {
      // The temporary PDF, named with the time stamp, lives only until SendEMail returns and the
      // using block ends.
      using (var tempFile = new ZetaTemporaryFileCreator(".pdf", CurrentDateAsFileName)) {
        doGeneratePdfFile(tempFile.FilePath);
        EMailSendingController.SendEMail(this, tempFile.FilePath, null);
      }
    }

    private void buttonSavePdf_ItemClick(object sender, ItemClickEventArgs e) {
      using (var saveFileDialog = new SaveFileDialog()) {
        saveFileDialog.AddExtension = true;
        saveFileDialog.DefaultExt = ".pdf";
        saveFileDialog.DereferenceLinks = true;
        saveFileDialog.FileName = CurrentDateAsFileName + ".pdf";
        saveFileDialog.ValidateNames = true;
        saveFileDialog.OverwritePrompt = true;
        // Try to find the directory
        var directoryPath = InitialStoreFolderPath;
        // A remembered folder that no longer exists is ignored, and the dialog keeps its own
        // default.
        if (!string.IsNullOrEmpty(directoryPath) && Directory.Exists(directoryPath)) {
          saveFileDialog.InitialDirectory = directoryPath;
        }
        if (saveFileDialog.ShowDialog(this) == DialogResult.OK) {
          doGeneratePdfFile(saveFileDialog.FileName);
          // The folder is remembered only after the conversion succeeded. An exception from
          // doGeneratePdfFile skips this step.
          InitialStoreFolderPath = Path.GetDirectoryName(saveFileDialog.FileName);
          // A user option controls whether the shell opens the exported file.
          if (MainHost.Current.Options.OpenExportDocumentsAfterExporting) {
            MainHost.Current.ShellExecute(saveFileDialog.FileName);
          }
        }
      }
    }

    /// <summary>
    /// Generates the pdf.
    /// </summary>
    /// <param name="htmlFilePath"></param>
    private void doGeneratePdfFile(string htmlFilePath) {
      // Despite its name, htmlFilePath is the target PDF path, both for the save dialog result and
      // for the temporary mail file. The wait cursor cannot be cancelled.
      using (new WaitCursor(this, WaitCursorOption.NoCancel)) {
        // The existing target is removed first. The user has already confirmed any overwrite in
        // the dialog.
        ZlpSafeFileOperations.SafeDeleteFile(htmlFilePath);
        var converter = new HtmlToPdfHiqConverter();
        // The target file is already deleted at this point, so a null UrlToPrint leaves no file
        // and throws.
        if (_info.UrlToPrint != null) {
          converter.SetHtmlText(_info.UrlToPrint);
        } else {
          throw new Exception("Unknown way to get HTML to print.");
        }
        converter.ConvertToFile(new ZlpFileInfo(htmlFilePath));
      }
    }

    private void buttonSaveWord_ItemClick(object sender, ItemClickEventArgs e) {
      using (var saveFileDialog = new SaveFileDialog()) {
        saveFileDialog.AddExtension = true;
        saveFileDialog.DefaultExt = ".docx";
        saveFileDialog.DereferenceLinks = true;
        saveFileDialog.FileName = CurrentDateAsFileName + ".docx";
        saveFileDialog.ValidateNames = true;
        saveFileDialog.OverwritePrompt = true;
        // Try to find the directory
        var directoryPath = InitialStoreFolderPath;
        if (!string.IsNullOrEmpty(directoryPath) && Directory.Exists(directoryPath)) {
          saveFileDialog.InitialDirectory = directoryPath;
        }
        if (saveFileDialog.ShowDialog(this) == DialogResult.OK) {
          using (new WaitCursor(this)) {
            // delete existing file
            var fileName = saveFileDialog.FileName;
            // Same sequence as the PDF export, done inline: delete the target, convert, remember
            // the folder, optionally open the file.
            if (File.Exists(fileName)) {
              File.Delete(fileName);
            }
            var converter = new HtmlToDocConverter();
            if (_info.UrlToPrint != null) {
              converter.SetHtmlText(_info.UrlToPrint);
            } else {
              throw new Exception("Unknown way to get HTML to print.");
            }
            converter.ConvertToFile(new ZlpFileInfo(fileName));
            // This is reached only if ConvertToFile did not throw.
            InitialStoreFolderPath = Path.GetDirectoryName(saveFileDialog.FileName);
            if (MainHost.Current.Options.OpenExportDocumentsAfterExporting) {
              MainHost.Current.ShellExecute(fileName);
            }
          }
        }
      }
    }

    /// <summary>
    /// print button.
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void buttonPrint_ItemClick(object sender, ItemClickEventArgs e) {
      // Prints the page currently shown in the browser, bypassing the PDF conversion.
      webBrowser.WebBrowser.Print();
    }

    /// <summary>
    /// printer setup.
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void buttonPrinterSettings_ItemClick(object sender, ItemClickEventArgs e) {
      // Opens the browser's own print dialog for this page.
      webBrowser.WebBrowser.ShowPrintDialog();
    }

    /// <summary>
    /// update.
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void buttonRefresh_ItemClick(object sender, ItemClickEventArgs e) {
      // Regenerates the document into the browser. The Shown handler also calls this for the first
      // render.
      _info.GenerateDocument(webBrowser.WebBrowser);
    }

    /// <summary>
    /// Before popup.
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void printPopupMenu_BeforePopup(object sender, CancelEventArgs e) {
      // The equality holds only for Control alone, so Ctrl+Shift counts as not pressed. The Word,
      // print and printer settings items appear only when Control is held as the menu opens. PDF,
      // mail and refresh keep their visibility.
      var controlIsDown = ModifierKeys == Keys.Control;
      buttonSaveWord.SetVisible(controlIsDown);
      buttonPrint.SetVisible(controlIsDown);
      buttonPrinterSettings.SetVisible(controlIsDown);
    }

    #region Vom Komponenten-Designer generierter Code

    /// <summary>
    /// Register Dispose method.
    /// </summary>
    /// <param name="disposing"></param>
    protected override void Dispose(bool disposing) {
      // components owns the popup menu and the bar manager, so disposing it releases both.
      if (disposing && components != null) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// buttonClose is both AcceptButton and CancelButton with DialogResult Cancel, so Enter and Esc
    /// both close the dialog. The separator's red BackColor is replaced in the constructor.
    /// </summary>
    private void InitializeComponent() {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PrintWithInternetExplorerForm));
      this.buttonClose = new ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton();
      this.webBrowser = new SybeNix.Main.Helper.ExtendedWebBrowser.ExtendedWebBrowserUserControl();
      this.panelControl1 = new ExtendedControlsLibrary.Skinning.CustomPanel.MyPanelControl();
      this.buttonNew = new ExtendedControlsLibrary.Skinning.CustomDropDownButton.MyDropDownButton();
      this.printPopupMenu = new DevExpress.XtraBars.PopupMenu(this.components);
      this.buttonMail = new DevExpress.XtraBars.BarButtonItem();
      this.buttonSavePdf = new DevExpress.XtraBars.BarButtonItem();
      this.buttonSaveWord = new DevExpress.XtraBars.BarButtonItem();
      this.buttonPrint = new DevExpress.XtraBars.BarButtonItem();
      this.buttonPrinterSettings = new DevExpress.XtraBars.BarButtonItem();
      this.buttonRefresh = new DevExpress.XtraBars.BarButtonItem();
      this.barManager = new DevExpress.XtraBars.BarManager(this.components);
      this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
      this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
      this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
      this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
      this.separatorPanel = new System.Windows.Forms.Panel();
      ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
      this.panelControl1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.printPopupMenu)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
      this.SuspendLayout();
      // 
      // buttonClose
      // 
      resources.ApplyResources(this.buttonClose, "buttonClose");
      this.buttonClose.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonClose.Appearance.Font")));
      this.buttonClose.Appearance.Options.UseFont = true;
      this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.buttonClose.Name = "buttonClose";
      this.buttonClose.WantDrawFocusRectangle = true;
      // 
      // webBrowser
      // 
      this.webBrowser.AllowPrint = false;
      this.webBrowser.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("webBrowser.Appearance.Font")));
      this.webBrowser.Appearance.Options.UseFont = true;
      resources.ApplyResources(this.webBrowser, "webBrowser");
      this.webBrowser.Name = "webBrowser";
      // 
      // panelControl1
      // 
      this.panelControl1.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("panelControl1.Appearance.BackColor")));
      this.panelControl1.Appearance.Options.UseBackColor = true;
      this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this.panelControl1.Controls.Add(this.buttonNew);
      this.panelControl1.Controls.Add(this.buttonClose);
      resources.ApplyResources(this.panelControl1, "panelControl1");
      this.panelControl1.Name = "panelControl1";
      // 
      // buttonNew
      // 
      resources.ApplyResources(this.buttonNew, "buttonNew");
      this.buttonNew.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonNew.Appearance.Font")));
      this.buttonNew.Appearance.Options.UseFont = true;
      this.buttonNew.DropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Hide;
      this.buttonNew.DropDownControl = this.printPopupMenu;
      this.buttonNew.Image = ((System.Drawing.Image)(resources.GetObject("buttonNew.Image")));
      this.buttonNew.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
      this.buttonNew.MenuManager = this.barManager;
      this.buttonNew.Name = "buttonNew";
      // 
      // printPopupMenu
      // 
      this.printPopupMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.buttonSavePdf),
            new DevExpress.XtraBars.LinkPersistInfo(this.buttonMail),
            new DevExpress.XtraBars.LinkPersistInfo(this.buttonSaveWord, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.buttonPrint, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.buttonPrinterSettings),
            new DevExpress.XtraBars.LinkPersistInfo(this.buttonRefresh, true)});
      this.printPopupMenu.Manager = this.barManager;
      this.printPopupMenu.Name = "printPopupMenu";
      this.printPopupMenu.BeforePopup += new System.ComponentModel.CancelEventHandler(this.printPopupMenu_BeforePopup);
      // 
      // buttonMail
      // 
      resources.ApplyResources(this.buttonMail, "buttonMail");
      this.buttonMail.Glyph = ((System.Drawing.Image)(resources.GetObject("buttonMail.Glyph")));
      this.buttonMail.Id = 5;
      this.buttonMail.Name = "buttonMail";
      this.buttonMail.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.buttonMail_ItemClick);
      // 
      // buttonSavePdf
      // 
      resources.ApplyResources(this.buttonSavePdf, "buttonSavePdf");
      this.buttonSavePdf.Id = 0;
      this.buttonSavePdf.Name = "buttonSavePdf";
      this.buttonSavePdf.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.buttonSavePdf_ItemClick);
      // 
      // buttonSaveWord
      // 
      resources.ApplyResources(this.buttonSaveWord, "buttonSaveWord");
      this.buttonSaveWord.Id = 1;
      this.buttonSaveWord.Name = "buttonSaveWord";
      this.buttonSaveWord.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.buttonSaveWord_ItemClick);
      // 
      // buttonPrint
      // 
      resources.ApplyResources(this.buttonPrint, "buttonPrint");
      this.buttonPrint.Id = 2;
      this.buttonPrint.Name = "buttonPrint";
      this.buttonPrint.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.buttonPrint_ItemClick);
      // 
      // buttonPrinterSettings
      // 
      resources.ApplyResources(this.buttonPrinterSettings, "buttonPrinterSettings");
      this.buttonPrinterSettings.Id = 3;
      this.buttonPrinterSettings.Name = "buttonPrinterSettings";
      this.buttonPrinterSettings.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.buttonPrinterSettings_ItemClick);
      // 
      // buttonRefresh
      // 
      resources.ApplyResources(this.buttonRefresh, "buttonRefresh");
      this.buttonRefresh.Id = 4;
      this.buttonRefresh.Name = "buttonRefresh";
      this.buttonRefresh.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.buttonRefresh_ItemClick);
      // 
      // barManager
      // 
      this.barManager.DockControls.Add(this.barDockControlTop);
      this.barManager.DockControls.Add(this.barDockControlBottom);
      this.barManager.DockControls.Add(this.barDockControlLeft);
      this.barManager.DockControls.Add(this.barDockControlRight);
      this.barManager.Form = this;
      this.barManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.buttonSavePdf,
            this.buttonSaveWord,
            this.buttonPrint,
            this.buttonPrinterSettings,
            this.buttonRefresh,
            this.buttonMail});
      this.barManager.MaxItemId = 6;
      // 
      // barDockControlTop
      // 
      this.barDockControlTop.CausesValidation = false;
      resources.ApplyResources(this.barDockControlTop, "barDockControlTop");
      // 
      // barDockControlBottom
      // 
      this.barDockControlBottom.CausesValidation = false;
      resources.ApplyResources(this.barDockControlBottom, "barDockControlBottom");
      // 
      // barDockControlLeft
      // 
      this.barDockControlLeft.CausesValidation = false;
      resources.ApplyResources(this.barDockControlLeft, "barDockControlLeft");
      // 
      // barDockControlRight
      // 
      this.barDockControlRight.CausesValidation = false;
      resources.ApplyResources(this.barDockControlRight, "barDockControlRight");
      // 
      // separatorPanel
      // 
      this.separatorPanel.BackColor = System.Drawing.Color.Red;
      resources.ApplyResources(this.separatorPanel, "separatorPanel");
      this.separatorPanel.Name = "separatorPanel";
      // 
      // PrintWithInternetExplorerForm
      // 
      this.AcceptButton = this.buttonClose;
      this.Appearance.Options.UseFont = true;
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
      this.CancelButton = this.buttonClose;
      resources.ApplyResources(this, "$this");
      this.Controls.Add(this.webBrowser);
      this.Controls.Add(this.separatorPanel);
      this.Controls.Add(this.panelControl1);
      this.Controls.Add(this.barDockControlLeft);
      this.Controls.Add(this.barDockControlRight);
      this.Controls.Add(this.barDockControlBottom);
      this.Controls.Add(this.barDockControlTop);
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "PrintWithInternetExplorerForm";
      this.ShowIcon = false;
      this.ShowInTaskbar = false;
      this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
      this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.PrintWithInternetExplorerForm_FormClosing);
      this.Load += new System.EventHandler(this.PrintWithInternetExplorerForm_Load);
      this.Shown += new System.EventHandler(this.PrintWithInternetExplorerForm_Shown);
      ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
      this.panelControl1.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.printPopupMenu)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
      this.ResumeLayout(false);

    }

    #endregion Vom Komponenten-Designer generierter Code
  }
}
