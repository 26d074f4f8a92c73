using System.Runtime.InteropServices;

namespace Autodesk.Revit.Proxy.DB.Electrical
{
	/// <summary>
	/// Proxy for a native MEPAnalyticalDistributionNode, passed up as an Element; ElementProxy keeps the pointer and the
	/// owned flag.
	/// </summary>
	internal class ElectricalAnalyticalNodeProxy : ElementProxy
	{
		internal unsafe ElectricalAnalyticalNodeProxy(global::MEPAnalyticalDistributionNode* @object, [MarshalAs(UnmanagedType.U1)] bool owned)
			: base((global::Element*)@object, owned)
		{
		}
	}
}
