using System.Runtime.InteropServices;

namespace Autodesk.Revit.Proxy.DB
{
	/// <summary>
	/// Common base of the MEP system types; it adds no native state.
	/// </summary>
	internal class MEPSystemTypeProxy : ElementTypeProxy
	{
		internal unsafe MEPSystemTypeProxy(Element* @object, [MarshalAs(UnmanagedType.U1)] bool owned)
			: base(@object, owned)
		{
		}

		internal unsafe MEPSystemTypeProxy(Element* @object)
			: base(@object)
		{
		}
	}
}
