using System.Runtime.InteropServices;

namespace Autodesk.Revit.Proxy.DB
{
	/// <summary>
	/// Proxy for a native FabricationConfiguration; APIObjectProxy keeps the pointer and the owned flag.
	/// </summary>
	internal class FabricationConfigurationProxy : APIObjectProxy
	{
		internal unsafe FabricationConfigurationProxy(global::FabricationConfiguration* @object, [MarshalAs(UnmanagedType.U1)] bool owned)
			: base((long)@object, owned)
		{
		}
	}
}
