using System;
using System.Runtime.InteropServices;

namespace Autodesk.Revit.Proxy.DB.Electrical
{
    /// <summary>
    /// Proxy for a native conduit, seen by the base class as a CableTrayConduitBase.
    /// </summary>
    internal class ConduitProxy : Autodesk.Revit.Proxy.DB.Electrical.CableTrayConduitBaseProxy
    {
        // constructors

        unsafe internal ConduitProxy(global::Conduit* @object, [MarshalAs(UnmanagedType.U1)] bool owned)
            : base(((global::CableTrayConduitBase*)(@object)), owned)
        {

        }

        /// <summary>
        /// Ownership is left to the base constructor's default; use the two-argument form to state
        /// whether this proxy owns the native conduit.
        /// </summary>
        unsafe internal ConduitProxy(global::Conduit* @object)
            : base(((global::CableTrayConduitBase*)(@object)))
        {

        }

        // destructors
        private void ReleaseOnDispose()
        {
            ReleaseUnmanagedResources(true);
        }

        private void ReleaseOnFinalize()
        {
            ReleaseUnmanagedResources(false);
        }

        /// <summary>
        /// Empty hook; overrides run before base.Dispose releases the shared CableTrayConduitBase
        /// pointer.
        /// </summary>
        internal virtual void ReleaseUnmanagedResources([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
        }

        // Cleanup the unmanaged and managed resources.
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                // Standard dispose() call. Release both unmanaged and managed resources.
                try
                {
                    // The finally below ensures the base releases its pointer even if this step
                    // throws.
                    ReleaseOnDispose();
                }
                finally
                {
                    // Call the actual dispose method of base class, which will release its own resources as well.
                    base.Dispose(true);
                }
            }
            else
            {
                // GC.Finalize() is calling this method. Release unmanaged resources only.
                try
                {
                    ReleaseOnFinalize();
                }
                finally
                {
                    // Call the real Finalize() of our base class, GC.Finalize(), following the Microsoft Pattern.
                    base.Dispose(false);
                }
            }
        }
    }
}
