using System.Runtime.InteropServices;

namespace Autodesk.Revit.Proxy.DB.Mechanical
{
	/// <summary>
	/// Proxy for a native ZoneEquipmentData; APIObjectProxy keeps the pointer and the owned flag.
	/// </summary>
	internal class ZoneEquipmentDataProxy : APIObjectProxy
	{
		internal unsafe ZoneEquipmentDataProxy(global::ZoneEquipmentData* @object, [MarshalAs(UnmanagedType.U1)] bool owned)
			: base((long)@object, owned)
		{
		}
	}
}
