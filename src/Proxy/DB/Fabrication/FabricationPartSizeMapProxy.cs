using System.Runtime.InteropServices;

namespace Autodesk.Revit.Proxy.DB.Fabrication
{
	/// <summary>
	/// Proxy for a native FabricationPartSizeMap; APIObjectProxy keeps the pointer and the owned flag.
	/// </summary>
	internal class FabricationPartSizeMapProxy : APIObjectProxy
	{
		internal unsafe FabricationPartSizeMapProxy(global::FabricationPartSizeMap* @object, [MarshalAs(UnmanagedType.U1)] bool owned)
			: base((long)@object, owned)
		{
		}

		internal unsafe global::FabricationPartSizeMap* getNativeObjectAsFabricationPartSizeMap() => (global::FabricationPartSizeMap*)getValidObject();
	}
}
