using System.Runtime.InteropServices;

namespace Autodesk.Revit.Proxy.DB.Plumbing
{
	/// <summary>
	/// Proxy for a native PipePressureDropData; APIObjectProxy keeps the pointer and the owned flag.
	/// </summary>
	internal class PipePressureDropDataProxy : APIObjectProxy
	{
		internal unsafe PipePressureDropDataProxy(global::PipePressureDropData* @object, [MarshalAs(UnmanagedType.U1)] bool owned)
			: base((long)@object, owned)
		{
		}

		internal unsafe global::PipePressureDropData* getNativeObjectAsPipePressureDropData() => (global::PipePressureDropData*)getValidObject();
	}
}
