using System.Runtime.InteropServices;

namespace Autodesk.Revit.Proxy.DB
{
	/// <summary>
	/// Wraps a native RbsCurve through its Element view; ownership is handled by ElementProxy.
	/// </summary>
	internal class MEPCurveProxy : ElementProxy
	{
		internal unsafe MEPCurveProxy(RbsCurve* @object, [MarshalAs(UnmanagedType.U1)] bool owned)
			: base((Element*)@object, owned)
		{
		}

		internal unsafe MEPCurveProxy(RbsCurve* @object)
			: base((Element*)@object)
		{
		}
	}
}
