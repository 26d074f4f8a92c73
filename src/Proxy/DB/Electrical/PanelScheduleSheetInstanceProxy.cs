using System.Runtime.InteropServices;

namespace Autodesk.Revit.Proxy.DB.Electrical
{
	/// <summary>
	/// Proxy for a native PanelScheduleSheetInstance, passed up as an Element; ElementProxy keeps the pointer and the
	/// owned flag.
	/// </summary>
	internal class PanelScheduleSheetInstanceProxy : ElementProxy
	{
		internal unsafe PanelScheduleSheetInstanceProxy(global::PanelScheduleSheetInstance* @object, [MarshalAs(UnmanagedType.U1)] bool owned)
			: base((global::Element*)@object, owned)
		{
		}
	}
}
