using System.Runtime.InteropServices;

namespace Autodesk.Revit.Proxy.DB
{
	/// <summary>
	/// Element types are elements; this level adds no native state.
	/// </summary>
	internal class ElementTypeProxy : ElementProxy
	{
		internal unsafe ElementTypeProxy(Element* @object, [MarshalAs(UnmanagedType.U1)] bool owned)
			: base(@object, owned)
		{
		}

		internal unsafe ElementTypeProxy(Element* @object)
			: base(@object)
		{
		}
	}
}
