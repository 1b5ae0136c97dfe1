/*
 * Checks how a user's role and the stored object permissions decide what the test-unit and tree
 * controllers allow, and how the in-memory queue turns state-image updates into interface updates.
 * Each permission test works in a project folder that is disposed at the end, switches user
 * management on, and adds one group per role with one member. It then builds controllers for that
 * member. A permission is stored before the next controller query, so assertions made after Store
 * show its effect. The queue test uses only a new queue manager and no project.
 */
using System;
using System.Linq;
using SybeNix.Runtime.Code.BusinessLogic.InMemoryQueueing;
using SybeNix.Runtime.Code.BusinessLogic.Permissions;
using SybeNix.Runtime.Code.BusinessLogic.Projects;
using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.TestContainers;
using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.TreeControllers;
using SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases.TestUnits;
using SybeNix.Runtime.Code.BusinessLogic.UserManagement;
using Xunit;

namespace SybeNix.Tests.Runtime.Tree
{
    public class TreeUserActionsTests
    {
        /// <summary>
        /// Creates a group named after the role and carrying it, stores it, then creates a user
        /// whose SamName is also the role's name and puts that user in the group. Callers add each
        /// role once per project, and the later Single lookups of a group by role depend on that.
        /// </summary>
        private static User addUser(Project project, UserRole role)
        {
            var group = project.UserManager.CreateNewUserGroup();
            group.Name = role.ToString();
            group.Role = role;
            group.Store();
            var user = project.UserManager.CreateNewUser();
            user.SamName = role.ToString();
            user.Store();
            UserManager.AddUserToGroup(user, group);
            return user;
        }

        [Fact]
        public void Test_managers_change_test_units_testers_only_read_them_and_permissions_narrow_both()
        {
            using (var folder = new ProjectFolder())
            {
                var project = folder.Project;
                // Role and permission checks are expected only with user management switched on,
                // so it is enabled before any user or controller exists.
                project.Settings.IsUserManagementDisabled = false;
                var unit = project.TestUnitManager.CreateNewTestUnit();
                unit.Title = "Login";
                unit.Store();
                // Each call adds a new group and user for the role, so the tester and manager
                // controllers act for different users.
                Func<UserRole, TestUnitUserActionsController> controllerOf = role => new TestUnitUserActionsController(project, addUser(project, role));
                var tester = controllerOf(UserRole.Tester);
                var testManager = controllerOf(UserRole.TestManager);

                // With no object permission on the unit, the role alone decides: the tester may
                // neither edit nor delete, while the test manager may edit and move the unit up.
                Assert.False(tester.CanEditTestUnit(unit));
                Assert.False(tester.CanDeleteTestUnit(unit));
                Assert.True(testManager.CanEditTestUnit(unit));
                Assert.True(testManager.CanMoveItemUp(unit));

                // A Read-only grant to the test manager group on this unit narrows the role's
                // rights: editing is then refused, but copying is still allowed under Read.
                var permission = project.ObjectPermissionManager.CreateNewObjectPermission();
                permission.Object = unit;
                permission.UserGroup = project.UserManager.GetAllUserGroups().Single(g => g.Role == UserRole.TestManager);
                permission.AllowedPermissions = AllowedObjectPermissions.Read;
                permission.Store();
                Assert.False(testManager.CanEditTestUnit(unit));
                Assert.True(testManager.CanCopyTestUnit(unit));
            }
        }

        [Fact]
        public void The_tree_leaves_out_a_test_container_whose_permission_does_not_display_it_in_the_tree()
        {
            using (var folder = new ProjectFolder())
            {
                var project = folder.Project;
                project.Settings.IsUserManagementDisabled = false;
                // Local helper that creates a container, names it and stores it.
                TestContainer newContainer(string name)
                {
                    var container = project.TestContainerManager.CreateNewTestContainer();
                    container.Name = name;
                    container.Store();
                    return container;
                }

                var hidden = newContainer("Release 1");
                var shown = newContainer("Release 2");
                var tester = addUser(project, UserRole.Tester);
                // Only the first container gets a permission, a Read grant to the tester group;
                // the second container has none.
                var permission = project.ObjectPermissionManager.CreateNewObjectPermission();
                permission.Object = hidden;
                permission.UserGroup = project.UserManager.GetAllUserGroups().Single(g => g.Role == UserRole.Tester);
                permission.AllowedPermissions = AllowedObjectPermissions.Read;
                permission.Store();

                var controller = new TestContainerTreeController(project, tester);
                // The plan root stays viewable for the tester even though one container carries a
                // permission.
                Assert.True(new RootNodeTreeController(project, tester).CanViewTestPlanRoot());
                // The container with the Read-only grant is left out as a node, yet
                // CanViewChildren still holds for it, while the container without any permission
                // is shown.
                Assert.False(controller.CanViewTestContainer(hidden));
                Assert.True(controller.CanViewChildren(hidden));
                Assert.True(controller.CanViewTestContainer(shown));
            }
        }

        [Fact]
        public void State_image_updates_reach_the_interface_queue_once_per_object()
        {
            // Two StateImage entries for the same object lead to one UpdateGui entry and then
            // null, so StateImage items are moved to UpdateGui with one entry per object.
            var manager = new InMemoryQueueManager();
            var item = new object();
            manager.Enqueue(InMemoryQueueType.StateImage, new InMemoryQueueItem(item, "StateImage"));
            manager.Enqueue(InMemoryQueueType.StateImage, new InMemoryQueueItem(item, "StateImage"));

            var queued = manager.Dequeue(InMemoryQueueType.UpdateGui);
            Assert.Same(item, queued.Item);
            Assert.Null(manager.Dequeue(InMemoryQueueType.UpdateGui));

            // Enqueued straight into UpdateGui with true as third argument, the same item is kept
            // twice, as both dequeues return an entry.
            manager.Enqueue(InMemoryQueueType.UpdateGui, queued, true);
            manager.Enqueue(InMemoryQueueType.UpdateGui, queued, true);
            Assert.NotNull(manager.Dequeue(InMemoryQueueType.UpdateGui));
            Assert.NotNull(manager.Dequeue(InMemoryQueueType.UpdateGui));
        }
    }
}
