using System.Runtime.InteropServices;

namespace Autodesk.Revit.Proxy.DB.Plumbing
{
	/// <summary>
	/// Proxy for a native PipeFittingAndAccessoryData, kept by APIObjectProxy. An owning proxy (as
	/// Module1.TransferPipeFittingAccessoryDataProxy builds it) tears the object down and frees it
	/// on release.
	/// </summary>
	internal class PipeFittingAndAccessoryDataProxy : APIObjectProxy
	{
		internal unsafe PipeFittingAndAccessoryDataProxy(global::PipeFittingAndAccessoryData* @object, [MarshalAs(UnmanagedType.U1)] bool owned)
			: base((long)@object, owned)
		{
		}

		internal virtual unsafe void ReleaseUnmanagedResources([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (m_owned && m_pObject != 0)
				Module1.DestroyPipeFittingAccessoryData((global::PipeFittingAndAccessoryData*)m_pObject, 1);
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
