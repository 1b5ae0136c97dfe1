/*
 * Round-trips settings through the XML pair storage: values are saved through PersistanceHelper or
 * PersistValue and written out by Flush, then read by a second storage on the same file. Each test
 * instance gets its own temp file name, and Dispose deletes that file, so tests never share state.
 */
using System;
using System.IO;
using Ralvenor.VoyagerLibrary.Tools.Storage;
using Xunit;

namespace SybeNix.Tests.VoyagerLibrary
{
    public class SettingsStorageTests : IDisposable
    {
        /// <summary>
        /// A GUID in the name keeps repeated or parallel runs from reading each other's file.
        /// </summary>
        private readonly string _filePath = Path.Combine(Path.GetTempPath(), "settings-" + Guid.NewGuid().ToString("N") + ".xml");

        public void Dispose()
        {
            File.Delete(_filePath);
        }

        [Fact]
        public void Saved_settings_are_read_back_with_their_types_after_a_restart()
        {
            var storage = new PersistentXmlFilePairStorage { FilePath = _filePath };
            var lastShown = new DateTime(2024, 5, 17, 9, 30, 0);
            PersistanceHelper.SaveValue(storage, "Form.columnCount", 7);
            PersistanceHelper.SaveValue(storage, "Form.expand", true);
            PersistanceHelper.SaveValue(storage, "Form.LastShown", lastShown);
            PersistanceHelper.SerializeValue(storage, "Tree.SelectedNodePath", new[] { "Project", "Unit 1" });
            // Flush is what puts the values into the file that the reopened storage reads.
            storage.Flush();

            var reopened = new PersistentXmlFilePairStorage { FilePath = _filePath };

            // Assert.Equal compares boxed objects here, so these pass only if the int, bool and
            // DateTime come back as those types and not as text.
            Assert.Equal(7, PersistanceHelper.RestoreValue(reopened, "Form.columnCount"));
            Assert.Equal(true, PersistanceHelper.RestoreValue(reopened, "Form.expand"));
            Assert.Equal(lastShown, PersistanceHelper.RestoreValue(reopened, "Form.LastShown"));
            Assert.Equal(new[] { "Project", "Unit 1" }, PersistanceHelper.DeserializeValue(reopened, "Tree.SelectedNodePath"));
            // A key that was never saved yields the given default.
            Assert.Equal("fallback", PersistanceHelper.RestoreValue(reopened, "missing", "fallback"));
        }

        [Fact]
        public void Merging_from_the_file_takes_its_values_and_keeps_the_others()
        {
            var onDisk = new PersistentXmlFilePairStorage { FilePath = _filePath };
            onDisk.PersistValue("shared", "from file");
            onDisk.Flush();
            // Points at a file that is never written, so this storage starts with only the values
            // put in below.
            var inMemory = new PersistentXmlFilePairStorage { FilePath = Path.Combine(Path.GetTempPath(), "none-" + Guid.NewGuid().ToString("N")) };
            inMemory.PersistValue("shared", "from memory");
            inMemory.PersistValue("own", 1);

            inMemory.FilePath = _filePath;
            // The file's "from file" replaces the in-memory value for "shared", while "own",
            // absent from the file, keeps its 1.
            inMemory.MergeFromFile();

            Assert.Equal("from file", inMemory.RetrieveValue("shared"));
            Assert.Equal(1, inMemory.RetrieveValue("own"));
        }
    }
}
