using System.Runtime.InteropServices;

namespace Autodesk.Revit.Proxy.DB.Plumbing
{
	/// <summary>
	/// Proxy for a native PipeFittingAndAccessoryConnectorData, kept by APIObjectProxy. An owning proxy (as
	/// Module1.TransferPipeFittingConnectorDataProxy builds it) tears the object down and frees it
	/// on release.
	/// </summary>
	internal class PipeFittingAndAccessoryConnectorDataProxy : APIObjectProxy
	{
		internal unsafe PipeFittingAndAccessoryConnectorDataProxy(global::PipeFittingAndAccessoryConnectorData* @object, [MarshalAs(UnmanagedType.U1)] bool owned)
			: base((long)@object, owned)
		{
		}

		internal virtual unsafe void ReleaseUnmanagedResources([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (m_owned && m_pObject != 0)
				Module1.DestroyPipeFittingConnectorData((global::PipeFittingAndAccessoryConnectorData*)m_pObject, 1);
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
