using System.Runtime.InteropServices;

namespace Autodesk.Revit.Proxy.DB.Analysis
{
	/// <summary>
	/// Proxy for a native MEPAnalyticalSegment; APIObjectProxy keeps the pointer and the owned flag.
	/// </summary>
	internal class MEPAnalyticalSegmentProxy : APIObjectProxy
	{
		internal unsafe MEPAnalyticalSegmentProxy(global::MEPAnalyticalSegment* @object, [MarshalAs(UnmanagedType.U1)] bool owned)
			: base((long)@object, owned)
		{
		}

		internal unsafe global::MEPAnalyticalSegment* getNativeObjectAsMEPAnalyticalSegment() => (global::MEPAnalyticalSegment*)getValidObject();
	}
}
