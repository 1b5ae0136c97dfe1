namespace SybeNix.Runtime.Code.BusinessLogic.Projects.HtmlEditorTextModules
{
    using System.ComponentModel;

    /// <summary>
    /// Where a text module of the HTML editor is offered: in every editor, in the test case
    /// editors, or in the texts shown while a test is performed.
    /// </summary>
    public enum TextModuleCategory
    {
        [Description("User-defined texts")]
        UserDefinedTexts = 0,

        [Description("Test case")]
        TestCase = 1,

        [Description("Presentation text")]
        PresentationText = 2
    }
}
