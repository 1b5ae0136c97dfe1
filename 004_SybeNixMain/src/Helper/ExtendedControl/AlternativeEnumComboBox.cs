/*
 * Shows the members of an enum type as sorted, described items, and reads and writes the selection
 * as an Enum. Initialize checks and stores the type and the optional empty-item text, and clears
 * the list. Fill builds the items lazily on the first SelectedValue get or set outside design
 * mode. Each item is a MyTuple pairing display text with an enum value; the optional empty entry
 * pairs its text with null and sits at index 0.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using SybeNix.Main.Properties;
using SybeNix.Runtime.Code.Helper;
using Ralvenor.VoyagerLibrary.Common.Collections;
using Ralvenor.VoyagerLibrary.Tools;
using System.Globalization;
using ExtendedControlsLibrary.Skinning.CustomComboBoxEdit;
using DevExpress.XtraEditors.Controls;

namespace SybeNix.Main.Helper.ExtendedControl
{
   public class AlternativeEnumComboBox : MyComboBoxEdit
   {
      private string _emptyItemText;
      private Type _enumType;
      /// <summary>
      /// False until Fill has built the items; Initialize resets it so the next access rebuilds the
      /// list for the new type.
      /// </summary>
      private bool _isFilled;


      /// <summary>
      ///   Den aktuell selektierten Wert bekommen.
      /// </summary>
      /// <value>
      ///   <para>Den selektierten Wert des enums</para>
      /// </value>
      [Browsable(false)]
      [EditorBrowsable(EditorBrowsableState.Never)]
      [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
      public Enum SelectedValue
      {
         get
         {
            if (DesignMode)
            {
               return null;
            }
            Fill();
            if (SelectedItem == null)
            {
               return null;
            }
            // Item2 is the enum value, or null when the empty entry is selected.
            return ((MyTuple<string, Enum>)SelectedItem).Item2;
         }
         set
         {
            if (!DesignMode)
            {
               Fill();

               // Null selects the empty entry only when one was added; otherwise no item matches
               // and the selection is cleared below.
               if (value == null && !string.IsNullOrEmpty(_emptyItemText))
               {
                  SelectedIndex = 0;
                  return;
               }

               foreach (MyTuple<string, Enum> item in Properties.Items)
               {
                  // Enum.CompareTo throws ArgumentException if value belongs to a different enum
                  // type than the items.
                  if (value != null && item.Item2 != null && item.Item2.CompareTo(value) == 0)
                  {
                     SelectedItem = item;
                     return;
                  }
               }
               // No item matched, so nothing stays selected.
               SelectedIndex = -1;
            }
         }
      }
      /// <summary>
      ///   Initialisiert die Combobox.
      /// </summary>
      /// <param name="enumType">Der Datentype (Enum)</param>
      /// <param name="emptyItemText">
      ///   Der Text der in der ComboBox dargestellt werden soll, wenn <see cref="SelectedValue" /> NULL
      ///   ist.
      /// </param>
      public void Initialize(Type enumType, string emptyItemText)
      {
         // ReSharper disable once LocalizableElement
         if (!enumType.IsEnum)
         {
            throw new ArgumentException(Resources.SR_EnumComboBox_Initialize_TMustBeAnEnum);
         }

         Properties.Items.Clear();

         // The user can only pick from the list, not type free text.
         Properties.TextEditStyle = TextEditStyles.DisableTextEditor;

         _enumType = enumType;
         _emptyItemText = emptyItemText;
         // Forces the next Fill to rebuild the items.
         _isFilled = false;
      }
      private void Fill()
      {
         // Before Initialize, _enumType is null and nothing is built.
         if (!DesignMode && !_isFilled && _enumType != null)
         {
            Properties.Items.Clear();
            // Einmalig
            _isFilled = true;

            List<MyTuple<string, Enum>> returnList = new List<MyTuple<string, Enum>>();
            Array enums = Enum.GetValues(_enumType);

            foreach (Enum enumValue in enums)
            {
               // Members marked with IgnoreInListAttribute are left out of the list.
               if (IgnoreInListAttribute.GetAttribute(enumValue) != null)
               {
                  continue;
               }

               // The value is turned into its invariant number string and parsed back before its
               // description is read; a member with value 3 becomes "3" and parses back to that
               // member. Values outside the Int32 range make Convert.ToInt32 throw
               // OverflowException.
               MyTuple<string, Enum> myTuple = new MyTuple<string, Enum>(
                  StringHelper.GetEnumDescription((Enum)Enum.Parse(_enumType, Convert.ToInt32(enumValue).ToString(CultureInfo.InvariantCulture)), true),
                  enumValue);
               returnList.Add(myTuple);
            }
            // The ordinal comparison sorts by character code, case-sensitive and
            // culture-independent. The empty entry is added afterwards, so it stays first.
            returnList.Sort((a, b) => string.Compare(a.Item1, b.Item1, StringComparison.Ordinal));

            if (!string.IsNullOrEmpty(_emptyItemText))
            {
               Properties.Items.Add(new MyTuple<string, Enum>(_emptyItemText, null));
            }
            foreach (MyTuple<string, Enum> item in returnList)
            {
               Properties.Items.Add(item);
            }
         }
      }
   }
}
