using System.Runtime.InteropServices;

namespace Autodesk.Revit.Proxy.DB.Mechanical
{
	/// <summary>
	/// Proxy for a native RbsHvacSystemType, passed up as an Element; MEPSystemTypeProxy keeps the pointer and the
	/// owned flag.
	/// </summary>
	internal class MechanicalSystemTypeProxy : MEPSystemTypeProxy
	{
		internal unsafe MechanicalSystemTypeProxy(global::RbsHvacSystemType* @object, [MarshalAs(UnmanagedType.U1)] bool owned)
			: base((global::Element*)@object, owned)
		{
		}
	}
}
