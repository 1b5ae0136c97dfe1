/*
 * A modal window that shows an HTML fragment in a WebBrowser. SetText wraps the fragment in a full
 * UTF-8 page, hands it to the host's web server, and navigates to the URL it returns. Script in
 * the page calls external.close() on any click or key; through ObjectForScripting this reaches
 * BrowserScript.close, which closes the form. Key and mouse events at form level also close it.
 * The window is centred on its parent when it loads.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using DevExpress.XtraBars;
using SybeNix.Main.AppHost;
using SybeNix.Main.Helper.Base;

namespace SybeNix.Main.Helper.MultiLineEditors.Markdown
   {
   public class MarkdownEditorControlPreviewForm
       :
       ExtendedFormBase
      {
      private System.ComponentModel.IContainer components;

      private WebBrowser webBrowser;
      private BarManager barManager;
      private BarDockControl barDockControlTop;
      private BarDockControl barDockControlBottom;
      private BarDockControl barDockControlLeft;
      private BarDockControl barDockControlRight;
      private BarButtonItem buttonMenuImport;
      private BarButtonItem buttonMenuLink;

      public MarkdownEditorControlPreviewForm()
         {
         InitializeComponent();
         if (!ExtendedControlsLibrary.DesignModeHelper.IsDesignMode)
            {
            // The page's external.close() calls resolve to this object, so the scripting bridge
            // exists only outside design mode.
            this.webBrowser.ObjectForScripting = new BrowserScript(this);
            }
         }
      public void SetText(string html)
         {
         // The fragment replaces the ##CONTENT## marker verbatim, with no escaping.
         string rawText =
            @"<!DOCTYPE html>
                <html>
                    <head>
                        <meta charset=""utf-8"" />
                        <style>
                            body {
                                font-family: Segoe UI;
                            }
                        </style>
                    </head>
                    <body onclick=""external.close()"" onkeydown=""external.close()"">
                        ##CONTENT##
                    </body>
                </html>".Replace("##CONTENT##", html);
         // The host web server stores the page under this form and returns the URL the browser is
         // sent to.
         string url = MainHost.Current.WebServer.SetDocumentText(
            this,
            rawText);
         this.webBrowser.Navigate(url);
         }
      void HtmlPreviewForm_MouseClick(object sender, MouseEventArgs e)
         {
         this.Close();
         }
      void HtmlPreviewForm_KeyDown(object sender, KeyEventArgs e)
         {
         this.Close();
         }
      /// <summary>
      /// Any key that reaches the form closes the preview, as does a form-level click or KeyDown.
      /// </summary>
      void webBrowser_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
         {
         this.Close();
         }
      void MarkdownEditorControlPreviewForm_Load(object sender, EventArgs e)
         {
         this.CenterToParent();
         }
      /// <summary>
      /// WebBrowser.ObjectForScripting only accepts a COM-visible class, hence the attribute.
      /// </summary>
      [ComVisible(true)]
      public class BrowserScript
         {
         readonly MarkdownEditorControlPreviewForm _owner;
         public BrowserScript(MarkdownEditorControlPreviewForm owner)
            {
            this._owner = owner;
            }

         /// <summary>
         /// The lowercase name matches the external.close() call in the page markup.
         /// </summary>
         public void close()
            {
            this._owner.Close();
            }
         }
      #region Dispose
      /// <summary>
      /// Clean up any resources being used.
      /// </summary>
      protected override void Dispose(bool disposing)
         {
         // Disposes the designer's component container, which owns the BarManager, before base
         // disposal.
         if (disposing
             && (this.components != null))
            {
            this.components.Dispose();
            }
         base.Dispose(disposing);
         }
      #endregion
      #region Designer generated code /// <summary>
      /// Required method for Designer support - do not modify
      /// the contents of this method with the code editor.
      /// </summary>
      void InitializeComponent()
         {
         this.components = new System.ComponentModel.Container();
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MarkdownEditorControlPreviewForm));
         this.webBrowser = new System.Windows.Forms.WebBrowser();
         this.barManager = new DevExpress.XtraBars.BarManager(this.components);
         this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
         this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
         this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
         this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
         this.buttonMenuImport = new DevExpress.XtraBars.BarButtonItem();
         this.buttonMenuLink = new DevExpress.XtraBars.BarButtonItem();
         ((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
         this.SuspendLayout();
         // 
         // webBrowser
         // 
         this.webBrowser.AllowWebBrowserDrop = false;
         resources.ApplyResources(this.webBrowser, "webBrowser");
         this.webBrowser.IsWebBrowserContextMenuEnabled = false;
         this.webBrowser.Name = "webBrowser";
         this.webBrowser.ScriptErrorsSuppressed = true;
         this.webBrowser.WebBrowserShortcutsEnabled = false;
         // 
         // barManager
         // 
         this.barManager.DockControls.Add(this.barDockControlTop);
         this.barManager.DockControls.Add(this.barDockControlBottom);
         this.barManager.DockControls.Add(this.barDockControlLeft);
         this.barManager.DockControls.Add(this.barDockControlRight);
         this.barManager.Form = this;
         this.barManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.buttonMenuImport,
            this.buttonMenuLink});
         this.barManager.MaxItemId = 2;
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
         // buttonMenuImport
         // 
         resources.ApplyResources(this.buttonMenuImport, "buttonMenuImport");
         this.buttonMenuImport.Id = 0;
         this.buttonMenuImport.Name = "buttonMenuImport";
         // 
         // buttonMenuLink
         // 
         resources.ApplyResources(this.buttonMenuLink, "buttonMenuLink");
         this.buttonMenuLink.Id = 1;
         this.buttonMenuLink.Name = "buttonMenuLink";
         // 
         // MarkdownEditorControlPreviewForm
         // 
         this.Appearance.Options.UseFont = true;
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
         resources.ApplyResources(this, "$this");
         this.Controls.Add(this.barDockControlLeft);
         this.Controls.Add(this.barDockControlRight);
         this.Controls.Add(this.barDockControlBottom);
         this.Controls.Add(this.barDockControlTop);
         this.Controls.Add(this.webBrowser);
         this.MaximizeBox = false;
         this.MinimizeBox = false;
         this.Name = "MarkdownEditorControlPreviewForm";
         this.ShowIcon = false;
         this.ShowInTaskbar = false;
         this.Load += new System.EventHandler(this.MarkdownEditorControlPreviewForm_Load);
         this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.HtmlPreviewForm_KeyDown);
         this.MouseClick += new System.Windows.Forms.MouseEventHandler(this.HtmlPreviewForm_MouseClick);
         this.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.webBrowser_PreviewKeyDown);
         ((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
         this.ResumeLayout(false);
         this.PerformLayout();
         }
      #endregion
      }
   }
