using System.Runtime.InteropServices;

namespace Autodesk.Revit.Proxy.DB
{
	/// <summary>
	/// Proxy for a native RbsInsulationLiningBase, passed up as an Element; ElementProxy keeps the pointer and the
	/// owned flag.
	/// </summary>
	internal class InsulationLiningBaseProxy : ElementProxy
	{
		internal unsafe InsulationLiningBaseProxy(global::RbsInsulationLiningBase* @object, [MarshalAs(UnmanagedType.U1)] bool owned)
			: base((global::Element*)@object, owned)
		{
		}
	}
}
