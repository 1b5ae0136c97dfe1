namespace SybeNix.BuiltInReportsLibrary.Reports.Base;

/// <summary>
/// Each parameter name equals its constant name, so reports must declare parameters with exactly
/// these spellings; renaming a constant changes the expected name.
/// </summary>
public static class ReportParameterStandardNames {
    #region Constants

    public const string CumulatedResultName = nameof(CumulatedResultName);

    public const string LogoImageBase64 = nameof(LogoImageBase64);

    public const string ElementID = nameof(ElementID);

    /// <summary>
    /// Plural name, so it carries several IDs, unlike ElementID.
    /// </summary>
    public const string HierarchyIDs = nameof(HierarchyIDs);

    public const string ElementName = nameof(ElementName);

    /// <summary>
    /// Kept separate from ProjectName, which it does not replace.
    /// </summary>
    public const string SybeNixProjectName = nameof(SybeNixProjectName);

    public const string ProjectName = nameof(ProjectName);

    /// <summary>
    /// base folder path used to resolve [Attachment] tags in expressions
    /// </summary>
    public const string AttachmentsBaseFolderPath = nameof(AttachmentsBaseFolderPath);

    /// <summary>
    /// base folder path to autmatically extract images from RichText
    /// </summary>
    public const string InlineImagesBaseFolderPath = nameof(InlineImagesBaseFolderPath);

    /// <summary>
    /// URL path to reference extracted files for autmatic extraction of inline images from RichText
    /// </summary>
    public const string InlineImagesBaseUrl = nameof(InlineImagesBaseUrl);
    #endregion //Constants
}
