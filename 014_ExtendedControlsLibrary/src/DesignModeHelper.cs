using System.ComponentModel;
using System.Diagnostics;

namespace ExtendedControlsLibrary
{
    /// <summary>
    /// Tells whether the code runs inside a forms designer, where a control's DesignMode is not
    /// yet set in its constructor.
    /// </summary>
    public static class DesignModeHelper
    {
        private static bool? _isDesignMode;

        public static bool IsDesignMode
        {
            get
            {
                if (_isDesignMode == null)
                {
                    var name = Process.GetCurrentProcess().ProcessName;
                    _isDesignMode = LicenseManager.UsageMode == LicenseUsageMode.Designtime ||
                                    name == "devenv" || name == "DesignToolsServer";
                }
                return _isDesignMode.Value;
            }
        }
    }
}
