using System.Runtime.InteropServices;

namespace Autodesk.Revit.Proxy.DB.Electrical
{
	/// <summary>
	/// Proxy for a native ElectricalLoadZoneType, passed up as an Element; ElementTypeProxy keeps the pointer and the
	/// owned flag.
	/// </summary>
	internal class AreaBasedLoadTypeProxy : ElementTypeProxy
	{
		internal unsafe AreaBasedLoadTypeProxy(global::ElectricalLoadZoneType* @object, [MarshalAs(UnmanagedType.U1)] bool owned)
			: base((global::Element*)@object, owned)
		{
		}
	}
}
