using System.Runtime.InteropServices;

namespace Autodesk.Revit.Proxy.DB.Mechanical
{
	/// <summary>
	/// Proxy for a native MechanicalEquipmentSet, passed up as an Element; ElementProxy keeps the pointer and the
	/// owned flag.
	/// </summary>
	internal class MechanicalEquipmentSetProxy : ElementProxy
	{
		internal unsafe MechanicalEquipmentSetProxy(global::MechanicalEquipmentSet* @object, [MarshalAs(UnmanagedType.U1)] bool owned)
			: base((global::Element*)@object, owned)
		{
		}
	}
}
