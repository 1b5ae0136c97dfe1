namespace SybeNix.Runtime.Code.BusinessLogic.Chaining
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;
    using Ralvenor.VoyagerLibrary.Data;
    using Ralvenor.VoyagerLibrary.Data.Caching;
    using SybeNix.Runtime.Code.BusinessLogic.Projects;

    /// <summary>
    /// Links between objects. Each link is a chain: a unique ID that the linked objects share in
    /// the [ChainElements] table; an object stands in as many chains as it has links.
    /// </summary>
    public class ChainingManager
    {
        private const string TableName = "ChainElements";

        private readonly Project _project;

        public ChainingManager(Project project)
        {
            _project = project;
        }

        /// <summary>
        /// Links the two elements, unless they are linked already.
        /// </summary>
        public void LinkChainElementToOtherChainElement(IChainElement element, IChainElement otherElement)
        {
            if (getChainUniqueIDs(_project, element).Intersect(getChainUniqueIDs(_project, otherElement)).Any())
            {
                return;
            }

            var chainUniqueID = Guid.NewGuid().ToString("N");
            addToChain(_project, chainUniqueID, element);
            addToChain(_project, chainUniqueID, otherElement);
        }

        /// <summary>
        /// Links the destination to everything the source is linked to.
        /// </summary>
        public static void CopyChainElementsFrom(IChainElement destination, IChainElement source)
        {
            var project = source.Project;
            var own = getChainUniqueIDs(project, destination);
            foreach (var chainUniqueID in getChainUniqueIDs(project, source).Except(own))
            {
                addToChain(project, chainUniqueID, destination);
            }
        }

        /// <summary>
        /// The elements linked to the given one, with it when asked; deep also follows the links
        /// of the linked elements.
        /// </summary>
        public static IChainElement[] GetChainedItems(IChainElement element, bool includeSelf, bool deep)
        {
            var project = element.Project;
            var found = new List<IChainElement> { element };
            for (var index = 0; index < found.Count && (deep || index == 0); ++index)
            {
                foreach (var row in getChainMembers(project, getChainUniqueIDs(project, found[index])))
                {
                    var id = DBHelper.ReadField(row["ChainItemID"], 0);
                    var tableName = DBHelper.ReadFieldString(row["ChainItemTableName"]);
                    if (found.Any(e => e.ChainItemID == id && string.Equals(e.ChainItemTableName, tableName, StringComparison.OrdinalIgnoreCase)))
                    {
                        continue;
                    }

                    var item = project.LoadDynamicDBObject(id, tableName) as IChainElement;
                    if (item != null)
                    {
                        found.Add(item);
                    }
                }
            }

            return found.Skip(includeSelf ? 0 : 1).ToArray();
        }

        /// <summary>
        /// Removes the link between the two elements; a chain left with one element is removed.
        /// </summary>
        public static void RemoveElementFromChainUniqueID(IChainElement element, IChainElement linkedElement)
        {
            var project = element.Project;
            var querier = project.DataQuerier;
            foreach (var chainUniqueID in getChainUniqueIDs(project, element).Intersect(getChainUniqueIDs(project, linkedElement)))
            {
                querier.ExecuteNonQuery(
                    "DELETE FROM [ChainElements] WHERE [ChainUniqueID]=@Chain AND [ChainItemTableName]=@Table AND [ChainItemID]=@ID",
                    querier.CreateParameterCollection(
                        querier.CreateParameter("@Chain", chainUniqueID),
                        querier.CreateParameter("@Table", linkedElement.ChainItemTableName),
                        querier.CreateParameter("@ID", linkedElement.ChainItemID)));
                querier.ExecuteNonQuery(
                    "DELETE FROM [ChainElements] WHERE [ChainUniqueID]=@Chain AND (SELECT COUNT(*) FROM [ChainElements] WHERE [ChainUniqueID]=@Chain) < 2",
                    querier.CreateParameterCollection(querier.CreateParameter("@Chain", chainUniqueID)));
            }
        }

        private static string[] getChainUniqueIDs(Project project, IChainElement element)
        {
            var querier = project.DataQuerier;
            return querier.ExecuteTable(
                    "SELECT [ChainUniqueID] FROM [ChainElements] WHERE [ChainItemTableName]=@Table AND [ChainItemID]=@ID",
                    querier.CreateParameterCollection(
                        querier.CreateParameter("@Table", element.ChainItemTableName),
                        querier.CreateParameter("@ID", element.ChainItemID)),
                    new DataCacheInformation(TableName))
                .Rows.Cast<DataRow>().Select(row => DBHelper.ReadFieldString(row["ChainUniqueID"])).ToArray();
        }

        private static IEnumerable<DataRow> getChainMembers(Project project, IEnumerable<string> chainUniqueIDs)
        {
            var querier = project.DataQuerier;
            return chainUniqueIDs.SelectMany(chainUniqueID => querier.ExecuteTable(
                    "SELECT * FROM [ChainElements] WHERE [ChainUniqueID]=@Chain ORDER BY [ID]",
                    querier.CreateParameterCollection(querier.CreateParameter("@Chain", chainUniqueID)),
                    new DataCacheInformation(TableName))
                .Rows.Cast<DataRow>());
        }

        private static void addToChain(Project project, string chainUniqueID, IChainElement element)
        {
            var querier = project.DataQuerier;
            querier.ExecuteNonQuery(
                "INSERT INTO [ChainElements] ([ChainUniqueID], [ChainItemTableName], [ChainItemID]) VALUES (@Chain, @Table, @ID)",
                querier.CreateParameterCollection(
                    querier.CreateParameter("@Chain", chainUniqueID),
                    querier.CreateParameter("@Table", element.ChainItemTableName),
                    querier.CreateParameter("@ID", element.ChainItemID)));
        }
    }
}
