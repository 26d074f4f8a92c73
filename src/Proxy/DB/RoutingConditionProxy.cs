using System.Runtime.InteropServices;

namespace Autodesk.Revit.Proxy.DB
{
	/// <summary>
	/// Proxy for a native RoutingCondition; APIObjectProxy keeps the pointer and the owned flag.
	/// </summary>
	internal class RoutingConditionProxy : APIObjectProxy
	{
		internal unsafe RoutingConditionProxy(global::RoutingCondition* @object, [MarshalAs(UnmanagedType.U1)] bool owned)
			: base((long)@object, owned)
		{
		}

		internal unsafe global::RoutingCondition* getNativeObjectAsRoutingCondition() => (global::RoutingCondition*)getValidObject();
	}
}
