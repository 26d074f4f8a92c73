/*
 * Wraps a native AnalyticalLoadClassificationData pointer in a disposable managed object that
 * either owns the native object or only watches it through a weak reference. Callers get the
 * pointer from getNativeObjectAsAnalyticalLoadClassificationData, which goes through
 * getValidObject and throws once neither holder yields a pointer. Dispose frees an owned object at
 * once and then disposes the weak reference. The finalizer passes the owned object to the API
 * service's discarded-objects hospice, or destroys it when there is no service and destruction
 * mode is on.
 */
using System;
using System.Runtime.InteropServices;
using Autodesk.Revit.Proxy;
using Autodesk.Revit.Proxy.Exceptions;
namespace Autodesk.Revit.Proxy.DB.Electrical
{
	internal class AnalyticalLoadClassificationDataProxy : IDisposable
	{
		protected readonly Autodesk.Revit.ProxyWeakRef m_wpRefObject;
		/// <summary>
		/// Non-null only while this proxy owns the native object; it is cleared on release, and
		/// that null is what marks an owned proxy as disposed.
		/// </summary>
		protected unsafe AnalyticalLoadClassificationData* m_pOwnedObject;

		internal unsafe AnalyticalLoadClassificationDataProxy(AnalyticalLoadClassificationData* @object, [MarshalAs(UnmanagedType.U1)] bool owned)
		{
			// The check runs before m_wpRefObject is created, so a throw here leaves that field
			// null; the finalizer still works because the Dispose(false) path never touches it.
			if (@object == null)
			{
				throw new ArgumentNullExceptionProxy(new Autodesk.Revit.Proxy.Exceptions.FunctionIdProxy("F:\\Ship\\2025_px64\\Source\\BuildingSystems\\BuildingSystemsDBAPI\\gensrc\\APIAnalyticalLoadClassificationDataProxy.cpp", 317, "Autodesk::Revit::Proxy::DB::Electrical::AnalyticalLoadClassificationDataProxy::AnalyticalLoadClassificationDataProxy"), "object");
			}
			m_wpRefObject = new Autodesk.Revit.ProxyWeakRef();
			// Only one of the two holders receives the pointer: owned objects are freed by this
			// proxy, borrowed ones are only observed.
			if (owned)
			{
				m_pOwnedObject = @object;
			}
			else
			{
				m_wpRefObject.assign(@object);
			}
		}

		~AnalyticalLoadClassificationDataProxy()
		{
			Dispose(disposing: false);
		}

		internal virtual unsafe void ReleaseUnmanagedResources([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			AnalyticalLoadClassificationData* ptr = m_pOwnedObject;
			if (ptr != null)
			{
				// Explicit disposal calls destroy and then delete at once, in that order.
				if (disposing)
				{
					Module1.DestroyAnalyticalLoadClassificationData(ptr);
					Module1.DeleteAnalyticalLoadClassificationData(ptr);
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
						Module1.DestroyAnalyticalLoadClassificationData(ptr);
						Module1.DeleteAnalyticalLoadClassificationData(ptr);
					}
				}
				// Cleared on every branch, including when neither a service nor destruction mode
				// applies, so a second release finds nothing to do.
				m_pOwnedObject = null;
			}
		}

		public unsafe bool IsValidObject
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				// An owned object counts as valid until it is released, and a borrowed one for as
				// long as its weak target reports valid; KeepAlive stops the proxy from being
				// finalized before both fields are read.
				bool result = m_pOwnedObject != null || m_wpRefObject.isValid();
				GC.KeepAlive(this);
				return result;
			}
		}

		protected unsafe AnalyticalLoadClassificationData* getValidObject()
		{
			// The owned pointer takes precedence, and the weak reference is consulted only when
			// nothing is owned.
			AnalyticalLoadClassificationData* ptr = m_pOwnedObject;
			if (ptr == null)
			{
				ptr = m_wpRefObject.getValidPtr();
			}
			if (ptr == null)
			{
				throw new InvalidObjectExceptionProxy(new Autodesk.Revit.Proxy.Exceptions.FunctionIdProxy("F:\\Ship\\2025_px64\\Source\\BuildingSystems\\BuildingSystemsDBAPI\\gensrc\\APIAnalyticalLoadClassificationDataProxy.cpp", 371, "Autodesk::Revit::Proxy::DB::Electrical::AnalyticalLoadClassificationDataProxy::getValidObject"), "Cannot access disposed object of type AnalyticalLoadClassificationData.");
			}
			GC.KeepAlive(this);
			return ptr;
		}

		internal unsafe AnalyticalLoadClassificationData* getNativeObjectAsAnalyticalLoadClassificationData()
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
					// Runs even if releasing the native object throws, so explicit disposal always
					// disposes the weak reference.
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
