using System.Runtime.InteropServices;

namespace Autodesk.Revit.Proxy.DB.ExtensibleStorage
{
	/// <summary>
	/// Proxy for a native ESEntity; APIObjectProxy keeps the pointer and the owned flag.
	/// </summary>
	internal class EntityProxy : APIObjectProxy
	{
		internal unsafe EntityProxy(global::ESEntity* @object, [MarshalAs(UnmanagedType.U1)] bool owned)
			: base((long)@object, owned)
		{
		}

		internal unsafe global::ESEntity* getNativeObjectAsESEntity() => (global::ESEntity*)getValidObject();
	}
}
