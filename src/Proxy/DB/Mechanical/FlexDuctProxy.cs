using System.Runtime.InteropServices;

namespace Autodesk.Revit.Proxy.DB.Mechanical
{
	/// <summary>
	/// Proxy for a native RbsFlexDuctCurve, passed up as a RbsCurve; MEPCurveProxy keeps the pointer and the
	/// owned flag.
	/// </summary>
	internal class FlexDuctProxy : MEPCurveProxy
	{
		internal unsafe FlexDuctProxy(global::RbsFlexDuctCurve* @object, [MarshalAs(UnmanagedType.U1)] bool owned)
			: base((global::RbsCurve*)@object, owned)
		{
		}
	}
}
