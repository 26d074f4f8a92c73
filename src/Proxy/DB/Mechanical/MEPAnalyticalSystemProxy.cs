using System.Runtime.InteropServices;

namespace Autodesk.Revit.Proxy.DB.Mechanical
{
	/// <summary>
	/// Proxy for a native MEPAnalyticalLoop, passed up as an Element; ElementProxy keeps the pointer and the
	/// owned flag.
	/// </summary>
	internal class MEPAnalyticalSystemProxy : ElementProxy
	{
		internal unsafe MEPAnalyticalSystemProxy(global::MEPAnalyticalLoop* @object, [MarshalAs(UnmanagedType.U1)] bool owned)
			: base((global::Element*)@object, owned)
		{
		}
	}
}
