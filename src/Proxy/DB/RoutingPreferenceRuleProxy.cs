using System.Runtime.InteropServices;

namespace Autodesk.Revit.Proxy.DB
{
	/// <summary>
	/// Proxy for a native RoutingPreferenceRule; APIObjectProxy keeps the pointer and the owned flag.
	/// </summary>
	internal class RoutingPreferenceRuleProxy : APIObjectProxy
	{
		internal unsafe RoutingPreferenceRuleProxy(global::RoutingPreferenceRule* @object, [MarshalAs(UnmanagedType.U1)] bool owned)
			: base((long)@object, owned)
		{
		}

		internal unsafe global::RoutingPreferenceRule* getNativeObjectAsRoutingPreferenceRule() => (global::RoutingPreferenceRule*)getValidObject();
	}
}
