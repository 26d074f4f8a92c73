/*
 * Lets managed code reach a native FabricationDim that the proxy either owns or only references.
 * The owned flag passed to the constructor picks the mode: an owned pointer lives in
 * m_pOwnedObject and is destroyed by this proxy, while a borrowed one is held through a
 * FabricationDimensionWeakRef. getNativeObjectAsFabricationDim hands out the pointer through
 * getValidObject. Dispose and the finalizer both end in ReleaseUnmanagedResources, which decides
 * from the disposing flag whether to free the object now or pass it to DiscardedObjectsHospice.
 */
using System;
using System.Runtime.InteropServices;
using Autodesk.Revit;
using Autodesk.Revit.Proxy.Exceptions;
using Autodesk.Revit.Proxy.Internals;
using Autodesk.Revit.Proxy.DB;

namespace Autodesk.Revit.Proxy.DB
{
	internal class FabricationDimensionDefinitionProxy : IDisposable
	{
		/// <summary>
		/// Always constructed, even for owned objects, so disposal never has to test it for null.
		/// It holds a link only when the proxy does not own its object.
		/// </summary>
		protected readonly Autodesk.Revit.FabricationDimensionWeakRef m_wpRefObject; // weak reference to the object owned by another client
		/// <summary>
		/// Set only for owned objects, and reset to null once released, so a non-null value means
		/// this proxy still must destroy the object.
		/// </summary>
		unsafe protected global::FabricationDim * m_pOwnedObject; // native pointer to the object
		/// <summary>
		/// Owns the object when owned is true; otherwise reaches it through the weak reference.
		/// </summary>
		unsafe internal FabricationDimensionDefinitionProxy(global::FabricationDim * @object, [MarshalAs(UnmanagedType.U1)] bool owned)
		{
			// Rejects null before anything is allocated, so a failed construction leaves no native
			// link behind.
			if (@object == null)
			{
				throw new ArgumentNullExceptionProxy(new FunctionIdProxy("F:\\Ship\\2025_px64\\Source\\BuildingSystems\\BuildingSystemsDBAPI\\gensrc\\APIFabricationDimProxy.cpp", 93, "Autodesk::Revit::Proxy::DB::FabricationDimensionDefinitionProxy::FabricationDimensionDefinitionProxy"), "object");
			}
			m_wpRefObject = new Autodesk.Revit.FabricationDimensionWeakRef();
			if (owned)
			{
				m_pOwnedObject = @object;
			}
			else
			{
				m_wpRefObject.assign(@object);
			}
		}
		~FabricationDimensionDefinitionProxy()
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
			global::FabricationDim * pOwnedObject = m_pOwnedObject;
			if (pOwnedObject != null)
			{
				// Dispose(true) destructs and frees immediately. The finalizer instead prefers
				// DiscardedObjectsHospice.DiscardFabricationDim while an API service exists, and
				// falls back to direct destruction only in destruction mode. m_pOwnedObject is
				// cleared after all three cases, so a later call does nothing.
				if (disposing)
				{
					Module1.DestructFabricationDim(pOwnedObject);
					Module1.FreeFabricationDim(pOwnedObject);
				} else if (ApiUtil.GetApiService() != null) {
					DiscardedObjectsHospice * hospice = ApiUtil.GetDiscardedObjectsHospice(ApiUtil.GetApiService());
					pOwnedObject = m_pOwnedObject;
					DiscardedObjectsHospice.DiscardFabricationDim(hospice, pOwnedObject);
				} else if (ApiUtil.IsInDestructionMode()) {
					pOwnedObject = m_pOwnedObject;
					if (pOwnedObject != null) {
						Module1.DestructFabricationDim(pOwnedObject);
						Module1.FreeFabricationDim(pOwnedObject);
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
				// Owning a pointer is enough to report valid here; only the borrowed case asks the
				// weak reference whether its target still resolves.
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
		unsafe protected global::FabricationDim * getValidObject()
		{
			global::FabricationDim * pRetVal;

			if(m_pOwnedObject != null) 
			{
				pRetVal = m_pOwnedObject;
			}
			else
			{
				pRetVal = m_wpRefObject.getValidPtr();
			}

			// Whichever route was taken, a null result becomes an InvalidObjectExceptionProxy, so
			// callers never receive a null FabricationDim.
			if (pRetVal == null)
			{
				throw new InvalidObjectExceptionProxy(new FunctionIdProxy("F:\\Ship\\2025_px64\\Source\\BuildingSystems\\BuildingSystemsDBAPI\\gensrc\\APIFabricationDimProxy.cpp", 147, "Autodesk::Revit::Proxy::DB::FabricationDimensionDefinitionProxy::getValidObject"), "Cannot access disposed object of type FabricationDim.");
			}

			// Holds the proxy alive past the read, so its finalizer cannot release the owned
			// object while this method uses it.
			GC.KeepAlive(this);

			return pRetVal;
		}

		

		unsafe internal global::FabricationDim * getNativeObjectAsFabricationDim()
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
				// The weak reference is disposed in a finally, so a throw from
				// ReleaseUnmanagedResources cannot skip it. On the finalizer path it is left to
				// its own finalizer.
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
