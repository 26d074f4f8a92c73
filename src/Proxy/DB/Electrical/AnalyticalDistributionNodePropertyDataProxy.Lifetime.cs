using Autodesk.Revit;
using Autodesk.Revit.Proxy.Exceptions;
using System.Runtime.InteropServices;

namespace Autodesk.Revit.Proxy.DB.Electrical
{
    /// <summary>
    /// Constructors and release of AnalyticalDistributionNodePropertyDataProxy. No teardown, free or
    /// hospice native is named for AnalyticalDistributionNodePropertyData, so release uses the
    /// host's calls that take any type: the sized delete, and AddDiscardedObject on the finalizer
    /// path.
    /// </summary>
    internal partial class AnalyticalDistributionNodePropertyDataProxy
    {
        // For the subclasses that declare no constructor: a proxy with no object (IsValidObject false).
        internal AnalyticalDistributionNodePropertyDataProxy()
        {
            m_wpRefObject = new AnalyticalDistributionNodeWeakRef();
        }

        internal unsafe AnalyticalDistributionNodePropertyDataProxy(AnalyticalDistributionNodePropertyData* @object, [MarshalAs(UnmanagedType.U1)] bool owned)
        {
            if (@object == null)
            {
                throw new ArgumentNullExceptionProxy(new FunctionIdProxy("F:\\Ship\\2025_px64\\Source\\BuildingSystems\\BuildingSystemsDBAPI\\gensrc\\APIAnalyticalDistributionNodePropertyDataProxy.cpp", 127, "Autodesk::Revit::Proxy::DB::Electrical::AnalyticalDistributionNodePropertyDataProxy::AnalyticalDistributionNodePropertyDataProxy"), "object");
            }
            m_wpRefObject = new AnalyticalDistributionNodeWeakRef();
            if (owned)
            {
                m_pOwnedObject = @object;
            }
            else
            {
                m_wpRefObject.assign(@object);
            }
        }

        internal unsafe AnalyticalDistributionNodePropertyDataProxy(AnalyticalDistributionNodePropertyData* @object) :
            this(@object, true)
        {
        }

        ~AnalyticalDistributionNodePropertyDataProxy()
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
                    Module1.delete(ownedObject, (ulong)sizeof(AnalyticalDistributionNodePropertyData));
                }
                else if (ApiUtil.GetApiService() != null)
                {
                    ApiUtil.GetDiscardedObjectsHospice(ApiUtil.GetApiService())->AddDiscardedObject(m_pOwnedObject);
                }
                else if (ApiUtil.IsInDestructionMode())
                {
                    Module1.delete(m_pOwnedObject, (ulong)sizeof(AnalyticalDistributionNodePropertyData));
                }
                // Cleared on every path, so a second release does nothing.
                m_pOwnedObject = null;
            }
        }
    }
}
