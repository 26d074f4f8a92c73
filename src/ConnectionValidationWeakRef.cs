using System;

namespace Autodesk.Revit
{
    /// <summary>
    /// Weak handle to a ConnectionValidationWarning. The handle starts empty and is filled by
    /// assign.
    /// </summary>
    internal class ConnectionValidationWeakRef : System.IDisposable
    {
        private unsafe ConnectionValidationWeakHandle* m_weakPtr;

        // constructors
        unsafe internal ConnectionValidationWeakRef()
        {
            m_weakPtr = null;
        }

        ~ConnectionValidationWeakRef()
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
        unsafe internal void assign(ConnectionValidationWarning* pObject)
        {
            // Any earlier link is released first, so reassigning never leaks a handle.
            deleteWeakPointer();
            // Allocates the 8-byte link; it is freed with the same size on failure below.
            ConnectionValidationWeakHandle* allocatedWeakPtr = (ConnectionValidationWeakHandle*)ProxyUtility.@new(8);
            bool constructed = false;
            ConnectionValidationWeakHandle* newWeakPtr;
            try
            {
                if (allocatedWeakPtr != null)
                {
                    ReferenceableClass* referenceable;
                    if (pObject != null)
                    {
                        // The link stores the object's ReferenceableClass base, so getValidPtr
                        // later casts back from that base.
                        referenceable = ReferenceableClass.AsAcDb((ReferenceableClass*)pObject);
                    }
                    else
                    {
                        referenceable = null;
                    }
                    // A null pObject still produces a link, one that points to nothing.
                    ProxyUtility.setObject((ProxyLink*)allocatedWeakPtr, referenceable);
                    newWeakPtr = allocatedWeakPtr;
                    constructed = true;
                }
                else
                {
                    // If allocation returns null, the field ends up null; constructed is set so the
                    // finally block does not free anything.
                    newWeakPtr = null;
                    constructed = true;
                }
            }
            finally
            {
                if (!constructed)
                {
                    // Reached only if setObject or AsAcDb threw, and frees the link that was never
                    // stored.
                    ProxyUtility.delete(allocatedWeakPtr, 8);
                }
            }
            // Stored only after setup finishes, so the field never holds a half-built link.
            m_weakPtr = newWeakPtr;
            System.GC.KeepAlive(this);
        }

        // Obtain a valid native object from this weak pointer, throwing an exception
        // if the native object is no longer valid.
        unsafe internal ConnectionValidationWarning* getValidPtr()
        {
            ProxyUtility.validateManagedInstance(m_weakPtr);
            ConnectionValidationWarning* pRetVal = (ConnectionValidationWarning*)ProxyUtility.getObject((ProxyLink*)m_weakPtr);
            // Throws if the warning has been deleted or the link was assigned a null pointer.
            ProxyUtility.validateNativeInstance(pRetVal);
            System.GC.KeepAlive(this);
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
                ConnectionValidationWeakHandle* weakPtr = m_weakPtr;
                if (weakPtr != null)
                {
                    ProxyUtility.releaseObject(weakPtr, 1u);
                }
            }
            finally
            {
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
