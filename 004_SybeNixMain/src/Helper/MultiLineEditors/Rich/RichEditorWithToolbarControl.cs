using System;
using SybeNix.Main.Helper.MultiLineEditors.Html;

namespace SybeNix.Main.Helper.MultiLineEditors.Rich
   {
   /// <summary>
   /// The editor of a project in RichText mode, with its formatting toolbar; it keeps the text as HTML, as the rest of
   /// the program reads it.
   /// </summary>
   internal class RichEditorWithToolbarControl
       :
       HtmlEditorControl
      {
      protected override void OnLoad(EventArgs e)
         {
         base.OnLoad(e);
         this.IsToolbarVisible = true;
         }
      }
   }
