/*
 * Copies a selection of test units and test cases from another project into a destination project,
 * beneath a given parent unit. Import first makes sure the destination can hold test variants:
 * when the source project uses them, it switches them on and clones every source variant. It then
 * walks the selected tree top-down. Units are shallow-cloned and their child nodes visited
 * recursively beneath the new copy; cases are deep-cloned with attribute copies. Optional prefixes
 * and suffixes from the information object rewrite titles, cancellation is checked at each node,
 * and progress is reported once per unit and once per case.
 */
using System;
using System.Linq;
using Ralvenor.VoyagerLibrary.Common.Collections;
using SybeNix.Main.Properties;
using SybeNix.Runtime.Code.BusinessObjects.Base;
using SybeNix.Runtime.Code.BusinessLogic.Projects;
using SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases;
using SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases.TestCases;
using SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases.TestUnits;
using SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases.TestVariants;
using SybeNix.Runtime.Code.ThreadPooling;
using Ralvenor.VoyagerLibrary.Common.IO;

namespace SybeNix.Main.TestUnitsAndCases.ExportImport.Project
{
    sealed class ImportFromOtherProjectController
    {
        private readonly Runtime.Code.BusinessLogic.Projects.Project _destinationProject;
        /// <summary>
        /// Checked once per visited node through CancelHelper.CheckThrowCancel.
        /// </summary>
        private readonly Cancelable _cancelable;
        /// <summary>
        /// Receives one formatted message for each unit or case being cloned.
        /// </summary>
        private readonly ReportProgressDelegate _notifyProgress;


        /// <summary>
        /// Konstruktor.
        /// </summary>
        /// <param name="destinationProject">Project, in das importiert werden soll (Destination).</param>
        public ImportFromOtherProjectController(Runtime.Code.BusinessLogic.Projects.Project destinationProject, Cancelable cancelable, ReportProgressDelegate notifyProgress)
        {
            _destinationProject = destinationProject;
            _cancelable = cancelable;
            _notifyProgress = notifyProgress;
        }


        /// <summary>
        /// Führt die Operation aus.
        /// </summary>
        public ImportFromOtherProjectResult Import(ImportFromOtherProjectInformation infos)
        {
            ImportFromOtherProjectResult result = new ImportFromOtherProjectResult();

            // Runs before the tree walk, so the destination already has variants switched on and
            // the source variants present when test cases are deep-cloned.
            checkEnsureVariants(infos);

            // Only the direct children of the tree root are started here, each under
            // infos.ParentTestUnit; deeper levels are reached through the recursion.
            foreach (INode<TestUnitOrCaseOrVariantHolder> node in infos.SourceItems.DirectChildren.Nodes)
            {
                doFillWithTestSuitsAndTestCases(infos, infos.ParentTestUnit, node);
            }

            return result;
        }


        private void checkEnsureVariants(ImportFromOtherProjectInformation infos)
        {
            if (infos.SourceItems.DirectChildren.Nodes.Any())
            {
                // The source project is taken from the first top-level node only; a null value
                // there skips the whole variant step.
                DBObjectBase firstSourceItem = infos.SourceItems.DirectChildren.Nodes.First().Data.Value;
                if (firstSourceItem != null)
                {
                    Runtime.Code.BusinessLogic.Projects.Project sourceProject = firstSourceItem.Project;
                    if (sourceProject.Settings.RawUseTestVariants)
                    {
                        // The setting is only ever switched on here, never off, and it is stored
                        // before any variant is cloned.
                        _destinationProject.Settings.RawUseTestVariants = true;
                        _destinationProject.Settings.Store();

                        foreach (TestVariant sourceVariant in sourceProject.TestVariantManager.GetAllTestVariants())
                        {
                            // Every variant of the source project is cloned, not only the ones
                            // used by the selected cases.
                            TestVariantCloneController.Clone(sourceVariant, _destinationProject);
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Importiert mehrere TestUnits mit TestCases - rekursiv (z.B. alle Top-Level-TestUnits).
        /// </summary>
        private void doFillWithTestSuitsAndTestCases(ImportFromOtherProjectInformation infos, Runtime.Code.BusinessLogic.TestUnitsAndCases.TestUnits.TestUnit parent, INode<TestUnitOrCaseOrVariantHolder> sourceNode)
        {
            CancelHelper.CheckThrowCancel(_cancelable);

            // A unit on the node takes precedence over a case; a node holding neither is ignored
            // together with its whole subtree.
            if (sourceNode.Data.TestUnit != null)
            {
                Runtime.Code.BusinessLogic.TestUnitsAndCases.TestUnits.TestUnit sourceItem = sourceNode.Data.TestUnit;

                _notifyProgress(String.Format(Resources.SR_ImportTestCasesFromOtherProjectWizardForm_doFillWithTestSuitsAndTestCases_ImportingTestSuit, sourceItem.Title));

                // The copied unit's contents come from the tree's child nodes, which are visited
                // below with the copy as their parent.
                Runtime.Code.BusinessLogic.TestUnitsAndCases.TestUnits.TestUnit newItem = TestUnitCloneController.ShallowClone(sourceItem, _destinationProject, parent);

                // Store is called a second time only when a unit prefix or suffix is set.
                if (infos.MustAdjustTestSuitName)
                {
                    newItem.Title = infos.AdjustTestSuitName(newItem.Title);
                    newItem.Store();
                }

                // Children rekursiv einhängen
                foreach (INode<TestUnitOrCaseOrVariantHolder> childNode in sourceNode.DirectChildren.Nodes)
                {
                    // Passing the new copy as parent makes the destination mirror the source
                    // nesting.
                    doFillWithTestSuitsAndTestCases(infos, newItem, childNode);
                }
            }
            else if (sourceNode.Data.TestCase != null)
            {
                // A case needs a parent unit; a top-level case node throws here when
                // infos.ParentTestUnit is null.
                if (parent == null) throw new ArgumentNullException("parent");

                TestCase sourceItem = sourceNode.Data.TestCase;

                _notifyProgress(String.Format(Resources.ImportingTestCase, sourceItem.Title));

                // Child nodes of a case node are not visited; the deep clone is the whole copy of
                // the case.
                TestCase newItem = TestCaseCloneController.DeepClone(sourceItem, _destinationProject, parent, Runtime.Code.BusinessLogic.Attributes.AttributeMaterialization.Copies);

                if (infos.MustAdjustTestCaseName)
                {
                    newItem.Title = infos.AdjustTestCaseName(newItem.Title);
                    newItem.Store();
                }
            }
        }
    }
}
