using System.Runtime.InteropServices;

namespace Autodesk.Revit.Proxy.DB.Mechanical
{
	/// <summary>
	/// Proxy for a native WaterLoopData; APIObjectProxy keeps the pointer and the owned flag.
	/// </summary>
	internal class WaterLoopDataProxy : APIObjectProxy
	{
		internal unsafe WaterLoopDataProxy(global::WaterLoopData* @object, [MarshalAs(UnmanagedType.U1)] bool owned)
			: base((long)@object, owned)
		{
		}
	}
}
