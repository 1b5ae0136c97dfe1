using DevExpress.XtraTreeList;
using SybeNix.Runtime;
using SybeNix.Runtime.Structure;

namespace SybeNix.Main.CommandRouting
{
	/// <summary>
	/// Current context for enable/disable appliance determining.
	/// </summary>
	public sealed class AppCommandStateContext
	{
	}
}
