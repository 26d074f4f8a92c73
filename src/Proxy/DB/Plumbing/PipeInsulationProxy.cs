using System.Runtime.InteropServices;

namespace Autodesk.Revit.Proxy.DB.Plumbing
{
	/// <summary>
	/// Proxy for a native RbsPipeInsulation, passed up as an Element; ElementProxy keeps the pointer and the
	/// owned flag.
	/// </summary>
	internal class PipeInsulationProxy : ElementProxy
	{
		internal unsafe PipeInsulationProxy(global::RbsPipeInsulation* @object, [MarshalAs(UnmanagedType.U1)] bool owned)
			: base((global::Element*)@object, owned)
		{
		}
	}
}
