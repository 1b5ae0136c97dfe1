/*
 * Covers users and groups, object permissions with and without inheritance to children, edit locks
 * across two sessions, the recording of a test case's creator and last editor, and the permissions
 * report. Each test uses its own project folder. The helpers store every user, group and unit
 * before returning, so later lookups and permission queries see the rows. The lock test loads a
 * second Project on the same folder to act as another session and closes it in a finally block, so
 * it is closed even when an assertion fails.
 */
using System;
using System.Linq;
using SybeNix.Runtime.Code.BusinessLogic.Locking;
using SybeNix.Runtime.Code.BusinessLogic.Permissions;
using SybeNix.Runtime.Code.BusinessLogic.Projects;
using SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases.TestUnits;
using SybeNix.Runtime.Code.BusinessLogic.UserManagement;
using Xunit;

namespace SybeNix.Tests.Runtime.UserManagement
{
    public class UserManagementTests
    {
        /// <summary>
        /// Every user gets the same password, which the sign-in checks rely on; a null group leaves
        /// the user without any membership.
        /// </summary>
        private static User addUser(Project project, string samName, UserGroup group)
        {
            var user = project.UserManager.CreateNewUser();
            user.SamName = samName;
            user.Password = "secret";
            user.Store();
            if (group != null)
            {
                UserManager.AddUserToGroup(user, group);
            }

            return user;
        }

        private static UserGroup addGroup(Project project, string name, UserRole role)
        {
            var group = project.UserManager.CreateNewUserGroup();
            group.Name = name;
            group.Role = role;
            group.Store();
            return group;
        }

        private static TestUnit addUnit(Project project, TestUnit parent, string title)
        {
            var unit = project.TestUnitManager.CreateNewTestUnit();
            unit.Parent = parent;
            unit.Title = title;
            unit.Store();
            return unit;
        }

        [Fact]
        public void A_user_in_a_group_is_stored_found_by_sam_name_signs_in_and_is_deleted_with_its_membership()
        {
            using (var folder = new ProjectFolder())
            {
                var project = folder.Project;
                var testers = addGroup(project, "Testers", UserRole.Tester);
                var user = addUser(project, "jdoe", testers);
                user.Name = "John Doe";
                user.Store();

                // The lookup by SamName ignores case, as the upper-case query finds the user
                // stored in lower case.
                var loaded = project.UserManager.GetUserBySamName("JDOE");
                Assert.Equal(user.ID, loaded.ID);
                // NameIntelli gives the set display name here; for users without one it gives the
                // SamName, as the creator test shows.
                Assert.Equal("John Doe", loaded.NameIntelli);
                Assert.Equal("secret", loaded.Password);
                Assert.Equal(new[] { "Testers" }, loaded.Groups.Select(g => g.Name));
                Assert.True(UserController.CanUserLogin(loaded, "secret"));
                Assert.False(UserController.CanUserLogin(loaded, "wrong"));
                Assert.True(loaded.HasRoleOrGreater(UserRole.Tester));
                Assert.False(loaded.HasRoleOrGreater(UserRole.ProjectManager));

                // A second user whose SamName differs only in case is refused when validated.
                var duplicate = project.UserManager.CreateNewUser();
                duplicate.SamName = "JDoe";
                Assert.Throws<ApplicationException>(() => duplicate.Validate());

                // Deleting the user also removes its membership, so the group then reports no
                // users.
                loaded.Delete();
                Assert.Null(project.UserManager.GetUserBySamName("jdoe"));
                Assert.False(testers.HasUsers);
            }
        }

        [Fact]
        public void Permissions_entailed_by_a_parent_grant_to_its_groups_and_deny_others_while_an_unrestricted_object_is_open()
        {
            using (var folder = new ProjectFolder())
            {
                var project = folder.Project;
                // Two tester groups and one administrator group. Only the first tester group gets
                // the grant, so the second shows how a restricted object treats a group that is
                // not named in it.
                var readers = addGroup(project, "Readers", UserRole.Tester);
                var others = addGroup(project, "Others", UserRole.Tester);
                var admins = addGroup(project, "Admins", UserRole.Administrator);
                var reader = addUser(project, "reader", readers);
                var other = addUser(project, "other", others);
                var admin = addUser(project, "admin", admins);

                var root = addUnit(project, null, "Root");
                var child = addUnit(project, root, "Child");
                var open = addUnit(project, null, "Open");
                var manager = project.ObjectPermissionManager;

                // A Read grant on the root with Entail set reaches the child too. On the child,
                // the reader may read but not write, and the other tester group is denied. The
                // administrator may still write, and a unit with no permission at all stays
                // writable for everyone.
                var permission = manager.CreateNewObjectPermission();
                permission.Object = root;
                permission.UserGroup = readers;
                permission.AllowedPermissions = AllowedObjectPermissions.Read;
                permission.Entail = true;
                permission.Store();

                Assert.True(manager.HasUserPermissionOnObject(reader, child, AllowedObjectPermissions.Read));
                Assert.False(manager.HasUserPermissionOnObject(reader, child, AllowedObjectPermissions.Write));
                Assert.False(manager.HasUserPermissionOnObject(other, child, AllowedObjectPermissions.Read));
                Assert.True(manager.HasUserPermissionOnObject(admin, child, AllowedObjectPermissions.Write));
                Assert.True(manager.HasUserPermissionOnObject(other, open, AllowedObjectPermissions.Write));

                // With Entail cleared the grant stays on the root only: the child is unrestricted
                // again, while the root still denies the group outside the grant.
                permission.Entail = false;
                permission.Store();
                Assert.True(manager.HasUserPermissionOnObject(other, child, AllowedObjectPermissions.Read));
                Assert.False(manager.HasUserPermissionOnObject(other, root, AllowedObjectPermissions.Read));
            }
        }

