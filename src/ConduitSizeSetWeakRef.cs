using System;
using System.Runtime.InteropServices;

namespace Autodesk.Revit
{
    /// <summary>
    /// Weak handle to a native ConduitSizeSet. It does not own the set and only releases its link
    /// object.
    /// </summary>
    internal class ConduitSizeSetWeakRef : System.IDisposable
    {
        private unsafe ConduitSizeSetWeakHandle* m_weakPtr;

        // constructors
        unsafe internal ConduitSizeSetWeakRef()
        {
            m_weakPtr = null;
        }

        ~ConduitSizeSetWeakRef()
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

        // Obtain a valid native object from this weak pointer, throwing an exception
        // if the native object is no longer valid.
        unsafe internal ConduitSizeSet* getValidPtr()
        {
            // Throws if the handle was already released, for example after Dispose.
            ProxyUtility.validateManagedInstance(m_weakPtr);
            ConduitSizeSet* pRetVal = (ConduitSizeSet*)ProxyUtility.getObject((ProxyLink*)m_weakPtr);
            // Throws when the native set has been deleted and the link now yields nothing.
            ProxyUtility.validateNativeInstance(pRetVal);
            System.GC.KeepAlive(this);
            return pRetVal;
        }

        // Assign a native object to this weak pointer.
        unsafe internal void assign(ConduitSizeSet* pObject)
        {
            deleteWeakPointer();
            m_weakPtr = (ConduitSizeSetWeakHandle*)Module1.newWeakLink(pObject);
            GC.KeepAlive(this);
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
                ConduitSizeSetWeakHandle* weakPtr = m_weakPtr;
                if (weakPtr != null)
                {
                    // Releases only the link; the referenced ConduitSizeSet itself is not
                    // destroyed here.
                    ProxyUtility.releaseObject(weakPtr, 1u);
                }
            }
            finally
            {
                // Cleared in finally, so a failed release still leaves the handle marked as
                // released and is not retried.
                m_weakPtr = null;
            }
        }

        // Cleanup both the unmanaged and managed resources.
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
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
