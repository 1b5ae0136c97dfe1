namespace ExtendedControlsLibrary.General.UIUpdating
{
    /// <summary>
    /// Passed to DoUpdateUI; PerformUpdateUI(null) passes an empty one.
    /// </summary>
    public class UpdateUIInformation
    {
    }
}
