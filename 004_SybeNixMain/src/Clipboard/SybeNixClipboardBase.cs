/*
 * Stores explorer selections on the Windows clipboard under a named format and reads them back.
 * The put methods gather IDs and assembly-qualified type names, and putOnClipboard packs them with
 * a cut-or-copy flag into text. Line one is "1" or "0", line two holds the comma-joined IDs, and
 * each further line holds one type name. IsOnClipboard parses that text to decide whether an entry
 * matches a type, and GetFromClipboard checks it first before returning the positive IDs.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Ralvenor.VoyagerLibrary.Common;
using Ralvenor.VoyagerLibrary.Logging;
using Ralvenor.VoyagerLibrary.Tools;
using SybeNix.Runtime.Code.BusinessLogic.Base;
using SybeNix.Runtime.Code.BusinessObjects.Base;

namespace SybeNix.Main.Clipboard
{
    /// <summary>
    ///     Handles clipboard content and the cut-and-paste operation in SybeNix explorers.
    /// </summary>
    public class SybeNixClipboardBase
    {
        #region definitions

        /// <summary>
        /// Selects which entries IsOnClipboard accepts: only copies, only cuts, or either.
        /// </summary>
        public enum ForWhat
        {
            CopyOnly,
            CutOnly,
            CutOrCopy
        }

        /// <summary>
        /// The same registered format name is used for writing, checking and reading entries, which
        /// keeps them apart from ordinary clipboard text.
        /// </summary>
        private static readonly DataFormats.Format ClipboardFormat = DataFormats.GetFormat("SybeNix.ClipboardItem");

        /// <summary>
        /// In-memory form of one entry; only its text form from serializeContent is placed on the
        /// clipboard.
        /// </summary>
        [Serializable]
        private class ClipboardContent
        {
            public int[] IDs;
            public bool IsCopy;
            public string[] Types;
        }

        #endregion

        #region public members

        #region put on clipboard
        /// <summary>
        /// Records the declared type T rather than item.GetType(), so a later
        /// IsOnClipboard&lt;T&gt; with the same T matches.
        /// </summary>
        public static void PutOnClipboard<T>(T item, bool isCopy)
            where T : DBObjectBase
        {
            putOnClipboard<T>(new[] {item.ID},
                new[] {typeof (T)},
                isCopy);
        }

        public static void PutOnClipboard<T>(DBObjectCollectionBase<T> items, bool isCopy)
            where T : DBObjectBase
        {
            putOnClipboard<T>(items.ToIDArray(),
                items.ToTypeArray(),
                isCopy);
        }

        /// <summary>
        /// Unlike the single-item overload, this records each element's runtime type, so a subclass
        /// element is matched by its own class rather than by T.
        /// </summary>
        public static void PutOnClipboard<T>(T[] items, bool isCopy)
            where T : DBObjectBase
        {
            List<int> ids = new List<int>();
            List<Type> types = new List<Type>();
            foreach (var item in items)
            {
                ids.Add(item.ID);
                types.Add(item.GetType());
            }

            putOnClipboard<T>(ids.ToArray(),
                types.ToArray(),
                isCopy);
        }

        #endregion

        /// <summary>
        /// The payload is decided by the IDs and types passed in, not by T. Each call replaces
        /// whatever the clipboard held.
        /// </summary>
        private static void putOnClipboard<T>(int[] items, Type[] types, bool isCopy)
            where T : DBObjectBase
        {
            ClipboardContent content = new ClipboardContent()
            {
                IDs = items,
                Types = types.Select(t => t.AssemblyQualifiedName).ToArray(),
                IsCopy = isCopy
            };
            System.Windows.Forms.Clipboard.SetData(ClipboardFormat.Name, serializeContent(content));
        }

        /// <summary>
        /// Example: a copy of IDs 5 and 7 gives "1", then "5,7", then two type-name lines, all
        /// joined with newlines. Invariant culture keeps the text independent of the user's locale.
        /// </summary>
        private static string serializeContent(ClipboardContent content)
        {
            var lines = new List<string>
            {
                content.IsCopy ? "1" : "0",
                string.Join(",", content.IDs.Select(id => id.ToString(CultureInfo.InvariantCulture)))
            };
            lines.AddRange(content.Types);
            return string.Join("\n", lines);
        }

        private static ClipboardContent deserializeContent(string text)
        {
            if (string.IsNullOrEmpty(text))
                return null;

            // Fewer than two lines, or any ID part that is not an integer, yields null. An empty
            // ID line gives an empty ID array, and missing type lines give an empty Types array.
            var lines = text.Split('\n');
            if (lines.Length < 2)
                return null;

            var ids = new List<int>();
            foreach (var part in lines[1].Split(new[] {','}, StringSplitOptions.RemoveEmptyEntries))
            {
                int id;
                if (!int.TryParse(part, NumberStyles.Integer, CultureInfo.InvariantCulture, out id))
                    return null;
                ids.Add(id);
            }

            return new ClipboardContent
            {
                IsCopy = lines[0] == "1",
                IDs = ids.ToArray(),
                Types = lines.Skip(2).ToArray()
            };
        }

        #region get from clipboard

        /// <summary>
        /// Returns the first ID, or 0 when none is stored. The result mirrors the list overload, so
        /// true with 0 means a matching entry with no usable IDs.
        /// </summary>
        public static bool GetFromClipboard<T>(out int item, out bool isCopy)
            where T : DBObjectBase
        {
            List<int> items;
            var res = GetFromClipboard<T>(out items, out isCopy);

            if (items != null && items.Count > 0)
            {
                item = items[0];

                return res;
            }

            item = 0;

            return res;
        }

        public static bool GetFromClipboard<T>(out List<int> itemIDs, out bool isCopy)
            where T : DBObjectBase
        {
            if (IsOnClipboard<T>())
            {
                // This second clipboard read is outside IsOnClipboard's try block, so an
                // ExternalException raised here reaches the caller.
                var content =
                    deserializeContent(
                        ConvertHelper.ToString(System.Windows.Forms.Clipboard.GetData(ClipboardFormat.Name)));
                if (content != null)
                {
                    // Zero and negative IDs are dropped.
                    itemIDs = content.IDs.Where(id => id > 0).ToList();
                    isCopy = content.IsCopy;
                }
                else
                {
                    itemIDs = new List<int>();
                    isCopy = false;
                }

                return true;
            }

            itemIDs = new List<int>();
            isCopy = false;

            return false;
        }

        #endregion

        /// <summary>
        /// The first type name equal to T's assembly-qualified name decides the answer through the
        /// flag. An entry holding no such name, an unreadable entry or an empty type list returns
        /// false.
        /// </summary>
        public static bool IsOnClipboard<T>(ForWhat forWhat)
        {
            try
            {
                if (!System.Windows.Forms.Clipboard.ContainsData(ClipboardFormat.Name))
                    return false;

                var content =
                    deserializeContent(
                        ConvertHelper.ToString(System.Windows.Forms.Clipboard.GetData(ClipboardFormat.Name)));

                if (content == null || content.Types.Length == 0)
                    return false;

                foreach (var item in content.Types)
                    if (item == typeof (T).AssemblyQualifiedName)
                        switch (forWhat)
                        {
                            case ForWhat.CopyOnly:
                                return content.IsCopy;
                            case ForWhat.CutOnly:
                                return !content.IsCopy;
                            case ForWhat.CutOrCopy:
                                return true;
                            default:
                                throw new ArgumentOutOfRangeException("forWhat");
                        }

                return false;
            }
            catch (ExternalException ex)
            {
                LogCentral.Current.LogInfo("Ignoring clipboard exception.", ex);
                return false;
            }
        }

        public static bool IsOnClipboard<T>()
        {
            return IsOnClipboard<T>(ForWhat.CutOrCopy);
        }

        #endregion
    }
}
