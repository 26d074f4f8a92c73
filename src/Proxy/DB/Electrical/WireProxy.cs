using System.Runtime.InteropServices;

namespace Autodesk.Revit.Proxy.DB.Electrical
{
	/// <summary>
	/// Proxy for a native RbsWireCurve, passed up as a RbsCurve; MEPCurveProxy keeps the pointer and the
	/// owned flag.
	/// </summary>
	internal class WireProxy : MEPCurveProxy
	{
		internal unsafe WireProxy(global::RbsWireCurve* @object, [MarshalAs(UnmanagedType.U1)] bool owned)
			: base((global::RbsCurve*)@object, owned)
		{
		}
	}
}
