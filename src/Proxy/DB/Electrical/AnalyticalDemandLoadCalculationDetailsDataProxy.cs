/*
 * Gives managed code access to a native AnalyticalDemandLoadCalculationDetailsData, which it
 * either owns or follows through an AnalyticalDemandLoadWeakRef. The owned flag at construction
 * decides which field is filled. getValidObject and IsValidObject check the owned pointer first
 * and fall back to the link. Dispose(true) destroys and frees an owned object and then deletes the
 * link. The finalizer route only releases the owned object, through the discarded-objects hospice
 * when an API service is present.
 */
using Autodesk.Revit;
using Autodesk.Revit.Proxy.Exceptions;
using System;
using System.Runtime.InteropServices;

namespace Autodesk.Revit.Proxy.DB.Electrical
{
    internal class AnalyticalDemandLoadCalculationDetailsDataProxy : IDisposable
    {
        internal unsafe AnalyticalDemandLoadCalculationDetailsDataProxy(AnalyticalDemandLoadCalculationDetailsData* @object, [MarshalAs(UnmanagedType.U1)] bool owned)
        {
            // Throws before anything is allocated. The finalizer, which still runs on the
            // unfinished object, finds no owned pointer and does nothing.
            if (@object == null)
            {
                throw new ArgumentNullExceptionProxy(new FunctionIdProxy("F:\\Ship\\2025_px64\\Source\\BuildingSystems\\BuildingSystemsDBAPI\\gensrc\\APIAnalyticalDemandLoadCalculationDetailsDataProxy.cpp", 109, "Autodesk::Revit::Proxy::DB::Electrical::AnalyticalDemandLoadCalculationDetailsDataProxy::AnalyticalDemandLoadCalculationDetailsDataProxy"), "object");
            }
            m_wpRefObject = new AnalyticalDemandLoadWeakRef();
            // With owned=true the link holder stays empty, and this proxy becomes responsible for
            // destroying the object.
            if (owned)
            {
                m_pOwnedObject = @object;
            }
            else
            {
                m_wpRefObject.assign(@object);
            }
        }

        ~AnalyticalDemandLoadCalculationDetailsDataProxy()
        {
            Dispose(false);
        }

        internal virtual unsafe void ReleaseUnmanagedResources([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            var ownedObject = m_pOwnedObject;
            if (ownedObject != null)
            {
                // On the disposing path the native destructor runs before the memory is deleted.
                if (disposing)
                {
                    Module1.DestructAnalyticalDemandLoadCalculationDetailsData(ownedObject);
                    Module1.delete(ownedObject, 96ul);
                }
                else if (ApiUtil.GetApiService() != null)
                {
                    DiscardedObjectsHospice.DiscardAnalyticalDemandLoadCalculationDetailsData(ApiUtil.GetDiscardedObjectsHospice(ApiUtil.GetApiService()), m_pOwnedObject);
                }
                else if (ApiUtil.IsInDestructionMode())
                {
                    ownedObject = m_pOwnedObject;
                    if (ownedObject != null)
                    {
                        Module1.DestructAnalyticalDemandLoadCalculationDetailsData(ownedObject);
                        Module1.delete(ownedObject, 96ul);
                    }
                }
                // Reset after whichever branch ran, including the one that frees nothing, so
                // nothing is released twice.
                m_pOwnedObject = null;
            }
        }

        public unsafe bool IsValidObject
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                bool result;
                // An owned object counts as valid without any further check, since this proxy
                // controls its lifetime.
                if (m_pOwnedObject != null)
                {
                    result = true;
                }
                else
                {
                    result = m_wpRefObject.isValid();
                }
                GC.KeepAlive(this);
                return result;
            }
        }

        protected unsafe AnalyticalDemandLoadCalculationDetailsData* getValidObject()
        {
            AnalyticalDemandLoadCalculationDetailsData* result;
            if (m_pOwnedObject != null)
            {
                result = m_pOwnedObject;
            }
            else
            {
                result = m_wpRefObject.getValidPtr();
            }
            // A null from either source is raised as use of a disposed object rather than
            // returned.
            if (result == null)
            {
                throw new InvalidObjectExceptionProxy(new FunctionIdProxy("F:\\Ship\\2025_px64\\Source\\BuildingSystems\\BuildingSystemsDBAPI\\gensrc\\APIAnalyticalLoadClassificationDataProxy.cpp", 163, "Autodesk::Revit::Proxy::DB::Electrical::AnalyticalDemandLoadCalculationDetailsDataProxy::getValidObject"), "Cannot access disposed object of type AnalyticalDemandLoadCalculationDetailsData.");
            }
            GC.KeepAlive(this);
            return result;
        }

        internal unsafe AnalyticalDemandLoadCalculationDetailsData* getNativeObjectAsAnalyticalDemandLoadCalculationDetailsData() => this.getValidObject();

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
                    // The link is deleted in finally, so this happens even when releasing the
                    // owned object throws.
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
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }

        protected unsafe AnalyticalDemandLoadCalculationDetailsData* m_pOwnedObject;
        protected readonly AnalyticalDemandLoadWeakRef m_wpRefObject;
    }
}
