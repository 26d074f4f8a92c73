/*
 * Provides managed access to a native FabricationRodInfo that the proxy either owns or borrows, as
 * chosen by the constructor's owned flag. Owned objects sit in m_pOwnedObject and are destroyed by
 * this proxy; borrowed ones are held through a FabricationRodInfoWeakRef.
 * getNativeObjectAsFabricationRodInfo returns the pointer by way of getValidObject. Both Dispose
 * and the finalizer pass through ReleaseUnmanagedResources, and the weak reference is disposed
 * only on the explicit path.
 */
using System;
using System.Runtime.InteropServices;
using Autodesk.Revit;
using Autodesk.Revit.Proxy.Exceptions;
using Autodesk.Revit.Proxy.Internals;
using Autodesk.Revit.Proxy.DB;

namespace Autodesk.Revit.Proxy.DB
{
	internal class FabricationRodInfoProxy : IDisposable
	{
		/// <summary>
		/// Always created, even when unused, so disposal can call it unconditionally. It links to
		/// the target only for borrowed objects.
		/// </summary>
		protected readonly Autodesk.Revit.FabricationRodInfoWeakRef m_wpRefObject; // weak reference to the object owned by another client
		/// <summary>
		/// Set only for owned objects and cleared after release, so it also tells the release code
		/// whether anything remains to free.
		/// </summary>
		unsafe protected global::FabricationRodInfo * m_pOwnedObject; // native pointer to the object
		/// <summary>
		/// Owns the object when owned is true; otherwise reaches it through the weak reference.
		/// </summary>
		unsafe internal FabricationRodInfoProxy(global::FabricationRodInfo * @object, [MarshalAs(UnmanagedType.U1)] bool owned)
		{
			// Null is refused before the weak reference exists, so nothing native is allocated for
			// a rejected call.
			if (@object == null)
			{
				throw new ArgumentNullExceptionProxy(new FunctionIdProxy("F:\\Ship\\2025_px64\\Source\\BuildingSystems\\BuildingSystemsDBAPI\\gensrc\\APIFabricationRodInfoProxy.cpp", 352, "Autodesk::Revit::Proxy::DB::FabricationRodInfoProxy::FabricationRodInfoProxy"), "object");
			}
			m_wpRefObject = new Autodesk.Revit.FabricationRodInfoWeakRef();
			if (owned)
			{
				m_pOwnedObject = @object;
			}
			else
			{
				m_wpRefObject.assign(@object);
			}
		}
		~FabricationRodInfoProxy()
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
			global::FabricationRodInfo * pOwnedObject = m_pOwnedObject;
			if (pOwnedObject != null)
			{
				// An explicit Dispose destructs and frees right away. The finalizer hands the
				// object to DiscardedObjectsHospice while an API service exists, or destructs it
				// directly in destruction mode. m_pOwnedObject is reset after every branch.
				if (disposing)
				{
					Module1.DestructFabricationRodInfo(pOwnedObject);
					Module1.FreeFabricationRodInfo(pOwnedObject);
				} else if (ApiUtil.GetApiService() != null) {
					DiscardedObjectsHospice * hospice = ApiUtil.GetDiscardedObjectsHospice(ApiUtil.GetApiService());
					pOwnedObject = m_pOwnedObject;
					DiscardedObjectsHospice.DiscardFabricationRodInfo(hospice, pOwnedObject);
				} else if (ApiUtil.IsInDestructionMode()) {
					pOwnedObject = m_pOwnedObject;
					if (pOwnedObject != null) {
						Module1.DestructFabricationRodInfo(pOwnedObject);
						Module1.FreeFabricationRodInfo(pOwnedObject);
					}
				}

				m_pOwnedObject = null;

			}
		}
		
		public unsafe bool IsValidObject
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get 
			{
				bool retVal;
				// No native call is needed for an owned object; the weak link is consulted only
				// for borrowed ones.
				if (m_pOwnedObject != null) 
				{
					retVal = true;
				}
				else
				{
					retVal = m_wpRefObject.isValid();
				}

				GC.KeepAlive(this);
				return retVal;
			}
        }
		unsafe protected global::FabricationRodInfo * getValidObject()
		{
			global::FabricationRodInfo * pRetVal;

			if(m_pOwnedObject != null) 
			{
				pRetVal = m_pOwnedObject;
			}
			else
			{
				pRetVal = m_wpRefObject.getValidPtr();
			}

			// Turns a null from either route into an InvalidObjectExceptionProxy for the caller.
			if (pRetVal == null)
			{
				throw new InvalidObjectExceptionProxy(new FunctionIdProxy("F:\\Ship\\2025_px64\\Source\\BuildingSystems\\BuildingSystemsDBAPI\\gensrc\\APIFabricationRodInfoProxy.cpp", 406, "Autodesk::Revit::Proxy::DB::FabricationRodInfoProxy::getValidObject"), "Cannot access disposed object of type FabricationRodInfo.");
			}

			// Keeps the proxy reachable so its finalizer cannot release the owned object while the
			// pointer is being read.
			GC.KeepAlive(this);

			return pRetVal;
		}

		

		unsafe internal global::FabricationRodInfo * getNativeObjectAsFabricationRodInfo()
		{
			return getValidObject();
		}

		#region IDisposable Members
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			try
			{
				if (disposing)
				{
					ReleaseUnmanagedResources(true);
				}
				else
				{
					ReleaseUnmanagedResources(false);
				}
			}
			finally
			{
				// The finally disposes the weak reference even when the release above throws.
				// Finalization leaves it to the weak reference's own finalizer.
				if (disposing)
				{
					this.m_wpRefObject.Dispose();
				}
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
