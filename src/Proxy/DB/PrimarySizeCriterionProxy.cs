using System.Runtime.InteropServices;

namespace Autodesk.Revit.Proxy.DB
{
	/// <summary>
	/// Proxy for a native PrimarySizeCriterion; APIObjectProxy keeps the pointer and the owned flag.
	/// </summary>
	internal class PrimarySizeCriterionProxy : APIObjectProxy
	{
		internal unsafe PrimarySizeCriterionProxy(global::PrimarySizeCriterion* @object, [MarshalAs(UnmanagedType.U1)] bool owned)
			: base((long)@object, owned)
		{
		}
	}
}
