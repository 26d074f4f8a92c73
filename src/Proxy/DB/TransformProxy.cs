using System.Runtime.InteropServices;

namespace Autodesk.Revit.Proxy.DB
{
	/// <summary>
	/// Proxy for a native Trf; APIObjectProxy keeps the pointer and the owned flag.
	/// </summary>
	internal class TransformProxy : APIObjectProxy
	{
		internal unsafe TransformProxy(global::Trf* @object, [MarshalAs(UnmanagedType.U1)] bool owned)
			: base((long)@object, owned)
		{
		}

		internal unsafe global::Trf* getNativeObjectAsTrf() => (global::Trf*)getValidObject();
	}
}
