// Stand-in for the DevComponents.DotNetBar enumerations that the wizard's settings use.
namespace DevComponents.DotNetBar
{
    public enum eWizardButtonState
    {
        Default,
        True,
        False
    }

    public enum eStyleBorderType
    {
        None,
        Solid,
        Etched
    }

    public enum eStyleTextAlignment
    {
        Near,
        Center,
        Far
    }

    public enum eColorSchemePart
    {
        None,
        ItemText
    }

    public enum eStyleBackgroundImage
    {
        Stretch,
        TopLeft
    }
}
