/*
 * Persists one link between a bug tracker issue and the object it was raised against, as a row of
 * the BugTrackerItems table. The owner is kept either as a planned test case result item ID or,
 * for any other owner, as a table name and ID pair. OwnerObject and PlannedTestCaseResultItem
 * resolve these lazily through the current project. Load reads a row, and Store writes it back
 * through an updater before the base store runs. The IChainElement members expose the readable
 * issue ID as the name and the state as the status.
 */
using System;
using System.Data;
using SybeNix.Runtime.Code.AppHost;
using SybeNix.Runtime.Code.BusinessObjects.Base;
using SybeNix.Runtime.Code.BusinessLogic.BugTracker;
using SybeNix.Runtime.Code.BusinessLogic.Chaining;
using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.PlannedTestCases;
using Ralvenor.VoyagerLibrary.Data;
using Ralvenor.VoyagerLibrary.Data.Caching;
using SybeNix.BugTrackerRuntime.Properties;

namespace SybeNix.BugTrackerRuntime.BusinessObjects
{
  public class BugTrackerItem : DBObjectBase, IChainElement
  {
    private PlannedTestCaseResultItem _plannedTestCaseResultItem;
    private IBugTrackerAware _ownerObject;

    #region Properties

    public int PlannedTestCaseResultItemID { get; set; }
    public int IssueID { get; set; }
    public string AlternativeIssueID { get; set; }

    /// <summary>
    /// Prefers the alternative issue ID text; when it is null or empty, the numeric IssueID is
    /// formatted culture-independently, so 42 becomes "42".
    /// </summary>
    public string AlternativeIssueIDIntelligent
    {
      get
      {
        string alternativeIssue = AlternativeIssueID;
        if (!string.IsNullOrEmpty(alternativeIssue))
          return alternativeIssue;

        return IssueID.ToString(System.Globalization.CultureInfo.InvariantCulture);
      }
    }

    public string UserSamNameCreated { get; set; }

    /// <summary>
    /// The issue's state as the tracker last reported it.
    /// </summary>
    public string State { get; set; }

    /// <summary>
    /// Table and ID of the object the issue is linked to, where it is no result item (a result
    /// item is kept in PlannedTestCaseResultItemID).
    /// </summary>
    public string OwnerTableName { get; set; }
    public int OwnerID { get; set; }

    public IBugTrackerAware OwnerObject
    {
      get
      {
        // Only a non-null result is cached: a failed lookup, or a loaded object that is not
        // IBugTrackerAware, yields null and is tried again on the next read.
        return _ownerObject ?? (_ownerObject = string.IsNullOrEmpty(OwnerTableName)
          ? PlannedTestCaseResultItem
          : Host.Current.CurrentProject.LoadDynamicDBObject(OwnerID, OwnerTableName) as IBugTrackerAware);
      }
      set
      {
        // Setting a result item stores its ID and clears the table name and owner ID. Any other
        // owner stores its table name and ID and sets the result item ID to 0, so after a set only
        // one of the two forms is filled.
        _ownerObject = value;
        _plannedTestCaseResultItem = value as PlannedTestCaseResultItem;
        PlannedTestCaseResultItemID = _plannedTestCaseResultItem == null ? 0 : value.ID;
        OwnerTableName = _plannedTestCaseResultItem == null ? value.TableName : null;
        OwnerID = _plannedTestCaseResultItem == null ? value.ID : 0;
      }
    }

    public string UserSamNameCreatedIntelligent
    {
      get
      {
        // Falls back to the raw SAM name when it is empty or there is no user manager to look it
        // up, and below also when no user matches it.
        if (string.IsNullOrEmpty(UserSamNameCreated) || OwningManager == null || OwningManager.Project == null || OwningManager.Project.UserManager == null)
          return UserSamNameCreated;

        SybeNix.Runtime.Code.BusinessLogic.UserManagement.User userCreated =
          OwningManager.Project.UserManager.GetUserBySamName(UserSamNameCreated);
        return userCreated != null ? userCreated.NameIntelli : UserSamNameCreated;
      }
    }

