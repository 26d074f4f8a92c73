using System.Runtime.InteropServices;

namespace Autodesk.Revit.Proxy.DB.Electrical
{
	/// <summary>
	/// Proxy for a native ElectricalLoadClassification, passed up as an Element; ElementProxy keeps the pointer and the
	/// owned flag.
	/// </summary>
	internal class ElectricalLoadClassificationProxy : ElementProxy
	{
		internal unsafe ElectricalLoadClassificationProxy(global::ElectricalLoadClassification* @object, [MarshalAs(UnmanagedType.U1)] bool owned)
			: base((global::Element*)@object, owned)
		{
		}
	}
}
