/*
 * Carries the path of the Word document to prepare.
 */
namespace SybeNix.Runtime.Code.BusinessLogic.Requirements.WordDocumentPreparation
{
    public class WordDocumentPreparationInformation
    {
        public string WordDocumentFilePath { get; set; }
    }
}
