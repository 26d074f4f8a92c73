using System.Runtime.InteropServices;

namespace Autodesk.Revit.Proxy.DB.Analysis
{
	/// <summary>
	/// Proxy for a native MEPAnalyticalNode; APIObjectProxy keeps the pointer and the owned flag.
	/// </summary>
	internal class MEPAnalyticalNodeProxy : APIObjectProxy
	{
		internal unsafe MEPAnalyticalNodeProxy(global::MEPAnalyticalNode* @object, [MarshalAs(UnmanagedType.U1)] bool owned)
			: base((long)@object, owned)
		{
		}

		internal unsafe global::MEPAnalyticalNode* getNativeObjectAsMEPAnalyticalNode() => (global::MEPAnalyticalNode*)getValidObject();
	}
}
