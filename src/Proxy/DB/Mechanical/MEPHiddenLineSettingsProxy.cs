using System.Runtime.InteropServices;

namespace Autodesk.Revit.Proxy.DB.Mechanical
{
	/// <summary>
	/// Proxy for a native MEPHiddenLineSettingsElem, passed up as an Element; ElementProxy keeps the pointer and the
	/// owned flag.
	/// </summary>
	internal class MEPHiddenLineSettingsProxy : ElementProxy
	{
		internal unsafe MEPHiddenLineSettingsProxy(global::MEPHiddenLineSettingsElem* @object, [MarshalAs(UnmanagedType.U1)] bool owned)
			: base((global::Element*)@object, owned)
		{
		}
	}
}
