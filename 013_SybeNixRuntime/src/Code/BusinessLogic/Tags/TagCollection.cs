/*
 * Holds the tags of one object and turns them back into the comma-separated text that
 * TagHelper.SetTags parses.
 */
namespace SybeNix.Runtime.Code.BusinessLogic.Tags
{
    using System.Collections.Generic;
    using System.Linq;
    using SybeNix.Runtime.Code.BusinessObjects.Base;

    public class TagCollection : DBObjectCollectionBase<Tag>
    {
        public TagCollection()
        {
        }

        public TagCollection(IEnumerable<Tag> collection)
            : base(collection)
        {
        }

        /// <summary>
        /// The tags as the user types them: "smoke, login".
        /// </summary>
        public string GetUserReadable()
        {
            // Joins with ", ": the tags smoke and login give "smoke, login", and no tags give an
            // empty string.
            return string.Join(TagHelper.Separator + " ", this.Select(tag => tag.Text));
        }
    }
}
