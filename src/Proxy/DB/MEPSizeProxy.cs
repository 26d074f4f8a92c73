/*
 * Owns a native RbsSize, either adopting an existing pointer or building one with
 * RbsSize.CreateNominal from three diameters and two usage flags. getNativeObjectAsRbsSize returns
 * it through getValidObject, which throws once the size has been released. Dispose destroys and
 * deletes it immediately, while the finalizer passes it to the API service's hospice or, with no
 * service, frees it only in destruction mode.
 */
using System;
using System.Runtime.InteropServices;
using Autodesk.Revit.Proxy;
using Autodesk.Revit.Proxy.Exceptions;
namespace Autodesk.Revit.Proxy.DB
{
	internal class MEPSizeProxy : IDisposable
	{
		protected unsafe RbsSize* m_pOwnedObject;

		internal unsafe MEPSizeProxy(RbsSize* @object)
		{
			// Assigned before the null check, so a throw leaves the field null and the finalizer
			// has nothing to free.
			m_pOwnedObject = @object;
			if (@object == null)
			{
				throw new ArgumentNullExceptionProxy(new Autodesk.Revit.Proxy.Exceptions.FunctionIdProxy("F:\\Ship\\2025_px64\\Source\\BuildingSystems\\BuildingSystemsDBAPI\\gensrc\\APIRbsSizeProxy.cpp", 23, "Autodesk::Revit::Proxy::DB::MEPSizeProxy::MEPSizeProxy"), "object");
			}
		}

		/// <summary>
		/// Passes the nominal, inner and outer diameters and both usage flags through unchanged,
		/// and this proxy takes ownership of the result.
		/// </summary>
		internal unsafe MEPSizeProxy(double nominalDiameter, double innerDiameter, double outerDiameter, [MarshalAs(UnmanagedType.U1)] bool usedInSizeLists, [MarshalAs(UnmanagedType.U1)] bool usedInSizing)
		{
			m_pOwnedObject = RbsSize.CreateNominal(nominalDiameter, innerDiameter, outerDiameter, usedInSizeLists, usedInSizing);
			// Keeps the proxy reachable until the new pointer is stored.
			GC.KeepAlive(this);
		}

		~MEPSizeProxy()
		{
			Dispose(disposing: false);
		}

		internal virtual unsafe void ReleaseUnmanagedResources([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			RbsSize* ptr = m_pOwnedObject;
			if (ptr != null)
			{
				// An explicit Dispose destroys the size and then deletes it, in that order.
				if (disposing)
				{
					Module1.DestroyRbsSize(ptr);
					Module1.DeleteRbsSize(ptr);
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
						Module1.DestroyRbsSize(ptr);
						Module1.DeleteRbsSize(ptr);
					}
				}
				// Nulling on every path turns later Dispose or getValidObject calls into a no-op
				// and an InvalidObjectExceptionProxy respectively.
				m_pOwnedObject = null;
			}
		}

		protected unsafe RbsSize* getValidObject()
		{
			RbsSize* ptr = m_pOwnedObject;
			if (ptr == null)
			{
				throw new InvalidObjectExceptionProxy(new Autodesk.Revit.Proxy.Exceptions.FunctionIdProxy("F:\\Ship\\2025_px64\\Source\\BuildingSystems\\BuildingSystemsDBAPI\\gensrc\\APIRbsSizeProxy.cpp", 178, "Autodesk::Revit::Proxy::DB::MEPSizeProxy::getValidObject"), "Cannot access disposed object of type RbsSize.");
			}
			return ptr;
		}

		internal unsafe RbsSize* getNativeObjectAsRbsSize()
		{
			return getValidObject();
		}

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
			// Suppression comes after the release, so if releasing throws, the finalizer stays
			// registered.
			GC.SuppressFinalize(this);
			GC.KeepAlive(this);
		}
	}
}
