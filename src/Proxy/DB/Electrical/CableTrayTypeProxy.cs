/*
 * Adapts a native CableTrayType pointer to MEPCurveTypeProxy by casting it to AbsCurveType, with
 * or without an explicit ownership flag. Disposal runs this level's empty release and then always
 * calls the base Dispose with the same flag.
 */
using System.Runtime.InteropServices;
using Autodesk.Revit.Proxy;
using Autodesk.Revit.Proxy.DB;
namespace Autodesk.Revit.Proxy.DB.Electrical
{
	internal class CableTrayTypeProxy : MEPCurveTypeProxy
	{
		/// <summary>
		/// The cast reinterprets the address unchanged, so the native type has to be valid as an
		/// AbsCurveType at that address.
		/// </summary>
		internal unsafe CableTrayTypeProxy(CableTrayType* @object, [MarshalAs(UnmanagedType.U1)] bool owned)
			: base((AbsCurveType*)@object, owned)
		{
		}

		/// <summary>
		/// Ownership is left to the single-argument base constructor.
		/// </summary>
		internal unsafe CableTrayTypeProxy(CableTrayType* @object)
			: base((AbsCurveType*)@object)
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
