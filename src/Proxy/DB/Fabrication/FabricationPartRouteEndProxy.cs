using System.Runtime.InteropServices;

namespace Autodesk.Revit.Proxy.DB.Fabrication
{
	/// <summary>
	/// Proxy for a native FabricationPartRouteEnd, kept by APIObjectProxy. An owning proxy (as
	/// Module1.TakeFabricationPartRouteEndProxy builds it) tears the object down and frees it
	/// on release.
	/// </summary>
	internal class FabricationPartRouteEndProxy : APIObjectProxy
	{
		internal unsafe FabricationPartRouteEndProxy(global::FabricationPartRouteEnd* @object, [MarshalAs(UnmanagedType.U1)] bool owned)
			: base((long)@object, owned)
		{
		}

		/// <summary>
		/// Owns the route end, as Module1.TakeFabricationPartRouteEndProxy hands it over.
		/// </summary>
		internal unsafe FabricationPartRouteEndProxy(global::FabricationPartRouteEnd* @object)
			: base((long)@object)
		{
		}

		internal unsafe global::FabricationPartRouteEnd* getNativeObjectAsFabricationPartRouteEnd() => (global::FabricationPartRouteEnd*)getValidObject();

		internal virtual unsafe void ReleaseUnmanagedResources([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (m_owned && m_pObject != 0)
				Module1.ReleaseFabricationPartRouteEnd((global::FabricationPartRouteEnd*)m_pObject, 1);
		}

		/// <summary>
		/// Base disposal sits in a finally so it runs whether or not this level throws.
		/// </summary>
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
