using System.Runtime.InteropServices;

namespace Autodesk.Revit.Proxy.DB.Electrical
{
	/// <summary>
	/// Proxy for a native PointLoadData; APIObjectProxy keeps the pointer and the owned flag.
	/// </summary>
	internal class AnalyticalEquipmentLoadDataProxy : APIObjectProxy
	{
		internal unsafe AnalyticalEquipmentLoadDataProxy(global::PointLoadData* @object, [MarshalAs(UnmanagedType.U1)] bool owned)
			: base((long)@object, owned)
		{
		}
	}
}
