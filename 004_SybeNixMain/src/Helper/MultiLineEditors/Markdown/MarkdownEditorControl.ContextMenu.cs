/*
 * Extends the editor's context menu with bold, italic, link and preview commands, each calling
 * this control's click handlers.
 */
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors.Controls;

namespace SybeNix.Main.Helper.MultiLineEditors.Markdown
   {
   public partial class MarkdownEditorControl
      {
      /// <summary>
      /// Adds the Markdown commands after the editor's own items of the context menu.
      /// </summary>
      void Properties_BeforeShowMenu(object sender, BeforeShowMenuEventArgs e)
         {
         // BeginGroup puts a separator above bold, setting the block off from the editor's items,
         // and another above preview.
         e.Menu.Items.Add(new DXMenuItem(MarkdownResources.Bold, this.boldMenuItem_Click) { BeginGroup = true });
         e.Menu.Items.Add(new DXMenuItem(MarkdownResources.Italic, this.italicMenuItem_Click));
         e.Menu.Items.Add(new DXMenuItem(MarkdownResources.Link, this.insertHyperlinkMenuItem_Click));
         e.Menu.Items.Add(new DXMenuItem(MarkdownResources.Preview, this.previewMenuItem_Click) { BeginGroup = true });
         }
      }
   }
