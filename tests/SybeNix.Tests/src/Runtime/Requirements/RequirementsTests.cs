/*
 * Exercises the requirements model: folders hold documents, documents hold chapters, and chapters
 * nest. The tests cover a tree stored, reloaded, reordered, renumbered and deleted; links between
 * chapters and test cases; which roles may view, edit or link chapters and how an object
 * permission narrows that; and the deep copy of a folder. Chapters are made through addChapter.
 * The tree test closes and reloads the project, so its checks read stored data. The others check
 * state straight after storing.
 */
using System;
using System.Linq;
using SybeNix.Runtime.Code.BusinessLogic.Attributes;
using SybeNix.Runtime.Code.BusinessLogic.Chaining;
using SybeNix.Runtime.Code.BusinessLogic.OrderPositions;
using SybeNix.Runtime.Code.BusinessLogic.Permissions;
using SybeNix.Runtime.Code.BusinessLogic.Projects;
using SybeNix.Runtime.Code.BusinessLogic.Requirements.ActionControllers;
using SybeNix.Runtime.Code.BusinessLogic.Requirements.CloneControllers;
using SybeNix.Runtime.Code.BusinessLogic.Requirements.Models;
using SybeNix.Runtime.Code.BusinessLogic.Requirements.TreeControllers;
using SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases.TestCases;
using SybeNix.Runtime.Code.BusinessLogic.UserManagement;
using Xunit;
using ZetaAsync;

namespace SybeNix.Tests.Runtime.Requirements
{
    public class RequirementsTests
    {
        /// <summary>
        /// Creates and stores a chapter in one call. Passing null as parent makes it a top-level
        /// chapter of the document. The order position decides its place among its siblings.
        /// </summary>
        private static ReqChapter addChapter(Project project, ReqDocument document, ReqChapter parent, string title, int orderPosition)
        {
            var chapter = project.RequirementsManager.CreateNewReqChapter();
            chapter.Document = document;
            chapter.ParentChapter = parent;
            chapter.Title = title;
            chapter.OrderPosition = orderPosition;
            chapter.Store();
            return chapter;
        }

        [Fact]
        public void A_requirement_tree_is_stored_reordered_and_deleted_with_everything_below()
        {
            using (var folder = new ProjectFolder())
            {
                var project = folder.Project;
                var manager = project.RequirementsManager;
                var specs = manager.CreateNewReqFolder();
                specs.Title = "Specs";
                specs.Store();
                var document = manager.CreateNewReqDocument();
                document.Folder = specs;
                document.Title = "Login";
                document.Store();
                var first = addChapter(project, document, null, "Passwords", 0);
                addChapter(project, document, null, "Sessions", 1);
                addChapter(project, document, first, "Length", 0);

                // Closing and loading again makes the assertions below read the tree from the
                // database rather than from objects still in memory.
                project.Close(null, false);
                project.Load(folder.Folder);

                var loadedFolder = manager.GetRootFolders().Single();
                // The controller is built for the user the reload left signed in, and must see the
                // Login document under Specs.
                Assert.True(new ReqFolderTreeController(project, project.Settings.CurrentUser).HasChildDocuments(loadedFolder));
                var loadedDocument = loadedFolder.ChildDocuments.Single();
                // Top-level chapters come back sorted by their stored positions 0 and 1. Length,
                // stored with Passwords as its parent, is not among them.
                Assert.Equal(new[] { "Passwords", "Sessions" }, loadedDocument.ChildChapters.Select(c => c.Title));
                var length = loadedDocument.ChildChapters[0].ChildChapters.Single();
                // The path lists folder, document and parent chapter titles joined by " / ", and
                // leaves out the chapter's own title.
                Assert.Equal("Specs / Login / Passwords", length.VisualParentPath);

                var chapters = loadedDocument.ChildChapters;
                // Swaps the two positions so that Sessions comes first.
                chapters[0].OrderPosition = 1;
                chapters[1].OrderPosition = 0;
                // Each chapter writes only its own position through
                // IOrderPosition.StoreOrderPosition. ForEach is available because ChildChapters is
                // a List.
                chapters.ForEach(c => ((IOrderPosition)c).StoreOrderPosition(null));
                // Numbers are recomputed synchronously, so they are final when the next assertion
                // runs. Passwords is now the second chapter, so Length, its only child, ends in
                // 2.1.
                loadedDocument.RecalculateHeadingNumbers(AsynchronousMode.Synchronous, null);
                Assert.Equal(new[] { "Sessions", "Passwords" }, loadedDocument.ChildChapters.Select(c => c.Title));
                // The chapter is read again by ID so the number comes from the stored record, not
                // the object loaded earlier.
                Assert.Equal("1.1.2.1", manager.GetChapterByID(length.ID).HeadingNumber);

                // Deleting the folder must take its documents and their chapters with it, down to
                // the nested Length chapter.
                loadedFolder.Delete();
                Assert.Empty(manager.GetRootFolders());
                Assert.Empty(manager.GetAllReqDocuments());
                Assert.Null(manager.GetChapterByID(length.ID));
            }
        }

