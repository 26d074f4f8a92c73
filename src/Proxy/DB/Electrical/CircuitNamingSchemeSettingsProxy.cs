using System;
using System.Runtime.InteropServices;

namespace Autodesk.Revit.Proxy.DB.Electrical
{
    /// <summary>
    /// Proxy for a circuit naming scheme settings element. It holds no native pointer of its own,
    /// so all release work is done by ElementProxy.
    /// </summary>
    internal class CircuitNamingSchemeSettingsProxy : Autodesk.Revit.Proxy.DB.ElementProxy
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
        /// Empty hook; derived proxies override it to free their own native state before the base
        /// class releases the element.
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
                    // Runs on the finalizer thread, so it must not touch other managed objects
                    // that may already be finalized.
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
