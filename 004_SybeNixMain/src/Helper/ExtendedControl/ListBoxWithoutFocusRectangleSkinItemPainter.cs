/*
 * Skinned item painter whose DrawItemBar calls DrawItemBarCore directly, skipping the base
 * override's own item bar drawing.
 */
using DevExpress.XtraEditors.Drawing;

namespace SybeNix.Main.Helper.ExtendedControl
{

   /// <summary>
   ///   <title>ListBoxWithoutFocusRectangleSkinItemPainter</title>
   /// </summary>
   public class ListBoxWithoutFocusRectangleSkinItemPainter : ListBoxSkinItemPainter
   {
      protected override void DrawItemBar(ListBoxItemObjectInfoArgs e)
      {
         DrawItemBarCore(e);
      }
   }
}
