using System.Runtime.InteropServices;

namespace Autodesk.Revit.Proxy.DB.Plumbing
{
	/// <summary>
	/// Proxy for a native RbsFlexPipeCurve, passed up as a RbsCurve; MEPCurveProxy keeps the pointer and the
	/// owned flag.
	/// </summary>
	internal class FlexPipeProxy : MEPCurveProxy
	{
		internal unsafe FlexPipeProxy(global::RbsFlexPipeCurve* @object, [MarshalAs(UnmanagedType.U1)] bool owned)
			: base((global::RbsCurve*)@object, owned)
		{
		}
	}
}
