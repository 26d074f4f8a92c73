using System.Runtime.InteropServices;

namespace Autodesk.Revit.Proxy.DB.Mechanical
{
	/// <summary>
	/// Proxy for a native MechanicalEquipmentSetType, passed up as an Element; ElementTypeProxy keeps the pointer and the
	/// owned flag.
	/// </summary>
	internal class MechanicalEquipmentSetTypeProxy : ElementTypeProxy
	{
		internal unsafe MechanicalEquipmentSetTypeProxy(global::MechanicalEquipmentSetType* @object, [MarshalAs(UnmanagedType.U1)] bool owned)
			: base((global::Element*)@object, owned)
		{
		}
	}
}
