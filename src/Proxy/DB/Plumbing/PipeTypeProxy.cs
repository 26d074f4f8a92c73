using System.Runtime.InteropServices;

namespace Autodesk.Revit.Proxy.DB.Plumbing
{
	/// <summary>
	/// Proxy for a native RbsPipeType, passed up as an AbsCurveType; MEPCurveTypeProxy keeps the pointer and the
	/// owned flag.
	/// </summary>
	internal class PipeTypeProxy : MEPCurveTypeProxy
	{
		internal unsafe PipeTypeProxy(global::RbsPipeType* @object, [MarshalAs(UnmanagedType.U1)] bool owned)
			: base((global::AbsCurveType*)@object, owned)
		{
		}
	}
}