        [Fact]
        public void A_requirement_chapter_is_linked_to_a_test_case_and_unlinked_again()
        {
            using (var folder = new ProjectFolder())
            {
                var project = folder.Project;
                var document = project.RequirementsManager.CreateNewReqDocument();
                document.Title = "Login";
                document.Store();
                var chapter = addChapter(project, document, null, "Passwords", 0);
                var unit = project.TestUnitManager.CreateNewTestUnit();
                unit.Title = "Login";
                unit.Store();
                var testCase = project.TestCaseManager.CreateNewTestCase();
                testCase.TestUnit = unit;
                testCase.Title = "Wrong password";
                testCase.Store();

                var chaining = new ChainingManager(project);
                // A link is made from each side, chapter to test case and test case to chapter.
                chaining.LinkChainElementToOtherChainElement(chapter, testCase);
                chaining.LinkChainElementToOtherChainElement(testCase, chapter);

                // Reading from the chapter with both flags clear yields only the test case.
                var linked = ChainingManager.GetChainedItems(chapter, false, false);
                Assert.Equal("Wrong password", Assert.IsType<TestCase>(Assert.Single(linked)).Title);
                // With both flags set, reading from the test case yields two items rather than
                // one.
                Assert.Equal(2, ChainingManager.GetChainedItems(testCase, true, true).Length);

                // Removing the link from the test case's side leaves the test case with no chained
                // items at all.
                ChainingManager.RemoveElementFromChainUniqueID(testCase, chapter);
                Assert.Empty(ChainingManager.GetChainedItems(testCase, false, false));

                // This time only one direction is linked. Deleting the chapter must still clear
                // the test case's side.
                chaining.LinkChainElementToOtherChainElement(chapter, testCase);
                chapter.Delete();
                Assert.Empty(ChainingManager.GetChainedItems(testCase, false, false));
            }
        }

        [Fact]
        public void Requirements_managers_change_requirements_test_managers_link_them_and_permissions_narrow_both()
        {
            using (var folder = new ProjectFolder())
            {
                var project = folder.Project;
                // Turned on so that each controller's answers depend on its user's role and on
                // object permissions.
                project.Settings.IsUserManagementDisabled = false;
                var document = project.RequirementsManager.CreateNewReqDocument();
                document.Store();
                var chapter = addChapter(project, document, null, "Passwords", 0);
                // Creates a group named after the role, plus a user of the same name in only that
                // group, and returns a chapter controller for that user.
                Func<UserRole, ReqChapterUserActionsController> controllerOf = role =>
                {
                    var group = project.UserManager.CreateNewUserGroup();
                    group.Name = role.ToString();
                    group.Role = role;
                    group.Store();
                    var user = project.UserManager.CreateNewUser();
                    user.SamName = role.ToString();
                    user.Store();
                    UserManager.AddUserToGroup(user, group);
                    return new ReqChapterUserActionsController(project, user);
                };
                var tester = controllerOf(UserRole.Tester);
                var testManager = controllerOf(UserRole.TestManager);
                var reqManager = controllerOf(UserRole.ReqManager);

                // Before any object permission exists, the role alone decides. Testers may view
                // but not link, test managers may link but not edit, and requirements managers may
                // edit.
                Assert.True(tester.CanViewReqChapter(chapter));
                Assert.False(tester.CanLinkToTestCase(chapter));
                Assert.True(testManager.CanLinkToTestCase(chapter));
                Assert.False(testManager.CanEditReqChapter(chapter));
                Assert.True(reqManager.CanEditReqChapter(chapter));

                // The permission sits on the document, not the chapter. Entail set to true lets it
                // reach the chapters below.
                var permission = project.ObjectPermissionManager.CreateNewObjectPermission();
                permission.Object = document;
                permission.UserGroup = project.UserManager.GetAllUserGroups().Single(g => g.Role == UserRole.ReqManager);
                permission.AllowedPermissions = AllowedObjectPermissions.Read;
                permission.Entail = true;
                permission.Store();
                // With only Read granted, the requirements manager loses editing. The test
                // manager, whose group is not named in any permission, can no longer even view the
                // chapter.
                Assert.False(reqManager.CanEditReqChapter(chapter));
                Assert.False(testManager.CanViewReqChapter(chapter));
            }
        }

        [Fact]
        public void A_requirement_folder_is_copied_with_everything_below_it_and_placed_last()
        {
            using (var folder = new ProjectFolder())
            {
                var project = folder.Project;
                var manager = project.RequirementsManager;
                var specs = manager.CreateNewReqFolder();
                specs.Title = "Specs";
                specs.Store();
                var document = manager.CreateNewReqDocument();
                document.Folder = specs;
                document.Title = "Login";
                document.Store();
                // The inner call creates Passwords, and the outer call nests Length under it.
                addChapter(project, document, addChapter(project, document, null, "Passwords", 0), "Length", 0);

                // The copy is added as a new root folder next to the original.
                var copy = ReqFolderCloneController.DeepClone(null, specs, project, null, AttributeMaterialization.Eager);

                // The original comes first and the copy is placed after it among the root folders.
                Assert.Equal(new[] { specs.ID, copy.ID }, manager.GetRootFolders().Select(f => f.ID));
                var copiedChapter = copy.ChildDocuments.Single().ChildChapters.Single();
                // Titles are copied unchanged, so the copied Length chapter shows the same visual
                // path as the original.
                Assert.Equal("Specs / Login / Passwords", copiedChapter.ChildChapters.Single().VisualParentPath);
                // The copied chapters belong to a new document, and the nested chapter points to
                // that same new document rather than the source.
                Assert.NotEqual(document.ID, copiedChapter.DocumentID);
                Assert.Equal(copiedChapter.DocumentID, copiedChapter.ChildChapters.Single().DocumentID);
            }
        }
    }
}
