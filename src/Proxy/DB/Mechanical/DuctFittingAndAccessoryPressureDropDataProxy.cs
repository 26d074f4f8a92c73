using System.Runtime.InteropServices;

namespace Autodesk.Revit.Proxy.DB.Mechanical
{
	/// <summary>
	/// Proxy for a native DuctFittingAndAccessoryPressureDropData; APIObjectProxy keeps the pointer and the owned flag.
	/// </summary>
	internal class DuctFittingAndAccessoryPressureDropDataProxy : APIObjectProxy
	{
		internal unsafe DuctFittingAndAccessoryPressureDropDataProxy(global::DuctFittingAndAccessoryPressureDropData* @object, [MarshalAs(UnmanagedType.U1)] bool owned)
			: base((long)@object, owned)
		{
		}

		internal unsafe global::DuctFittingAndAccessoryPressureDropData* getNativeObjectAsDuctFittingAndAccessoryPressureDropData() => (global::DuctFittingAndAccessoryPressureDropData*)getValidObject();
	}
}
