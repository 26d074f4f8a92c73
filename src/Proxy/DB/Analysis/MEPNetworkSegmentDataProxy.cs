using System.Runtime.InteropServices;

namespace Autodesk.Revit.Proxy.DB.Analysis
{
	/// <summary>
	/// Proxy for a native NetworkSegmentData; APIObjectProxy keeps the pointer and the owned flag.
	/// </summary>
	internal class MEPNetworkSegmentDataProxy : APIObjectProxy
	{
		internal unsafe MEPNetworkSegmentDataProxy(global::NetworkSegmentData* @object, [MarshalAs(UnmanagedType.U1)] bool owned)
			: base((long)@object, owned)
		{
		}

		internal unsafe global::NetworkSegmentData* getNativeObjectAsNetworkSegmentData() => (global::NetworkSegmentData*)getValidObject();
	}
}
