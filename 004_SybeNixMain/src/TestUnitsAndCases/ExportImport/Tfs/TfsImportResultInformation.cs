/*
 * Totals returned by Import: work items turned into test cases, and associations applied across
 * them.
 */
namespace SybeNix.Main.TestUnitsAndCases.ExportImport.Tfs
{
	public class TfsImportResultInformation {
		public int ImportedWorkItemCount { get; set; }

		public int ImportedDataCount { get; set; }
	}
}
