using System.Runtime.InteropServices;

namespace Autodesk.Revit.Proxy.DB
{
	/// <summary>
	/// Proxy for a native FamilyInstance, passed up as an Element; ElementProxy keeps the pointer and the
	/// owned flag.
	/// </summary>
	internal class FamilyInstanceProxy : ElementProxy
	{
		internal unsafe FamilyInstanceProxy(global::FamilyInstance* @object, [MarshalAs(UnmanagedType.U1)] bool owned)
			: base((global::Element*)@object, owned)
		{
		}

		internal unsafe global::FamilyInstance* getNativeObjectAsFamilyInstance() => (global::FamilyInstance*)getNativeObjectAsElement();
	}
}
