/*
 * A list box that draws its items through MyBaseListBoxViewInfo and its focus-rectangle-free
 * painters, and can drop its current selection.
 */
using System.Windows.Forms;
using DevExpress.XtraEditors.ViewInfo;
using ExtendedControlsLibrary.Skinning.CustomListBox;

namespace SybeNix.Main.Helper.ExtendedControl
{
   public class ListBoxWithoutFocusRectangle : MyListBoxControl
   {
      protected override BaseStyleControlViewInfo CreateViewInfo()
      {
         // liefert unsere angepasste ViewInfoClass
         return new MyBaseListBoxViewInfo(this);
      }
      /// <summary>
      ///   Die Selektion aufheben.
      /// </summary>
      public void ClearSelection()
      {
         SelectionMode originMode = SelectionMode;
         // Switching to None and back drops the selection while keeping the original mode; Refresh
         // repaints the result.
         SelectionMode = SelectionMode.None;
         SelectionMode = originMode;
         Refresh();
      }
   }
}
