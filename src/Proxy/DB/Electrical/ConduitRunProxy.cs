using System;
using System.Runtime.InteropServices;

namespace Autodesk.Revit.Proxy.DB.Electrical
{
    /// <summary>
    /// Proxy for a native conduit run, handled by the base class as a CableTrayConduitRunBase.
    /// </summary>
    internal class ConduitRunProxy : Autodesk.Revit.Proxy.DB.Electrical.CableTrayConduitRunBaseProxy
    {
        // constructors
        unsafe internal ConduitRunProxy(global::ConduitRun* @object, [MarshalAs(UnmanagedType.U1)] bool owned)
            : base(((global::CableTrayConduitRunBase*)(@object)), owned)
        {

        }

        /// <summary>
        /// Ownership comes from the base constructor's default rather than being set here.
        /// </summary>
        unsafe internal ConduitRunProxy(global::ConduitRun* @object)
            : base(((global::CableTrayConduitRunBase*)(@object)))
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
        /// Empty hook; anything freed here must be gone before base.Dispose runs, since the base
        /// holds the same native object.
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
