namespace SybeNix.Runtime.Code.BusinessLogic.Requirements.CloneControllers
{
    using System.Linq;
    using SybeNix.Runtime.Code.BusinessLogic.Requirements.Models;
    using ZetaAsync;

    internal static class ReqCloneHelper
    {
        /// <summary>
        /// Takes over title and description, places the copy last beside the given siblings and
        /// stores it.
        /// </summary>
        public static T StoreCopy<T>(ReqObjectBase source, T clone, IOrderPosition[] siblings)
            where T : ReqObjectBase
        {
            clone.Title = source.Title;
            clone.Description = source.Description;
            clone.OrderPosition = siblings.Select(sibling => sibling.OrderPosition).DefaultIfEmpty(-1).Max() + 1;
            clone.Store();
            return clone;
        }
    }
}
