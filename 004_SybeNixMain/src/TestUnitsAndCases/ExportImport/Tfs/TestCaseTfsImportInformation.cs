/*
 * Holds the full settings for one Import run: the base settings plus a project, the parent test
 * unit and the work items to turn into test cases.
 */
using Ralvenor.VoyagerLibrary.Common;
using SybeNix.PlugInConnector.Specific.Tfs;
using SybeNix.Runtime.Code.BusinessLogic.Attributes;
using SybeNix.Runtime.Code.BusinessLogic.Projects;
using SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases.TestUnits;

namespace SybeNix.Main.TestUnitsAndCases.ExportImport.Tfs
{
	using Project = SybeNix.Runtime.Code.BusinessLogic.Projects.Project;

	public class TestCaseTfsImportInformation:TestCaseTfsImportInformationBase {
		public Project SybeNixProject { get; set; }

		/// <summary>
		/// When this is null or empty, Import creates and stores a new test unit here.
		/// </summary>
		public TestUnit ParentTestUnit { get; set; }

		public ITfsWorkItem[] WorkItems { get; set; }
	}
}
