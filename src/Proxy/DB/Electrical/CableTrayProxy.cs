/*
 * Adapts a native CableTray pointer to CableTrayConduitBaseProxy, which in turn casts it on to
 * RbsCurve for MEPCurveProxy. Disposal runs this level's empty release first, then always calls
 * the base Dispose with the same flag.
 */
using System.Runtime.InteropServices;
using Autodesk.Revit.Proxy;
using Autodesk.Revit.Proxy.DB;
namespace Autodesk.Revit.Proxy.DB.Electrical
{
	internal class CableTrayProxy : CableTrayConduitBaseProxy
	{
		/// <summary>
		/// Both casts in the chain keep the address, so the same pointer reaches MEPCurveProxy
		/// unchanged, with owned forwarded as given.
		/// </summary>
		internal unsafe CableTrayProxy(CableTray* @object, [MarshalAs(UnmanagedType.U1)] bool owned)
			: base((CableTrayConduitBase*)@object, owned)
		{
		}

		/// <summary>
		/// Ownership is left to the single-argument constructors further up the chain.
		/// </summary>
		internal unsafe CableTrayProxy(CableTray* @object)
			: base((CableTrayConduitBase*)@object)
		{
		}

		internal virtual void ReleaseUnmanagedResources([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
		}

		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				try
				{
					ReleaseUnmanagedResources(disposing: true);
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
			{
				try
				{
					ReleaseUnmanagedResources(disposing: false);
				}
				finally
				{
					base.Dispose(false);
				}
			}
		}
	}
}
