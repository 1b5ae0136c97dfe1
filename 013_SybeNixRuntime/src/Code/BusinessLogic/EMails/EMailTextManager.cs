/*
 * Loads every stored mail text, sorted by name. The query passes a cache description for the
 * EMailTexts table.
 */
namespace SybeNix.Runtime.Code.BusinessLogic.EMails
{
    using Ralvenor.VoyagerLibrary.Data.Caching;
    using SybeNix.Runtime.Code.BusinessLogic.Projects;
    using SybeNix.Runtime.Code.BusinessObjects.Base;

    public class EMailTextManager : DBObjectsManagerBase
    {
        public EMailTextManager(Project project)
            : base(project)
        {
        }

        public EMailText[] GetEMailTexts()
        {
            return LoadArrayFromTable<EMailText>(Project.DataQuerier.ExecuteTable(
                "SELECT * FROM [EMailTexts] ORDER BY [Name]", new DataCacheInformation("EMailTexts")));
        }
    }
}
