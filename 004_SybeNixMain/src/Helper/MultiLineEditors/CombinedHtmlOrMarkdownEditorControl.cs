/*
 * A WinForms container that builds one child editor and passes every IHtmlOrMarkdownEditor call on
 * to it. The kind of editor comes from the current project's TextEditorMode setting, and for rich
 * text also from its toolbar setting. The child is built lazily, either when the control is
 * created or the first time a forwarding method asks for it, so SetRawText works even before the
 * control is shown. When focus enters the container, it is passed to the child. InitializeOnce
 * writes a static property on ExtendedWebBrowser, so it affects every such browser in the process.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using ExtendedControlsLibrary;
using ZetaHtmlEditControl.Code.HttpServer;
using ZetaHtmlEditControl.UI.EditControlBases;
using SybeNix.Main.AppHost;
using SybeNix.Main.Helper.ExtendedControl;
using SybeNix.Main.Helper.MultiLineEditors.Html;
using SybeNix.Main.Helper.MultiLineEditors.Markdown;
using SybeNix.Main.Helper.MultiLineEditors.Rich;
using SybeNix.Runtime.Code.BusinessLogic.Projects.HtmlEditorTextModules;
using SybeNix.Runtime.Code.BusinessLogic.Projects.Settings;

namespace SybeNix.Main.Helper.MultiLineEditors
   {
   /// <summary>
   /// Holds no state of its own: the child editor in Controls is the only state, and coreGetEditor
   /// finds it again on each call.
   /// </summary>
   internal class CombinedHtmlOrMarkdownEditorControl
       :
       Control,
       IHtmlOrMarkdownEditor
      {
      /// <summary>
      /// Process-wide setting: it assigns a static property, not anything on this instance.
      /// </summary>
      public static void InitializeOnce(IExternalWebServer externalWebServer)
         {
         ZetaHtmlEditControl.UI.EditControlBases.ExtendedWebBrowser.ExternalWebServer = externalWebServer;
         }
      /// <summary>
      /// Outside design mode the container is taken out of the tab order, and focus reaches the
      /// editor through OnEnter instead.
      /// </summary>
      public CombinedHtmlOrMarkdownEditorControl()
         {
         if (!DesignModeHelper.IsDesignMode)
            {
            this.TabStop = false;
            }
         }
      /// <summary>
      /// Every public member goes through here, so calling SetRawText or Initialize on a container
      /// that has never been created still builds the editor first.
      /// </summary>
      IHtmlOrMarkdownEditor getEditor()
         {
         this.checkCreateControl();
         return coreGetEditor();
         }
      protected override void OnEnter(EventArgs e)
         {
         base.OnEnter(e);
         // The null-conditional cast means focus is dropped silently if no child implementing
         // IHtmlOrMarkdownEditor is present.
         if (!DesignModeHelper.IsDesignMode)
            {
            (this.getEditor() as Control)?.Focus();
            }
         }
      IHtmlOrMarkdownEditor coreGetEditor()
         {
         // Returns null when no child implements the interface; checkCreateControl treats that
         // null as "not built yet".
         return this.Controls.OfType<IHtmlOrMarkdownEditor>().FirstOrDefault();
         }
      protected override void OnCreateControl()
         {
         base.OnCreateControl();
         if (!DesignModeHelper.IsDesignMode)
            {
            this.checkCreateControl();
            }
         }
      void checkCreateControl()
         {
         // Because of this guard, repeated calls from OnCreateControl and getEditor build the
         // editor once. The mode is read only at that moment, so a later change to the project
         // setting does not swap an existing editor.
         if (coreGetEditor() == null)
            {
            // Removes any other children so that the new editor, docked to Fill, is the only
            // child.
            this.Controls.Clear();
            switch (MainHost.Current.CurrentProject.Settings.TextEditorMode)
               {
               case TextEditorMode.HTML:
                  {
                  HtmlEditorControl e = new HtmlEditorControl
                                           {
                                           Dock = DockStyle.Fill
                                           };
                  this.Controls.Add(e);
                  break;
                  }
               case TextEditorMode.RichText:
                  // Rich text mode picks between two editor classes depending on whether the
                  // project wants the HTML editor toolbar shown.
                  if (MainHost.Current.CurrentProject.Settings.IsHtmlEditorToolbarVisible)
                     {
                     RichEditorWithToolbarControl e = new RichEditorWithToolbarControl
                                                         {
                                                         Dock = DockStyle.Fill
                                                         };
                     this.Controls.Add(e);
                     }
                  else
                     {
                     RichEditorWithoutAnyToolbarControl e = new RichEditorWithoutAnyToolbarControl
                                                               {
                                                               Dock = DockStyle.Fill
                                                               };
                     this.Controls.Add(e);
                     }
                  break;
               case TextEditorMode.Markdown:
                  {
                  MarkdownEditorControl e = new MarkdownEditorControl
                                               {
                                               Dock = DockStyle.Fill
                                               };
                  this.Controls.Add(e);
                  break;
                  }
               default:
                  // An enum value outside the three handled cases throws, and the actual setting
                  // value is carried in the exception.
                  throw new ArgumentOutOfRangeException(
                     "TextEditorMode",
                     MainHost.Current.CurrentProject.Settings.TextEditorMode,
                     "Invalid editor type.");
               }
            }
         }
      /// <summary>
      /// This and the methods below only forward their arguments unchanged to the child returned by
      /// getEditor.
      /// </summary>
      public string GetRawText(
         string externalImagesFolderPath,
         bool useImagesFolderPathPlaceHolder,
         bool canDeleteOldImages)
         {
         return this.getEditor().GetRawText(
            externalImagesFolderPath,
            useImagesFolderPathPlaceHolder,
            canDeleteOldImages);
         }
      public void SetRawText(
         string text,
         string externalImagesFolderPath,
         string externalImagesFolderUrl,
         bool useImagesFolderPathPlaceHolder,
         bool canDeleteOldImages)
         {
         this.getEditor().SetRawText(
            text,
            externalImagesFolderPath,
            externalImagesFolderUrl,
            useImagesFolderPathPlaceHolder,
            canDeleteOldImages);
         }
      public void Initialize(TextModuleCategory? category)
         {
         this.getEditor().Initialize(category);
         }
      public void ManuallySetFocus()
         {
         this.getEditor().ManuallySetFocus();
         }
      }
}
