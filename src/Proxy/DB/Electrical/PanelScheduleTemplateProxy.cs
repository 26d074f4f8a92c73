using System.Runtime.InteropServices;

namespace Autodesk.Revit.Proxy.DB.Electrical
{
	/// <summary>
	/// Proxy for a native PanelScheduleTemplate, passed up as an Element; ElementProxy keeps the pointer and the
	/// owned flag.
	/// </summary>
	internal class PanelScheduleTemplateProxy : ElementProxy
	{
		internal unsafe PanelScheduleTemplateProxy(global::PanelScheduleTemplate* @object, [MarshalAs(UnmanagedType.U1)] bool owned)
			: base((global::Element*)@object, owned)
		{
		}

		internal unsafe global::PanelScheduleTemplate* getNativeObjectAsPanelScheduleTemplate() => (global::PanelScheduleTemplate*)getNativeObjectAsElement();
	}
}
