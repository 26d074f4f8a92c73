using System.Runtime.InteropServices;

namespace Autodesk.Revit.Proxy.DB
{
	/// <summary>
	/// Proxy for a native DBView, passed up as an Element; ElementProxy keeps the pointer and the
	/// owned flag.
	/// </summary>
	internal class ViewProxy : ElementProxy
	{
		internal unsafe ViewProxy(global::DBView* @object, [MarshalAs(UnmanagedType.U1)] bool owned)
			: base((global::Element*)@object, owned)
		{
		}

		internal unsafe global::DBView* getNativeObjectAsDBView() => (global::DBView*)getNativeObjectAsElement();
	}
}
