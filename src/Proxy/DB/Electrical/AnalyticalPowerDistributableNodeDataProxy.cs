/*
 * Specializes the distribution node property proxy for power-distributable node data by casting
 * its native pointer to the base type and passing it on. Dispose runs this class's own
 * ReleaseUnmanagedResources first. It then runs the base Dispose with the same flag in a finally
 * block, so the base cleanup still happens if the first step throws.
 */
using System.Runtime.InteropServices;

namespace Autodesk.Revit.Proxy.DB.Electrical
{
    internal class AnalyticalPowerDistributableNodeDataProxy : AnalyticalDistributionNodePropertyDataProxy
    {
        internal AnalyticalPowerDistributableNodeDataProxy()
        {
        }

        /// <summary>
        /// The constructor body adds nothing; all state is set up by the base constructor.
        /// </summary>
        internal unsafe AnalyticalPowerDistributableNodeDataProxy(AnalyticalPowerDistributableNodeData* @object, [MarshalAs(UnmanagedType.U1)] bool owned) :
            base((AnalyticalDistributionNodePropertyData*)@object, owned)
        {
        }

        internal unsafe AnalyticalPowerDistributableNodeDataProxy(AnalyticalPowerDistributableNodeData* @object) :
            base((AnalyticalDistributionNodePropertyData*)@object)
        {
        }

        internal virtual void ReleaseUnmanagedResources([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
        }

        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    this.ReleaseUnmanagedResources(true);
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                try
                {
                    this.ReleaseUnmanagedResources(false);
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }
    }
}
