using System.Runtime.InteropServices;

namespace Autodesk.Revit.Proxy.DB.Electrical
{
	/// <summary>
	/// Proxy for a native ElectricalDemandFactorDefinition, passed up as an Element; ElementProxy keeps the pointer and the
	/// owned flag.
	/// </summary>
	internal class ElectricalDemandFactorDefinitionProxy : ElementProxy
	{
		internal unsafe ElectricalDemandFactorDefinitionProxy(global::ElectricalDemandFactorDefinition* @object, [MarshalAs(UnmanagedType.U1)] bool owned)
			: base((global::Element*)@object, owned)
		{
		}
	}
}
