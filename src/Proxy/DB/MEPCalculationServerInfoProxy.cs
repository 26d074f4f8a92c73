/*
 * Always owns a native MEPCalculationServerInfo and frees it when the proxy is disposed or
 * finalized; it has no weak reference. One constructor adopts a given pointer, and the others
 * obtain a new one from Module1.NewMEPCalculationServerInfo, built from another proxy, from an
 * external server or from nothing. getValidObject returns the pointer until
 * ReleaseUnmanagedResources clears it, and throws after that.
 */
using System;
using System.Runtime.InteropServices;
using Autodesk.Revit;
using Autodesk.Revit.Proxy.Exceptions;
using Autodesk.Revit.Proxy.Internals;
using Autodesk.Revit.Proxy.DB;
using Autodesk.Revit.Proxy.DB.ExternalService;

namespace Autodesk.Revit.Proxy.DB
{
	internal class MEPCalculationServerInfoProxy : IDisposable
	{
		unsafe protected global::MEPCalculationServerInfo * m_pOwnedObject; // native pointer to the object
		unsafe internal MEPCalculationServerInfoProxy(global::MEPCalculationServerInfo * @object)
		{
			// The pointer is stored before the null check, so on null the field holds null and the
			// finalizer's release finds nothing to free.
			m_pOwnedObject = @object;
			if (@object == null)
			{
				throw new ArgumentNullExceptionProxy(new FunctionIdProxy("F:\\Ship\\2025_px64\\Source\\BuildingSystems\\BuildingSystemsDBAPI\\gensrc\\APIMEPCalculationEnumsProxy.cpp", 30, "Autodesk::Revit::Proxy::DB::MEPCalculationServerInfoProxy::MEPCalculationServerInfoProxy"), "object");
			}
		}
		unsafe internal MEPCalculationServerInfoProxy(MEPCalculationServerInfoProxy other)
		{
			// The pointer comes from the native factory, not from the other proxy's field, and
			// this proxy later destructs and frees it as its own.
			m_pOwnedObject = Module1.NewMEPCalculationServerInfo(other);
			GC.KeepAlive(this);
		}
		unsafe internal MEPCalculationServerInfoProxy(Autodesk.Revit.Proxy.DB.ExternalService.IExternalServerBase server)
		{
			m_pOwnedObject = Module1.NewMEPCalculationServerInfo(server);
			GC.KeepAlive(this);
		}
		unsafe internal MEPCalculationServerInfoProxy()
		{
			m_pOwnedObject = Module1.NewMEPCalculationServerInfo();
			GC.KeepAlive(this);
		}
		~MEPCalculationServerInfoProxy()
		{
			Dispose(false);
		}
		private void DestroyInstance()
		{
			ReleaseUnmanagedResources(true); // destructor
		}
		private void FinalizeInstance()
		{
			ReleaseUnmanagedResources(false); // finalizer
		}
		unsafe internal virtual void ReleaseUnmanagedResources([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			global::MEPCalculationServerInfo * pOwnedObject = m_pOwnedObject;
			if (pOwnedObject != null)
			{
				// Dispose(true) destructs and frees the object immediately. From the finalizer it
				// goes to DiscardedObjectsHospice while an API service exists, or is destructed
				// directly in destruction mode. The field is cleared after all branches, so a
				// second release does nothing.
				if (disposing)
				{
					Module1.DestructMEPCalculationServerInfo(pOwnedObject);
					Module1.FreeMEPCalculationServerInfo(pOwnedObject);
				} else if (ApiUtil.GetApiService() != null) {
					DiscardedObjectsHospice * hospice = ApiUtil.GetDiscardedObjectsHospice(ApiUtil.GetApiService());
					pOwnedObject = m_pOwnedObject;
					DiscardedObjectsHospice.DiscardMEPCalculationServerInfo(hospice, pOwnedObject);
				} else if (ApiUtil.IsInDestructionMode()) {
					pOwnedObject = m_pOwnedObject;
					if (pOwnedObject != null) {
						Module1.DestructMEPCalculationServerInfo(pOwnedObject);
						Module1.FreeMEPCalculationServerInfo(pOwnedObject);
					}
				}

				m_pOwnedObject = null;

			}
		}
		
		unsafe protected global::MEPCalculationServerInfo * getValidObject()
		{
			global::MEPCalculationServerInfo * pRetVal;

			// Ownership is the only route, so a cleared field after release makes this method
			// throw.
			pRetVal = m_pOwnedObject;

			if (pRetVal == null)
			{
				throw new InvalidObjectExceptionProxy(new FunctionIdProxy("F:\\Ship\\2025_px64\\Source\\BuildingSystems\\BuildingSystemsDBAPI\\gensrc\\APIMEPCalculationEnumsProxy.cpp", 254, "Autodesk::Revit::Proxy::DB::MEPCalculationServerInfoProxy::getValidObject"), "Cannot access disposed object of type MEPCalculationServerInfo.");
			}

			return pRetVal;
		}

		

		unsafe internal global::MEPCalculationServerInfo * getNativeObjectAsMEPCalculationServerInfo()
		{
			return getValidObject();
		}

		#region IDisposable Members
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			// No try/finally is needed here, because the owned pointer is the only resource.
			if (disposing)
			{
				ReleaseUnmanagedResources(true);
			}
			else
			{
				ReleaseUnmanagedResources(false);
			}
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
			GC.KeepAlive(this);
        }
        #endregion IDisposable Members
    }
}
