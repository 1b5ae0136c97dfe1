/*
 * Callback that receives a progress text during project export or import.
 */
namespace SybeNix.Main.TestUnitsAndCases.ExportImport.Project
{
    public delegate void ReportProgressDelegate(string text);
}
