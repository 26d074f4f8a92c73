using System.Runtime.InteropServices;

namespace Autodesk.Revit.Proxy.DB
{
	/// <summary>
	/// Wraps a native AbsCurveType through its Element view; ownership is handled by ElementProxy.
	/// </summary>
	internal class MEPCurveTypeProxy : ElementTypeProxy
	{
		internal unsafe MEPCurveTypeProxy(AbsCurveType* @object, [MarshalAs(UnmanagedType.U1)] bool owned)
			: base((Element*)@object, owned)
		{
		}

		internal unsafe MEPCurveTypeProxy(AbsCurveType* @object)
			: base((Element*)@object)
		{
		}
	}
}
