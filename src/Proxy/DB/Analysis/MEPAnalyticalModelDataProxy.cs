using System.Runtime.InteropServices;

namespace Autodesk.Revit.Proxy.DB.Analysis
{
	/// <summary>
	/// Proxy for a native MEPAnalyticalModelCell; APIObjectProxy keeps the pointer and the owned flag.
	/// </summary>
	internal class MEPAnalyticalModelDataProxy : APIObjectProxy
	{
		internal unsafe MEPAnalyticalModelDataProxy(global::MEPAnalyticalModelCell* @object, [MarshalAs(UnmanagedType.U1)] bool owned)
			: base((long)@object, owned)
		{
		}

		internal unsafe global::MEPAnalyticalModelCell* getNativeObjectAsMEPAnalyticalModelCell() => (global::MEPAnalyticalModelCell*)getValidObject();
	}
}
