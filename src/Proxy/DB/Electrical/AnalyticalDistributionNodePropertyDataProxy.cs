/*
 * Supplies the validity check, the pointer lookup and the dispose pattern for the distribution
 * node property proxy, which either owns its native object or reaches it through an
 * AnalyticalDistributionNodeWeakRef. The owned pointer always takes precedence over the link, and
 * a null from both becomes an InvalidObjectExceptionProxy. Dispose(bool) is virtual;
 * AnalyticalPowerDistributableNodeDataProxy overrides it and calls back in after its own step.
 */
using Autodesk.Revit;
using Autodesk.Revit.Proxy.Exceptions;
using System;
using System.Runtime.InteropServices;

namespace Autodesk.Revit.Proxy.DB.Electrical
{
    internal partial class AnalyticalDistributionNodePropertyDataProxy : IDisposable
    {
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
                    result = m_wpRefObject.isValid();
                }
                GC.KeepAlive(this);
                return result;
            }
        }

        protected unsafe AnalyticalDistributionNodePropertyData* getValidObject()
        {
            AnalyticalDistributionNodePropertyData* result;
            if (m_pOwnedObject != null)
            {
                result = m_pOwnedObject;
            }
            else
            {
                // getValidPtr follows the weak link directly; the next check turns any null it
                // yields into an exception.
                result = m_wpRefObject.getValidPtr();
            }
            if (result == null)
            {
                throw new InvalidObjectExceptionProxy(new FunctionIdProxy("F:\\Ship\\2025_px64\\Source\\BuildingSystems\\BuildingSystemsDBAPI\\gensrc\\APIAnalyticalDistributionNodePropertyDataProxy.cpp", 181, "Autodesk::Revit::Proxy::DB::Electrical::AnalyticalDistributionNodePropertyDataProxy::getValidObject"), "Cannot access disposed object of type AnalyticalDistributionNodePropertyData.");
            }
            GC.KeepAlive(this);
            return result;
        }

        internal unsafe AnalyticalDistributionNodePropertyData* getNativeObjectAsAnalyticalDistributionNodePropertyData() => this.getValidObject();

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
                // Finalization leaves m_wpRefObject alone, because its own finalizer deletes the
                // link.
                ReleaseUnmanagedResources(false);
            }
        }

        public void Dispose()
        {
            Dispose(true);
            // The finalizer is suppressed only after Dispose(true) has completed, so the release
            // does not run a second time.
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }

        protected unsafe AnalyticalDistributionNodePropertyData* m_pOwnedObject;
        protected readonly AnalyticalDistributionNodeWeakRef m_wpRefObject;
    }
}
