using System;
using System.Runtime.InteropServices;

namespace Autodesk.Revit.Proxy.DB.Electrical
{
    /// <summary>
    /// Proxy for the conduit settings element; native lifetime is managed entirely by ElementProxy.
    /// </summary>
    internal class ConduitSettingsProxy : Autodesk.Revit.Proxy.DB.ElementProxy
    {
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
        /// Empty hook kept so subclasses can add release steps ahead of the base class.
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
