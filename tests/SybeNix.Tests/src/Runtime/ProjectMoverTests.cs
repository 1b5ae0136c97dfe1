/*
 * Copies a project's database into a new VistaDB file with ProjectMover and checks that the rows
 * keep their IDs. Two test units are inserted and the first is deleted, which leaves one row whose
 * ID, 2, has a gap below it. The copied row must still carry ID 2, so a copy that numbered rows
 * afresh would fail.
 */
using System.IO;
using SybeNix.Runtime.Code.BusinessLogic.Projects;
using SybeNix.Runtime.Code.BusinessLogic.Projects.Moving;
using VistaDB;
using VistaDB.Provider;
using Xunit;

namespace SybeNix.Tests.Runtime
{
    public class ProjectMoverTests
    {
        [Fact]
        public void A_project_copied_into_a_new_database_file_keeps_its_rows_and_their_IDs()
        {
            using (var source = new ProjectFolder())
            {
                var querier = source.Project.DataQuerier;
                // The rows are written with plain SQL, so only the database is involved and no
                // business object.
                querier.ExecuteNonQuery("INSERT INTO [TestSuits] ([Title]) VALUES (@T)", querier.CreateParameterCollection(querier.CreateParameter("@T", "first")));
                querier.ExecuteNonQuery("INSERT INTO [TestSuits] ([Title]) VALUES (@T)", querier.CreateParameterCollection(querier.CreateParameter("@T", "second")));
                querier.ExecuteNonQuery("DELETE FROM [TestSuits] WHERE [Title]=@T", querier.CreateParameterCollection(querier.CreateParameter("@T", "first")));
                // The new database file is created inside the project folder.
                var file = Path.Combine(source.Folder.FullName, "copy" + Project.FixVistaDBFileExtension);
                var destination = new VistaDBMoveConfiguration();
                destination.Initialize(new VistaDBConnectionStringBuilder { DataSource = file, OpenMode = VistaDBDatabaseOpenMode.NonexclusiveReadWrite });

                // The mover is disposed before the destination is read, so the copy is finished
                // before the query runs.
                using (var mover = new ProjectMover(MoveConfigurationHelper.Create(source.Project), destination, null))
                {
                    mover.Move();
                }

                var copied = destination.DataQuerier.ExecuteTable("SELECT [ID], [Title] FROM [TestSuits]");
                Assert.Single(copied.Rows);
                Assert.Equal(2, copied.Rows[0]["ID"]);
                Assert.Equal("second", copied.Rows[0]["Title"]);
            }
        }
    }
}
