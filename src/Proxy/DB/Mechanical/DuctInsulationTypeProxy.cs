using System.Runtime.InteropServices;

namespace Autodesk.Revit.Proxy.DB.Mechanical
{
	/// <summary>
	/// Proxy for a native RbsDuctInsulationType, passed up as an Element; ElementTypeProxy keeps the pointer and the
	/// owned flag.
	/// </summary>
	internal class DuctInsulationTypeProxy : ElementTypeProxy
	{
		internal unsafe DuctInsulationTypeProxy(global::RbsDuctInsulationType* @object, [MarshalAs(UnmanagedType.U1)] bool owned)
			: base((global::Element*)@object, owned)
		{
		}
	}
}
