/*
 * Options for the WaitCursor constructor; EnableAndDisableAllControlsInSameForm disables the
 * form's enabled controls, and NoSystemWaitCursor leaves Cursor.Current unchanged.
 */
namespace Ralvenor.VoyagerLibrary.WinForms.Common
{
    /// <summary>
    /// How a <see cref="WaitCursor"/> shows the wait.
    /// </summary>
    public enum WaitCursorOption
    {
        Default,
        AnimateSilencing,
        CurrentFormOnly,
        DontFetchFocusFast,
        EnableAndDisableAllControlsInSameForm,
        Force,
        FullLockAppAndChildren,
        NoCancel,
        NoSystemWaitCursor,
        OwnerForm,
        Selected,
        ShortSleep,
        Show,
        ShowImmediate,
        SuppressSplashIcon,
        WaitBygone,
        WaitForSelection
    }
}
