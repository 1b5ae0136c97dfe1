using System.Data;
using Ralvenor.VoyagerLibrary.Data;
using Ralvenor.VoyagerLibrary.Data.Caching;
using SybeNix.Runtime.Code.BusinessLogic.Projects;
using SybeNix.Runtime.Code.BusinessObjects.Base;
using Xunit;

namespace SybeNix.Tests.Runtime
{
    public class DBObjectBaseTests
    {
        /// <summary>
        /// A business object written the way the runtime's are (see BugTrackerItem).
        /// </summary>
        private class Suite : DBObjectBase
        {
            public string Title { get; set; }

            public override string TableName => "TestSuits";

            public override string ShortTableName => "TS";

            public override string UserReadableObjectType => "Test unit";

            public override void Load(DataRow row)
            {
                base.Load(row);
                Title = DBHelper.ReadFieldString(row["Title"]);
            }

            public override void Store()
            {
                var querier = Project.DataQuerier;
                using (var updater = querier.CreateUpdater())
                {
                    updater.Open(new DataCacheInformation(TableName), "SELECT * FROM [TestSuits] WHERE [ID]=@ID",
                        querier.CreateParameterCollection(querier.CreateParameter("@ID", ID)));
                    Store(updater.CheckGetOrAddNewRow());
                    updater.Update(ref _id, TableName);
                }

                base.Store();
            }

            protected override void Store(DataRow row)
            {
                base.Store(row);
                row["Title"] = DBHelper.WriteField(Title);
            }
        }

        private class SuiteManager : DBObjectsManagerBase
        {
            public SuiteManager(Project project)
                : base(project)
            {
            }

            public Suite GetSuiteByID(int id) => GetByID<Suite>(id);

            public Suite[] GetSuitesByTitle(string title)
            {
                var querier = Project.DataQuerier;
                return LoadArrayFromTable<Suite>(querier.ExecuteTable("SELECT * FROM [TestSuits] WHERE [Title]=@Title",
                    querier.CreateParameterCollection(querier.CreateParameter("@Title", title)),
                    new DataCacheInformation("TestSuits")));
            }
        }

        [Fact]
        public void A_business_object_is_stored_loaded_changed_and_deleted_in_the_project_database()
        {
            using (var folder = new ProjectFolder())
            {
                var manager = new SuiteManager(folder.Project);
                var suite = new Suite { OwningManager = manager, Title = "Login" };

                suite.Store();
                Assert.True(suite.ID > 0);
                Assert.Equal("Login", manager.GetSuiteByID(suite.ID).Title);

                suite.Title = "Logout";
                suite.Store();
                var loaded = manager.GetSuiteByID(suite.ID);
                Assert.Equal("Logout", loaded.Title);
                Assert.NotEqual(default, loaded.DateCreated);

                loaded.Delete();
                Assert.Null(manager.GetSuiteByID(suite.ID));
            }
        }

        [Fact]
        public void A_value_with_quotes_goes_into_the_query_as_a_parameter()
        {
            using (var folder = new ProjectFolder())
            {
                var manager = new SuiteManager(folder.Project);
                new Suite { OwningManager = manager, Title = "O'Brien' OR '1'='1" }.Store();
                new Suite { OwningManager = manager, Title = "Other" }.Store();

                var found = manager.GetSuitesByTitle("O'Brien' OR '1'='1");

                Assert.Single(found);
                Assert.Same(manager, found[0].OwningManager);
            }
        }
    }
}
