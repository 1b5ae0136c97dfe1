/*
 * Runs a test unit through the life cycle of a stored business object in a fresh project database,
 * and checks that quotes in a value are passed as a query parameter. The first test covers
 * storing, loading by ID and by table name, dropping an unsaved change with Reload, saving a
 * change and deleting. The second stores a title full of quotes and looks it up with a
 * parameterised query.
 */
using SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases.TestUnits;
using Xunit;

namespace SybeNix.Tests.Runtime
{
    public class DBObjectBaseTests
    {
        [Fact]
        public void A_business_object_is_stored_loaded_changed_and_deleted_in_the_project_database()
        {
            using (var folder = new ProjectFolder())
            {
                var manager = folder.Project.TestUnitManager;
                var unit = manager.CreateNewTestUnit();
                unit.Title = "Login";

                unit.Store();
                // Storing a new object gives it an ID above zero.
                Assert.True(unit.ID > 0);
                // "TestSuits" is the table that holds test units, as the query in the next test
                // also uses.
                Assert.Equal("Login", ((TestUnit)folder.Project.LoadDynamicDBObject(unit.ID, "TestSuits")).Title);

                unit.Title = "Logoff";
                // Reload replaces the unsaved "Logoff" with the stored "Login".
                unit.Reload();
                Assert.Equal("Login", unit.Title);

                unit.Title = "Logout";
                unit.Store();
                var loaded = manager.GetTestUnitByID(unit.ID);
                Assert.Equal("Logout", loaded.Title);
                // Storing fills in the creation date, so a loaded unit never carries the default
                // value.
                Assert.NotEqual(default, loaded.DateCreated);

                loaded.Delete();
                // After Delete, a lookup by the same ID returns null rather than throwing.
                Assert.Null(manager.GetTestUnitByID(unit.ID));
            }
        }

        [Fact]
        public void A_value_with_quotes_goes_into_the_query_as_a_parameter()
        {
            using (var folder = new ProjectFolder())
            {
                var manager = folder.Project.TestUnitManager;
                // Pasted into the SQL text, the quotes would end the string literal early. Passed
                // as a parameter, the value matches only the unit that holds it, so "Other" is not
                // returned.
                const string title = "O'Brien' OR '1'='1";
                var unit = manager.CreateNewTestUnit();
                unit.Title = title;
                unit.Store();
                var other = manager.CreateNewTestUnit();
                other.Title = "Other";
                other.Store();

                var querier = folder.Project.DataQuerier;
                var found = manager.LoadArrayFromTable<TestUnit>(querier.ExecuteTable("SELECT * FROM [TestSuits] WHERE [Title]=@Title",
                    querier.CreateParameterCollection(querier.CreateParameter("@Title", title))));

                Assert.Single(found);
                Assert.Equal(unit.ID, found[0].ID);
                // Objects loaded through the manager are owned by that same manager.
                Assert.Same(manager, found[0].OwningManager);
            }
        }
    }
}
