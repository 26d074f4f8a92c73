/*
 * Adapts a native CableTrayConduitBase pointer to MEPCurveProxy by casting it to RbsCurve, passing
 * the ownership flag through when one is given. Disposal releases this level, which is empty, and
 * then always runs the base Dispose with the same flag.
 */
using System.Runtime.InteropServices;
using Autodesk.Revit.Proxy;
using Autodesk.Revit.Proxy.DB;
namespace Autodesk.Revit.Proxy.DB.Electrical
{
	internal class CableTrayConduitBaseProxy : MEPCurveProxy
	{
		/// <summary>
		/// A C# pointer cast reinterprets the address without any adjustment, so the native object
		/// has to be usable as an RbsCurve at that same address.
		/// </summary>
		internal unsafe CableTrayConduitBaseProxy(CableTrayConduitBase* @object, [MarshalAs(UnmanagedType.U1)] bool owned)
			: base((RbsCurve*)@object, owned)
		{
		}

		/// <summary>
		/// Leaves ownership to whatever the single-argument base constructor decides.
		/// </summary>
		internal unsafe CableTrayConduitBaseProxy(CableTrayConduitBase* @object)
			: base((RbsCurve*)@object)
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
