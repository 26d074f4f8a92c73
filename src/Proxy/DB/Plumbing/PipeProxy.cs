using System.Runtime.InteropServices;

namespace Autodesk.Revit.Proxy.DB.Plumbing
{
	/// <summary>
	/// Proxy for a native RbsPipeCurve, passed up as a RbsCurve; MEPCurveProxy keeps the pointer and the
	/// owned flag.
	/// </summary>
	internal class PipeProxy : MEPCurveProxy
	{
		internal unsafe PipeProxy(global::RbsPipeCurve* @object, [MarshalAs(UnmanagedType.U1)] bool owned)
			: base((global::RbsCurve*)@object, owned)
		{
		}
	}
}
