/*
 * Owns a native ElectricalDemandFactorValue, either adopting an existing pointer or creating one
 * through ElectricalDemandFactorValue.Create, with or without a minimum range, a maximum range and
 * a factor. getNativeObjectAsElectricalDemandFactorValue goes through getValidObject, which throws
 * once the value has been released. Dispose destroys and deletes it at once, while the finalizer
 * passes it to the API service's hospice or frees it only in destruction mode.
 */
using System;
using System.Runtime.InteropServices;
using Autodesk.Revit.Proxy;
using Autodesk.Revit.Proxy.Exceptions;
namespace Autodesk.Revit.Proxy.DB.Electrical
{
	internal class ElectricalDemandFactorValueProxy : IDisposable
	{
		protected unsafe ElectricalDemandFactorValue* m_pOwnedObject;

		internal unsafe ElectricalDemandFactorValueProxy(ElectricalDemandFactorValue* @object)
		{
			// Stored before the check; if the check throws, the field stays null and the finalizer
			// releases nothing.
			m_pOwnedObject = @object;
			if (@object == null)
			{
				throw new ArgumentNullExceptionProxy(new Autodesk.Revit.Proxy.Exceptions.FunctionIdProxy("F:\\Ship\\2025_px64\\Source\\BuildingSystems\\BuildingSystemsDBAPI\\gensrc\\APIElectricalDemandFactorValueProxy.cpp", 23, "Autodesk::Revit::Proxy::DB::Electrical::ElectricalDemandFactorValueProxy::ElectricalDemandFactorValueProxy"), "object");
			}
		}

		/// <summary>
		/// Example: passing 0, 100 and 0.8 forwards those three numbers to Create in the same
		/// order, and the new value is owned by this proxy.
		/// </summary>
		internal unsafe ElectricalDemandFactorValueProxy(double minRange, double maxRange, double factor)
		{
			m_pOwnedObject = ElectricalDemandFactorValue.Create(minRange, maxRange, factor);
			// Keeps the proxy reachable until the created pointer has been stored.
			GC.KeepAlive(this);
		}

		internal unsafe ElectricalDemandFactorValueProxy()
		{
			m_pOwnedObject = ElectricalDemandFactorValue.Create();
			GC.KeepAlive(this);
		}

		~ElectricalDemandFactorValueProxy()
		{
			Dispose(disposing: false);
		}

		internal virtual unsafe void ReleaseUnmanagedResources([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			ElectricalDemandFactorValue* ptr = m_pOwnedObject;
			if (ptr != null)
			{
				// Destroy and then delete run immediately when Dispose is called explicitly.
				if (disposing)
				{
					Module1.DestroyElectricalDemandFactorValue(ptr);
					Module1.DeleteElectricalDemandFactorValue(ptr);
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
						Module1.DestroyElectricalDemandFactorValue(ptr);
						Module1.DeleteElectricalDemandFactorValue(ptr);
					}
				}
				// Cleared on every branch, so neither a repeated Dispose nor a later release frees
				// the object twice.
				m_pOwnedObject = null;
			}
		}

		protected unsafe ElectricalDemandFactorValue* getValidObject()
		{
			ElectricalDemandFactorValue* ptr = m_pOwnedObject;
			if (ptr == null)
			{
				throw new InvalidObjectExceptionProxy(new Autodesk.Revit.Proxy.Exceptions.FunctionIdProxy("F:\\Ship\\2025_px64\\Source\\BuildingSystems\\BuildingSystemsDBAPI\\gensrc\\APIElectricalDemandFactorValueProxy.cpp", 220, "Autodesk::Revit::Proxy::DB::Electrical::ElectricalDemandFactorValueProxy::getValidObject"), "Cannot access disposed object of type ElectricalDemandFactorValue.");
			}
			return ptr;
		}

		internal unsafe ElectricalDemandFactorValue* getNativeObjectAsElectricalDemandFactorValue()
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
			// The release happens before the finalizer is suppressed, so an exception here leaves
			// the finalizer registered.
			Dispose(disposing: true);
			GC.SuppressFinalize(this);
			GC.KeepAlive(this);
		}
	}
}
