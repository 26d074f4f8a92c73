/*
 * Gives access to a native FabricationService either through an owned pointer or through a
 * FabricationServiceWeakRef. getValidObject picks the owned pointer first and rejects null with an
 * InvalidObjectExceptionProxy. IsValidObject applies the same choice without throwing, and Dispose
 * releases the owned object before disposing the weak reference.
 */
using System;
using System.Runtime.InteropServices;
using Autodesk.Revit;
using Autodesk.Revit.Proxy.Exceptions;
using Autodesk.Revit.Proxy.Internals;
using Autodesk.Revit.Proxy.DB;

namespace Autodesk.Revit.Proxy.DB
{
	internal partial class FabricationServiceProxy : IDisposable
	{
		protected readonly Autodesk.Revit.FabricationServiceWeakRef m_wpRefObject; // weak reference to the object owned by another client
		unsafe protected global::FabricationService * m_pOwnedObject; // native pointer to the object
		private void DestroyInstance()
		{
			ReleaseUnmanagedResources(true); // destructor
		}
		private void FinalizeInstance()
		{
			ReleaseUnmanagedResources(false); // finalizer
		}
		public unsafe bool IsValidObject
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get 
			{
				bool retVal;
				// Ownership alone makes the proxy valid; the weak reference is asked only when
				// nothing is owned.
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
		unsafe protected global::FabricationService * getValidObject()
		{
			global::FabricationService * pRetVal;

			if(m_pOwnedObject != null) 
			{
				pRetVal = m_pOwnedObject;
			}
			else
			{
				pRetVal = m_wpRefObject.getValidPtr();
			}

			if (pRetVal == null)
			{
				throw new InvalidObjectExceptionProxy(new FunctionIdProxy("F:\\Ship\\2025_px64\\Source\\BuildingSystems\\BuildingSystemsDBAPI\\gensrc\\APIFabricationServiceProxy.cpp", 387, "Autodesk::Revit::Proxy::DB::FabricationServiceProxy::getValidObject"), "Cannot access disposed object of type FabricationService.");
			}

			// Keeps the proxy alive until the pointer is obtained, so its finalizer cannot release
			// the object mid-call.
			GC.KeepAlive(this);

			return pRetVal;
		}

		

		unsafe internal global::FabricationService * getNativeObjectAsFabricationService()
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
				// Runs in finally so the weak reference is disposed even when releasing the owned
				// object throws.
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
