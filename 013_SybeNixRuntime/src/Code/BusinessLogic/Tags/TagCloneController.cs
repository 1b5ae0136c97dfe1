namespace SybeNix.Runtime.Code.BusinessLogic.Tags
{
    using SybeNix.Runtime.Code.BusinessObjects.Base;

    public static class TagCloneController
    {
        /// <summary>
        /// Gives the stored destination the source object's tags.
        /// </summary>
        public static void CopyTagsFrom(DBObjectBase destination, DBObjectBase source)
        {
            foreach (var tag in TagHelper.GetTags(source))
            {
                TagHelper.AddTag(destination, tag.Text);
            }
        }
    }
}
