/*
 * View info that ListBoxWithoutFocusRectangle creates for itself. It hands the list box one of the
 * two item painters from this namespace instead of the default painter.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.ViewInfo;

namespace SybeNix.Main.Helper.ExtendedControl
{
   /// <summary>
   ///   <title>MyBaseListBoxViewInfo</title>
   ///   <summary>
   ///     Eigener ViewInfo, der <see cref="ListBoxWithoutFocusRectangleItemPainter" /> oder
   ///     <see cref="ListBoxWithoutFocusRectangleSkinItemPainter" /> bereitstellt.
   ///   </summary>
   /// </summary>
   public class MyBaseListBoxViewInfo : BaseListBoxViewInfo
   {
      public MyBaseListBoxViewInfo(BaseListBoxControl owner) : base(owner)
      {
      }

      protected override BaseListBoxItemPainter CreateItemPainter()
      {
         // Skinned highlighting gets the skin painter; otherwise the plain painter, which only
         // fills the item bounds.
         if (IsSkinnedHighlightingEnabled)
         {
            return new ListBoxWithoutFocusRectangleSkinItemPainter();
         }
         else
         {
            return new ListBoxWithoutFocusRectangleItemPainter();
         }
      }
   }
}
