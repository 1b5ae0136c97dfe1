/*
 * Keeps chain membership in the ChainElements table, one row per object and chain, where an object
 * is identified by its table name and ID. Linking, copying, removing and resetting all read an
 * object's chain IDs with getChainUniqueIDs before they insert or delete rows through addToChain
 * and removeFromChains. GetChainedItems walks the same rows the other way, from a chain ID to its
 * members, and loads each member through the project. The static methods find the project through
 * the element itself, so the element passed to them must be a DBObjectBase.
 */
namespace SybeNix.Runtime.Code.BusinessLogic.Chaining
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;
    using SybeNix.Runtime.Code.BusinessLogic.Projects;
    using SybeNix.Runtime.Code.BusinessObjects.Base;

    /// <summary>
    /// Chains of objects: each chain has a unique ID, and an object may be in several chains.
    /// </summary>
    public class ChainingManager : DBObjectsManagerBase
    {
        public ChainingManager(Project project)
            : base(project)
        {
        }

        /// <summary>
        /// Puts the element into the chains of the other one, or both into a new chain when the
        /// other is in none.
        /// </summary>
        public void LinkChainElementToOtherChainElement(IChainElement element, IChainElement other)
        {
            // The chains of other decide where element goes; the chains element is already in are
            // only used to avoid inserting duplicate rows.
            var chainIDs = getChainUniqueIDs(Project, other);
            // If other is in no chain, a new GUID chain is started with other as its first member,
            // so that the two objects end up sharing exactly that chain.
            if (chainIDs.Length == 0)
            {
                chainIDs = new[] { Guid.NewGuid().ToString() };
                addToChain(Project, other, chainIDs[0]);
            }

            var own = getChainUniqueIDs(Project, element);
            // Except skips the chains element is already in, and it also drops duplicates. For
            // example, if other is in A and B and element is in B, only A is added. The other
            // chains of element stay as they are.
            foreach (var chainID in chainIDs.Except(own))
            {
                addToChain(Project, element, chainID);
            }
        }

        /// <summary>
        /// Puts the stored destination into every chain the source is in.
        /// </summary>
        public static void CopyChainElementsFrom(IChainElement destination, IChainElement source)
        {
            // The project is taken from source by a cast to DBObjectBase, so a source of any other
            // type throws here. If source is in no chain, nothing is inserted.
            var project = projectOf(source);
            var own = getChainUniqueIDs(project, destination);
            foreach (var chainID in getChainUniqueIDs(project, source).Except(own))
            {
                addToChain(project, destination, chainID);
            }
        }

        /// <summary>
        /// The elements that share a chain with the element; recursively also those sharing one
        /// with these, and so on.
        /// </summary>
        public static IChainElement[] GetChainedItems(IChainElement element, bool recursive, bool includeSelf)
        {
            var project = projectOf(element);
            // Objects are keyed by (table name, ID), not by reference, because the same object may
            // be loaded again. Seeding the dictionary with the element keeps it from being added a
            // second time when it is found in its own chains.
            var found = new Dictionary<Tuple<string, int>, IChainElement> { { key(element), element } };
            // A breadth-first queue. Objects are only enqueued in the recursive case, and each key
            // is enqueued at most once because found is checked first, so cycles between chains
            // end.
            var pending = new Queue<IChainElement>(new[] { element });
            while (pending.Count > 0)
            {
                var current = pending.Dequeue();
                foreach (var chainID in getChainUniqueIDs(project, current))
                {
                    foreach (DataRow row in queryChain(project, chainID).Rows)
                    {
                        var rowKey = Tuple.Create((string)row["ObjectType"], Convert.ToInt32(row["ObjectID"]));
                        // A member that is already known, or whose loaded object is not an
                        // IChainElement, is skipped and not followed further.
                        if (found.ContainsKey(rowKey) ||
                            !(project.LoadDynamicDBObject(rowKey.Item2, rowKey.Item1) is IChainElement chained))
                        {
                            continue;
                        }

                        found.Add(rowKey, chained);
                        if (recursive)
                        {
                            pending.Enqueue(chained);
                        }
                    }
                }

                // Without recursive only the first pass runs, so the result holds the direct chain
                // mates. For example, if A and B share chain X and B and C share chain Y, starting
                // from A gives A and B, while recursive gives A, B and C.
                if (!recursive)
                {
                    break;
                }
            }

            // The element is compared by key, not by reference, and is dropped unless includeSelf
            // is set.
            return found.Values.Where(item => includeSelf || !key(item).Equals(key(element))).ToArray();
        }

        /// <summary>
        /// Takes the element out of the chains that it shares with the owner.
        /// </summary>
        public static void RemoveElementFromChainUniqueID(IChainElement owner, IChainElement element)
        {
            var project = projectOf(owner);
            // Only the chains that both objects are in are left. For example, owner in {A,B} and
            // element in {B,C} removes element from B only. The rows of owner itself are never
            // touched.
            foreach (var chainID in getChainUniqueIDs(project, owner).Intersect(getChainUniqueIDs(project, element)))
            {
                removeFromChains(project, element, chainID);
            }
        }

        /// <summary>
        /// Takes a copied element out of all chains, so that it shares none with its source;
        /// with keepChains the chains are kept.
        /// </summary>
        public static void ResetUniqueIDs(IChainElement element, bool keepChains)
        {
            if (!keepChains)
            {
                // A null chain ID becomes DBNull, which turns the filter of the DELETE into "any
                // chain", so every row of the element is removed.
                removeFromChains(projectOf(element), element, null);
            }
        }

        private static Project projectOf(IChainElement element) => ((DBObjectBase)element).Project;

        private static Tuple<string, int> key(IChainElement element) => Tuple.Create(element.ChainItemTableName, element.ChainItemID);

        private static string[] getChainUniqueIDs(Project project, IChainElement element)
        {
            var querier = project.DataQuerier;
            // DISTINCT makes each chain appear once, even if rows for the same object and chain
            // were inserted twice.
            return querier.ExecuteTable(
                    "SELECT DISTINCT [ChainUniqueID] FROM [ChainElements] WHERE [ObjectType]=@ObjectType AND [ObjectID]=@ObjectID",
                    querier.CreateParameterCollection(
                        querier.CreateParameter("@ObjectType", element.ChainItemTableName),
                        querier.CreateParameter("@ObjectID", element.ChainItemID)))
                .Rows.Cast<DataRow>().Select(row => (string)row["ChainUniqueID"]).ToArray();
        }

        private static DataTable queryChain(Project project, string chainID)
        {
            var querier = project.DataQuerier;
            // Members come back ordered by the row ID of their membership rows.
            return querier.ExecuteTable("SELECT [ObjectType], [ObjectID] FROM [ChainElements] WHERE [ChainUniqueID]=@ChainUniqueID ORDER BY [ID]",
                querier.CreateParameterCollection(querier.CreateParameter("@ChainUniqueID", chainID)));
        }

        private static void addToChain(Project project, IChainElement element, string chainID)
        {
            var querier = project.DataQuerier;
            // No duplicate check is made here. Callers filter with Except before they call this.
            // DateCreated is local time.
            querier.ExecuteNonQuery(
                "INSERT INTO [ChainElements] ([DateCreated], [ChainUniqueID], [ObjectType], [ObjectID]) VALUES (@Now, @ChainUniqueID, @ObjectType, @ObjectID)",
                querier.CreateParameterCollection(
                    querier.CreateParameter("@Now", DateTime.Now),
                    querier.CreateParameter("@ChainUniqueID", chainID),
                    querier.CreateParameter("@ObjectType", element.ChainItemTableName),
                    querier.CreateParameter("@ObjectID", element.ChainItemID)));
        }

        private static void removeFromChains(Project project, IChainElement element, string chainID)
        {
            var querier = project.DataQuerier;
            // Passing a chain ID deletes one membership row of the object. Passing null deletes
            // all of them.
            querier.ExecuteNonQuery(
                "DELETE FROM [ChainElements] WHERE [ObjectType]=@ObjectType AND [ObjectID]=@ObjectID AND (@ChainUniqueID IS NULL OR [ChainUniqueID]=@ChainUniqueID)",
                querier.CreateParameterCollection(
                    querier.CreateParameter("@ObjectType", element.ChainItemTableName),
                    querier.CreateParameter("@ObjectID", element.ChainItemID),
                    querier.CreateParameter("@ChainUniqueID", (object)chainID ?? DBNull.Value)));
        }
    }
}
