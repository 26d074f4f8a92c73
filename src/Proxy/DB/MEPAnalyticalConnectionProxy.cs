using System.Runtime.InteropServices;

namespace Autodesk.Revit.Proxy.DB
{
	/// <summary>
	/// Proxy for a native MEPAnalyticalConnectionElement, passed up as an Element; ElementProxy keeps the pointer and the
	/// owned flag.
	/// </summary>
	internal class MEPAnalyticalConnectionProxy : ElementProxy
	{
		internal unsafe MEPAnalyticalConnectionProxy(global::MEPAnalyticalConnectionElement* @object, [MarshalAs(UnmanagedType.U1)] bool owned)
			: base((global::Element*)@object, owned)
		{
		}
	}
}
