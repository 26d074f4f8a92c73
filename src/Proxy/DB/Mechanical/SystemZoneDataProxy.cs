using System.Runtime.InteropServices;

namespace Autodesk.Revit.Proxy.DB.Mechanical
{
	/// <summary>
	/// Proxy for a native MEPSystemZoneData; APIObjectProxy keeps the pointer and the owned flag.
	/// </summary>
	internal class SystemZoneDataProxy : APIObjectProxy
	{
		internal unsafe SystemZoneDataProxy(global::MEPSystemZoneData* @object, [MarshalAs(UnmanagedType.U1)] bool owned)
			: base((long)@object, owned)
		{
		}
	}
}
