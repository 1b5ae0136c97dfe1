/*
 * Turns requirement chapters into test cases by walking each chapter tree depth-first. Create
 * picks either every chapter in the document's Chapters list or one chosen chapter, and hands each
 * to the recursive DoCreate. All calls share one list of processed chapter IDs and one result
 * object. DoCreate checks for cancellation, creates a test case when the review settings allow it,
 * and then recurses into the child chapters, optionally under a new test unit that mirrors the
 * parent chapter. coreDoCreateOneTestCase stores the test case, links it to its chapter, copies
 * the chapter's content and adds a primary variant.
 */
using System;
using System.Collections.Generic;
using Ralvenor.VoyagerLibrary.Common.IO;
using SybeNix.Runtime.Code;
using SybeNix.Runtime.Code.ThreadPooling;
using SybeNix.Runtime.Code.BusinessLogic.Base;
using SybeNix.Runtime.Code.BusinessObjects.Base;
using SybeNix.Runtime.Code.BusinessLogic.Chaining;
using SybeNix.Runtime.Code.BusinessLogic.Projects;
using SybeNix.Runtime.Code.BusinessLogic.Requirements.Models;
using SybeNix.Runtime.Code.BusinessLogic.Reviews;
using SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases.TestCases;
using SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases.TestUnits;
using SybeNix.Runtime.Code.BusinessLogic.Attachments;
using SybeNix.Runtime.Code.BusinessLogic.Attributes;

namespace SybeNix.Main.Requirements.TestCaseCreation.StartAtRequirements
{
    using Project = SybeNix.Runtime.Code.BusinessLogic.Projects.Project;

    public sealed class TestCaseFromRequirementsCreatorController
    {
        private readonly Project      _project;
        private readonly Cancelable   _cancelable;

        public TestCaseFromRequirementsCreatorController(
                    Project    project,
                    Cancelable cancelable)
        {
            this._project    = project;
            this._cancelable = cancelable;
        }

        public TestCaseFromRequirementsCreatorResult Create(TestCaseFromRequirementsCreatorInformation infos)
        {
            var result = new TestCaseFromRequirementsCreatorResult();
            // Shared by all recursive calls, so a chapter reached more than once yields one test
            // case; its ID is recorded only after the test case is created.
            var duplicateCheckReqChapterIDs = new List<int>();
            // With no chapter chosen, each entry of the document's Chapters list becomes a root;
            // otherwise only the chosen chapter and its subtree are processed.
            if (infos.ReqChapter == null)
                foreach (var ch in infos.ReqDocument.Chapters)
                    DoCreate(duplicateCheckReqChapterIDs, _project, _cancelable, ref result, infos.Destination, ch, infos.KeepTreeStructure);
            else
                DoCreate(duplicateCheckReqChapterIDs,  _project, _cancelable, ref result, infos.Destination, infos.ReqChapter, infos.KeepTreeStructure);

            return result;
        }

        /// <summary>
        /// Every call updates the same result object, so the counts add up across the whole tree.
        /// </summary>
        internal static void DoCreate(
            List<int> duplicateCheckReqChapterIDs, 
            Project project, 
            Cancelable cancelable,
            ref TestCaseFromRequirementsCreatorResult cr, 
            TestUnit destination, 
            ReqChapter reqChapter, 
            bool keepTreeStructure)
        {
            // Checked once per chapter, so cancelling stops the walk before the next chapter; test
            // cases already stored are kept.
            CancelHelper.CheckThrowCancel(cancelable, null);            

            // Example: review is enabled, unreviewed items are not allowed and the chapter is not
            // Reviewed, so FailedCount rises by one. Its children are still visited below.
            if (project.Settings.ReviewSettings.EnableReview == false || 
                project.Settings.ReviewSettings.AllowUsageOfUnreviewedItems || 
                reqChapter.ReviewState == ReviewItemState.Reviewed)
            {
                // A repeated chapter is skipped silently and counts as neither a success nor a
                // failure.
                if (duplicateCheckReqChapterIDs.Contains(reqChapter.ID) == false)
                {
                    var tc = coreDoCreateOneTestCase(project, destination, reqChapter);
                    cr.SuccessCount++;
                    duplicateCheckReqChapterIDs.Add(reqChapter.ID);
                    // Holds the first test case created in depth-first order.
                    if (cr.FirstTestCase == null)
                        cr.FirstTestCase = tc;
                }
            }
            else
                cr.FailedCount++;

            var children = reqChapter.ChildChapters;
            // Leaf chapters end the recursion here, so no test unit is made for them.
            if (children.Count > 0)
            {
                TestUnit parentTu;
                // The new unit sits beside the chapter's own test case in the current destination
                // and takes its title. It is created even when the chapter itself failed review.
                if (keepTreeStructure)
                {
                    parentTu = project.TestUnitManager.CreateNewTestUnit();
                    parentTu.Parent                = destination;
                    parentTu.Title                 = reqChapter.Title;
                    parentTu.OrderPosition         = DBObjectBase.GetOrderPositionForNewItem(parentTu.GetType());
                    parentTu.Store();
                }
                else
                    parentTu = destination;
                
                foreach (var childRC in children)
                    DoCreate(duplicateCheckReqChapterIDs, project, cancelable, ref cr, parentTu, childRC, keepTreeStructure);
            }
        }

        /// <summary>
        /// Stores the test case first, then links it and fills it from the chapter, and finally
        /// stores one variant marked primary for it.
        /// </summary>
        private static TestCase coreDoCreateOneTestCase(Project project, TestUnit destination, ReqChapter reqChapter)
        {
            var tc = project.TestCaseManager.CreateNewTestCase();
            tc.TestUnit              = destination;
            tc.Title                 = reqChapter.Title;
            tc.Description           = reqChapter.Description;
            tc.OrderPosition         = DBObjectBase.GetOrderPositionForNewItem(tc.GetType());
            tc.Store();

            // Linking uses the host's current project, not the project parameter.
            var cm = new ChainingManager(AppHost.MainHost.Current.CurrentProject);
            cm.LinkChainElementToOtherChainElement(tc, reqChapter);

            // Copying images may rewrite the raw description, so the result is assigned back to
            // the test case.
            tc.DescriptionRaw = InlineImageCopyController.CopyInlineImages(reqChapter, tc, reqChapter.DescriptionRaw, InlineImageCopyController.RenameKind.SameName);
            AttachmentCloneController.CopyAttachmentsFrom(tc, project, reqChapter);
            AttributeCloneController.CopyAttributesFrom(tc, project, reqChapter);
            ChainingManager.CopyChainElementsFrom(tc, reqChapter);

            var tcv                  = project.TestCaseManager.CreateNewTestCaseVariant();
            tcv.TestCase             = tc;
            tcv.IsPrimary            = true;
            tcv.Store();

            return tc;
        }
    }
}
