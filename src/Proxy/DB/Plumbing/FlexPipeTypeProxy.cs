using System.Runtime.InteropServices;

namespace Autodesk.Revit.Proxy.DB.Plumbing
{
	/// <summary>
	/// Proxy for a native RbsFlexPipeType, passed up as an AbsCurveType; MEPCurveTypeProxy keeps the pointer and the
	/// owned flag.
	/// </summary>
	internal class FlexPipeTypeProxy : MEPCurveTypeProxy
	{
		internal unsafe FlexPipeTypeProxy(global::RbsFlexPipeType* @object, [MarshalAs(UnmanagedType.U1)] bool owned)
			: base((global::AbsCurveType*)@object, owned)
		{
		}
	}
}
