using System.Runtime.InteropServices;

namespace Autodesk.Revit.Proxy.DB.ExtensibleStorage
{
	/// <summary>
	/// Proxy for a native ESSchema; APIObjectProxy keeps the pointer and the owned flag.
	/// </summary>
	internal class SchemaProxy : APIObjectProxy
	{
		internal unsafe SchemaProxy(global::ESSchema* @object, [MarshalAs(UnmanagedType.U1)] bool owned)
			: base((long)@object, owned)
		{
		}

		internal unsafe global::ESSchema* getNativeObjectAsESSchema() => (global::ESSchema*)getValidObject();
	}
}
