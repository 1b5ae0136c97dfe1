/*
 * Painter for non-skinned drawing whose item bar only fills the item bounds using the paint
 * appearance.
 */
using DevExpress.XtraEditors.Drawing;

namespace SybeNix.Main.Helper.ExtendedControl
{
   /// <summary>
   ///   <title>ListBoxWithoutFocusRectangleItemPainter</title>
   /// </summary>
   public class ListBoxWithoutFocusRectangleItemPainter : ListBoxItemPainter
   {
      protected override void DrawItemBar(ListBoxItemObjectInfoArgs e)
      {
         e.PaintAppearance.FillRectangle(e.Cache, e.Bounds);
      }
   }
}
