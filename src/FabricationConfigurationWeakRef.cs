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
            // Any earlier link is released first, so reassigning never leaks a handle.
            deleteWeakPointer();
            FabricationConfigurationWeakHandle* h = (FabricationConfigurationWeakHandle*)(ProxyUtility.@new(((ulong)(8))));
            bool i = false;
            FabricationConfigurationWeakHandle* j;
            try
            {
                if ((h != null))
                {
                    ReferenceableClass* k;
                    if ((pObject != null))
                    {
                        k = (ReferenceableClass*)(ReferenceableClass.AsAcDb(((ReferenceableClass*)(pObject))));
                    }
                    else
                    {
                        k = null;
                    }
                    ProxyUtility.setObject(((ProxyLink*)(h)), k);
                    j = h;
                    i = true;
                }
                else
                {
                    j = null;
                    i = true;
                }
            }
            finally
            {
                if ((!i))
                {
                    // Reached only if setObject or AsAcDb threw: frees the link that was never
                    // stored.
                    ProxyUtility.delete(((void*)(h)), ((ulong)(8)));
                }
            }
            m_weakPtr = j;
            System.GC.KeepAlive(this);
        }

        // Obtain a valid native object from this weak pointer, throwing an exception
        // if the native object is no longer valid.
        unsafe internal FabricationConfigurationInfo* getValidPtr()
        {
            ProxyUtility.validateManagedInstance(((void*)(m_weakPtr)));
            FabricationConfigurationInfo* h = (FabricationConfigurationInfo*)(ProxyUtility.getObject(((ProxyLink*)(m_weakPtr))));
            ProxyUtility.validateNativeInstance(((void*)(h)));
            System.GC.KeepAlive(this);
            return h;
        }

        // True while a link exists and its target lives; a deleted target reads null, so this
        // never throws.
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        unsafe internal bool isValid()
        {
            bool h = (m_weakPtr != null) && (ProxyUtility.getObject(((ProxyLink*)(m_weakPtr))) != null);
            System.GC.KeepAlive(this);
            return h;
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
