namespace SybeNix.Runtime.Code.BusinessLogic.Projects.HtmlEditorTextModules
{
    using System.Linq;
    using Ralvenor.VoyagerLibrary.Data.Caching;
    using SybeNix.Runtime.Code.BusinessObjects.Base;

    public class HtmlEditorTextModuleController : DBObjectsManagerBase
    {
        public HtmlEditorTextModuleController(Project project)
            : base(project)
        {
        }

        public HtmlEditorTextModule CreateNewHtmlEditorTextModule()
        {
            return new HtmlEditorTextModule { OwningManager = this };
        }

        /// <summary>
        /// The modules an editor of the category offers: its own and the user-defined ones, which
        /// every editor offers; by name.
        /// </summary>
        public HtmlEditorTextModule[] GetHtmlEditorTextModulesByCategory(TextModuleCategory category)
        {
            var querier = Project.DataQuerier;
            return LoadArrayFromTable<HtmlEditorTextModule>(querier.ExecuteTable(
                "SELECT * FROM [HtmlEditorTextModules] WHERE [Category]=@Category OR [Category]=@UserDefined ORDER BY [Name]",
                querier.CreateParameterCollection(
                    querier.CreateParameter("@Category", (int)category),
                    querier.CreateParameter("@UserDefined", (int)TextModuleCategory.UserDefinedTexts)),
                new DataCacheInformation("HtmlEditorTextModules")));
        }

        /// <summary>
        /// The module of that name, its case and surrounding blanks ignored; null when there is
        /// none.
        /// </summary>
        public HtmlEditorTextModule GetHtmlEditorTextModuleByName(string name)
        {
            var querier = Project.DataQuerier;
            return LoadArrayFromTable<HtmlEditorTextModule>(querier.ExecuteTable(
                "SELECT * FROM [HtmlEditorTextModules] WHERE UPPER([Name])=UPPER(@Name)",
                querier.CreateParameterCollection(querier.CreateParameter("@Name", (name ?? string.Empty).Trim())),
                new DataCacheInformation("HtmlEditorTextModules"))).FirstOrDefault();
        }
    }
}
