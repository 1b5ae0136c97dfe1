using System;
using SybeNix.Main.Helper.MultiLineEditors.Html;

namespace SybeNix.Main.Helper.MultiLineEditors.Rich
   {
   /// <summary>
   /// The editor of a project in RichText mode, without any toolbar; it keeps the text as HTML, as the rest of
   /// the program reads it.
   /// </summary>
   internal class RichEditorWithoutAnyToolbarControl
       :
       HtmlEditorControl
      {
      protected override void OnLoad(EventArgs e)
         {
         base.OnLoad(e);
         this.IsToolbarVisible = false;
         }
      }
   }
