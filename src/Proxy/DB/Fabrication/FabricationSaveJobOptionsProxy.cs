using System.Runtime.InteropServices;

namespace Autodesk.Revit.Proxy.DB.Fabrication
{
	/// <summary>
	/// Proxy for a native FabricationSaveJobOptions; APIObjectProxy keeps the pointer and the owned flag.
	/// </summary>
	internal class FabricationSaveJobOptionsProxy : APIObjectProxy
	{
		internal unsafe FabricationSaveJobOptionsProxy(global::FabricationSaveJobOptions* @object, [MarshalAs(UnmanagedType.U1)] bool owned)
			: base((long)@object, owned)
		{
		}

		internal unsafe global::FabricationSaveJobOptions* getNativeObjectAsFabricationSaveJobOptions() => (global::FabricationSaveJobOptions*)getValidObject();
	}
}
