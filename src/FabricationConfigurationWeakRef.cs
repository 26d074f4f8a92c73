using System;

namespace Autodesk.Revit
{
    /// <summary>
    /// Weak, non-owning handle to fabrication configuration data; disposing releases only the link.
    /// </summary>
    internal class FabricationConfigurationWeakRef : System.IDisposable
    {
        private unsafe FabricationConfigurationWeakHandle* m_weakPtr;

        // constructors
        unsafe internal FabricationConfigurationWeakRef()
        {
            m_weakPtr = null;
        }

        ~FabricationConfigurationWeakRef()
        {
            Dispose(false);
        }

        // destructors
        private void ReleaseOnDispose()
        {
            deleteWeakPointer();
        }

        private void ReleaseOnFinalize()
        {
            deleteWeakPointer();
        }

        // Assign a native object to this weak pointer.
        unsafe internal void assign(FabricationConfigurationInfo* pObject)
        {
            deleteWeakPointer();
            m_weakPtr = (FabricationConfigurationWeakHandle*)Module1.newWeakLink(pObject);
            GC.KeepAlive(this);
        }

        // Obtain a valid native object from this weak pointer, throwing an exception
        // if the native object is no longer valid.
        unsafe internal FabricationConfigurationInfo* getValidPtr()
        {
            FabricationConfigurationInfo* pRetVal = (FabricationConfigurationInfo*)Module1.followWeakLink(m_weakPtr);
            GC.KeepAlive(this);
            return pRetVal;
        }

        // True while a link exists and its target lives; a deleted target reads null, so this
        // never throws.
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        unsafe internal bool isValid()
        {
            bool retVal = m_weakPtr != null && ProxyUtility.getObject((ProxyLink*)m_weakPtr) != null;
            System.GC.KeepAlive(this);
            return retVal;
        }

        private unsafe void deleteWeakPointer()
        {
            try
            {
                FabricationConfigurationWeakHandle* weakPtr = m_weakPtr;
                if (weakPtr != null)
                {
                    // Releases the link object only; the configuration it points to remains with
                    // its owner.
                    ProxyUtility.releaseObject(weakPtr, 1u);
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
        protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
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
