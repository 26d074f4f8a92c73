using System.Runtime.InteropServices;

namespace Autodesk.Revit.Proxy.DB.Mechanical
{
	/// <summary>
	/// Proxy for a native DuctPressureDropData; APIObjectProxy keeps the pointer and the owned flag.
	/// </summary>
	internal class DuctPressureDropDataProxy : APIObjectProxy
	{
		internal unsafe DuctPressureDropDataProxy(global::DuctPressureDropData* @object, [MarshalAs(UnmanagedType.U1)] bool owned)
			: base((long)@object, owned)
		{
		}

		internal unsafe global::DuctPressureDropData* getNativeObjectAsDuctPressureDropData() => (global::DuctPressureDropData*)getValidObject();
	}
}
