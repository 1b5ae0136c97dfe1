using System.Data;



using Ralvenor.VoyagerLibrary.Data;

using Ralvenor.VoyagerLibrary.Data.Caching;

using Ralvenor.VoyagerLibrary.Data.Base;



using SybeNix.Runtime.Code.BusinessObjects;

using SybeNix.Runtime.Code.BusinessLogic.BugTracker;
using SybeNix.Runtime.Code.BusinessLogic.Projects;



using SybeNix.Runtime.Code.AppHost;

using SybeNix.Runtime.Code.BusinessObjects.Base;




using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.PlannedTestCases;



using SybeNix.BugTrackerRuntime.BusinessObjects;





namespace SybeNix.BugTrackerRuntime.BusinessLogic

{
	public class BugTrackerItemManager: DBObjectsManagerBase

	{

		public BugTrackerItemManager(Project project): base(project)

		{

		}



		/// <summary>

		/// Creates a new BugTrackerItem object

		/// </summary>

		/// <returns>The new object</returns>

		public BugTrackerItem CreateNewBugTrackerItem()

		{

			BugTrackerItem item = new BugTrackerItem();

			// Items are tied to the manager that made them; the lookup methods below rely on this
			// by creating their results here.
			item.OwningManager = this;

			return item;

		}

        /// <summary>
        /// Gets the bugtracker items linked to an object (a result item by its own column, any
        /// other object by its table and ID)
        /// </summary>
        /// <param name="owner">The object</param>
        /// <returns>A BugTrackerItemCollection object</returns>
		public BugTrackerItemCollection GetBugTrackerItemsForObject(IBugTrackerAware owner)
		{
			// The querier comes from the host's current project, not from the project passed to
			// the constructor, so queries follow whichever project is current when called.
			IAdoNetQuerier querier = Host.Current.CurrentProject.DataQuerier;

			string query = 
				@"SELECT *
						FROM [BugTrackerItems] 
						WHERE " + (owner is PlannedTestCaseResultItem
							? "[PlannedTestCaseResultItemID]=@ID"
							: "[OwnerTableName]=@TableName AND [OwnerID]=@ID") + @"
						ORDER BY DateCreated ASC";

			IAdoNetParameterCollection parameters = querier.CreateParameterCollection(
							querier.CreateParameter("@ID", owner.ID),
							querier.CreateParameter("@TableName", owner.TableName)
							);

			// The "BugTrackerItems" table name is passed as the cache tag, so cached results stay
			// tied to that table; keep it in step with the FROM clause.
			DataTable results = querier.ExecuteTable(query, parameters,
														new DataCacheInformation(new string[] { "BugTrackerItems" }));

			// Rows keep the query's DateCreated ascending order, oldest entry first.
			return new BugTrackerItemCollection(
				LoadArrayFromTable<BugTrackerItem>(results));
		}

        /// <summary>
        /// Gets the bugtracker items for a specific planned test case result item with a specific id
        /// </summary>
        /// <param name="bugId">The id of the bugtracker item</param>
        /// <param name="ptcri">The planned test case result item</param>
        /// <returns>A BugTrackerItem object</returns>
		public BugTrackerItem GetBugTrackerItemsByBugId(int bugId, PlannedTestCaseResultItem ptcri)
		{
			IAdoNetQuerier querier = Host.Current.CurrentProject.DataQuerier;

			// Created through CreateNewBugTrackerItem rather than directly so the item carries
			// this manager as its owner.
			BugTrackerItem retVal = CreateNewBugTrackerItem();

			string query = 
				@"SELECT *
					FROM [BugTrackerItems] 
					WHERE [PlannedTestCaseResultItemID]=@PlannedTestCaseResultItemID
					AND [IssueID]=@IssueID
					ORDER BY DateCreated ASC";

			IAdoNetParameterCollection parameters = querier.CreateParameterCollection(
				querier.CreateParameter("@PlannedTestCaseResultItemID", ptcri.ID),
				querier.CreateParameter("@IssueID", bugId)
				);

			// ExecuteRow yields a single row, so if several entries share this issue number within
			// one result, the ORDER BY decides which one is loaded: here the earliest by
			// DateCreated.
			DataRow results = querier.ExecuteRow(query, parameters,
				new DataCacheInformation(new string[] { "BugTrackerItems" }));

			// The item is created and given its owning manager before loading, so it is returned
			// in that state whatever row came back.
			retVal.Load(results);

			return retVal;
		}

        /// <summary>
        /// Gets a bug tracker item by the id of the bugtracker item
        /// </summary>
        /// <param name="bugTrackerItemID">The id of the bugtracker item</param>
        /// <returns>A BugTrackerItem object</returns>
		public BugTrackerItem GetBugTrackerItemById(int bugTrackerItemID)
		{
			IAdoNetQuerier querier = Host.Current.CurrentProject.DataQuerier;

			BugTrackerItem retVal = CreateNewBugTrackerItem();

			string query = 
				@"SELECT *
					FROM [BugTrackerItems] 
					WHERE [ID]=@ID
					ORDER BY DateCreated ASC";

			IAdoNetParameterCollection parameters = querier.CreateParameterCollection(
				querier.CreateParameter("@ID", bugTrackerItemID)
				);

			// ID selects at most one entry, so the ORDER BY has no effect on which row is loaded.
			DataRow results = querier.ExecuteRow(query, parameters,
				new DataCacheInformation(new string[] { "BugTrackerItems" }));

			retVal.Load(results);

			return retVal;
		}
	}
}
