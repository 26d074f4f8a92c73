using System.Runtime.InteropServices;

namespace Autodesk.Revit.Proxy.DB
{
	/// <summary>
	/// Proxy for a native RoutingCriterionBase; APIObjectProxy keeps the pointer and the owned flag.
	/// </summary>
	internal class RoutingCriterionBaseProxy : APIObjectProxy
	{
		internal unsafe RoutingCriterionBaseProxy(global::RoutingCriterionBase* @object, [MarshalAs(UnmanagedType.U1)] bool owned)
			: base((long)@object, owned)
		{
		}

		internal unsafe global::RoutingCriterionBase* getNativeObjectAsRoutingCriterionBase() => (global::RoutingCriterionBase*)getValidObject();
	}
}
