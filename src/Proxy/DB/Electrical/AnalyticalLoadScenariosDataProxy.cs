/*
 * Wraps a native AnalyticalLoadCombinationData pointer either as an owned pointer that this proxy
 * frees or as a weak link held in a WeakPointerProxy that only observes it.
 * getNativeObjectAsAnalyticalLoadCombinationData reaches the pointer through getValidObject, which
 * prefers the owned pointer and throws when both holders are empty. Dispose destroys and deletes
 * an owned object and then deletes the weak link. The finalizer passes the object to the
 * discarded-objects hospice, or destroys it only when no API service exists and destruction mode
 * is on.
 */
using System;
using System.Runtime.InteropServices;
using Autodesk.Revit.Proxy;
using Autodesk.Revit.Proxy.Exceptions;
namespace Autodesk.Revit.Proxy.DB.Electrical
{
	internal class AnalyticalLoadScenariosDataProxy : IDisposable
	{
		/// <summary>
		/// Created even for owned objects but then never assigned; its block stays null, so isValid
		/// on it returns false.
		/// </summary>
		protected readonly Autodesk.Revit.WeakPointerProxy m_wpRefObject;
		protected unsafe AnalyticalLoadCombinationData* m_pOwnedObject;

		internal unsafe AnalyticalLoadScenariosDataProxy(AnalyticalLoadCombinationData* @object, [MarshalAs(UnmanagedType.U1)] bool owned)
		{
			if (@object == null)
			{
				// Throwing here happens before the weak pointer exists, and the finalizer's
				// release path does not dereference it.
				throw new ArgumentNullExceptionProxy(new Autodesk.Revit.Proxy.Exceptions.FunctionIdProxy("F:\\Ship\\2025_px64\\Source\\BuildingSystems\\BuildingSystemsDBAPI\\gensrc\\APIAnalyticalLoadCombinationDataProxy.cpp", 59, "Autodesk::Revit::Proxy::DB::Electrical::AnalyticalLoadScenariosDataProxy::AnalyticalLoadScenariosDataProxy"), "object");
			}
			m_wpRefObject = new Autodesk.Revit.WeakPointerProxy();
			if (owned)
			{
				m_pOwnedObject = @object;
			}
			else
			{
				m_wpRefObject.assign(@object);
			}
		}

		~AnalyticalLoadScenariosDataProxy()
		{
			Dispose(disposing: false);
		}

		internal virtual unsafe void ReleaseUnmanagedResources([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			AnalyticalLoadCombinationData* ptr = m_pOwnedObject;
			if (ptr != null)
			{
				if (disposing)
				{
					Module1.DestroyAnalyticalLoadCombinationData(ptr);
					Module1.DeleteAnalyticalLoadCombinationData(ptr);
				}
				else if (ApiUtil.GetApiService() != null)
				{
					// With a live API service the pointer is handed over instead of being freed on
					// the finalizer thread.
					ApiUtil.GetDiscardedObjectsHospice(ApiUtil.GetApiService())->AddDiscardedObject(m_pOwnedObject);
				}
				else if (ApiUtil.IsInDestructionMode())
				{
					ptr = m_pOwnedObject;
					if (ptr != null)
					{
						Module1.DestroyAnalyticalLoadCombinationData(ptr);
						Module1.DeleteAnalyticalLoadCombinationData(ptr);
					}
				}
				// Nulling on every branch makes a repeated release do nothing.
				m_pOwnedObject = null;
			}
		}

		public unsafe bool IsValidObject
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				// Example: an owned proxy after Dispose has a null m_pOwnedObject and an
				// unassigned link, so this returns false.
				bool result = m_pOwnedObject != null || m_wpRefObject.isValid();
				GC.KeepAlive(this);
				return result;
			}
		}

		protected unsafe AnalyticalLoadCombinationData* getValidObject()
		{
			AnalyticalLoadCombinationData* ptr = m_pOwnedObject;
			if (ptr == null)
			{
				// followWeakLink is reached only for borrowed objects; a pointer read back as null
				// leads to the throw below.
				ptr = m_wpRefObject.getValidPtr();
			}
			if (ptr == null)
			{
				throw new InvalidObjectExceptionProxy(new Autodesk.Revit.Proxy.Exceptions.FunctionIdProxy("F:\\Ship\\2025_px64\\Source\\BuildingSystems\\BuildingSystemsDBAPI\\gensrc\\APIAnalyticalLoadCombinationDataProxy.cpp", 113, "Autodesk::Revit::Proxy::DB::Electrical::AnalyticalLoadScenariosDataProxy::getValidObject"), "Cannot access disposed object of type AnalyticalLoadCombinationData.");
			}
			GC.KeepAlive(this);
			return ptr;
		}

		internal unsafe AnalyticalLoadCombinationData* getNativeObjectAsAnalyticalLoadCombinationData()
		{
			return getValidObject();
		}

		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				try
				{
					ReleaseUnmanagedResources(disposing: true);
				}
				finally
				{
					// Deletes the link block now; on the finalizer path this is left to
					// WeakPointerProxy's own finalizer, which also deletes the block.
					m_wpRefObject.Dispose();
				}
			}
			else
			{
				ReleaseUnmanagedResources(disposing: false);
			}
		}

		public void Dispose()
		{
			Dispose(disposing: true);
			GC.SuppressFinalize(this);
			GC.KeepAlive(this);
		}
	}
}
