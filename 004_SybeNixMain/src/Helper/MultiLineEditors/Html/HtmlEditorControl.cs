/*
 * Adapts the HtmlEditUserControl to IHtmlOrMarkdownEditor. The constructor configures it with the
 * shared information provider. Initialize later replaces that configuration with a provider for a
 * given text module category, or with an empty one. Toolbar visibility is settled at load from the
 * caller's wish and the current project's setting. A single flag links SetRawText and
 * OnVisibleChanged: the first time the control becomes visible, the document text is written back
 * to itself, unless SetRawText has already run. In design mode the inner edit control is removed
 * from Controls.
 */
using System;
using System.Windows.Forms;
using Ralvenor.VoyagerLibrary.Common;
using Ralvenor.VoyagerLibrary.Logging;
using ZetaHtmlEditControl.Code.Configuration;
using ZetaHtmlEditControl.UI;
using ZetaHtmlEditControl.UI.EditControlBases;
using SybeNix.Main.AppHost;
using SybeNix.Main.Helper.ExtendedControl;
using SybeNix.Main.Project;
using SybeNix.Runtime.Code.BusinessLogic.Projects.HtmlEditorTextModules;
using SybeNix.RuntimeBase.Code.Config;

namespace SybeNix.Main.Helper.MultiLineEditors.Html
   {
   public class HtmlEditorControl
       :
       HtmlEditUserControl,
       IHtmlOrMarkdownEditor
      {
      /// <summary>
      /// Set either by SetRawText or by the first visible change; once true, OnVisibleChanged only
      /// logs.
      /// </summary>
      bool _everHandledVisibilityChanged;

      public HtmlEditorControl()
         {
         if (!MainHost.IsDesignMode)
            {
            // This first configuration uses the global provider; IHtmlOrMarkdownEditor.Initialize
            // can replace it later.
            this.Configure(
               new HtmlEditControlConfiguration
                  {
                  ExternalInformationProvider = HtmlEditorInformationProvider.Current,
                  ReplaceNonBreakingSpaceOnGet = wantReplaceNbsps()
                  });
            }
         if (MainHost.IsDesignMode)
            {
            // At design time the inner edit control is taken out of Controls.
            this.Controls.Remove(this.HtmlEditControl);
            }
         }
      /// <summary>
      /// The caller's wish; the toolbar shows only if this and the project setting both allow it.
      /// </summary>
      public bool ReallyIsToolbarVisible { get; set; } = true;
      /// <summary>
      /// Convenience wrapper that passes no image folder URL and false for deleting old images. It
      /// calls the explicit interface member so that the visibility flag is set too.
      /// </summary>
      public void SetDocumentText(string text, string externalImagesFolderPath, bool useImagesFolderPathPlaceHolder)
         {
         ((IHtmlOrMarkdownEditor)this).SetRawText(text, externalImagesFolderPath, null, useImagesFolderPathPlaceHolder, false);
         }
      public string GetDocumentText(string externalImagesFolderPath, bool useImagesFolderPathPlaceHolder)
         {
         return this.GetRawText(externalImagesFolderPath, useImagesFolderPathPlaceHolder, false);
         }
      public void SetTextModuleCategory(TextModuleCategory? category)
         {
         ((IHtmlOrMarkdownEditor)this).Initialize(category);
         }
      /// <summary>
      /// Read fresh on every call, passing true as the default for the
      /// htmlEditor.replaceNonBreakingSpaceOnGet app setting.
      /// </summary>
      static bool wantReplaceNbsps()
         {
         var b = ConvertHelper.ToBoolean(
            FlexibleConfigurationManager.AppSettings["htmlEditor.replaceNonBreakingSpaceOnGet"],
            true);
         return b;
         }
      /// <summary>
      /// The folder URL and canDeleteOldImages are accepted for the interface but are not passed to
      /// the inner control.
      /// </summary>
      void IHtmlOrMarkdownEditor.SetRawText(
         string text,
         string externalImagesFolderPath,
         string externalImagesFolderUrl,
         bool useImagesFolderPathPlaceHolder,
         bool canDeleteOldImages)
         {
         // Setting the flag first means a later first show will not write DocumentText back over
         // the text set here.
         this.notifyVisibilityChanged();
         this.HtmlEditControl.SetDocumentText(text, externalImagesFolderPath, useImagesFolderPathPlaceHolder);
         }
      public string GetRawText(string externalImagesFolderPath, bool useImagesFolderPathPlaceHolder, bool canDeleteOldImages)
         {
         return this.HtmlEditControl.GetDocumentText(externalImagesFolderPath, useImagesFolderPathPlaceHolder);
         }
      void IHtmlOrMarkdownEditor.Initialize(TextModuleCategory? category)
         {
         // A null category selects the empty provider. Otherwise a provider specialised for that
         // category replaces whatever was configured before.
         var eic = category != null
                      ? new SpecializedHtmlEditorInformationProvider(category.GetValueOrDefault())
                      : (IExternalInformationProvider)new EmptyHtmlEditorInformationProvider();
         this.Configure(new HtmlEditControlConfiguration
                           {
                           ExternalInformationProvider = eic,
                           ReplaceNonBreakingSpaceOnGet = wantReplaceNbsps()
                           });
         }
      void IHtmlOrMarkdownEditor.ManuallySetFocus()
         {
         this.HtmlEditControl.Focus();
         }
      protected override void OnLoad(EventArgs e)
         {
         base.OnLoad(e);

         if (!MainHost.IsDesignMode)
            {
            // All three conditions must hold, so with no current project the toolbar stays hidden.
            // ReallyIsToolbarVisible only takes effect if it is set before OnLoad runs.
            this.IsToolbarVisible = this.ReallyIsToolbarVisible
                                    && MainHost.Current.CurrentProject != null
                                    && MainHost.Current.CurrentProject.Settings.IsHtmlEditorToolbarVisible;
            }
         }
      void notifyVisibilityChanged()
         {
         this._everHandledVisibilityChanged = true;
         }
      protected override void OnVisibleChanged(EventArgs e)
         {
         base.OnVisibleChanged(e);

         // hack to fix the black screen problem - setting the text seems to help
         if (!MainHost.IsDesignMode)
            {
            if (this.Visible)
               {
               // Example: the control is shown without SetRawText, so the text is read, written
               // back and the flag set. If it is hidden and shown again, only the log line is
               // written.
               if (!this._everHandledVisibilityChanged)
                  {
                  this._everHandledVisibilityChanged = true;
                  string text = this.HtmlEditControl.DocumentText;
                  this.HtmlEditControl.DocumentText = text;
                  }
               else
                  {
                  LogCentral.Current.LogInfo("[HE] Not setting Text, because _everHandledVisibilityChanged is TRUE.");
                  }
               }
            else
               {
               LogCentral.Current.LogInfo("[HE] Not setting Text, because NOT VISIBLE.");
               }
            }
         }
      }
   }
