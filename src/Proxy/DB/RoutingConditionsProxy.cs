using System.Runtime.InteropServices;

namespace Autodesk.Revit.Proxy.DB
{
	/// <summary>
	/// Proxy for a native RoutingConditions; APIObjectProxy keeps the pointer and the owned flag.
	/// </summary>
	internal class RoutingConditionsProxy : APIObjectProxy
	{
		internal unsafe RoutingConditionsProxy(global::RoutingConditions* @object, [MarshalAs(UnmanagedType.U1)] bool owned)
			: base((long)@object, owned)
		{
		}

		internal unsafe global::RoutingConditions* getNativeObjectAsRoutingConditions() => (global::RoutingConditions*)getValidObject();
	}
}
