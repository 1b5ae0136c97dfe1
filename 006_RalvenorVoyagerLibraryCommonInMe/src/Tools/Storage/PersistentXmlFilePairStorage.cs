/*
 * Stores name/value pairs in a dictionary that is loaded lazily from an XML file and guarded by
 * one lock shared by every public member. Reads and writes both go through ensureLoaded, which
 * parses the file only once. Changes set _modified, and Flush writes only while that flag is set.
 * Flush saves to a side file and then moves it over the target. write and readValue are a matched
 * pair: the type attribute chosen by one selects the parser in the other.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Ralvenor.VoyagerLibrary.Tools;

namespace Ralvenor.VoyagerLibrary.Tools.Storage
{
    /// <summary>
    /// Keeps the pairs in memory and in one XML file at <see cref="FilePath"/>: read on first use,
    /// written by <see cref="Flush"/>. Simple values keep their type; other values are stored
    /// serialized.
    /// </summary>
    public class PersistentXmlFilePairStorage : IPersistentPairStorage
    {
        /// <summary>
        /// Guards _values and _modified, so lazy loading and updates never interleave.
        /// </summary>
        private readonly object _lock = new object();
        /// <summary>
        /// Stays null until first use; ensureLoaded fills it and RefreshFromFile replaces it.
        /// </summary>
        private Dictionary<string, object> _values;
        /// <summary>
        /// Set by any change; Flush skips writing while it is false and clears it only after the
        /// move succeeds.
        /// </summary>
        private bool _modified;

        public string FilePath { get; set; }

        public void PersistValue(string name, object value)
        {
            lock (_lock)
            {
                // A null value removes the name, so RetrieveValue returns null just as it does for
                // a name never stored; the flag is set either way.
                if (value == null) ensureLoaded().Remove(name);
                else ensureLoaded()[name] = value;
                _modified = true;
            }
        }

        public object RetrieveValue(string name)
        {
            // An unknown name gives null.
            lock (_lock) return ensureLoaded().TryGetValue(name, out var value) ? value : null;
        }

        public void DeleteValue(string name)
        {
            // Remove returns false for an absent name, so deleting a missing pair leaves the flag
            // unchanged.
            lock (_lock) _modified |= ensureLoaded().Remove(name);
        }

        public void Flush()
        {
            lock (_lock)
            {
                // With an empty FilePath, values live only in memory; an untouched or never-loaded
                // storage writes nothing.
                if (!_modified || _values == null || string.IsNullOrEmpty(FilePath)) return;
                // Ordinal key order makes the same set of pairs always produce the same file.
                var root = new XElement("pairs", _values.OrderBy(p => p.Key, StringComparer.Ordinal).Select(p => write(p.Key, p.Value)));
                // GetFullPath comes first so that a bare file name gives a real folder rather than
                // an empty directory name.
                Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(FilePath)));
                // If the save throws, the existing file is still intact; File.Move does not
                // overwrite, hence the delete before it.
                var temp = FilePath + ".tmp";
                new XDocument(root).Save(temp);
                if (File.Exists(FilePath)) File.Delete(FilePath);
                File.Move(temp, FilePath);
                _modified = false;
            }
        }

        /// <summary>
        /// Drops the values held in memory and reads the file again.
        /// </summary>
        public void RefreshFromFile()
        {
            lock (_lock)
            {
                // Unsaved changes are discarded; the flag is cleared because memory now matches
                // the file.
                _values = read();
                _modified = false;
            }
        }

        /// <summary>
        /// Takes the file's values over those held in memory, keeping the ones the file lacks.
        /// </summary>
        public void MergeFromFile()
        {
            lock (_lock)
            {
                var values = ensureLoaded();
                // A name present in both places takes the file's value, and names found only in
                // memory stay. The flag is set because the merged set may differ from the file.
                foreach (var pair in read()) values[pair.Key] = pair.Value;
                _modified = true;
            }
        }

        /// <summary>
        /// Parses the file on first use only; callers must already hold _lock.
        /// </summary>
        private Dictionary<string, object> ensureLoaded() => _values ?? (_values = read());

        private Dictionary<string, object> read()
        {
            var values = new Dictionary<string, object>();
            // A missing path or file gives an empty set rather than an error.
            if (string.IsNullOrEmpty(FilePath) || !File.Exists(FilePath)) return values;
            XDocument document;
            try
            {
                document = XDocument.Load(FilePath);
            }
            catch (System.Xml.XmlException x)
            {
                // Malformed XML is traced as a warning and treated as an empty file; other
                // exceptions, such as I/O errors, reach the caller.
                System.Diagnostics.Trace.TraceWarning("Ignoring unreadable settings file '{0}': {1}", FilePath, x.Message);
                return values;
            }
            // Only <pair> children of the root are read; pairs without a name are skipped, and a
            // repeated name keeps its last value.
            foreach (var pair in document.Root?.Elements("pair") ?? Enumerable.Empty<XElement>())
            {
                var name = (string)pair.Attribute("name");
                if (name != null) values[name] = readValue((string)pair.Attribute("type"), pair.Value);
            }
            return values;
        }

        /// <summary>
        /// Types written as text along with their full type name; readValue looks that name up
        /// here, so any type added here must also parse in readValue.
        /// </summary>
        private static readonly Type[] simpleTypes =
        {
            typeof(string), typeof(bool), typeof(int), typeof(long), typeof(double), typeof(decimal), typeof(DateTime),
            typeof(Guid), typeof(TimeSpan)
        };

        private static XElement write(string name, object value)
        {
            // The match is on the exact type, so enums and subclasses count as not simple and are
            // serialized.
            var type = value.GetType();
            var isSimple = simpleTypes.Contains(type);
            // DateTime uses "o" so that its Kind survives the RoundtripKind parse; numbers, Guid
            // and TimeSpan use the invariant culture, so 1.5 is written "1.5" on any machine; bool
            // and string fall through to ToString.
            var text = !isSimple ? StringHelper.SerializeToString(value)
                : value is DateTime d ? d.ToString("o", CultureInfo.InvariantCulture)
                : value is IFormattable f ? f.ToString(null, CultureInfo.InvariantCulture)
                : value.ToString();
            return new XElement("pair", new XAttribute("name", name), new XAttribute("type", isSimple ? type.FullName : "serialized"), text);
        }

        private static object readValue(string typeName, string text)
        {
            // A missing or unknown type name, including "serialized", goes to Base64
            // deserialization with errors ignored, so an unreadable payload comes back as null.
            var type = simpleTypes.FirstOrDefault(t => t.FullName == typeName);
            if (type == null) return StringHelper.DeserializeFromString(text, true);
            if (type == typeof(string)) return text;
            if (type == typeof(DateTime)) return DateTime.Parse(text, CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind);
            if (type == typeof(Guid)) return Guid.Parse(text);
            if (type == typeof(TimeSpan)) return TimeSpan.Parse(text, CultureInfo.InvariantCulture);
            // Covers bool, int, long, double and decimal; text that does not parse throws a
            // FormatException out of read.
            return Convert.ChangeType(text, type, CultureInfo.InvariantCulture);
        }
    }
}
