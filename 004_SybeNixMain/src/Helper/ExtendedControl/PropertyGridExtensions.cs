using System;
using System.Diagnostics.CodeAnalysis;
using ExtendedControlsLibrary.Skinning.CustomPropertyGrid;
using ZetaLongPaths;
using SybeNix.Main.Properties;
using DevExpress.XtraVerticalGrid.Rows;


namespace SybeNix.Main.Helper.ExtendedControl
{
   /// <summary>
   ///   <title>ExtendedPropertyGridCellValueChangedEventArgs</title>
   ///   <summary>
   ///     EventArgs of Event CellValueChanged.
   ///   </summary>
   /// </summary>
   public class ExtendedPropertyGridCellValueChangedEventArgs : EventArgs
   {
      /// <summary>
      /// Both values are stored as given; neither is checked for null.
      /// </summary>
      public ExtendedPropertyGridCellValueChangedEventArgs(string fieldName, object fieldValue)
      {
         FieldName = fieldName;
         FieldValue = fieldValue;
      }

      /// <summary>
      ///  Name of the field
      /// </summary>
      public string FieldName { get; }
      /// <summary>
      ///    Value of the field.
      /// </summary>
      public object FieldValue { get; }
   }
   /// <summary>
   ///  <title>PropertyGridExtensions</title>
   ///   <summary>
   ///   Extensions for the property grid
   /// </summary>
   /// </summary>
   public static class PropertyGridExtensions
   {


      /// <summary>
      ///   macht einen 'Filter' auf dem Grid
      ///   nicht gerade performant
      /// </summary>
      /// <param name="grid">das Grid, auf dem die Zeilen gefiltert werden</param>
      /// <param name="filter">der Filter Text</param>
      [SuppressMessage("ReSharper", "PossibleNullReferenceException"), SuppressMessage("ReSharper", "ExceptionNotDocumented")]
      public static void Filter(this MyPropertyGridControl grid, string filter)
      {
         // Verstecke die Zeile falls der Wert nicht dem Filter entspricht.
         string filterString = filter?.Trim();
         // The grid receives the text as typed, while row matching uses the trimmed copy, so
         // whitespace-only input shows every row.
         grid.FindFilterText = filter;

         foreach (BaseRow row in grid.Rows)
         {
            if (string.IsNullOrEmpty(filterString))
            {
               row.Visible = true;
               foreach (BaseRow childRow in row.ChildRows)
               {
                  childRow.Visible = true;
               }
            }
            else
            {
               // A category stays visible when at least one direct child matches; each child's own
               // visibility is set along the way.
               if (row is CategoryRow categoryRow)
               {
                  bool hide = false;
                  foreach (BaseRow childRow in categoryRow.ChildRows)
                  {
                     bool childResult = coreSetRowVisible(childRow, filterString);
                     hide |= childResult;
                  }
                  row.Visible = hide;
               }
               else
               {
                  coreSetRowVisible(row, filterString);
               }
            }
         }
      }

      private static bool coreSetRowVisible(BaseRow row, string filterString)
      {
         string caption = row.Properties.Caption;
         string value = translateValue(row.Properties.Value);
         row.Visible = caption.ContainsNoCase(filterString) || value.ContainsNoCase(filterString);
         return row.Visible;
      }

      private static string translateValue(object value)
      {
         if (value == null)
         {
            // A null value becomes empty, so only the caption can match.
            return string.Empty;
         }

         if (value is string)
         {
            return (string)value;
         }
         if (value is bool)
         {
            bool v = (bool)value;
            // Both forms are searchable: true gives "True|" followed by the localized yes text.
            return $@"{v}|{(v ? Resources.SR___Yes : Resources.SR___No)}";

         }
         return value.ToString();
      }
   }
}
