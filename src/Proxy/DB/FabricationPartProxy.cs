using System.Runtime.InteropServices;

namespace Autodesk.Revit.Proxy.DB
{
	/// <summary>
	/// Proxy for a native FabricationPart, passed up as an Element; ElementProxy keeps the pointer and the
	/// owned flag.
	/// </summary>
	internal class FabricationPartProxy : ElementProxy
	{
		internal unsafe FabricationPartProxy(global::FabricationPart* @object, [MarshalAs(UnmanagedType.U1)] bool owned)
			: base((global::Element*)@object, owned)
		{
		}

		internal unsafe global::FabricationPart* getNativeObjectAsFabricationPart() => (global::FabricationPart*)getNativeObjectAsElement();
	}
}
