using System.Runtime.InteropServices;

namespace Autodesk.Revit.Proxy.DB.Electrical
{
	/// <summary>
	/// Proxy for a native RbsDistributionSysType, passed up as an Element; ElementTypeProxy keeps the pointer and the
	/// owned flag.
	/// </summary>
	internal class DistributionSysTypeProxy : ElementTypeProxy
	{
		internal unsafe DistributionSysTypeProxy(global::RbsDistributionSysType* @object, [MarshalAs(UnmanagedType.U1)] bool owned)
			: base((global::Element*)@object, owned)
		{
		}

		internal unsafe global::RbsDistributionSysType* getNativeObjectAsRbsDistributionSysType() => (global::RbsDistributionSysType*)getNativeObjectAsElement();
	}
}
