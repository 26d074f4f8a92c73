using System.Runtime.InteropServices;

namespace Autodesk.Revit.Proxy.DB
{
	/// <summary>
	/// Proxy for a native RbsSegment; APIObjectProxy keeps the pointer and the owned flag.
	/// </summary>
	internal class SegmentProxy : APIObjectProxy
	{
		internal unsafe SegmentProxy(global::RbsSegment* @object, [MarshalAs(UnmanagedType.U1)] bool owned)
			: base((long)@object, owned)
		{
		}
	}
}