    #endregion

    #region Overriden Properties

    public override string TableName
    {
      get { return "BugTrackerItems"; }
    }

    public override string ShortTableName
    {
      get { return "BT"; }
    }

    public override string UserReadableObjectType
    {
      get { return Resources.SR_Attachment_UserReadableObjectType_BugTrackerItem; }
    }

    public PlannedTestCaseResultItem PlannedTestCaseResultItem
    {
      get
      {
        // Loaded by ID on first use; as with OwnerObject, a null result is not cached.
        return _plannedTestCaseResultItem ?? (_plannedTestCaseResultItem =
          Host.Current.CurrentProject.TestRunManager.GetPlannedTestCaseResultItemByID(PlannedTestCaseResultItemID));
      }
    }

    #endregion

    #region Overriden Methods

    public override void Load(DataRow row)
    {
      base.Load(row);

      // Missing IDs read as 0 and a missing alternative ID as an empty string.
      PlannedTestCaseResultItemID = DBHelper.ReadField(row["PlannedTestCaseResultItemID"], 0);
      IssueID = DBHelper.ReadField(row["IssueID"], 0);
      AlternativeIssueID = DBHelper.ReadField(row["AlternativeIssueID"], string.Empty);
      UserSamNameCreated = DBHelper.ReadFieldString(row["UserSamNameCreated"]);
      State = DBHelper.ReadFieldString(row["State"]);
      OwnerTableName = DBHelper.ReadFieldString(row["OwnerTableName"]);
      OwnerID = DBHelper.ReadField(row["OwnerID"], 0);
    }

    public override void Store()
    {
      var querier = Host.Current.CurrentProject.DataQuerier;
      using (var updater = querier.CreateUpdater())
      {
        updater.Open(new DataCacheInformation(TableName), @"SELECT * FROM [BugTrackerItems] WHERE [ID]=@ID",
          querier.CreateParameterCollection(querier.CreateParameter(@"@ID", ID)));
        DataRow newRow = updater.CheckGetOrAddNewRow();

        Store(newRow);

        // _id goes by reference, letting the updater write the stored row's ID back into this
        // object before the base store runs.
        updater.Update(ref _id, TableName);
      }

      base.Store();
    }

    protected override void Store(DataRow row)
    {
      base.Store(row);

      row["PlannedTestCaseResultItemID"] = DBHelper.WriteField(PlannedTestCaseResultItemID);
      row["IssueID"] = DBHelper.WriteField(IssueID);
      row["AlternativeIssueID"] = DBHelper.WriteField(AlternativeIssueID);
      row["UserSamNameCreated"] = DBHelper.WriteField(UserSamNameCreated);
      row["State"] = DBHelper.WriteField(State);
      row["OwnerTableName"] = DBHelper.WriteField(OwnerTableName);
      row["OwnerID"] = DBHelper.WriteField(OwnerID);
      // DateModified is stamped with local time on every write and is not read back by Load.
      row["DateModified"] = DBHelper.WriteField(DateTime.Now);
    }

    public override string ToString()
    {
      return UserReadableObjectType;
    }

    int IChainElement.ChainItemID => ID;

    string IChainElement.ChainItemTableName => TableName;

    string IChainElement.ChainItemName => AlternativeIssueIDIntelligent;

    string IChainElement.ChainItemUserReadableType => UserReadableObjectType;

    /// <summary>
    /// Null when the owner cannot be resolved or does not implement IChainElement.
    /// </summary>
    string IChainElement.ChainItemVisualParentPath => (OwnerObject as IChainElement)?.ChainItemName;

    string IChainElement.ChainItemCustomStatus => State;

    bool IChainElement.IsHotLinkable => false;

    #endregion
  }
}
