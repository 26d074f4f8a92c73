using System.Runtime.InteropServices;

namespace Autodesk.Revit.Proxy.DB.Plumbing
{
	/// <summary>
	/// Proxy for a native PipeSegment, passed up as an RbsSegment; SegmentProxy and ElementProxy keep
	/// the pointer and the owned flag.
	/// </summary>
	internal class PipeSegmentProxy : SegmentProxy
	{
		internal unsafe PipeSegmentProxy(global::PipeSegment* @object, [MarshalAs(UnmanagedType.U1)] bool owned)
			: base((global::RbsSegment*)@object, owned)
		{
		}
	}
}
