using System.Runtime.InteropServices;

namespace Autodesk.Revit.Proxy.DB
{
	/// <summary>
	/// Proxy for a native MEPAnalyticalConnectionElementType, passed up as an Element; ElementTypeProxy keeps the pointer and the
	/// owned flag.
	/// </summary>
	internal class MEPAnalyticalConnectionTypeProxy : ElementTypeProxy
	{
		internal unsafe MEPAnalyticalConnectionTypeProxy(global::MEPAnalyticalConnectionElementType* @object, [MarshalAs(UnmanagedType.U1)] bool owned)
			: base((global::Element*)@object, owned)
		{
		}
	}
}
