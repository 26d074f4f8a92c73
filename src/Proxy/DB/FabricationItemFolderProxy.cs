using System.Runtime.InteropServices;

namespace Autodesk.Revit.Proxy.DB
{
	/// <summary>
	/// Proxy for a native FabricationItemFolder; APIObjectProxy keeps the pointer and the owned flag.
	/// </summary>
	internal class FabricationItemFolderProxy : APIObjectProxy
	{
		internal unsafe FabricationItemFolderProxy(global::FabricationItemFolder* @object, [MarshalAs(UnmanagedType.U1)] bool owned)
			: base((long)@object, owned)
		{
		}
	}
}
