/*
 * Persists a most-recently-used list of file and folder paths as one string under a single key,
 * either in the given storage or through PersistanceHelper's default store when no storage is
 * given. Every read loads and splits the stored string again and cuts it to 16 entries, and every
 * change loads it, edits the list and writes the whole list back. Adding moves a path to the
 * front, matching existing entries without regard to case, and puts it back only if it exists on
 * disk.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ZetaLongPaths;
using Ralvenor.VoyagerLibrary.Common;
using Ralvenor.VoyagerLibrary.Tools.Storage;

namespace SybeNix.Main.Main
{
    public class MruController
    {
        /// <summary>
        /// The cap is applied when the list is loaded, not when it is saved: adding a 17th path
        /// stores 17 entries, and the next load returns the first 16.
        /// </summary>
        private const int MruMaxMruItems = 16;
        private readonly IPersistentPairStorage _storage;
        /// <summary>
        /// The key under which the whole joined list is saved.
        /// </summary>
        private readonly string _storageKey;

        public MruController(IPersistentPairStorage storage, string storageKey)
        {
            _storage = storage;
            _storageKey = storageKey;
        }

        /// <summary>
        /// Reads storage on each access, so it reflects changes made since the last read.
        /// </summary>
        public IEnumerable<string> MruFilePaths => GetFiles();

        public void AddMruFilePath(ZlpFileOrDirectoryInfo path)
        {
            AddFile(path);
        }

        public void RemoveMruFilePath(ZlpFileOrDirectoryInfo path)
        {
            RemoveFile(path);
        }

        /// <summary>
        /// An empty or missing stored value gives an empty array, because empty entries are dropped
        /// by the split.
        /// </summary>
        internal string[] coreLoadMruProjectFiles()
        {
            var mruStrings =
                new List<string>(
                    ConvertHelper.ToString(
                        _storage == null
                            ? PersistanceHelper.RestoreValue(_storageKey, string.Empty)
                            : PersistanceHelper.RestoreValue(_storage, _storageKey, string.Empty),
                        string.Empty)
                    .Split(new[] { "###~~~###" }, StringSplitOptions.RemoveEmptyEntries));

            // Trimming from the end drops the oldest entries, since additions go to the front.
            while (mruStrings.Count > MruMaxMruItems)
                mruStrings.RemoveAt(mruStrings.Count - 1);

            return mruStrings.ToArray();
        }

        private void coreStoreMruProjectFiles(string[] paths)
        {
            // An empty or null array is saved as an empty string, which loads back as an empty
            // list.
            var value = paths == null || paths.Length < 0 ? string.Empty : string.Join("###~~~###", paths);
            if (_storage == null)
                PersistanceHelper.SaveValue(_storageKey, value);
            else
                PersistanceHelper.SaveValue(_storage, _storageKey, value);
        }

        /// <summary>
        /// A null path or one with an empty FullName leaves the list as it is.
        /// </summary>
        internal void addMruProjectFile(ZlpFileOrDirectoryInfo fileOrFolder)
        {
            string filename = fileOrFolder?.FullName;
            if (string.IsNullOrEmpty(filename))
                return;
            var mruStrings =
                new List<string>(coreLoadMruProjectFiles());

            // Only the first case-insensitive match is removed.
            for (var i = 0; i < mruStrings.Count; i++)
            {
                if (string.Compare(mruStrings[i], filename, StringComparison.OrdinalIgnoreCase) == 0)
                {
                    mruStrings.RemoveAt(i);
                    break;
                }
            }

            // A path that exists neither as a file nor as a folder is not added again, so adding
            // it only removes any earlier entry for it.
            if (ZlpIOHelper.FileExists(filename) || ZlpIOHelper.DirectoryExists(filename))
                mruStrings.Insert(0, filename);

            coreStoreMruProjectFiles(mruStrings.ToArray());
        }

        /// <summary>
        /// Removes the first entry that matches FullName without regard to case and saves the rest;
        /// a null or empty path does nothing.
        /// </summary>
        internal void RemoveMruProjectFile(ZlpFileOrDirectoryInfo fileOrFolder)
        {
            string filename = fileOrFolder?.FullName;
            if (string.IsNullOrEmpty(filename))
                return;
            var mruStrings =
                new List<string>(coreLoadMruProjectFiles());

            for (var i = 0; i < mruStrings.Count; i++)
            {
                if (string.Compare(mruStrings[i], filename, StringComparison.OrdinalIgnoreCase) == 0)
                {
                    mruStrings.RemoveAt(i);
                    break;
                }
            }

            coreStoreMruProjectFiles(mruStrings.ToArray());
        }

        /// <summary>
        /// Saves an empty list, which later loads as no entries.
        /// </summary>
        internal void Clear()
        {
            coreStoreMruProjectFiles(new string[] { });
        }

        public void AddFile(ZlpFileOrDirectoryInfo file)
        {
            addMruProjectFile(file);
        }

        public void RemoveFile(ZlpFileOrDirectoryInfo path)
        {
            RemoveMruProjectFile(path);
        }

        /// <summary>
        /// Returns a new array on each call, so callers may change it without affecting storage.
        /// </summary>
        public string[] GetFiles()
        {
            return new List<string>(coreLoadMruProjectFiles()).ToArray();
        }

        public int GetCount()
        {
            return GetFiles().Length;
        }
    }
}
