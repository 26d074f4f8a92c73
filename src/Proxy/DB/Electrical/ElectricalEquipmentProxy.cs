using System.Runtime.InteropServices;

namespace Autodesk.Revit.Proxy.DB.Electrical
{
	/// <summary>
	/// Proxy for a native ElectricalEquipment, passed up as an Element; ElementProxy keeps the pointer and the
	/// owned flag.
	/// </summary>
	internal class ElectricalEquipmentProxy : ElementProxy
	{
		internal unsafe ElectricalEquipmentProxy(global::ElectricalEquipment* @object, [MarshalAs(UnmanagedType.U1)] bool owned)
			: base((global::Element*)@object, owned)
		{
		}
	}
}
