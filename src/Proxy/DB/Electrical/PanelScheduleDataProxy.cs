using System.Runtime.InteropServices;

namespace Autodesk.Revit.Proxy.DB.Electrical
{
	/// <summary>
	/// Proxy for a native PanelScheduleData; APIObjectProxy keeps the pointer and the owned flag.
	/// </summary>
	internal class PanelScheduleDataProxy : APIObjectProxy
	{
		internal unsafe PanelScheduleDataProxy(global::PanelScheduleData* @object, [MarshalAs(UnmanagedType.U1)] bool owned)
			: base((long)@object, owned)
		{
		}

		internal unsafe global::PanelScheduleData* getNativeObjectAsPanelScheduleData() => (global::PanelScheduleData*)getValidObject();
	}
}
