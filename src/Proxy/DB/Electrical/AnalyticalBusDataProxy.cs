/*
 * Adds a dispose step for bus data on top of the power-distributable node proxy. Its own
 * ReleaseUnmanagedResources runs first, and the base Dispose runs after it in a finally block with
 * the same flag, so the base cleanup happens even if the first step throws.
 */
using System.Runtime.InteropServices;

namespace Autodesk.Revit.Proxy.DB.Electrical
{
    internal class AnalyticalBusDataProxy : AnalyticalPowerDistributableNodeDataProxy
    {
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
