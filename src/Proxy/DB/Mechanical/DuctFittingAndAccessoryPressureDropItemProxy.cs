using System.Runtime.InteropServices;

namespace Autodesk.Revit.Proxy.DB.Mechanical
{
	/// <summary>
	/// Proxy for a native DuctFittingAndAccessoryPressureDropItem; APIObjectProxy keeps the pointer and the owned flag.
	/// </summary>
	internal class DuctFittingAndAccessoryPressureDropItemProxy : APIObjectProxy
	{
		internal unsafe DuctFittingAndAccessoryPressureDropItemProxy(global::DuctFittingAndAccessoryPressureDropItem* @object, [MarshalAs(UnmanagedType.U1)] bool owned)
			: base((long)@object, owned)
		{
		}
	}
}
