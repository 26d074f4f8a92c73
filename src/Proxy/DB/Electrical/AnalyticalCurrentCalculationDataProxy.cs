/*
 * Wraps a native AnalyticalCurrentCalculationData either by owning it or by holding a weak link to
 * it through AnalyticalCurrentWeakRef. The constructor picks the mode from owned, and
 * IsValidObject and getValidObject read whichever pointer is set. Dispose frees an owned object
 * directly, while finalization hands it on. After construction at most one of m_pOwnedObject and
 * the link is set, and every lookup checks owned mode first.
 */
using Autodesk.Revit;
using Autodesk.Revit.Proxy.Exceptions;
using Autodesk.Revit.Proxy.DB.ExternalService;
using System;
using System.Runtime.InteropServices;

namespace Autodesk.Revit.Proxy.DB.Electrical
{
    internal class AnalyticalCurrentCalculationDataProxy : IExternalDataBase, IDisposable
    {
        internal unsafe AnalyticalCurrentCalculationDataProxy(AnalyticalCurrentCalculationData* @object, [MarshalAs(UnmanagedType.U1)] bool owned)
        {
            // A null object is rejected before the weak-ref holder is created, so no link is ever
            // made for null.
            if (@object == null)
            {
                throw new ArgumentNullExceptionProxy(new FunctionIdProxy("F:\\Ship\\2025_px64\\Source\\BuildingSystems\\BuildingSystemsDBAPI\\gensrc\\APIAnalyticalCurrentCalculationDataProxy.cpp", 231, "Autodesk::Revit::Proxy::DB::Electrical::AnalyticalCurrentCalculationDataProxy::AnalyticalCurrentCalculationDataProxy"), "object");
            }
            // The weak-ref holder is created even in owned mode, where it stays empty, so Dispose
            // can always dispose it without a null check.
            m_wpRefObject = new AnalyticalCurrentWeakRef();
            if (owned)
            {
                m_pOwnedObject = @object;
            }
            else
            {
                m_wpRefObject.assign(@object);
            }
        }

        ~AnalyticalCurrentCalculationDataProxy()
        {
            Dispose(false);
        }

        internal virtual unsafe void ReleaseUnmanagedResources([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            var ownedObject = m_pOwnedObject;
            if (ownedObject != null)
            {
                // Explicit Dispose destroys and frees the native object at once. On the finalizer
                // path the object goes to the API service's discarded-objects hospice when that
                // service exists, and is destroyed in place only while in destruction mode;
                // otherwise it is not freed here.
                if (disposing)
                {
                    Module1.DestructAnalyticalCurrentCalculationData(ownedObject);
                    Module1.delete(ownedObject, 80ul);
                }
                else if (ApiUtil.GetApiService() != null)
                {
                    DiscardedObjectsHospice.DiscardAnalyticalCurrentCalculationData(ApiUtil.GetDiscardedObjectsHospice(ApiUtil.GetApiService()), m_pOwnedObject);
                }
                else if (ApiUtil.IsInDestructionMode())
                {
                    ownedObject = m_pOwnedObject;
                    if (ownedObject != null)
                    {
                        Module1.DestructAnalyticalCurrentCalculationData(ownedObject);
                        Module1.delete(ownedObject, 80ul);
                    }
                }
                // Cleared after every branch, so a repeated call finds nothing to release.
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
                    // In weak mode the result is true only while the link exists and still
                    // resolves.
                    result = m_wpRefObject.isValid();
                }
                GC.KeepAlive(this);
                return result;
            }
        }

        protected unsafe AnalyticalCurrentCalculationData* getValidObject()
        {
            AnalyticalCurrentCalculationData* result;
            if (m_pOwnedObject != null)
            {
                result = m_pOwnedObject;
            }
            else
            {
                result = m_wpRefObject.getValidPtr();
            }
            // A null result from either path is reported as access to a disposed object.
            if (result == null)
            {
                throw new InvalidObjectExceptionProxy(new FunctionIdProxy("F:\\Ship\\2025_px64\\Source\\BuildingSystems\\BuildingSystemsDBAPI\\gensrc\\APIAnalyticalCurrentCalculationDataProxy.cpp", 285, "Autodesk::Revit::Proxy::DB::Electrical::AnalyticalCurrentCalculationDataProxy::getValidObject"), "Cannot access disposed object of type AnalyticalCurrentCalculationData.");
            }
            GC.KeepAlive(this);
            return result;
        }

        internal unsafe AnalyticalCurrentCalculationData* getNativeObjectAsAnalyticalCurrentCalculationData() => this.getValidObject();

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
                    m_wpRefObject.Dispose();
                }
            }
            else
            {
                // The finalizer path does not dispose m_wpRefObject, because that holder has its
                // own finalizer that deletes the link.
                ReleaseUnmanagedResources(false);
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }

        protected unsafe AnalyticalCurrentCalculationData* m_pOwnedObject;
        protected readonly AnalyticalCurrentWeakRef m_wpRefObject;
    }
}
