/*
 * Reads and replaces the tags of a stored object. GetTags loads the TAGS rows whose owner type and
 * owner ID match. SetTags deletes all of those rows and stores one new Tag per distinct text. A
 * test case that is not stored yet only keeps the text, so it can be tagged later.
 */
namespace SybeNix.Runtime.Code.BusinessLogic.Tags
{
    using System;
    using System.Linq;
    using Ralvenor.VoyagerLibrary.Data.Caching;
    using SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases.TestCases;
    using SybeNix.Runtime.Code.BusinessObjects.Base;

    public static class TagHelper
    {
        public const char Separator = ',';

        public static TagCollection GetTags(DBObjectBase owner)
        {
            var querier = owner.Project.DataQuerier;
            // Rows come back in ID order, which is the order they were stored in.
            return new TagCollection(DBObjectsManagerBase.LoadArrayFromTable<Tag>(owner.OwningManager, querier.ExecuteTable(
                "SELECT * FROM [TAGS] WHERE [OwningType]=@OwningType AND [OwningID]=@OwningID ORDER BY [ID]",
                querier.CreateParameterCollection(
                    querier.CreateParameter("@OwningType", owner.TableName),
                    querier.CreateParameter("@OwningID", owner.ID)),
                new DataCacheInformation("TAGS"))));
        }

        /// <summary>
        /// Gives the stored object the tags of the text (separated by commas or semicolons, each
        /// once, case ignored) in place of those it had; a test case not stored yet gets them when
        /// it is stored.
        /// </summary>
        public static void SetTags(string text, ITaggable owner)
        {
            var dbOwner = (DBObjectBase)owner;
            if (DBObjectBase.IsNullOrEmpty(dbOwner) && owner is TestCase testCase)
            {
                testCase.NewTagsText = text;
                return;
            }

            foreach (var tag in owner.Tags)
            {
                tag.Delete();
            }

            // E.g. "Smoke; login, smoke,, " splits into Smoke, login, smoke and a blank. The blank
            // is dropped after trimming, and the case-insensitive Distinct keeps the first Smoke.
            // Null text leaves the object with no tags.
            var texts = (text ?? string.Empty).Split(new[] { Separator, ';' }, StringSplitOptions.RemoveEmptyEntries)
                .Select(t => t.Trim()).Where(t => t.Length > 0).Distinct(StringComparer.OrdinalIgnoreCase);
            foreach (var t in texts)
            {
                AddTag(dbOwner, t);
            }
        }

        internal static void AddTag(DBObjectBase owner, string text)
        {
            new Tag { OwningManager = owner.OwningManager, OwningType = owner.TableName, OwningID = owner.ID, Text = text }.Store();
        }
    }
}
