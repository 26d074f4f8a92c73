using System.Runtime.InteropServices;

namespace Autodesk.Revit.Proxy.DB.Mechanical
{
	/// <summary>
	/// Proxy for a native RbsDuctLining, passed up as an Element; ElementProxy keeps the pointer and the
	/// owned flag.
	/// </summary>
	internal class DuctLiningProxy : ElementProxy
	{
		internal unsafe DuctLiningProxy(global::RbsDuctLining* @object, [MarshalAs(UnmanagedType.U1)] bool owned)
			: base((global::Element*)@object, owned)
		{
		}
	}
}
