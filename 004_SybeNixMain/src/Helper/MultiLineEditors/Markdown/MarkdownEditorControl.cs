/*
 * A memo editor for Markdown text that implements IHtmlOrMarkdownEditor. Text goes in and comes
 * out as is, apart from trimming on the way out, and the image folder arguments are ignored. Key
 * presses first pass through doHandleShortcutKey, which maps shortcuts to paste modes, formatting
 * that wraps the selection in Markdown markup, hyperlink insertion, select-all, preview and help.
 * Ctrl+Enter then raises WantCloseDialogWithOK and clicks the form's accept button. On parent or
 * visibility changes the control hooks the hosting DevExpressXtraFormBase once, so that a help
 * request shows Markdown help.
 */
using System;
using System.Windows.Forms;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using ExtendedControlsLibrary;
using ExtendedControlsLibrary.General.Base;
using SybeNix.Main.AppHost;
using SybeNix.Main.Helper.ExtendedControl;
using SybeNix.Main.Properties;
using SybeNix.Runtime.Code.BusinessLogic.Projects.HtmlEditorTextModules;
using SybeNix.Runtime.Code.Helper;

namespace SybeNix.Main.Helper.MultiLineEditors.Markdown
   {
   public partial class MarkdownEditorControl
       :
       ExtendedControlsLibrary.Skinning.CustomMemoEdit.MyMemoEdit,
       IHtmlOrMarkdownEditor
      {
      /// <summary>
      /// Set when focus arrives and cleared by the next SelectAll, so the select-all that follows
      /// gaining focus is skipped.
      /// </summary>
      bool _gotFocus;
      /// <summary>
      /// Keeps checkBindForm from subscribing to the form's HelpRequested more than once.
      /// </summary>
      bool _formBound;
      TextModuleCategory? _category;

      public MarkdownEditorControl()
         {
         this._firstTime = true;
         if (!DesignModeHelper.IsDesignMode)
            {
            this.CueText = Resources.MarkdownCueText;
            this.Properties.BeforeShowMenu += this.Properties_BeforeShowMenu;
            }
         }
      /// <summary>
      /// The menu item handlers run the same commands as the matching keyboard shortcuts.
      /// </summary>
      void boldMenuItem_Click(object se, EventArgs ev)
         {
         this.ExecuteBold();
         }
      void italicMenuItem_Click(object se, EventArgs ev)
         {
         this.ExecuteItalic();
         }
      void insertHyperlinkMenuItem_Click(object se, EventArgs ev)
         {
         this.ExecuteInsertHyperlink();
         }
      void previewMenuItem_Click(object se, EventArgs ev)
         {
         this.ExecutePreview();
         }
      bool _firstTime;
      protected override void OnGotFocus(EventArgs e)
         {
         this._gotFocus = true;
         base.OnGotFocus(e);
         }
      public override void SelectAll()
         {
         // Example: the user tabs in, OnGotFocus sets the flag, and the SelectAll that follows is
         // skipped and the flag cleared. A later SelectAll does select everything.
         if (!this._gotFocus)
            {
            base.SelectAll();
            }
         this._gotFocus = false;
         }
      public string GetRawText(
         string externalImagesFolderPath,
         bool useImagesFolderPathPlaceHolder,
         bool canDeleteOldImages)
         {
         // Leading and trailing whitespace is removed, so a text of only blanks comes back as an
         // empty string.
         return this.Text.Trim();
         }
      void IHtmlOrMarkdownEditor.SetRawText(
         string text,
         string externalImagesFolderPath,
         string externalImagesFolderUrl,
         bool useImagesFolderPathPlaceHolder,
         bool canDeleteOldImages)
         {
         this.Text = text;
         }
      void IHtmlOrMarkdownEditor.Initialize(TextModuleCategory? category)
         {
         this._category = category;
         }
      void IHtmlOrMarkdownEditor.ManuallySetFocus()
         {
         this.Focus();
         }

      protected override void OnKeyDown(KeyEventArgs e)
         {
         // Shortcuts are checked first. A handled one sets e.Handled and skips base.OnKeyDown, so
         // the memo does not also act on keys such as Ctrl+V or Ctrl+A.
         if (this.doHandleShortcutKey(e, false))
            {
            e.Handled = true;
            return;
            }

         if (e.KeyCode == Keys.Return)
            {
            // Only Ctrl+Enter with no other modifier closes the dialog; Enter with Alt or Shift
            // goes straight to the base handler.
            if (e.Control
                && !e.Alt
                && !e.Shift)
               {
               this.closeDialogWithOK();
               return;
               }
            if (!e.Alt
                && !e.Shift
                && !e.Control)
               {
               // handleEnterKey returns false, so a plain Enter continues to base.OnKeyDown.
               var isHandled = handleEnterKey();
               if (isHandled)
                  {
                  return;
                  }
               }
            }

         base.OnKeyDown(e);
         }
      public event EventHandler WantCloseDialogWithOK;
      /// <summary>
      /// The event is raised first. After that the form's AcceptButton is clicked, but only if the
      /// form has one and, cast to Control, it is enabled.
      /// </summary>
      void closeDialogWithOK()
         {
         WantCloseDialogWithOK?.Invoke(this, EventArgs.Empty);
         var f = this.FindForm();
         if (f?.AcceptButton != null
             && ((Control)f.AcceptButton).Enabled)
            {
            f.AcceptButton.PerformClick();
            }
         }
      static bool handleEnterKey()
         {
         return false;
         }
      /// <summary>
      /// With onlyCheck true it only reports whether the key is a shortcut. Order matters: the
      /// Ctrl+V and Ctrl+K tests do not exclude Shift, so Ctrl+Shift+V and Ctrl+Shift+K must be
      /// tested before them.
      /// </summary>
      bool doHandleShortcutKey(KeyEventArgs e, bool onlyCheck)
         {
         if (e.KeyCode == Keys.V
             && e.Control
             && e.Shift)
            {
            if (!onlyCheck)
               {
               this.handlePaste(PasteMode.Text);
               }
            return true;
            }

         if (e.KeyCode == Keys.V
             && e.Control)
            {
            if (!onlyCheck)
               {
               this.handlePaste(PasteMode.Normal);
               }
            return true;
            }


         if (e.KeyCode == Keys.W
             && e.Control
             && e.Shift)
            {
            if (!onlyCheck)
               {
               this.handlePaste(PasteMode.MsWord);
               }
            return true;
            }


         if ((e.KeyCode == Keys.I && e.Control)
             || (e.KeyCode == Keys.K && e.Control && e.Shift))
            {
            if (!onlyCheck)
               {
               this.ExecuteItalic();
               }
            return true;
            }
         if ((e.KeyCode == Keys.B && e.Control)
             || (e.KeyCode == Keys.F && e.Control && e.Shift))
            {
            if (!onlyCheck)
               {
               this.ExecuteBold();
               }
            return true;
            }
         if (e.KeyCode == Keys.K
             && e.Control)
            {
            if (!onlyCheck)
               {
               this.ExecuteInsertHyperlink();
               }
            return true;
            }
         if (e.KeyCode == Keys.A
             && e.Control)
            {
            if (!onlyCheck)
               {
               this.SelectAll();
               }
            return true;
            }
         if (e.KeyCode == Keys.P
             && e.Control)
            {
            if (!onlyCheck)
               {
               this.ExecutePreview();
               }
            return true;
            }
         // F1 matches whatever modifiers are held.
         if (e.KeyCode == Keys.F1)
            {
            if (!onlyCheck)
               {
               this.ShowMarkdownHelp();
               }
            return true;
            }

         return false;
         }
      void ShowMarkdownHelp()
         {
         MainHost.Current.ExecuteOnlineCommand("CmdMarkdownHelp");
         }
      void ExecutePreview()
         {
         // The preview gets the converted HTML and is shown modally over this control, then
         // disposed when it closes.
         using (MarkdownEditorControlPreviewForm f = new MarkdownEditorControlPreviewForm())
            {
            f.SetText(this.htmlText);
            f.ShowDialog(this);
            }
         }
      /// <summary>
      /// Converts the whole current text again each time it is read.
      /// </summary>
      string htmlText => MarkdownToHtmlConverter.Convert(this.Text);
      void ExecuteInsertHyperlink()
         {
         // Example: a selection of "  docs " becomes "[docs](…)" with the fixed target. With no
         // selection, the resource link text is wrapped and inserted at the caret.
         string txt = this.SelectedText?.Trim();
         if (string.IsNullOrEmpty(txt))
            {
            txt = Resources.MarkdownLinkText;
            }
         this.SelectedText = "[" + txt + "](http://example.org)";
         }
      void ExecuteBold()
         {
         // Example: a selection of " word " becomes "**word**", with the surrounding spaces
         // trimmed away. An empty selection inserts the resource placeholder in bold markup.
         string txt = this.SelectedText?.Trim();
         if (string.IsNullOrEmpty(txt))
            {
            txt = Resources.MarkdownBold;
            }
         this.SelectedText = "**" + txt + "**";
         }
      void ExecuteItalic()
         {
         string txt = this.SelectedText?.Trim();
         if (string.IsNullOrEmpty(txt))
            {
            txt = Resources.MarkdownItalic;
            }
         // Same pattern as bold, but with single asterisks.
         this.SelectedText = "*" + txt + "*";
         }
      void handlePaste(PasteMode pasteMode)
         {
         }
      enum PasteMode
         {
         Normal,
         Text,
         MsWord
         }
      protected override void OnParentChanged(EventArgs e)
         {
         base.OnParentChanged(e);
         this.checkBindForm();
         }
      protected override void OnVisibleChanged(EventArgs e)
         {
         base.OnVisibleChanged(e);
         this.checkBindForm();
         }
      void checkBindForm()
         {
         // If no form is found yet, or the form is not a DevExpressXtraFormBase, the flag stays
         // false and the next parent or visibility change tries again.
         if (!this._formBound)
            {
            var frm = this.FindForm();
            var f = frm as DevExpressXtraFormBase;
            if (f != null)
               {
               this._formBound = true;
               // Turns off the form's AllowF1Help and sends its HelpRequested to the Markdown help
               // command instead.
               f.AllowF1Help = false;
               f.HelpRequested +=
                  (a, b) =>
                     {
                     this.ShowMarkdownHelp();
                     };
               }
            }
         }
      }
   }
