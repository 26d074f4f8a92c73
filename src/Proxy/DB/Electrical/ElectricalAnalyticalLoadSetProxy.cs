using System.Runtime.InteropServices;

namespace Autodesk.Revit.Proxy.DB.Electrical
{
	/// <summary>
	/// Proxy for a native ElectricalAnalyticalLoadSet, passed up as an Element; ElementProxy keeps the pointer and the
	/// owned flag.
	/// </summary>
	internal class ElectricalAnalyticalLoadSetProxy : ElementProxy
	{
		internal unsafe ElectricalAnalyticalLoadSetProxy(global::ElectricalAnalyticalLoadSet* @object, [MarshalAs(UnmanagedType.U1)] bool owned)
			: base((global::Element*)@object, owned)
		{
		}
	}
}
