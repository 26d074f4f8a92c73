using System.Runtime.InteropServices;

namespace Autodesk.Revit.Proxy.DB
{
	/// <summary>
	/// Proxy for a native FabricationItemFile; APIObjectProxy keeps the pointer and the owned flag.
	/// </summary>
	internal class FabricationItemFileProxy : APIObjectProxy
	{
		internal unsafe FabricationItemFileProxy(global::FabricationItemFile* @object, [MarshalAs(UnmanagedType.U1)] bool owned)
			: base((long)@object, owned)
		{
		}

		internal unsafe global::FabricationItemFile* getNativeObjectAsFabricationItemFile() => (global::FabricationItemFile*)getValidObject();
	}
}
