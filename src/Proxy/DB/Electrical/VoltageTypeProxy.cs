using System.Runtime.InteropServices;

namespace Autodesk.Revit.Proxy.DB.Electrical
{
	/// <summary>
	/// Proxy for a native RbsVoltageType, passed up as an Element; ElementTypeProxy keeps the pointer and the
	/// owned flag.
	/// </summary>
	internal class VoltageTypeProxy : ElementTypeProxy
	{
		internal unsafe VoltageTypeProxy(global::RbsVoltageType* @object, [MarshalAs(UnmanagedType.U1)] bool owned)
			: base((global::Element*)@object, owned)
		{
		}
	}
}
