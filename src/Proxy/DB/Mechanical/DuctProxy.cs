using System.Runtime.InteropServices;

namespace Autodesk.Revit.Proxy.DB.Mechanical
{
	/// <summary>
	/// Proxy for a native RbsDuctCurve, passed up as a RbsCurve; MEPCurveProxy keeps the pointer and the
	/// owned flag.
	/// </summary>
	internal class DuctProxy : MEPCurveProxy
	{
		internal unsafe DuctProxy(global::RbsDuctCurve* @object, [MarshalAs(UnmanagedType.U1)] bool owned)
			: base((global::RbsCurve*)@object, owned)
		{
		}
	}
}
