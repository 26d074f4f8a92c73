using System.Runtime.InteropServices;

namespace Autodesk.Revit.Proxy.DB.Mechanical
{
	/// <summary>
	/// Proxy for a native RbsDuctInsulation, passed up as an Element; ElementProxy keeps the pointer and the
	/// owned flag.
	/// </summary>
	internal class DuctInsulationProxy : ElementProxy
	{
		internal unsafe DuctInsulationProxy(global::RbsDuctInsulation* @object, [MarshalAs(UnmanagedType.U1)] bool owned)
			: base((global::Element*)@object, owned)
		{
		}
	}
}
