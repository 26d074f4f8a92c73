using System.Runtime.InteropServices;

namespace Autodesk.Revit.Proxy.DB
{
	/// <summary>
	/// Proxy for a native RoutingPreferenceManager; APIObjectProxy keeps the pointer and the owned flag.
	/// </summary>
	internal class RoutingPreferenceManagerProxy : APIObjectProxy
	{
		internal unsafe RoutingPreferenceManagerProxy(global::RoutingPreferenceManager* @object, [MarshalAs(UnmanagedType.U1)] bool owned)
			: base((long)@object, owned)
		{
		}
	}
}
