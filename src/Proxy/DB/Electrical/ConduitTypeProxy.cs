using System;
using System.Runtime.InteropServices;

namespace Autodesk.Revit.Proxy.DB.Electrical
{
    /// <summary>
    /// Proxy for a conduit type, passed to MEPCurveTypeProxy as an AbsCurveType.
    /// </summary>
    internal class ConduitTypeProxy : Autodesk.Revit.Proxy.DB.MEPCurveTypeProxy
    {
        // constructors
        unsafe internal ConduitTypeProxy(global::ConduitType* @object, [MarshalAs(UnmanagedType.U1)] bool owned)
            : base(((global::AbsCurveType*)(@object)), owned)
        {

        }

        /// <summary>
        /// Ownership is left to the base constructor's default.
        /// </summary>
        unsafe internal ConduitTypeProxy(global::ConduitType* @object)
            : base(((global::AbsCurveType*)(@object)))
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
        /// Empty hook; overrides must finish before the base class releases the AbsCurveType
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
