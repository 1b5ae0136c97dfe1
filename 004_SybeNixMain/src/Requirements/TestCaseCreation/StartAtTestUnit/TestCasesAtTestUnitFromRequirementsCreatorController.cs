/*
 * Creates test cases at one test unit from a list of requirement chapters by passing each chapter,
 * together with the project and cancelable held since construction, to
 * TestCaseFromRequirementsCreatorController.DoCreate. All chapters of one Create call share a
 * single list of created chapter numbers and a single intermediate result. After the loop, that
 * result's counts and first test case are copied into the result type of this class.
 */
using System.Collections.Generic;
using Ralvenor.VoyagerLibrary.Common.IO;
using SybeNix.Main.Requirements.TestCaseCreation.StartAtRequirements;
using SybeNix.Runtime.Code.BusinessLogic.Projects;
using SybeNix.Runtime.Code.BusinessLogic.Requirements.Models;
using SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases.TestCases;
using SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases.TestUnits;

namespace SybeNix.Main.Requirements.TestCaseCreation.StartAtTestUnit
{
    using Project = SybeNix.Runtime.Code.BusinessLogic.Projects.Project;

    /// <summary>
    /// Erzeugung von Testfällen an Testeinheiten anhand von Anforderungskapiteln.
    /// </summary>
    public sealed class TestCasesAtTestUnitFromRequirementsCreatorController
    {
        readonly Project _project;
        readonly Cancelable _cancelable;

        /// <summary>
        /// Initialisiert eine neue Instanz der TestCasesAtTestUnitFromRequirementsCreatorController-Klasse.
        /// </summary>
        public TestCasesAtTestUnitFromRequirementsCreatorController(Project project, Cancelable cancelable)
        {
            _project = project;
            _cancelable = cancelable;
        }

        /// <summary>
        /// Ergänzt die angegebene Testeinheit um die angegebenen Anforderungen.
        /// </summary>
        public TestCasesAtTestUnitFromRequirementsCreatorResult Create(TestCasesAtTestUnitFromRequirementsCreatorInformation infos)
        {
            var result = new TestCasesAtTestUnitFromRequirementsCreatorResult();
            // With no chapters given, the result keeps its defaults: both counts are zero and
            // FirstTestCase is null.
            if (infos.ReqChapters != null)
            {
                var r = new TestCaseFromRequirementsCreatorResult();
                // One list is handed to every DoCreate call, so whatever it records about earlier
                // chapters carries over to later ones.
                var createdChapters = new List<int>();
                foreach (var chapter in infos.ReqChapters)
                {
                    // r is passed by ref, so DoCreate may update or replace it, and the state
                    // after the last chapter is what gets copied below.
                    TestCaseFromRequirementsCreatorController.DoCreate(createdChapters, 
                                                                       _project, _cancelable, ref r,
                                                                       infos.Destination, chapter, infos.KeepTreeStructure);
                }
                result.FailedCount = r.FailedCount;
                result.FirstTestCase = r.FirstTestCase;
                result.SuccessCount = r.SuccessCount;
            }
            return result;
        }
    }
}
