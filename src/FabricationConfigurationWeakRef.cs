using System;

namespace Autodesk.Revit
{
    /// <summary>
    /// Weak, non-owning handle to fabrication configuration data; disposing releases only the link.
    /// </summary>
    internal class FabricationConfigurationWeakRef : System.IDisposable
    {
        private unsafe FabricationConfigurationWeakHandle* m_weakPtr;

        // destructors
        private void ReleaseOnDispose()
        {
            deleteWeakPointer();
        }

        private void ReleaseOnFinalize()
        {
            deleteWeakPointer();
        }

        private unsafe void deleteWeakPointer()
        {
            try
            {
                FabricationConfigurationWeakHandle* h = m_weakPtr;
                if ((h != null))
                {
                    // Releases the link object only; the configuration it points to remains with
                    // its owner.
                    void* i = ProxyUtility.releaseObject(h, 1u);
                }
            }
            finally
            {
                // Always cleared, even if the release throws, so the handle is never released
                // twice.
                m_weakPtr = null;
            }
        }

        // Cleanup both the unmanaged and managed resources.
        protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool A_0)
        {
            if (A_0)
            {
                // Standard dispose() call.

                // Release both unmanaged and managed resources.
                deleteWeakPointer();
            }
            else
            {
                // GC.Finalize() is calling this method. Release unmanaged resources only.
                deleteWeakPointer();
            }
        }
        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
            System.GC.KeepAlive(this);
        }
    }
}
