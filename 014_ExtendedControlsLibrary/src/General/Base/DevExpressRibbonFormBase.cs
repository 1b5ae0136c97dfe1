using DevExpress.XtraBars.Ribbon;

namespace ExtendedControlsLibrary.General.Base
{
    /// <summary>
    /// A main window with a ribbon; InternalHost is the program that runs it, set before the
    /// window is built.
    /// </summary>
    public class DevExpressRibbonFormBase : RibbonForm
    {
        public static object InternalHost { get; set; }
    }
}
