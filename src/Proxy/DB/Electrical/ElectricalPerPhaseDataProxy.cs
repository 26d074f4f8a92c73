/*
 * Owns a native ElectricalPerPhaseData outright. There is no weak-link mode, so the constructor
 * always takes ownership of the non-null pointer it is given. getValidObject returns that pointer
 * until it is released. Dispose destroys and frees the object; when the proxy is finalized, the
 * object goes to the discarded-objects hospice or, in destruction mode, is destroyed.
 */
using Autodesk.Revit.Proxy.Exceptions;
using System;
using System.Runtime.InteropServices;

namespace Autodesk.Revit.Proxy.DB.Electrical
{
    internal class ElectricalPerPhaseDataProxy : IDisposable
    {
        internal unsafe ElectricalPerPhaseDataProxy(ElectricalPerPhaseData* @object)
        {
            if (@object == null)
            {
                // Null is refused up front, so a proxy always starts with an object to own.
                throw new ArgumentNullExceptionProxy(new FunctionIdProxy("F:\\Ship\\2025_px64\\Source\\BuildingSystems\\BuildingSystemsDBAPI\\gensrc\\APIElectricalPerPhaseDataProxy.cpp", 70, "Autodesk::Revit::Proxy::DB::Electrical::ElectricalPerPhaseDataProxy::ElectricalPerPhaseDataProxy"), "object");
            }
            m_pOwnedObject = @object;
        }

        ~ElectricalPerPhaseDataProxy()
        {
            Dispose(false);
        }

        internal virtual unsafe void ReleaseUnmanagedResources([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            var ownedObject = m_pOwnedObject;
            if (ownedObject != null)
            {
                // On Dispose the object is destroyed and then freed with
                // FreeElectricalPerPhaseData, the same pair of calls the destruction-mode branch
                // uses.
                if (disposing)
                {
                    Module1.DestructElectricalPerPhaseData(ownedObject);
                    Module1.FreeElectricalPerPhaseData(ownedObject);
                }
                else if (ApiUtil.GetApiService() != null)
                {
                    DiscardedObjectsHospice.DiscardElectricalPerPhaseData(ApiUtil.GetDiscardedObjectsHospice(ApiUtil.GetApiService()), m_pOwnedObject);
                }
                else if (ApiUtil.IsInDestructionMode())
                {
                    ownedObject = m_pOwnedObject;
                    if (ownedObject != null)
                    {
                        Module1.DestructElectricalPerPhaseData(ownedObject);
                        Module1.FreeElectricalPerPhaseData(ownedObject);
                    }
                }
                // Cleared after any branch, so afterwards getValidObject reports a disposed object
                // and a repeated release does nothing.
                m_pOwnedObject = null;
            }
        }

        protected unsafe ElectricalPerPhaseData* getValidObject()
        {
            var pRetVal = m_pOwnedObject;
            // This can be null only after release, because the constructor rejects null.
            if (pRetVal == null)
            {
                throw new InvalidObjectExceptionProxy(new FunctionIdProxy("F:\\Ship\\2025_px64\\Source\\BuildingSystems\\BuildingSystemsDBAPI\\gensrc\\APIAnalyticalPowerDistributableNodeDataProxy.cpp", 124, "Autodesk::Revit::Proxy::DB::Electrical::ElectricalPerPhaseDataProxy::getValidObject"), "Cannot access disposed object of type ElectricalPerPhaseData.");
            }

            return pRetVal;
        }

        internal unsafe ElectricalPerPhaseData* getNativeObjectAsElectricalPerPhaseData() => this.getValidObject();

        /// <summary>
        /// The two branches differ only in the flag passed on; this class has no link to delete.
        /// </summary>
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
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

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }

        protected unsafe ElectricalPerPhaseData* m_pOwnedObject;
    }
}
