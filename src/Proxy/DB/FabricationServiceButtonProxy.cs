/*
 * Hands out a native FabricationServiceButton through getNativeObjectAsFabricationServiceButton,
 * choosing between an owned pointer and a FabricationServiceButtonWeakRef. IsValidObject reports
 * whether either route still holds a target. Dispose passes its flag to ReleaseUnmanagedResources
 * and disposes the weak reference afterwards.
 */
using System;
using System.Runtime.InteropServices;
using Autodesk.Revit;
using Autodesk.Revit.Proxy.Exceptions;
using Autodesk.Revit.Proxy.Internals;
using Autodesk.Revit.Proxy.DB;

namespace Autodesk.Revit.Proxy.DB
{
	internal partial class FabricationServiceButtonProxy : IDisposable
	{
		/// <summary>
		/// Readonly, so the same weak reference serves the proxy for its whole life and can be
		/// disposed without a null check.
		/// </summary>
		protected readonly Autodesk.Revit.FabricationServiceButtonWeakRef m_wpRefObject; // weak reference to the object owned by another client
		unsafe protected global::FabricationServiceButton * m_pOwnedObject; // native pointer to the object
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
				// An owned pointer is trusted as valid; otherwise the weak link decides.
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
		unsafe protected global::FabricationServiceButton * getValidObject()
		{
			global::FabricationServiceButton * pRetVal;

			if(m_pOwnedObject != null) 
			{
				pRetVal = m_pOwnedObject;
			}
			else
			{
				pRetVal = m_wpRefObject.getValidPtr();
			}

			// A null from either route is turned into an InvalidObjectExceptionProxy, never
			// returned.
			if (pRetVal == null)
			{
				throw new InvalidObjectExceptionProxy(new FunctionIdProxy("F:\\Ship\\2025_px64\\Source\\BuildingSystems\\BuildingSystemsDBAPI\\gensrc\\APIFabricationServiceButtonProxy.cpp", 519, "Autodesk::Revit::Proxy::DB::FabricationServiceButtonProxy::getValidObject"), "Cannot access disposed object of type FabricationServiceButton.");
			}

			GC.KeepAlive(this);

			return pRetVal;
		}

		

		unsafe internal global::FabricationServiceButton * getNativeObjectAsFabricationServiceButton()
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
				// The weak reference is disposed in a finally so a throwing release cannot skip
				// it, and only on explicit disposal.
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