        [Fact]
        public void A_lock_taken_in_one_session_refuses_another_until_released_or_stale()
        {
            using (var folder = new ProjectFolder())
            {
                var unit = addUnit(folder.Project, null, "Edited");
                // A second Project loaded from the same folder stands for another session working
                // on the same stored locks.
                var otherSession = new Project();
                otherSession.Load(folder.Folder);
                try
                {
                    var otherUnit = otherSession.TestUnitManager.GetTestUnitByID(unit.ID);
                    // Locking an item again in the session that holds it succeeds, and Unlock on
                    // that inner lock returns 1 while the outer lock is still held.
                    using (folder.Project.LockManager.Lock(unit))
                    {
                        var nested = folder.Project.LockManager.Lock(unit);
                        Assert.Equal(1, nested.Unlock());

                        // With false as second argument, the other session gets a result with
                        // CanEdit false and a message naming this machine; without that argument
                        // the same refusal throws.
                        var refused = otherSession.LockManager.Lock(otherUnit, false);
                        Assert.False(refused.CanEdit);
                        Assert.Contains(Environment.MachineName, refused.ErrorMessage);
                        Assert.Throws<ApplicationException>(() => otherSession.LockManager.Lock(otherUnit));
                    }

                    // Once the first session's lock is disposed, the other session can lock the
                    // item.
                    using (var taken = otherSession.LockManager.Lock(otherUnit, false))
                    {
                        Assert.True(taken.CanEdit);
                        // Setting every lock row's DateModified to an hour earlier makes the other
                        // session's lock stale, so the first session can lock again without it
                        // being released.
                        folder.Project.DataQuerier.ExecuteNonQuery("UPDATE [Locks] SET [DateModified]=@Old",
                            folder.Project.DataQuerier.CreateParameterCollection(
                                folder.Project.DataQuerier.CreateParameter("@Old", DateTime.Now.AddHours(-1))));
                        Assert.True(folder.Project.LockManager.Lock(unit, false).CanEdit);
                    }
                }
                finally
                {
                    // Runs even when an assertion fails, so the second session is always closed.
                    otherSession.Close(null, false);
                }
            }
        }

        [Fact]
        public void A_test_case_records_who_created_and_who_last_changed_it()
        {
            using (var folder = new ProjectFolder())
            {
                var project = folder.Project;
                var creator = addUser(project, "anna", null);
                var editor = addUser(project, "ben", null);
                var unit = project.TestUnitManager.CreateNewTestUnit();
                unit.Title = "Login";
                // CurrentUser is taken when an object is stored, so the case stored next records
                // this user as its creator.
                project.Settings.CurrentUser = creator;
                unit.Store();
                var testCase = project.TestCaseManager.CreateNewTestCase();
                testCase.TestUnit = unit;
                testCase.Title = "Wrong password";
                testCase.Store();

                // Switching the current user before the next Store changes the recorded modifier
                // but keeps the creator.
                project.Settings.CurrentUser = editor;
                testCase.Title = "Wrong password twice";
                testCase.Store();

                var loaded = project.TestCaseManager.GetTestCaseByID(testCase.ID);
                Assert.Equal("anna", loaded.UserCreated.NameIntelli);
                Assert.Equal("ben", loaded.UserModified.NameIntelli);
                Assert.Null(unit.UserCreated.NameIntelli);
            }
        }

        [Fact]
        public void The_permissions_report_lists_each_permission_of_each_group_of_a_user_and_users_without_groups_once()
        {
            using (var folder = new ProjectFolder())
            {
                var project = folder.Project;
                // One group with grants on two units, plus one user without any group. The report
                // should hold one row per grant for the member and a single row with an empty
                // group cell for the user without a group.
                var readers = addGroup(project, "Readers", UserRole.Tester);
                addUser(project, "reader", readers);
                addUser(project, "loner", null);
                foreach (var title in new[] { "First", "Second" })
                {
                    var permission = project.ObjectPermissionManager.CreateNewObjectPermission();
                    permission.Object = addUnit(project, null, title);
                    permission.UserGroup = readers;
                    permission.AllowedPermissions = AllowedObjectPermissions.Read;
                    permission.Store();
                }

                // The report data is turned into a DataTable, and its rows are compared by column
                // name.
                var rows = new UserManagementController(project).GenerateDataForUserPermissionsReport().ToTable().Rows.Cast<System.Data.DataRow>().ToArray();

                Assert.Equal(2, rows.Count(row => Equals(row["SamName"], "reader") && Equals(row["UserGroup"], "Readers") &&
                                                  Equals(row["Permissions"], AllowedObjectPermissions.Read.ToString())));
                Assert.Single(rows, row => Equals(row["SamName"], "loner") && row.IsNull("UserGroup"));
            }
        }
    }
}
