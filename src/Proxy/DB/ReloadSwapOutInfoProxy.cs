using System.Runtime.InteropServices;

namespace Autodesk.Revit.Proxy.DB
{
	/// <summary>
	/// Proxy for a native ReloadSwapOutInfo; APIObjectProxy keeps the pointer and the owned flag.
	/// </summary>
	internal class ReloadSwapOutInfoProxy : APIObjectProxy
	{
		internal unsafe ReloadSwapOutInfoProxy(global::ReloadSwapOutInfo* @object, [MarshalAs(UnmanagedType.U1)] bool owned)
			: base((long)@object, owned)
		{
		}
	}
}
