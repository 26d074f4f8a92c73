/*
 * Exposes a native AirLoopData through AirSystemDataProxy, holding it as an owned pointer or
 * through an AirLoopWeakRef link, as the owned flag chooses. Lookups prefer the owned pointer,
 * then follow the link, and throw InvalidObjectExceptionProxy on null. On Dispose an owned object
 * is destroyed and freed with FreeAirLoopData, and the link is deleted. On finalization only the
 * owned object is handled, through the hospice or, in destruction mode, directly.
 */
using Autodesk.Revit;
using Autodesk.Revit.Proxy.Exceptions;
using System;
using System.Runtime.InteropServices;

namespace Autodesk.Revit.Proxy.DB.Mechanical
{
    internal class AirSystemDataProxy : IDisposable
    {
        internal unsafe AirSystemDataProxy(AirLoopData* @object, [MarshalAs(UnmanagedType.U1)] bool owned)
        {
            if (@object == null)
            {
                throw new ArgumentNullExceptionProxy(new FunctionIdProxy("F:\\Ship\\2025_px64\\Source\\BuildingSystems\\BuildingSystemsDBAPI\\gensrc\\APIAirLoopDataProxy.cpp", 306, "Autodesk::Revit::Proxy::DB::Mechanical::AirSystemDataProxy::AirSystemDataProxy"), "object");
            }
            // Created before the owned branch, so both modes have a holder to dispose later.
            m_wpRefObject = new AirLoopWeakRef();
            if (owned)
            {
                m_pOwnedObject = @object;
            }
            else
            {
                // Not owned: the proxy keeps only a link, so this proxy never destroys the object.
                m_wpRefObject.assign(@object);
            }
        }

        ~AirSystemDataProxy()
        {
            Dispose(false);
        }

        internal virtual unsafe void ReleaseUnmanagedResources([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            var ownedObject = m_pOwnedObject;
            if (ownedObject != null)
            {
                if (disposing)
                {
                    Module1.DestructAirLoopData(ownedObject);
                    Module1.FreeAirLoopData(ownedObject);
                }
                else if (ApiUtil.GetApiService() != null)
                {
                    // On the finalizer path the hospice receives the object while an API service
                    // exists, rather than the object being destroyed here.
                    DiscardedObjectsHospice.DiscardAirLoopData(ApiUtil.GetDiscardedObjectsHospice(ApiUtil.GetApiService()), m_pOwnedObject);
                }
                else if (ApiUtil.IsInDestructionMode())
                {
                    ownedObject = m_pOwnedObject;
                    if (ownedObject != null)
                    {
                        Module1.DestructAirLoopData(ownedObject);
                        Module1.FreeAirLoopData(ownedObject);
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
                bool result;
                if (m_pOwnedObject != null)
                {
                    result = true;
                }
                else
                {
                    // Weak mode asks the link, which answers false once the target is gone or the
                    // link has been deleted.
                    result = m_wpRefObject.isValid();
                }
                GC.KeepAlive(this);
                return result;
            }
        }

        protected unsafe AirLoopData* getValidObject()
        {
            AirLoopData* result;
            if (m_pOwnedObject != null)
            {
                result = m_pOwnedObject;
            }
            else
            {
                // followWeakLink resolves the link, and a null result falls through to the check
                // below.
                result = m_wpRefObject.getValidPtr();
            }
            if (result == null)
            {
                throw new InvalidObjectExceptionProxy(new FunctionIdProxy("F:\\Ship\\2025_px64\\Source\\BuildingSystems\\BuildingSystemsDBAPI\\gensrc\\APIAirLoopDataProxy.cpp", 360, "Autodesk::Revit::Proxy::DB::Mechanical::AirSystemDataProxy::getValidObject"), "Cannot access disposed object of type AirLoopData.");
            }
            GC.KeepAlive(this);
            return result;
        }

        internal unsafe AirLoopData* getNativeObjectAsAirLoopData() => this.getValidObject();

        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    ReleaseUnmanagedResources(true);
                }
                finally
                {
                    // The link is deleted last, in finally, so this happens whether or not the
                    // owned release throws.
                    m_wpRefObject.Dispose();
                }
            }
            else
            {
                ReleaseUnmanagedResources(false);
            }
        }

        public void Dispose()
        {
            Dispose(true);
            // After a full Dispose the finalizer is suppressed, so Dispose(false) never runs on
            // the released proxy.
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }

        protected unsafe AirLoopData* m_pOwnedObject;
        protected readonly AirLoopWeakRef m_wpRefObject;
    }
}
