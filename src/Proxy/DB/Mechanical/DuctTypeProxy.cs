/*
 * Wraps a native duct type as an MEP curve type proxy, casting the pointer to AbsCurveType for the
 * base. Dispose routes the disposing case through Destructor and the finalizing case through
 * Finalizer, and each calls ReleaseUnmanagedResources with the matching flag. The base Dispose
 * then runs in a finally block with the same flag.
 */
using Autodesk.Revit.Proxy.DB;
using System.Runtime.InteropServices;

namespace Autodesk.Revit.Proxy.DB.Mechanical
{
    internal class DuctTypeProxy : MEPCurveTypeProxy
    {
        internal unsafe DuctTypeProxy(AbsDuctType* @object, [MarshalAs(UnmanagedType.U1)] bool owned) :
            base((AbsCurveType*)@object, owned)
        {
        }

        internal unsafe DuctTypeProxy(AbsDuctType* @object) :
            base((AbsCurveType*)@object)
        {
        }

        private void Destructor()
        {
            this.ReleaseUnmanagedResources(true);
        }

        private void Finalizer()
        {
            this.ReleaseUnmanagedResources(false);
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
                    this.Destructor();
                }
                finally
                {
                    // Runs even if this class's own step throws, so the base always gets its
                    // cleanup.
                    base.Dispose(true);
                }
            }
            else
            {
                try
                {
                    this.Finalizer();
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }
    }
}
