/*
 * Wraps a native CableTraySizeIterator that this proxy always owns; there is no weak-reference
 * mode, so the pointer is either live or null after release.
 * getNativeObjectAsCableTraySizeIterator returns it through getValidObject, which throws once it
 * has been released. Dispose destroys and frees it at once, while the finalizer passes it to the
 * API service's hospice or, without a service, frees it only in destruction mode.
 */
using System;
using System.Runtime.InteropServices;
using Autodesk.Revit.Proxy;
using Autodesk.Revit.Proxy.Exceptions;
namespace Autodesk.Revit.Proxy.DB.Electrical
{
	internal class CableTraySizeIteratorProxy : IDisposable
	{
		protected unsafe CableTraySizeIterator* m_pOwnedObject;

		internal unsafe CableTraySizeIteratorProxy(CableTraySizeIterator* @object)
		{
			// Stored before the null check; if the check throws, the field is null and the
			// finalizer's release step finds nothing to free.
			m_pOwnedObject = @object;
			if (@object == null)
			{
				throw new ArgumentNullExceptionProxy(new Autodesk.Revit.Proxy.Exceptions.FunctionIdProxy("F:\\Ship\\2025_px64\\Source\\BuildingSystems\\BuildingSystemsDBAPI\\gensrc\\APICableTraySizesElemProxy.cpp", 30, "Autodesk::Revit::Proxy::DB::Electrical::CableTraySizeIteratorProxy::CableTraySizeIteratorProxy"), "object");
			}
		}

		~CableTraySizeIteratorProxy()
		{
			Dispose(disposing: false);
		}

		internal virtual unsafe void ReleaseUnmanagedResources([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			CableTraySizeIterator* ptr = m_pOwnedObject;
			if (ptr != null)
			{
				// Destroy runs before the memory is released with delete.
				if (disposing)
				{
					Module1.DestroyCableTraySizeIterator(ptr);
					Module1.delete(ptr, 32uL);
				}
				else if (ApiUtil.GetApiService() != null)
				{
					ApiUtil.GetDiscardedObjectsHospice(ApiUtil.GetApiService())->AddDiscardedObject(m_pOwnedObject);
				}
				else if (ApiUtil.IsInDestructionMode())
				{
					ptr = m_pOwnedObject;
					if (ptr != null)
					{
						Module1.DestroyCableTraySizeIterator(ptr);
						Module1.delete(ptr, 32uL);
					}
				}
				// Nulling here makes a second Dispose call a no-op.
				m_pOwnedObject = null;
			}
		}

		protected unsafe CableTraySizeIterator* getValidObject()
		{
			CableTraySizeIterator* ptr = m_pOwnedObject;
			if (ptr == null)
			{
				throw new InvalidObjectExceptionProxy(new Autodesk.Revit.Proxy.Exceptions.FunctionIdProxy("F:\\Ship\\2025_px64\\Source\\BuildingSystems\\BuildingSystemsDBAPI\\gensrc\\APICableTraySizesElemProxy.cpp", 156, "Autodesk::Revit::Proxy::DB::Electrical::CableTraySizeIteratorProxy::getValidObject"), "Cannot access disposed object of type CableTraySizeIterator.");
			}
			return ptr;
		}

		internal unsafe CableTraySizeIterator* getNativeObjectAsCableTraySizeIterator()
		{
			return getValidObject();
		}

		/// <summary>
		/// Both branches only release the native object, since this proxy holds no managed member
		/// that needs disposing.
		/// </summary>
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				ReleaseUnmanagedResources(disposing: true);
			}
			else
			{
				ReleaseUnmanagedResources(disposing: false);
			}
		}

		public void Dispose()
		{
			Dispose(disposing: true);
			// Called after the release so that the finalizer does not run for an object that has
			// already been released.
			GC.SuppressFinalize(this);
			GC.KeepAlive(this);
		}
	}
}
