using DevExpress.XtraTreeList;

namespace SybeNix.Main.CommandRouting
{
	/// <summary>
	/// Current context for enable/disable appliance determining.
	/// </summary>
	public sealed class AppCommandStateContext
	{
	}
}
