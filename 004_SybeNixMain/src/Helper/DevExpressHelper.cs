/*
 * Turns on Windows Forms autocomplete for the custom text and combo box editors. It reaches the
 * TextBox behind each editor's MaskBox and sets its source and mode there; the two overloads
 * differ only in the editor type.
 */
using System.Windows.Forms;
using ExtendedControlsLibrary.Skinning.CustomComboBoxEdit;
using ExtendedControlsLibrary.Skinning.CustomTextEdit;

namespace SybeNix.Main.Helper
{
   public class DevExpressHelper
   {
      public static void MakeAutoComplete(MyTextEdit textEdit, AutoCompleteMode autoCompleteMode, AutoCompleteSource autoCompleteSource)
      {
         // The explicit cast throws InvalidCastException if MaskBox is not a TextBox at run time.
         TextBox textBox = (TextBox)textEdit.MaskBox;
         textBox.AutoCompleteSource = autoCompleteSource;
         textBox.AutoCompleteMode = autoCompleteMode;
      }


      public static void MakeAutoComplete(MyComboBoxEdit comboBoxEdit, AutoCompleteMode autoCompleteMode, AutoCompleteSource autoCompleteSource)
      {
         TextBox textBox = (TextBox)comboBoxEdit.MaskBox;
         textBox.AutoCompleteSource = autoCompleteSource;
         textBox.AutoCompleteMode = autoCompleteMode;
      }
   }
}
